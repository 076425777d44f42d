/*
 * Holds the administrator password as DES ciphertext in a one-column DataTable. The table is
 * loaded from an XML file under the application's Config folder, or built from a default password
 * when that file is missing or has no rows. The constructor runs GetPwdConfig, so once Instance
 * returns, PWD_TABLE has at least one row. PwdIsOK re-encrypts the candidate and compares Base64
 * strings; this works because the same key and the fixed IV always give the same ciphertext for
 * the same text. SavePwdConfig replaces the stored value and writes the whole table back to the
 * file.
 */
using System;
using System.Data;
using System.IO;
using System.Security.Cryptography;

namespace BMSEnergyStorageStation
{
    /// <summary>
    /// 用户访问权限加密
    /// </summary>
    public class Encryption
    {
        /// <summary>
        /// 密钥
        /// </summary>
        private readonly string encryptKey = "CHANGEME";
        /// <summary>
        /// NewDefaultDataTable stores only the ciphertext of this value, never the text itself.
        /// </summary>
        private readonly string defaultpwd = "123456";
        private const string COLUMN_NAME = "adminpwd";
        /// <summary>
        /// Both reading and writing use this path. WriteXml does not create the Config\XML
        /// directory, so a save returns false when that directory is absent.
        /// </summary>
        private string path =AppDomain.CurrentDomain.BaseDirectory+ "Config\\XML\\adminconfig.xml";
        /// <summary>
        /// 单例实现
        /// </summary>
        /// <returns></returns>
        private static Encryption instance = null;
        /// <summary>
        /// Lock object for the first creation inside Instance.
        /// </summary>
        private static object lockobj = new object();
        /// <summary>
        /// 初始化向量
        /// </summary>
        private static byte[] Keys = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        public static Encryption Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test keeps two threads that both saw null from each building an
                // instance.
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

        private Encryption()
        {
            // Loading here gives every Instance caller a populated PWD_TABLE. GetPwdConfig has no
            // try block, so a ReadXml failure propagates out of the first Instance access.
            GetPwdConfig();
        }
        /// <summary>
        /// 管理员密码
        /// </summary>
        public DataTable  PWD_TABLE { get; set; }

        /// <summary>
        /// DES加密
        /// </summary>
        /// <param name="encryptString"></param>
        /// <param name="encryptKey"></param>
        /// <returns></returns>
        public string EncryptDES(string encryptString, string encryptKey)//加密 des 
        {
            try
            {
                // DES takes an 8-byte key, so only the first eight characters are used. A key
                // shorter than eight characters makes Substring throw. Non-ASCII characters push
                // the UTF-8 byte count past eight, and the encryptor rejects that key. Both cases
                // end in the catch below.
                byte[] rgbKey = System.Text.Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));
                byte[] rgbIV = Keys;
                byte[] inputByteArray = System.Text.Encoding.UTF8.GetBytes(encryptString);
                using var dcsp = new DESCryptoServiceProvider();
                using var ms = new MemoryStream();
                using var cs = new CryptoStream(ms, dcsp.CreateEncryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                // FlushFinalBlock writes the padded last block; without it ms would lack the final
                // bytes.
                cs.FlushFinalBlock();
                return Convert.ToBase64String(ms.ToArray());
            }
            catch
            {
                // On any failure the input comes back unchanged instead of an exception being
                // raised.
                return encryptString;
            }
        }
        /// <summary>
        /// DES解密
        /// </summary>
        /// <param name="decryptString"></param>
        /// <param name="decryptKey"></param>
        /// <returns></returns>
        public string DecryptDES(string decryptString, string decryptKey)
        {
            try
            {
                byte[] rgbKey = System.Text.Encoding.UTF8.GetBytes(decryptKey.Substring(0, 8));
                byte[] rgbIV = Keys;
                // Input that is not valid Base64, or that fails to decrypt with this key, throws,
                // and the catch hands it back unchanged.
                byte[] inputByteArray = Convert.FromBase64String(decryptString);
                using var dcsp = new DESCryptoServiceProvider();
                using var ms = new MemoryStream();
                using var cs = new CryptoStream(ms, dcsp.CreateDecryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                cs.FlushFinalBlock();
                return System.Text.Encoding.UTF8.GetString(ms.ToArray());
            }
            catch
            {
                return decryptString;
            }
        }
        /// <summary>
        ///保存配置
        /// </summary>
        public bool SavePwdConfig(string pwd, string encryptKey)
        {
            // The single cell is overwritten in memory before the file write, so if the write
            // fails the table still holds the new value.
            PWD_TABLE.Rows[0][0] = EncryptDES(pwd, encryptKey);
            return SaveConfigToFile();
        }
        /// <summary>
        /// 保存数据到配置文件
        /// </summary>
        /// <returns></returns>
        private bool SaveConfigToFile()
        {
            try
            {
                PWD_TABLE.WriteXml(path);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 判断密码是否正确
        /// </summary>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public bool PwdIsOK(string pwd,string key)
        {
            // The caller must pass the same key that produced the stored value. The default entry
            // is encrypted with the Base64 form of encryptKey, not with encryptKey itself.
            string  encode = EncryptDES(pwd, key);
            if (encode == PWD_TABLE.Rows[0][0].ToString())
            {
                return true;
            }
            return false;
        }
        /// <summary>
        ///获取密码配置
        /// </summary>
        public void GetPwdConfig()
        {
            if (!File.Exists(path))
            {
                NewDefaultDataTable();
                return;
            }
            // The column is added before ReadXml so the loaded value lands at column index 0,
            // where SavePwdConfig and PwdIsOK read it.
            PWD_TABLE = new DataTable("adminpwdtable");
            PWD_TABLE.Columns.Add(COLUMN_NAME);
            PWD_TABLE.ReadXml(path);
            // An existing file with no rows is treated like a missing one.
            if (PWD_TABLE.Rows.Count <= 0)
            {
                NewDefaultDataTable();
            }
        }
        /// <summary>
        /// 当配置文件不存在时新建dataTable
        /// </summary>
        public void NewDefaultDataTable()
        {
            PWD_TABLE = new DataTable("adminpwdtable");
            PWD_TABLE.Columns.Add(COLUMN_NAME);
            DataRow dr = PWD_TABLE.NewRow();
            byte[] bytes = System.Text.Encoding.Default.GetBytes(encryptKey);
            // The key passed to EncryptDES is the Base64 text of encryptKey's bytes, and
            // EncryptDES then takes the first eight characters of that text.
            string key= Convert.ToBase64String(bytes, 0, bytes.Length);
            dr[0] = EncryptDES(defaultpwd, key);
            // The default table exists only in memory; it reaches disk only when SavePwdConfig is
            // called.
            PWD_TABLE.Rows.Add(dr);

        }
    }
}
