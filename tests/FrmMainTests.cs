using System;
using System.Configuration;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BMSEnergyStorageStation;
using Xunit;

namespace Tests
{
    /// <summary>
    /// BMSEnergyStorageStation.FrmMain, the Modbus RTU window of another version: the program does not
    /// open it, the tests create it.
    /// </summary>
    internal static class FrmMainWindow
    {
        /// <summary>
        /// The runner runs with -noappdomain, so ConfigurationManager reads the runner's own config file.
        /// Mono keeps the configuration it read in its ClientConfigurationSystem (field cfg); that is
        /// pointed at the file the exe ships (BMSEnergyStorageStation.exe.config), so the window reads
        /// the same AppSettings it reads beside the exe.
        /// </summary>
        public static void UseExeSettings()
        {
            var map = new ExeConfigurationFileMap
            {
                ExeConfigFilename = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BMSEnergyStorageStation.exe.config")
            };
            var shipped = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            var system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            system.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(system, shipped);
        }

        /// <summary>
        /// Shows the window and waits for what its Load starts on other threads (port list, parameter
        /// ranges, page order); with openPort, picks the stand-in's port and opens it as a user does.
        /// </summary>
        public static FrmMain Open(bool openPort = true)
        {
            UseExeSettings();
            var form = new FrmMain();
            form.Show();
            var ports = Peek.Field<ComboBox>(form, "cmbPort");
            Assert.True(StandIn.WaitFor(() => ports.Items.Count > 0
                && Peek.Field<ComboBox>(form, "parameterText_1").Items.Count > 0
                && !Peek.Field<TabControl>(form, "tabControl1").TabPages.Contains(Peek.Field<TabPage>(form, "tbPageStore")), 10000));
            if (openPort)
            {
                ports.SelectedItem = StandIn.Port;
                Peek.Field<Button>(form, "btnOpenOrClose").PerformClick();
                Assert.True(Peek.Field<SerialPort>(form, "bms_SerialPort").IsOpen);
            }
            return form;
        }

        /// <summary>
        /// Starts monitoring as a user does and waits until the window shows pack 1's cells.
        /// </summary>
        public static void Monitor(FrmMain form)
        {
            Peek.Field<Button>(form, "btnListen").PerformClick();
            var cell1 = Peek.Field<TableLayoutPanel>(form, "tbpnVolt").Controls.Find("cell_TextBox1", false)[0];
            Assert.True(StandIn.WaitFor(() => cell1.Text.Length > 0, 20000));
        }

        /// <summary>
        /// Registers of the stand-in's replies to a read (as it logged them, newest last), for one address.
        /// </summary>
        public static ushort[][] Replies(byte address, string job) =>
            File.ReadAllLines(StandIn.Log).Select(l => l.Trim())
                .Where(l => l.StartsWith("TX ") && l.Contains("(" + job))
                .Select(l => l.Substring(3).Split(new[] { "  (" }, StringSplitOptions.None)[0].Split(' ').Select(h => Convert.ToByte(h, 16)).ToArray())
                .Where(b => b[0] == address && b[1] == 3)
                .Select(b => Enumerable.Range(0, b[2] / 2).Select(i => (ushort)((b[3 + 2 * i] << 8) | b[4 + 2 * i])).ToArray())
                .ToArray();

        /// <summary>
        /// Stops monitoring and closes the port as a user does, then closes the window. Closing it runs
        /// Form1_FormClosing, which ends the whole process (Environment.Exit) as the window means to; the
        /// tests unhook it so the runner lives on, and stop the window's timers, which that exit would end.
        /// </summary>
        public static void Close(FrmMain form)
        {
            if (Peek.Field<bool>(form, "_hasMonitorStart")) Peek.Field<Button>(form, "btnListen").PerformClick();
            StandIn.WaitFor(() => !Peek.Field<bool>(form, "_hasMonitorStart"), 3000);
            if (Peek.Field<SerialPort>(form, "bms_SerialPort").IsOpen) Peek.Field<Button>(form, "btnOpenOrClose").PerformClick();
            var exit = typeof(FrmMain).GetMethod("Form1_FormClosing", BindingFlags.NonPublic | BindingFlags.Static);
            form.FormClosing -= (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), exit);
            form.Close();
            foreach (var f in typeof(FrmMain).GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                         .Where(f => f.FieldType == typeof(System.Threading.Timer)))
            {
                ((System.Threading.Timer)f.GetValue(form))?.Dispose();
            }
            form.Dispose();
        }
    }

    [Collection("Form")]
    public class FrmMainTests
    {
        [Fact]
        public void FrmMainOpensWithItsListsAndCaptions()
        {
            var form = FrmMainWindow.Open(openPort: false);
            try
            {
                Assert.Equal("BMS Energy Storage Station (Modbus RTU)", form.Text);
                Assert.Equal("9600", Peek.Field<ComboBox>(form, "cmbBaudRate").Text);
                Assert.Equal(SerialPort.GetPortNames(), Peek.Field<ComboBox>(form, "cmbPort").Items.Cast<string>());
                Assert.Equal(LanguagePack.GetLanguageText(1), Peek.Field<Button>(form, "btnOpenOrClose").Text);
                Assert.NotEmpty(Peek.Field<Button>(form, "btnOpenOrClose").Text);
                Assert.Equal(LanguagePack.GetLanguageText(612), Peek.Field<GroupBox>(form, "grpbxVol").Text);
                Assert.Equal(15, Peek.Field<ComboBox>(form, "cmbxControllerAddress").Items.Count);
            }
            finally
            {
                FrmMainWindow.Close(form);
            }
        }
    }
}
