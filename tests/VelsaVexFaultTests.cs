using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MireRex;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Faults of the main window found by trying its jobs as a user does.
    /// </summary>
    public class VelsaVexFaultTests
    {
        private static IEnumerable<Control> All(Control root) =>
            root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        /// <summary>
        /// Controls whose window handle belongs to another thread than the window's own.
        /// </summary>
        internal static string[] ForeignHandles(Form form) =>
            All(form).Where(c => c.IsHandleCreated && c.InvokeRequired).Select(c => c.Name).ToArray();

        /// <summary>
        /// Runs a job on a thread of its own, as the window starts it, and says whether it ended.
        /// </summary>
        private static bool Ends(Action job)
        {
            var th = new Thread(() => job()) { IsBackground = true };
            th.Start();
            return StandIn.WaitFor(() => !th.IsAlive, 15000);
        }

        /// <summary>
        /// Runs a job in the window opened on the stand-in started with the given options.
        /// </summary>
        private static void WithPack(string args, Action<VelsaVex.Form1> job)
        {
            StandIn.Start(args);
            var form = StandIn.OpenWindow();
            try
            {
                job(form);
            }
            finally
            {
                StandIn.CloseWindow(form);
                StandIn.Stop();
            }
        }

        /// <summary>
        /// Starts monitoring and waits until the window shows the pack's cells.
        /// </summary>
        private static void Monitor(VelsaVex.Form1 form)
        {
            Peek.Field<Button>(form, "btnListen").PerformClick();
            var panel = Peek.Field<Panel>(form, "panel1");
            Assert.True(StandIn.WaitFor(() => panel.Controls.Find("cell_TextBox1", false).Any(c => c.Text.Length > 0 && c.Text != "--"), 30000));
        }

        [Fact]
        public void TheRs485ReadOfAnLgPackEndsAndItsControlsKeepUiThreadHandles()
        {
            WithPack("--packs 1", form =>
            {
                // A pack of another protocol hides the LG group; the user looks at its page, goes
                // back, changes to an LG pack and returns to the page, which the display thread
                // has meanwhile shown.
                Monitor(form);
                var tabs = Peek.Field<TabControl>(form, "tabControl1");
                tabs.SelectedTab = Peek.Field<TabPage>(form, "tabPage4");
                Application.DoEvents();
                tabs.SelectedIndex = 0;
                Peek.Field<Button>(form, "btnListen").PerformClick();
                Assert.True(StandIn.WaitFor(() => !Peek.Field<bool>(form, "IsMonitorStarted"), 5000));
                Peek.Call(form, "OpenOrClosePort");
                StandIn.Start("--packs 1 --protocol LG_V1.0");
                Peek.Call(form, "OpenOrClosePort");
                Monitor(form);
                tabs.SelectedTab = Peek.Field<TabPage>(form, "tabPage4");
                var group = Peek.Field<GroupBox>(form, "groupBox6");
                Assert.True(StandIn.WaitFor(() => group.Visible, 5000));
                // The group's window sits in its page's window, where the user sees it.
                Assert.Equal(group.Parent.PointToScreen(group.Location), group.PointToScreen(Point.Empty));
                var status = Peek.Field<Label>(form, "label181");
                for (int i = 0; i < 3; i++)
                {
                    int shown = Peek.Field<int>(form, "_waitingShowId");
                    Peek.Call(form, "Button25_Click", Peek.Field<Button>(form, "button25"), EventArgs.Empty);
                    Assert.True(StandIn.WaitFor(() => Peek.Field<int>(form, "_waitingShowId") >= shown + 2, 15000));
                    Assert.Equal(LanguagePack.GetLanguageText(586), status.Text);
                }
                Assert.Equal("PACE-RS485", Peek.Field<TextBox>(form, "Txt485Inverter_FromBms").Text);
                Assert.Empty(ForeignHandles(form));
            });
        }

        [Fact]
        public void StoredRecordsReadWhileMonitoringComeOnceEach()
        {
            WithPack("--packs 1", form =>
            {
                Monitor(form);
                Peek.Field<TabControl>(form, "tabControl1").SelectedTab = Peek.Field<TabPage>(form, "tabPage6");
                // The pack is slow to answer the poll in flight when the user asks for the records.
                StandIn.Pause(true);
                StandIn.WaitFor(() => false, 200);
                ThreadPool.QueueUserWorkItem(_ => { Thread.Sleep(150); StandIn.Pause(false); });
                Peek.Call(form, "Button13_Click", Peek.Field<Button>(form, "button13"), EventArgs.Empty);
                Assert.True(StandIn.WaitFor(() => Peek.Field<bool>(form, "IsStorageReadPaused"), 30000));
                var times = Peek.Field<DataGridView>(form, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["601"].Value + "").ToList();
                Assert.Equal(5, times.Count);
                Assert.Equal(times, times.Distinct());
            });
        }

        [Fact]
        public void APackOf20CellsShows20()
        {
            WithPack("--packs 1 --cells 20", form =>
            {
                Monitor(form);
                var panel = Peek.Field<Panel>(form, "panel1");
                Assert.True(StandIn.WaitFor(() => panel.Controls.Find("cell_TextBox20", false).Select(c => c.Text).FirstOrDefault()?.StartsWith("3") == true, 10000));
                Assert.Equal(20, panel.Controls.Cast<Control>().Count(c => c.Name.StartsWith("cell_TextBox")));
            });
        }

        [Fact]
        public void AMessageBoxIsDisposedOnceClosed()
        {
            using (var form = new VelsaVex.Form1())
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                form.Show();
                VelsaVex.FrmMsg shown = null;
                timer.Tick += (s, e) =>
                {
                    shown = Application.OpenForms.OfType<VelsaVex.FrmMsg>().FirstOrDefault() ?? shown;
                    shown?.Close();
                };
                timer.Start();
                // Setting the cell count with none chosen says so in a message box.
                Peek.Call(form, "Button10_Click", Peek.Field<Button>(form, "button10"), EventArgs.Empty);
                Assert.Equal(LanguagePack.GetLanguageText(140), shown.Msg);
                Assert.True(shown.IsDisposed);
            }
        }
    }
}
