/*
 * Reads and writes settings through a DbHelper opened for EnumObj.DataBaseType.UpperSetting: the
 * single UpperSetting row with ID 1, and the StationSettings rows of a project. Each call creates
 * a fresh DbHelper and builds its SQL as text. String fields pass through EscapeLiteral; other
 * fields are written in their default string form. The write methods return true only when
 * DbHelper.ExecuteNonQuery reports more than zero.
 */
using System.Data;
using System.Data.SQLite;
using System.Linq;
using ZenriRen;

namespace LorroRix
{
    public class UpperDal
    {
        /// <summary>
        /// Doubles apostrophes for a single-quoted literal, so it's becomes it''s; null becomes an
        /// empty string.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return (value ?? "").Replace("'", "''");
        }
        /// <summary>
        /// 删除指定工程的站点设置
        /// </summary>
        /// <param name="projectName"></param>
        /// <returns></returns>
        public bool RemoveStationSetting(string projectName)
        {
            DbHelper dbhelper = new DbHelper(EnumObj.DataBaseType.UpperSetting);
            // Deletes every row for the project and vacuums in the same batch. Returns false when
            // DbHelper reports no affected rows.
            string sql = $"delete from StationSettings where ProjectName='{EscapeLiteral(projectName)}';vacuum;";
            int count = dbhelper.ExecuteNonQuery(sql);
            return count > 0;
        }

        /// <summary>
        /// 设置一些通讯应该的东西
        /// </summary>
        /// <param name="us"></param>
        /// <returns></returns>
        public bool CommSetting(UpperSetting us)
        {
            DbHelper dbhelper = new DbHelper(EnumObj.DataBaseType.UpperSetting);
            // Updates only the row with ID 1; if that row is missing, nothing changes and the
            // method returns false. DefaultLanguage is left alone here, because LanguageSetting
            // writes it.
            string sql = $"update [UpperSetting] set MainFormName='{EscapeLiteral(us.MainFormName)}',ProtocolVer='{EscapeLiteral(us.ProtocolVer)}',UserType='{us.UserType}',HasBmsSn='{us.HasBmsSn}',HasPackSn='{us.HasPackSn}',StoreInfoMaxCount='{us.StoreInfoMaxCount}',NeedHandShake='{us.NeedHandShake}',IsAutoConnected='{us.IsAutoConnected}',IsSetDefaultShow='{us.IsSetDefaultShow}',IsCurrGroupShow='{us.IsCurrGroupShow}',IsVoltGroupShow='{us.IsVoltGroupShow}',IsIpShow='{us.IsIpShow}' ,IsShowLogo='{us.IsShowLogo}'  where [ID]=1;";
            int count = dbhelper.ExecuteNonQuery(sql);
            return count > 0;
        }

        /// <summary>
        /// 设置语言
        /// </summary>
        /// <param name="language"></param>
        /// <returns></returns>
        public bool LanguageSetting(string language)
        {
            DbHelper dbhelper = new DbHelper(EnumObj.DataBaseType.UpperSetting);
            string sql = $"update [UpperSetting] set DefaultLanguage='{EscapeLiteral(language)}' where [ID]=1;";
            int count = dbhelper.ExecuteNonQuery(sql);
            return count > 0;
        }

        /// <summary>
        ///  更新设置对象
        /// </summary>
        /// <returns></returns>
        public UpperSetting GetUpdateSetting()
        {
            // Returned with default values when row 1 is absent.
            UpperSetting us = new UpperSetting();
            DbHelper dbhelper = new DbHelper(EnumObj.DataBaseType.UpperSetting);
            DataTable dt = dbhelper.GetTableBySql("select  *  from [UpperSetting] us where us.id=1 ;");
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                us.MainFormName = $"{row["MainFormName"]}";
                us.ProtocolVer = $"{row["ProtocolVer"]}";

                // Each flag is parsed from its text; empty or unparsable text leaves 0.
                int.TryParse($"{row["UserType"]}", out int userType);
                us.UserType = userType;

                us.DefaultLanguage = $"{row["DefaultLanguage"]}";

                int.TryParse($"{row["HasBmsSn"]}", out int val);
                us.HasBmsSn = val;
                int.TryParse($"{row["HasPackSn"]}", out int val1);
                us.HasPackSn = val1;

                // Parsed as ushort, so text outside 0 to 65535, such as 70000, leaves 0.
                ushort.TryParse($"{row["StoreInfoMaxCount"]}", out ushort val2);
                us.StoreInfoMaxCount = val2;

                int.TryParse($"{row["NeedHandShake"]}", out int val3);
                us.NeedHandShake = val3;

                int.TryParse($"{row["IsShowLogo"]}", out int isShowLogo);
                us.IsShowLogo = isShowLogo;

                int.TryParse($"{row["IsAutoConnected"]}", out int val4);
                us.IsAutoConnected = val4;

                int.TryParse($"{row["IsSetDefaultShow"]}", out int val5);
                us.IsSetDefaultShow = val5;

                int.TryParse($"{row["IsCurrGroupShow"]}", out int val6);
                us.IsCurrGroupShow = val6;

                int.TryParse($"{row["IsVoltGroupShow"]}", out int val7);
                us.IsVoltGroupShow = val7;

                int.TryParse($"{row["IsIpShow"]}", out int val8);
                us.IsIpShow = val8;
            }
            if (dt != null)
            {
                dt.Dispose();
            }

            return us;
        }
    }
}
