/*
 * Opens the SQLite file Upper.db under the application's Config\UpperDB folder and runs single SQL
 * statements against it. The constructor builds the path, creates the folder if needed and opens
 * the connection at once. Each public method runs one command and then closes and disposes that
 * connection in its finally block. So one instance serves exactly one call, and callers such as
 * MmDal build a fresh DbHelper for every statement. Errors are caught rather than thrown: the
 * write methods return -1 and the query method returns null.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using ZenriRen;

namespace LorroRix
{
    public class DbHelper
    {
        #region 为针对升级-专业数据库而创建

        /// <summary>
        /// Assigned only for DataBaseType.UpperSetting, which is the sole member of that enum.
        /// </summary>
        private readonly string _dataBasePath;
        private readonly EnumObj.DataBaseType _baseType;
        /// <summary>
        /// Opened by the constructor and closed by the first public call. Nothing reopens it
        /// afterwards.
        /// </summary>
        private SQLiteConnection m_dbConnection = null;

        public DbHelper(EnumObj.DataBaseType baseType)
        {
            _baseType = baseType;

            if (baseType == EnumObj.DataBaseType.UpperSetting)
            {
                // BaseDirectory normally ends in a separator, so plain concatenation gives
                // <base>\Config\UpperDB\Upper.db.
                _dataBasePath = System.AppDomain.CurrentDomain.BaseDirectory + "Config\\UpperDB\\Upper.db";
            }

            // Opening here means that merely constructing a DbHelper creates the database file if
            // it is absent, since SQLite creates a missing file on open.
            OpenDatabase();
        }

        private void OpenDatabase()
        {
            // The folder must exist first, because SQLite creates a missing database file but not
            // its parent directories.
            if (!Directory.Exists(Path.GetDirectoryName(this._dataBasePath)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(this._dataBasePath));
            }

            this.m_dbConnection = new SQLiteConnection(string.Format("Data Source={0};Version=3;", this._dataBasePath));
            this.m_dbConnection.Open();
            using (SQLiteCommand command = this.m_dbConnection.CreateCommand())
            {
                // journal_mode=Off runs without a rollback journal, and synchronous=full makes
                // each write wait until SQLite has synced it to disk.
                command.CommandText = "PRAGMA journal_mode=Off;PRAGMA synchronous = full;";
                command.ExecuteNonQuery();
            }
        }

        private void CloseDatabase()
        {
            // Only an open connection is closed and disposed. A connection that is already closed
            // is left as it is.
            if (this.m_dbConnection != null && this.m_dbConnection.State == ConnectionState.Open)
            {
                this.m_dbConnection.Close();
                this.m_dbConnection.Dispose();
            }
        }
        #endregion

        #region  公共方法

        /// <summary>
        /// 执行查询语句
        /// </summary>
        public int ExecuteNonQuery(string sql)
        {
            try
            {
                // Returns the row count that SQLite reports as changed. Any exception gives -1,
                // and the connection is closed in both cases.
                SQLiteCommand cmd = new SQLiteCommand(sql, m_dbConnection);
                return cmd.ExecuteNonQuery();
            }
            catch
            {
                return -1;
            }
            finally
            {
                this.CloseDatabase();
            }
        }

        /// <summary>
        /// 执行带参数的语句
        /// </summary>
        public int ExecuteNonQuery(string sql, params SQLiteParameter[] parameters)
        {
            try
            {
                SQLiteCommand cmd = new SQLiteCommand(sql, m_dbConnection);
                // A null parameter array adds nothing, so the statement runs exactly as written.
                if (parameters != null)
                {
                    cmd.Parameters.AddRange(parameters);
                }
                return cmd.ExecuteNonQuery();
            }
            catch
            {
                return -1;
            }
            finally
            {
                this.CloseDatabase();
            }
        }

        public DataTable GetTableBySql(string sql)
        {
            DataTable table = new DataTable();
            SQLiteCommand cmd = new SQLiteCommand(sql, m_dbConnection);
            // Any error, in the query or while the rows load, returns null and closes the
            // connection.
            SQLiteDataReader sqLiteDataReader = null;
            try
            {
                sqLiteDataReader = cmd.ExecuteReader();
                // Load reads every row and takes its columns from the reader's schema.
                table.Load(sqLiteDataReader);
                return table;
            }
            catch
            {
                return null;
            }
            finally
            {
                sqLiteDataReader?.Close();
                this.CloseDatabase();
            }

        }
        #endregion
    }
}
