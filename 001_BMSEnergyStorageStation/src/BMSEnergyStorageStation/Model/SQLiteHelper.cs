/*
 * Stores rows of keyed string values in tables of one password-set SQLite file at a fixed path,
 * and reads them back. The constructor creates the folder and the file when they are missing, then
 * opens the connection. SaveData creates the table from the first row's keys and inserts every row
 * in one batch. GetTableNameList, GetDatas and GetTop10Datas read from the file. Each public
 * method closes and disposes the connection on its normal path, so one instance serves one
 * operation and the next operation needs a new SQLiteHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Data.SQLite;
using System.Data.Odbc;
using System.Windows.Forms;
using System.Data;
using BMS_CANBUS;
using BMS_CANBUS.Agreements;
namespace BMSEnergyStorageStation.Model
{
    internal class SQLiteHelper
    {
        /// <summary>
        /// Passed to SetPassword before the connection is opened.
        /// </summary>
        const string kdo = "DATABASE_PASSWORD_PLACEHOLDER";//对数据库表进行加密的kdo
        const string _dataBasePath = @"C:\ProgramData\BMS\SL\BMSmodbus2";//数据库地址
        /// <summary>
        /// Opened in the constructor and closed by the public methods; nothing here reopens it
        /// afterwards.
        /// </summary>
        private SQLiteConnection m_dbConnection;//连接对象
        private string _tableName = "";//表名           
        /// <summary>
        /// Set by SaveData and read by CreateTable and FillTable; each entry is one row mapping a
        /// column key to its value.
        /// </summary>
        private List<Dictionary<double, string>> _rows = new List<Dictionary<double, string>>();//要保存的数据
        private ILog _log = new LogHelper();
  
        public SQLiteHelper(string tableName)
        {
            _tableName = tableName;
            // The file must exist before opening. ConnectToDatabase also calls CreateBase, which
            // does no harm because both of its steps first check whether the item exists.
            CreateBase();//第一步初始化数据库
            ConnectToDatabase();//连接到数据库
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
                // The rows must be stored before CreateTable and FillTable run, because both read
                // them from this field rather than from parameters.
                this._rows = rows;
                //第二步创建表
                CreateTable();

                //第三步填充数据表
                int i = FillTable();

                //第四步关闭数据库
                CloseDatabase();
                // This is the count that ExecuteNonQuery reported for the batched inserts, or 0 if
                // FillTable failed.
                return i;
            }
            catch (Exception ex)
            {
                _log.WriteErrorLog(ex.Message, ex);
                CloseDatabase();
                return 0;
            }
        }

        /// <summary>
        /// 连接到数据库
        /// </summary>
        private void ConnectToDatabase()
        {
            CreateBase();

            m_dbConnection = new SQLiteConnection(string.Format("Data Source={0};Version=3;", _dataBasePath));//加载连接对象
            // The password is set before Open so that the file is opened with that key.
            m_dbConnection.SetPassword(kdo);//设置密码
            m_dbConnection.Open();//打开数据库
            using (SQLiteCommand command = m_dbConnection.CreateCommand())
            {
                // Turns off the rollback journal and stops SQLite from waiting for disk syncs on
                // this connection.
                command.CommandText = "PRAGMA journal_mode=Off;PRAGMA synchronous = OFF;";
                command.ExecuteNonQuery();
            }
        }

        //创建表
        private void CreateTable()
        {
            // An existing table is reused as it is, so rows saved later must carry the keys the
            // table was created with.
            if (!IsTableExist())//不存在才创建
            {
                // Doubling ] keeps the table name inside the bracket quotes.
                string sql = string.Format("create table  [{0}]  (", _tableName.Replace("]", "]]"));

                // An empty rows list throws here; SaveData catches it, logs it, closes the
                // connection and returns 0.
                var rows = _rows[0];

                foreach (var item in rows.Keys)//创建字段
                {
                    double id = (double)item;
                    string type = "varchar(2000)";
                    // Key 601 gives a datetime column, key 602 an int column, and any other key a
                    // varchar(2000) column.
                    if (id == 601)
                    {
                        type = "datetime";
                    }
                    else if (id == 602)
                    {
                        type = "int";
                    }
                    // Column names come from the key's default text. Key 3 gives [Column3]. A key
                    // of 1.5 formatted with a dot gives [Column1.5], which the next step turns
                    // into [Column1_5].
                    var columntag = string.Format("{0}", "[Column" + id + "]");
                    if (columntag.Contains('.'))
                    {
                        columntag = columntag.Replace('.', '_');
                    }
                    sql += columntag + string.Format("  {0},", type);
                }
                // Drops the trailing comma. For example, keys 601 and 3 give create table [name]
                // ([Column601] datetime,[Column3] varchar(2000));
                sql = sql.TrimEnd(',') + ");";

                SQLiteCommand ct = new SQLiteCommand(sql, m_dbConnection);
                ct.ExecuteNonQuery();
            }
        }

        //表是否存在
        private bool IsTableExist()
        {
            // The name is bound as a parameter, so it needs no quoting here.
            string sql = @"select count(1) from sqlite_master where [type]='table' and [name]=@name;";

            SQLiteCommand exist = new SQLiteCommand(sql, m_dbConnection);
            exist.Parameters.AddWithValue("@name", _tableName);
            // Appending "" turns a null scalar into an empty string, which fails TryParse and so
            // yields false.
            string val = exist.ExecuteScalar() + "";
            int row;
            bool b = Int32.TryParse(val, out row);
            if (b && row > 0)
            {
                return true;
            }
            return false;
        }

        //创建数据库
        private void CreateBase()
        {
            // Creates the folder and an empty database file only when they are missing, so
            // repeated calls change nothing.
            var path = (Path.GetDirectoryName(_dataBasePath));
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            if (!File.Exists(_dataBasePath))
            {
                SQLiteConnection.CreateFile(_dataBasePath);
            }
        }

        //填充表数据
        private int FillTable()
        {
            try
            {
                var sql = "";
                string fhvals = "(";
                // The column list comes from the first row only, while the values come from each
                // row's own Values. Every row must therefore have the same keys in the same order.
                var rows = _rows[0];
                foreach (var item in rows.Keys)//创建字段
                {
                    double id = (double)item;
                    var columntag = string.Format("{0}", "[Column" + id + "]");
                    if (columntag.Contains('.'))
                    {
                        columntag = columntag.Replace('.', '_');
                    }
                    fhvals += columntag + ",";
                }
                fhvals = fhvals.TrimEnd(',') + ")";

                SQLiteCommand func = new SQLiteCommand(m_dbConnection);
                var rowIndex = 0;
                foreach (var rowdic in _rows)
                {
                    //创建表
                    var str = "insert into  [" + _tableName.Replace("]", "]]") + "]";

                    var tableKeyValues = "";
                    var index = 0;
                    foreach (var item in rowdic.Values)//创建字段
                    {
                        // Each name holds the row and the position, so names stay unique across
                        // the whole batch. For example, two rows of three values use @v0_0 to
                        // @v0_2 and @v1_0 to @v1_2.
                        var paramName = string.Format("@v{0}_{1}", rowIndex, index);
                        // The second value of each row is cast to an integer when it is inserted.
                        if (index == 1)
                        {
                            tableKeyValues += string.Format("cast({0} as int),", paramName);
                        }
                        else
                        {
                            tableKeyValues += string.Format("{0},", paramName);
                        }
                        // A null value is stored as an empty string.
                        func.Parameters.AddWithValue(paramName, item ?? "");
                        index++;
                    }
                    tableKeyValues = " values  (" + tableKeyValues.TrimEnd(',') + ");";

                    str = str + fhvals + tableKeyValues;

                    sql += str;
                    rowIndex++;
                }

                // All inserts run as one multi-statement command that shares a single parameter
                // set.
                func.CommandText = sql;
                int i = func.ExecuteNonQuery();
                return i;
            }
            catch (Exception ex)
            {
                // Any insert error is logged and returns 0. SaveData still closes the connection
                // afterwards.
                _log.WriteErrorLog(ex.Message, ex);
                return 0;
            }
        }
        /// <summary>
        /// 关闭数据库       
        /// </summary>
        private void CloseDatabase()
        {
            // The check for Open makes a second call do nothing.
            if (m_dbConnection != null && m_dbConnection.State == System.Data.ConnectionState.Open)
            {
                m_dbConnection.Close();
                m_dbConnection.Dispose();
            }
        }

        /// <summary>
        /// 获取所有表名(清除保存过后超过10天的数据表)
        /// </summary>
        /// <returns></returns>
        public List<string> GetTableNameList()
        {
            List<string> ltable = new List<string>();//清除前
            List<string> newGroupNames = new List<string>();//清除后
            try
            {

                SQLiteCommand tableCount = new SQLiteCommand("select name from sqlite_master where [type]='table';", m_dbConnection);

                var reader = tableCount.ExecuteReader();
                while (reader.Read())
                {
                    var tableName = reader["name"] + "";

                    // Names are read as a date part, a dash, then a group part. The date part is
                    // everything before the last dash, with underscores read as dashes.
                    var index = tableName.LastIndexOf("-");
                    // A name with no dash, or with its only dash at the start, goes to the drop
                    // list.
                    if (index > 0)
                    {
                        var datetxt = tableName.Substring(0, index).Replace('_', '-');
                        DateTime dt;
                        bool isdate = DateTime.TryParse(datetxt, out dt);
                        if (isdate)//如果可以转成日期说明是以点击“保存到数据库”的时间为表名
                        {
                            // A parseable date older than 10 days marks the table for dropping. A
                            // prefix that is not a date keeps the table.
                            if ((DateTime.Now - dt).TotalDays > 10)
                            {
                                newGroupNames.Add(tableName);//保存已经超过10天的组名不做统计
                                continue;
                            }
                        }

                        ltable.Add(tableName);//保存所有表名                      
                    }
                    else
                    {
                        newGroupNames.Add(tableName);
                    }
                }

                // The reader is closed before the DROP statements run on the same connection.
                reader.Close();

                //清空超过10天的组及无组名对应的数据表
                string sql = "";
                foreach (var item in newGroupNames)
                {
                    // All drops run in one command. Only the kept names are returned.
                    var str = string.Format(@"DROP TABLE IF EXISTS [{0}];", item.Replace("]", "]]"));//删除表指令

                    sql += str;
                }
                if (!string.IsNullOrEmpty(sql))
                {
                    SQLiteCommand func = new SQLiteCommand(sql, m_dbConnection);
                    func.ExecuteNonQuery();
                }

                return ltable;
            }
            catch (Exception ex)
            {
                _log.WriteErrorLog(ex.Message, ex);
                // On error, the names gathered so far are returned, and the finally block still
                // closes the connection.
                return ltable;
            }
            finally
            {
                CloseDatabase();
            }
        }

        /// <summary>
        /// 获取所有数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetDatas()
        {
            // A missing table closes the connection and yields null. An empty table also yields
            // null, so callers see null in both cases.
            if (!IsTableExist())
            {
                CloseDatabase();
                return null;
            }

            string sql = string.Format("select * from [{0}];", _tableName.Replace("]", "]]"));

            SQLiteCommand command = new SQLiteCommand(sql, m_dbConnection);

            var reader = command.ExecuteReader();

            DataTable dt = new DataTable();
            dt.Load(reader);
            reader.Close();
            CloseDatabase();

            if (dt.Rows.Count > 0)
            {
                return dt;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取表的数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetTop10Datas()
        {
            if (!IsTableExist())
            {
                CloseDatabase();
                return null;
            }

            // limit 0,10 skips no rows and returns at most 10. With no ORDER BY, SQLite chooses
            // which rows these are.
            string sql = string.Format(@"SELECT * FROM [{0}] limit 0,10;", _tableName.Replace("]", "]]"));

            SQLiteCommand command = new SQLiteCommand(sql, m_dbConnection);

            var reader = command.ExecuteReader();

            DataTable dt = new DataTable();
            dt.Load(reader);
            reader.Close();
            CloseDatabase();

            if (dt.Rows.Count > 0)
            {
                return dt;
            }
            else
            {
                return null;
            }
        }
    }
}
