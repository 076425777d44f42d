/*
 * Keeps an administrator password as DES ciphertext in a one-column DataTable stored as XML under
 * the application's base directory. The single instance loads that table on construction. When the
 * file is missing or empty, it builds one in memory holding the encrypted default password
 * instead. Encryption uses a fixed IV, so the same text and key always give the same Base64
 * string. Checking a password re-encrypts it and compares strings, and saving replaces the first
 * row and writes the file.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace MireRex
{
    public class Encryption
    {

        #region 单例模式
        private static Encryption instance = null;
        private static object lockobj = new object();
        /// <summary>
        /// Double-checked locking: the lock is taken only while the instance is still null. The
        /// second check keeps two racing threads from both constructing it, and each construction
        /// reads the file.
        /// </summary>
        public static Encryption Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (lockobj)
                    {
                        if (instance == null)
                        {
                            instance = new Encryption();
                        }
                    }
                }
                return instance;
            }
        }
        #endregion

        private string path = AppDomain.CurrentDomain.BaseDirectory + @"XML\adminconfig.xml";      //需要读取xml文件路径
        private const string COLUMN_NAME = "adminpwd";              //表列名

        //初始化向量
        private static byte[] Keys = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };


        /// <summary>
        /// Source of the key used for the default password; NewDefaultDataTable shows how it
        /// becomes the DES key.
        /// </summary>
        private readonly string encryptKey = "CHANGEME";          //加密密钥
        private readonly string defaultpwd = "<default-password>";            // 默认密码

        /// <summary>
        /// Holds one column; row 0, column 0 is the stored ciphertext that PwdIsOK compares against
        /// and SavePwdConfig replaces.
        /// </summary>
        public DataTable PWD_TABLE { get; set; }


        /// <summary>
        /// 构造方法
        /// </summary>
        private Encryption()
        {
            // Loading here ensures the table exists, with at least one row, before any other
            // member is used.
            GetPwdConfig();
        }

        /// <summary>
        /// DES加密字符串
        /// </summary>
        /// <param name="encryptString">待加密的字符串</param>
        /// <param name="encryptKey">加密密钥,要求为8位</param>
        /// <returns>加密成功返回加密后的字符串，失败返回源串</returns>
        public string EncryptDES(string encryptString, string encryptKey)
        {
            try
            {
                // Only the first 8 key characters are used, and they must encode to exactly 8
                // UTF-8 bytes. A shorter key, or one with non-ASCII characters, fails and, like
                // any error, returns the input unchanged. Output is padded to whole 8-byte blocks:
                // a 5-byte password gives 8 cipher bytes and 12 Base64 characters, and an 8-byte
                // one gives 16 bytes and 24 characters.
                byte[] rgbKey = Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));

                byte[] rgbIV = Keys;

                byte[] inputByteArray = Encoding.UTF8.GetBytes(encryptString);

                using DESCryptoServiceProvider dCSP = new DESCryptoServiceProvider();

                using MemoryStream mStream = new MemoryStream();

                using CryptoStream cStream = new CryptoStream(mStream, dCSP.CreateEncryptor(rgbKey, rgbIV), CryptoStreamMode.Write);

                cStream.Write(inputByteArray, 0, inputByteArray.Length);

                // FlushFinalBlock writes the padded last block; without it the ciphertext would be
                // one block short.
                cStream.FlushFinalBlock();

                return Convert.ToBase64String(mStream.ToArray());
            }
            catch
            {
                return encryptString;
            }

        }

        /// <summary>
        /// DES解密字符串
        /// </summary>
        /// <param name="decryptString">待解密的字符串</param>
        /// <param name="decryptKey">解密密钥,要求为8位,和加密密钥相同</param>
        /// <returns>解密成功返回解密后的字符串，失败返源串</returns>
        public string DecryptDES(string decryptString, string decryptKey)
        {
            try
            {
                byte[] rgbKey = Encoding.UTF8.GetBytes(decryptKey.Substring(0, 8));

                byte[] rgbIV = Keys;

                // The input must be Base64. Bad Base64, a wrong key or bad padding all land in the
                // catch and return the input unchanged.
                byte[] inputByteArray = Convert.FromBase64String(decryptString);

                using DESCryptoServiceProvider DCSP = new DESCryptoServiceProvider();

                using MemoryStream mStream = new MemoryStream();

                using CryptoStream cStream = new CryptoStream(mStream, DCSP.CreateDecryptor(rgbKey, rgbIV), CryptoStreamMode.Write);

                cStream.Write(inputByteArray, 0, inputByteArray.Length);

                cStream.FlushFinalBlock();

                return Encoding.UTF8.GetString(mStream.ToArray());
            }
            catch
            {
                return decryptString;
            }
        }

        /// <summary>
        /// 保存配置
        /// </summary>
        /// <param name="pwd"></param>
        /// <param name="encryptKey"></param>
        /// <returns></returns>
        public bool SavePwdConfig(string pwd, string encryptKey) 
        {
            // Requires at least one row, which the constructor guarantees. The in-memory value is
            // replaced before the write, so it stays changed even when saving fails and false is
            // returned.
            PWD_TABLE.Rows[0][0] = EncryptDES(pwd, encryptKey);
            return SaveConfigToFile();
        }

        /// <summary>
        /// 存储配置到文件
        /// </summary>
        /// <returns>true 成功 false 失败</returns>
        private bool SaveConfigToFile()
        {
            try
            {
                // WriteXml writes the whole table, replacing the file. Any failure, for example a
                // missing XML folder, returns false.
                PWD_TABLE.WriteXml(path);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 验证密码
        /// </summary>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public bool PwdIsOK(string pwd,string key)
        {
            // Because the IV is fixed, equal passwords and keys give equal ciphertext, so a string
            // compare is enough. key must be the one the stored value was made with. If encryption
            // fails, the plain input is what gets compared.
            string etp_pwd = EncryptDES(pwd, key);
            if (etp_pwd == PWD_TABLE.Rows[0][0].ToString())
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 获取配置
        /// </summary>
        public void GetPwdConfig()
        {
            if (!File.Exists(path))
            {
                NewDefaultDataTable();
            }
            else
            {
                PWD_TABLE = new DataTable("adminpwdtable");
                // The column is declared before ReadXml so the file's adminpwd elements fill it.
                PWD_TABLE.Columns.Add(COLUMN_NAME);

                PWD_TABLE.ReadXml(path);

                // A file with no rows falls back to the default, which is kept in memory only
                // until SavePwdConfig writes it.
                if (PWD_TABLE.Rows.Count < 1)
                {
                    NewDefaultDataTable();
                }
            }
        }

        /// <summary>
        /// 创建新的配置文件
        /// </summary>
        public void NewDefaultDataTable()
        {
            PWD_TABLE = new DataTable("adminpwdtable");
            PWD_TABLE.Columns.Add(COLUMN_NAME);

            #region 初始化数据
            DataRow dr = PWD_TABLE.NewRow();
            // The DES key is derived indirectly. The key string's bytes in the system default
            // encoding are Base64-encoded, and EncryptDES then uses the first 8 characters of that
            // text, which come from its first 6 bytes. Verifying the default password therefore
            // needs this Base64 string, or one sharing its first 8 characters, as the key.
            byte[] ch = System.Text.Encoding.Default.GetBytes(encryptKey);
            string st = Convert.ToBase64String(ch, 0, ch.Length);
            //初始化密码
            dr[0] = EncryptDES(defaultpwd, st);
            PWD_TABLE.Rows.Add(dr);
            #endregion
        }
    }
}
