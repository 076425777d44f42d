/*
 * Caches rows in a separate SQLite file, Config\Data\Storage.db under the base directory, in
 * tables named after EnumObj.StorageTableNames values. SaveData creates a table from the first
 * row's keys when it is missing, then appends all rows with one multi-row insert. GetDatas pages
 * the rows back as text, and Clear drops a table. The DbConnection property opens the connection
 * on first use and keeps it open between calls, reopening it whenever it is found closed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using ZenriRen;

namespace LorroRix
{
    /// <summary>
    /// 主要给所有SN码是放在一个库里做个缓存用
    /// </summary>
    public class StorageDbHelper
    {
        private SQLiteConnection _dbConnection;
        /// <summary>
        /// Every use goes through this check, so a null or closed connection is replaced by a newly
        /// opened one before any command runs.
        /// </summary>
        private SQLiteConnection DbConnection
        {
            get
            {
                if (_dbConnection == null || _dbConnection.State != ConnectionState.Open)
                {
                    String fn = AppDomain.CurrentDomain.BaseDirectory + "Config\\Data\\Storage.db";
                    _dbConnection = new SQLiteConnection($"Data Source={fn};Version=3;");
                    _dbConnection.Open();
                }
                return _dbConnection;
            }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="rows"></param>
        /// <returns></returns>
        public int SaveData(EnumObj.StorageTableNames tbName, List<Dictionary<double, string>> rows)
        {
            try
            {
                // The first row alone decides the columns. An empty or null list throws here, and
                // SaveData returns -1.
                CreateTable(tbName.ToString(), rows[0]);
                // Returns 0 when the insert fails; otherwise the row count the insert reports.
                int flag = FillTable(tbName.ToString(), rows);
                return flag;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// 创建数据表
        /// </summary>
        private void CreateTable(string tbName, Dictionary<double, string> row)
        {
            string sql = "";
            // A table is created only when a name is given, no table of that name exists, and the
            // row supplies at least one column.
            if (!string.IsNullOrEmpty(tbName)
                && !IsTableExist(tbName)
                && row.Count > 0)
            {
                sql = string.Format("create table  [{0}]  (", tbName);
                sql += "[Id]  INTEGER PRIMARY KEY UNIQUE NOT NULL,";
                // Each key becomes a text column; for example, key 601.1 gives [Column601.1],
                // which is stored as [Column601_1].
                foreach (var colKey in row.Keys)
                {
                    string colname = $"[Column{colKey}]";
                    if (colname.Contains(".")) colname = colname.Replace(".", "_");
                    sql = sql + colname + $"  {"STRING"},";
                }
                sql = sql.TrimEnd(',') + ");";
            }

            if (string.IsNullOrEmpty(sql)) return;
            // Creation errors are swallowed. A table that was not created shows up later as
            // FillTable returning 0.
            try
            {
                object obj = CommonMethod.DatabaseLock;
                lock (obj)
                {
                    var cmd = new SQLiteCommand(sql, DbConnection);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        /// <returns></returns>
        public bool Clear(EnumObj.StorageTableNames tbName)
        {
            // Drops the table and vacuums in one batch. Errors here are not caught and reach the
            // caller; a completed batch returns true.
            string deleteSql = string.Format("DROP TABLE IF EXISTS [{0}];vacuum;", tbName.ToString());
            SQLiteCommand cmd1 = new SQLiteCommand(deleteSql, DbConnection);
            int sqlCount = cmd1.ExecuteNonQuery();
            return sqlCount > -1;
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
                // Counts the sqlite_master entries of type table with this name; a null or
                // unparsable result reads as absent.
                string sql = "select count(1) from sqlite_master where [type]='table' and [name]=@name;";
                var cmd = new SQLiteCommand(sql, DbConnection);
                cmd.Parameters.AddWithValue("@name", tbName ?? "");
                string result = cmd.ExecuteScalar() + "";
                bool flag = int.TryParse(result, out int count) && count > 0;
                return flag;
            }
        }

        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="tbName"></param>
        /// <returns></returns>
        private int FillTable(string tbName, List<Dictionary<double, string>> rows)
        {
            try
            {
                string top = "";
                // The column list comes from the first row's keys. Each row's values are written
                // in that row's own enumeration order, so every row needs the same keys in the
                // same order.
                foreach (var colKey in rows[0].Keys)
                {
                    string colName = $"[Column{colKey}]";
                    if (colName.Contains(".")) colName = colName.Replace(".", "_");
                    top = top + colName + $",";
                }
                top = string.Format("insert into [{0}] ({1}) values", tbName.ToString(), top.TrimEnd(','));

                foreach (var dic in rows)
                {
                    string middle = "";
                    foreach (var value in dic.Values)
                    {
                        // NUL characters and percent signs are removed, and apostrophes become ’.
                        // For example, it's%x is stored as it’sx, and null is stored as an empty
                        // string.
                        middle += $"'{(value ?? "").Replace("\0", "").Replace("'", "’").Replace("%", "")}',";
                    }
                    // Each row becomes one parenthesised tuple, giving values ('a','b'),('c','d');
                    // after the last comma is trimmed.
                    middle = $"({middle.TrimEnd(',')}),";
                    top += middle;
                }
                top = $"{top.TrimEnd(',')};";
                object obj = CommonMethod.DatabaseLock;
                lock (obj)
                {
                    var cmd = new SQLiteCommand(top, DbConnection);
                    // All rows go in through a single statement, so the reported count covers the
                    // whole list.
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
            if (DbConnection != null && DbConnection.State == ConnectionState.Open)
            {
                DbConnection.Close();
                DbConnection.Dispose();
            }
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="isTheEnd"></param>
        /// <returns></returns>
        public DataTable GetDatas(EnumObj.StorageTableNames tbName, int pageIndex, ref bool isTheEnd)
        {
            var dt = new DataTable();
            try
            {
                // Pages hold 10000 rows in Id order: pageIndex 0 reads the first 10000 rows, and
                // pageIndex 1 the next 10000.
                int skipIndex = 10000 * pageIndex;
                string sql = $" select  *  from [{tbName.ToString()}] tr order by tr.id asc limit {skipIndex},{10000};";
                var cmd = new SQLiteCommand(sql, DbConnection);
                SQLiteDataReader odr = cmd.ExecuteReader();

                DataTable schema = odr.GetSchemaTable();

                foreach (DataRow row in schema.Rows)
                {
                    dt.Columns.Add(row[0] + "", Type.GetType("System.String"));
                }
                int ctdr = schema.Rows.Count;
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
                                // A cell that fails to copy drops its whole row instead of adding
                                // a partial row.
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
                    schema.Dispose();
                }

                odr.Close();
                odr.Dispose();

                if (dt.Rows.Count > 0)
                {
                    // A short page marks the end; a full page leaves isTheEnd as the caller passed
                    // it.
                    if (dt.Rows.Count < 10000)
                    {
                        isTheEnd = true;
                    }
                    if (dt.Columns.Count > 0
                        && (dt.Columns[0].Caption ?? "").ToUpper() == "ID")
                    {
                        dt.Columns.RemoveAt(0);
                    }

                    // After Id is removed, a leading Column601_1 column, the name a key of 601.1
                    // produces, is removed as well.
                    if (dt.Columns.Count > 0 && (dt.Columns[0].Caption ?? "") == "Column601_1")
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
            catch
            {
                // Any error ends paging: isTheEnd is set and null is returned.
                isTheEnd = true;
                return null;
            }
        }
    }
}
