/*
 * Keeps a SQLite file at Config\Data\BMS.db under the application base directory. It stores rows
 * of values in a table the caller names, pages those rows back out, lists and drops dated backup
 * tables, and records SN and software-version pairs in BMS_SN_Record. The constructor creates the
 * folder and file when missing, opens the connection and makes sure BMS_SN_Record exists. Every
 * public method closes that connection in its finally block, so one instance serves one public
 * call. Column names are built from the dictionary keys of the first row, which is why GetDatas
 * can filter on Column601, the name a key of 601 produces.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using ZenriRen;

namespace LorroRix
{
    /// <summary>
    /// 备份数据库帮助类  只用一次
    /// </summary>
    public class AllaZo
    {
        /// <summary>
        /// CreateBase creates both the folder and the file itself at this fixed location when
        /// either is missing.
        /// </summary>
        private readonly string _dataBasePath = AppDomain.CurrentDomain.BaseDirectory + $"Config\\Data\\BMS.db";
        /// <summary>
        /// Table that rows are saved to and read from. When it is empty, CreateTable builds no data
        /// table, and GetDatas and HasData report nothing.
        /// </summary>
        private readonly string _realTableName = "";
        /// <summary>
        /// Opened in CreateBase and closed and disposed by CloseDatabase; no method here opens it
        /// again.
        /// </summary>
        private SQLiteConnection m_dbConnection;

        public AllaZo(string realTableName)
        {
            _realTableName = realTableName;
            // Runs while _rows is still empty, so only BMS_SN_Record can be created here; the data
            // table waits for SaveData.
            CreateBase();
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="rows"></param>
        /// <returns></returns>
        public int SaveData(List<Dictionary<double, string>> rows)
        {
            try
            {
                // _rows must be set before CreateTable and FillTable, because both take their
                // column names from its first row.
                _rows = rows;
                CreateTable();
                // FillTable returns the reported row count, or 0 on failure. An empty list also
                // gives 0, because its _rows[0] throws inside FillTable's own catch. The -1 result
                // comes from exceptions escaping CreateTable, such as a failed existence check.
                int flag = FillTable();
                return flag;
            }
            catch
            {
                return -1;
            }
            finally
            {
                CloseDatabase();
            }
        }

        /// <summary>
        /// Table of SN and software-version records. GetTableNameList leaves it out, and IsSnExist
        /// and AddSn read and write it.
        /// </summary>
        const string bmsSnRecordTbName = "BMS_SN_Record";
        /// <summary>
        /// 创建数据表
        /// </summary>
        private void CreateTable()
        {
            string sql = "";
            // The data table is created at most once, only when a name is given and rows exist to
            // supply its columns.
            if (!string.IsNullOrEmpty(_realTableName)
                && !IsTableExist(_realTableName)
                && _rows.Count > 0)
            {
                sql = string.Format("create table  [{0}]  (", _realTableName);
                sql += "[Id]  INTEGER PRIMARY KEY UNIQUE NOT NULL,";
                // Each key becomes a text column. Key 601 gives [Column601]; a key formatted as
                // 2.5 gives [Column2.5], which the period replacement turns into [Column2_5].
                foreach (var colKey in _rows[0].Keys)
                {
                    string colname = $"[Column{colKey}]";
                    if (colname.Contains(".")) colname = colname.Replace(".", "_");
                    sql = sql + colname + $"  {"STRING"},";
                }
                sql = sql.TrimEnd(',') + ");";
            }

            // Appended to the same batch, so one command can create both tables.
            if (!IsTableExist(bmsSnRecordTbName))
            {
                sql += $"create table  [{bmsSnRecordTbName}]  (" +
                        $"[SN] varchar(100) not null," +
                        $"[SoftVer] varchar(1000) not null," +
                        $"[Time] datetime not null," +
                        $"[SNtype] varchar(100));";
                // The seed row leaves SNtype null, so IsSnExist's SNtype comparison never matches
                // it. Like any other row, it is removed by IsSnExist's 29-day purge.
                sql += $"insert into [{bmsSnRecordTbName}](SN,SoftVer,Time) values('test','test','{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}');";
            }

            if (string.IsNullOrEmpty(sql)) return;
            // Errors from the batch are swallowed. A data table that failed to be created later
            // shows up as FillTable returning 0.
            try
            {
                object obj = CommonMethod.DatabaseLock;
                lock (obj)
                {
                    var cmd = new SQLiteCommand(sql, m_dbConnection);
                    cmd.ExecuteNonQuery();
                }
            }
            catch
            {
                // ignored
            }
        }
        /// <summary>
        /// 判断某个表是否存在
        /// </summary>
        /// <param name="tbName"></param>
        /// <returns></returns>
        private bool IsTableExist(string tbName)
        {
            object obj = CommonMethod.DatabaseLock;
            lock (obj)
            {
                // Counts the sqlite_master entries of type table with this name. A null name is
                // sent as an empty string.
                string sql = "select count(1) from sqlite_master where [type]='table' and [name]=@name;";
                var cmd = new SQLiteCommand(sql, m_dbConnection);
                cmd.Parameters.AddWithValue("@name", tbName ?? "");
                string result = cmd.ExecuteScalar() + "";
                // The scalar is turned into a string, so a null result fails TryParse and reads as
                // absent.
                bool flag = int.TryParse(result, out int count) && count > 0;
                return flag;
            }
        }

        /// <summary>
        /// 初始化数据库
        /// </summary>
        private void CreateBase()
        {
            object obj = CommonMethod.DatabaseLock;
            lock (obj)
            {
                // The folder is created first, because CreateFile needs the directory to exist.
                if (!Directory.Exists(Path.GetDirectoryName(_dataBasePath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(_dataBasePath));
                }

                if (!File.Exists(_dataBasePath))
                {
                    SQLiteConnection.CreateFile(_dataBasePath);
                }

                m_dbConnection = new SQLiteConnection($"Data Source={_dataBasePath};Version=3;");
                m_dbConnection.Open();
                using (SQLiteCommand command = m_dbConnection.CreateCommand())
                {
                    // Turns off the rollback journal and sets full synchronous writes for this
                    // connection only.
                    command.CommandText = $"PRAGMA journal_mode=Off;PRAGMA synchronous = full;";
                    command.ExecuteNonQuery();
                }
            }
            // Called after the lock is released; CreateTable and IsTableExist take the lock
            // themselves.
            CreateTable();
        }

        /// <summary>
        /// Rows passed to the latest SaveData call. It stays empty until then, which keeps the
        /// constructor's CreateTable from building the data table.
        /// </summary>
        private List<Dictionary<double, string>> _rows = new List<Dictionary<double, string>>();

        private int FillTable()
        {
            try
            {
                // Builds the column list from the first row's keys with the same naming as
                // CreateTable, for example ([Column601],[Column2_5]).
                string bottom = "(";
                foreach (var colKey in _rows[0].Keys)
                {
                    string colname = $"[Column{colKey}]";
                    if (colname.Contains(".")) colname = colname.Replace(".", "_");
                    bottom = bottom + colname + ",";
                }
                bottom = bottom.TrimEnd(',') + ")";

                string sql = "";
                // All rows become one batch of single-row inserts. Each row's values are written
                // in that row's own enumeration order against the first row's column list, so
                // every row needs the same keys in the same order.
                foreach (var dic in _rows)
                {
                    string top = "insert into  [" + _realTableName + "]";
                    string middle = "";
                    int i = 0;
                    foreach (var value in dic.Values)
                    {
                        // Values at positions 2 and 3 get an apostrophe appended, then every
                        // apostrophe is doubled: ab becomes 'ab''' and is stored as ab'. Values at
                        // other positions lose their apostrophes, and null is written as an empty
                        // string.
                        if (i == 2 || i == 3)
                        {
                            middle = middle + $"'{(value + "'").Replace("'", "''")}',";
                        }
                        else
                        {
                            middle = middle + $"'{(value ?? "").Replace("'", "")}',";
                        }
                        i++;
                    }
                    middle = " values  (" + middle.TrimEnd(',') + ");";

                    top = top + bottom + middle;
                    sql += top;
                }

                object obj = CommonMethod.DatabaseLock;
                lock (obj)
                {
                    SQLiteCommand cmd = new SQLiteCommand(sql, m_dbConnection);
                    // Returns the row count the batch reports; the catch turns any failure into 0.
                    return cmd.ExecuteNonQuery();
                }
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 关闭数据库
        /// </summary>
        private void CloseDatabase()
        {
            object obj = CommonMethod.DatabaseLock;
            lock (obj)
            {
                // Closes only an open connection. After this runs, the instance has no usable
                // connection.
                if (m_dbConnection != null && m_dbConnection.State == ConnectionState.Open)
                {
                    m_dbConnection.Close();
                    m_dbConnection.Dispose();
                }
            }
        }

        /// <summary>
        /// 清理备份数据
        /// </summary>
        /// <returns></returns>
        public List<string> GetTableNameList()
        {
            // Tables whose names give a date at most 60 days away are returned, and older ones are
            // dropped. Names that do not parse as a date are neither returned nor dropped.
            List<string> rightNames = new List<string>();
            List<string> outdateDate = new List<string>();
            try
            {
                object obj = CommonMethod.DatabaseLock;
                lock (obj)
                {
                    string sql = $"select name from sqlite_master where [type]='table'  and  [name]<>'{bmsSnRecordTbName}';";

                    SQLiteCommand cmd = new SQLiteCommand(sql, m_dbConnection);
                    SQLiteDataReader dr = cmd.ExecuteReader();

                    while (dr.Read())
                    {
                        string name = $"{dr["name"]}";
                        string datename = "";
                        datename = name;
                        // Cuts the name at its last '(' and removes an RS485_ or RS232_ prefix,
                        // leaving text that must parse as a date. For example, RS232_ followed by
                        // a date and (2) reduces to the date alone.
                        if (name.Contains("("))
                        {
                            datename = name.Substring(0, datename.LastIndexOf("("));
                        }
                        datename = datename.Replace(EnumObj.ComType.RS485.ToString() + "_", "")
                                            .Replace(EnumObj.ComType.RS232.ToString() + "_", "");

                        if (DateTime.TryParse(datename, out DateTime datetime))//判断当前能否转换成时间类型
                        {
                            // Math.Abs measures the distance either way, so dates more than 60
                            // days in the future are dropped too. A table 61 days old is dropped;
                            // one exactly 60 days old is kept.
                            double totalDay = Math.Abs((DateTime.Now - datetime).TotalDays);//当前时间和表名时间相隔天数
                            if (totalDay > 60)
                            {
                                outdateDate.Add(name);//过去超过60天的备份表
                            }
                            else
                            {
                                rightNames.Add(name);//60天内
                            }
                        }
                    }

                    dr.Close();
                    dr.Dispose();
                    ///把过期的删除掉
                    string deleteSql = "";
                    foreach (string item in outdateDate)
                    {
                        var t = string.Format("DROP TABLE IF EXISTS [{0}];", item);
                        deleteSql += t;
                    }
                    if (!string.IsNullOrEmpty(deleteSql))
                    {
                        // VACUUM runs only when at least one table was dropped, and it shrinks the
                        // file.
                        deleteSql += "vacuum;";
                        SQLiteCommand cmd1 = new SQLiteCommand(deleteSql, m_dbConnection);
                        cmd1.ExecuteNonQuery();
                    }
                    return rightNames;
                }
            }
            catch
            {
                // On an error, returns the names collected up to that point, which may be none.
                return rightNames;
            }
            finally
            {
                CloseDatabase();
            }
        }

        /// <summary>
        /// 删除指定表名
        /// </summary>
        /// <param name="tableNames"></param>
        /// <returns></returns>
        public bool DeleteTableName(List<string> tableNames)
        {
            try
            {
                // An empty list returns false without running anything. A null list throws here
                // and is caught as false. Either way, the finally still closes the connection.
                if (tableNames.Count < 1) return false;
                object obj = CommonMethod.DatabaseLock;
                lock (obj)
                {
                    string deleteSql = "";
                    foreach (string item in tableNames)
                    {
                        var t = string.Format("DROP TABLE IF EXISTS [{0}];", item);
                        deleteSql += t;
                    }
                    if (!string.IsNullOrEmpty(deleteSql))
                    {
                        deleteSql += "vacuum;";
                    }
                    SQLiteCommand cmd1 = new SQLiteCommand(deleteSql, m_dbConnection);
                    int flag = cmd1.ExecuteNonQuery();
                    // A completed batch reports a count of zero or more, so it returns true even
                    // when none of the tables existed.
                    return flag > -1;
                }
            }
            catch
            {
                return false;
            }
            finally
            {
                CloseDatabase();
            }
        }

        /// <summary>
        ///  检查sn版本是否存在
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="ver"></param>
        /// <param name="sntype"></param>
        /// <returns></returns>
        public bool IsSnExist(string sn, string ver, EnumObj.SN_Type sntype)
        {
            try
            {
                // In the same batch and before the lookup, records older than 29 days are purged
                // and the file is vacuumed. The cutoff uses the yyyy-MM-dd HH:mm:ss text form that
                // AddSn writes into Time.
                string delSql = $"delete from [{bmsSnRecordTbName}] where [time]<datetime('{DateTime.Now.AddDays(-29).ToString("yyyy-MM-dd HH:mm:ss")}');vacuum;";
                string sql = delSql;
                // SN and version are bound as parameters; SNtype is compared with the enum's name.
                sql += $"select  *  from [{bmsSnRecordTbName}] snr where snr.SN=@sn and snr.SoftVer=@ver and snr.SNtype='{sntype.ToString()}';";

                bool flag = true;
                object obj = CommonMethod.DatabaseLock;
                lock (obj)
                {
                    var cmd = new SQLiteCommand(sql, m_dbConnection);
                    cmd.Parameters.AddWithValue("@sn", sn ?? "");
                    cmd.Parameters.AddWithValue("@ver", ver ?? "");

                    var obj1 = cmd.ExecuteScalar();
                    string result = obj1 + "";

                    // The pair counts as existing when the scalar result is non-empty. Any error
                    // returns false.
                    flag = !string.IsNullOrEmpty(result);
                }
                return flag;
            }
            catch
            {
                return false;
            }
            finally
            {
                CloseDatabase();
            }
        }

        /// <summary>
        ///  添加进SN记录表
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="ver"></param>
        /// <param name="sntype"></param>
        /// <returns></returns>
        public bool AddSn(string sn, string ver, EnumObj.SN_Type sntype)
        {
            try
            {
                // Spaces are removed from the SN before it is stored. A null SN throws here and
                // the method returns false.
                sn = sn.Replace(" ", "");

                // Time is the local current time, in the same text format that IsSnExist's purge
                // compares against.
                string sql = $"insert into [{bmsSnRecordTbName}](SN,SoftVer,Time,SNtype) values(@sn,@ver,'{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}','{sntype.ToString()}');";
                bool flag = false;
                object obj = CommonMethod.DatabaseLock;
                lock (obj)
                {
                    var cmd = new SQLiteCommand(sql, m_dbConnection);
                    cmd.Parameters.AddWithValue("@sn", sn);
                    cmd.Parameters.AddWithValue("@ver", ver ?? "");
                    int sqlCount = cmd.ExecuteNonQuery();
                    flag = sqlCount > 0;
                }
                return flag;
            }
            catch
            {
                return false;
            }
            finally
            {
                CloseDatabase();
            }
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="isTheEnd"></param>
        /// <returns></returns>
        public DataTable GetDatas(int pageIndex, ref bool isTheEnd)
        {
            // A missing name or table closes the connection and returns null, leaving isTheEnd
            // unchanged.
            if (string.IsNullOrEmpty(_realTableName) || !IsTableExist(_realTableName))
            {
                CloseDatabase();
                return null;
            }

            var dt = new DataTable();
            try
            {
                object obj = CommonMethod.DatabaseLock;
                lock (obj)
                {
                    // Pages hold 10000 rows. pageIndex 2 skips 20000 rows and returns the next
                    // 10000 in Id order, counting only rows whose Column601 is not null.
                    int skipIndex = 10000 * pageIndex;
                    string sql = $" select  *  from [{_realTableName}] tr where tr.Column601 is not NULL order by tr.id asc limit {skipIndex},{10000};";
                    var cmd = new SQLiteCommand(sql, m_dbConnection);
                    SQLiteDataReader odr = cmd.ExecuteReader();

                    DataTable Schema = odr.GetSchemaTable();
                    // Every column is copied as text, whatever type it is stored as.
                    foreach (DataRow row in Schema.Rows)
                    {
                        dt.Columns.Add(row[0] + "", Type.GetType("System.String"));
                    }
                    int ctdr = Schema.Rows.Count;
                    try
                    {
                        while (odr.Read())
                        {
                            DataRow newrow = dt.NewRow();
                            bool ifwrite = false;
                            for (int ctd = 0; ctd < ctdr; ctd++)
                            {
                                try
                                {
                                    // A cell that fails to copy drops its whole row instead of
                                    // adding a partial row.
                                    newrow[ctd] = odr[ctd] + "";
                                }
                                catch
                                {
                                    ifwrite = true;
                                    break;
                                }
                            }
                            if (!ifwrite)
                            {
                                dt.Rows.Add(newrow);
                            }
                        }
                    }
                    catch { }
                    finally
                    {
                        Schema.Dispose();
                    }

                    odr.Close();
                    odr.Dispose();

                    if (dt.Rows.Count > 0)
                    {
                        // A short page marks the end. A full page leaves isTheEnd as the caller
                        // passed it, so after a last page of exactly 10000 rows the next call
                        // returns null and sets it.
                        if (dt.Rows.Count < 10000)
                        {
                            isTheEnd = true;
                        }
                        // The Id column is removed so callers get only the data columns.
                        if (dt.Columns.Count > 0
                            && (dt.Columns[0].Caption ?? "").ToUpper() == "ID")
                        {
                            dt.Columns.RemoveAt(0);
                        }
                        return dt;
                    }
                    else
                    {
                        isTheEnd = true;
                        return null;
                    }
                }
            }
            catch
            {
                isTheEnd = true;
                return null;
            }
            finally
            {
                CloseDatabase();
            }
        }

        public bool HasData()
        {
            if (string.IsNullOrEmpty(_realTableName) || !IsTableExist(_realTableName))
            {
                CloseDatabase();
                return false;
            }

            // There is no catch here: query errors reach the caller after the finally closes the
            // connection.
            try
            {
                object obj = CommonMethod.DatabaseLock;
                lock (obj)
                {
                    // Reading at most 10 rows is enough to tell whether any exist.
                    string sql = $"SELECT * FROM [{_realTableName}] limit 0,10;";
                    var cmd = new SQLiteCommand(sql, m_dbConnection);
                    SQLiteDataReader odr = cmd.ExecuteReader();

                    DataTable schema = new DataTable();
                    schema.Load(odr);
                    int cnt = schema.Rows.Count;
                    schema.Dispose();
                    odr.Close();
                    odr.Dispose();
                    return cnt > 0;
                }
            }
            finally
            {
                CloseDatabase();
            }
        }
    }
}
