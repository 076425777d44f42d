using System;
using System.IO;
using LorroRix;
using Xunit;

namespace Tests
{
    /// <summary>
    /// telreZo's SQLite store (LorroRix.AllaZo, Config/Data/BMS.db beside the exe).
    /// </summary>
    public class StorageTests
    {
        [Fact]
        public void ARecordedSerialNumberIsFound()
        {
            // A fresh install: the store is made anew.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "Data", "BMS.db"));
            Assert.True(new AllaZo(null).AddSn("SN0001", "V1.0", ZenriRen.EnumObj.SN_Type.BMS));
            Assert.True(new AllaZo(null).IsSnExist("SN0001", "V1.0", ZenriRen.EnumObj.SN_Type.BMS));
        }
    }
}
