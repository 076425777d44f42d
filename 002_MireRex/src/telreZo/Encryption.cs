/*
 * Keeps the administrator password as a DES-encrypted Base64 string in row 0, column 0 of a
 * one-column DataTable. The single instance, reached through Instance, loads that table from an
 * XML file when it is created, or builds a default row when the file is missing or empty. Checking
 * encrypts the candidate with the supplied key and compares strings; saving encrypts the new
 * password and rewrites the file. Key and IV are fixed, so equal inputs encrypt to equal text,
 * which makes the comparison work.
 */
using System;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace telreZo
{
    /// <summary>
    /// 加解密类
    /// </summary>
    public class Encryption
    {
        // 查询的数据库表字段名称
        private const string COLUMN_NAME = "adminpwd";
        // 密码文件路径
        private string path = System.AppDomain.CurrentDomain.BaseDirectory + @"XML\adminconfig.xml";
        // 用于加密的密钥
        private readonly string encryptKey = "YOUR_ENCRYPTION_KEY";
        // 默认管理员的密码
        private readonly string defaultpwd = "123456";

        /// <summary>
        /// 管理员密码缓存数据表
        /// </summary>
        public DataTable PWD_TABLE { get; set; }

        /// <summary>
        /// DES. 加密
        /// </summary>
        /// <param name="encryptString">需加密字符串</param>
        /// <param name="encryptKey">密钥</param>
        /// <returns></returns>
        public string EncryptDES(string encryptString, string encryptKey)
        {

            try
            {
                // Only the first 8 characters are used, and they must encode to exactly 8 UTF-8
                // bytes for DES. A shorter or non-ASCII key throws, and the catch then returns the
                // input unchanged.
                byte[] rgbKey = Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));
                byte[] rgbIV = Keys;
                byte[] inputByteArray = Encoding.UTF8.GetBytes(encryptString);
                using DESCryptoServiceProvider dCSP = new DESCryptoServiceProvider();
                using MemoryStream mStream = new MemoryStream();
                using CryptoStream cStream = new CryptoStream(mStream, dCSP.CreateEncryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                // Adds the final padded block, so a 6-byte input becomes 8 bytes of cipher text
                // and then 12 Base64 characters.
                cStream.FlushFinalBlock();
                return Convert.ToBase64String(mStream.ToArray());
            }
            catch
            {
                return encryptString;
            }
        }

        /// <summary>
        /// DES. 解密
        /// </summary>
        /// <param name="decryptString">需解密字符串</param>
        /// <param name="decryptKey">密钥</param>
        /// <returns></returns>
        public string DecryptDES(string decryptString, string decryptKey)
        {
            try
            {
                byte[] rgbKey = Encoding.UTF8.GetBytes(decryptKey.Substring(0, 8));
                byte[] rgbIV = Keys;
                // Non-Base64 input throws here, and a wrong key usually fails the padding check in
                // FlushFinalBlock. In both cases the catch hands back the input, so a failed
                // decrypt looks like unchanged text.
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
        /// 保存密码到PWD_TABLE中并保存到文件
        /// </summary>
        /// <param name="pwd">明文密钥</param>
        /// <param name="encryptKey">加密密码</param>
        /// <returns></returns>
        public bool SavePwdConfig(string pwd, string encryptKey)
        {
            // Expects the row that GetPwdConfig loads or creates. The in-memory value changes even
            // if the file write then fails.
            PWD_TABLE.Rows[0][0] = EncryptDES(pwd, encryptKey);
            return SaveConfigToFile();
        }

        /// <summary>
        /// 保存配置到指定的XML文件
        /// </summary>
        /// <returns></returns>
        private bool SaveConfigToFile()
        {
            try
            {
                // Overwrites the file with the table's XML. Any failure, such as a missing XML
                // directory, returns false.
                PWD_TABLE.WriteXml(path);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 检查密码是否正确
        /// </summary>
        /// <param name="pwd">明文密码</param>
        /// <param name="key">密钥</param>
        /// <returns></returns>
        public bool PwdIsOK(string pwd, string key)
        {
            string encryptPwd = EncryptDES(pwd, key);
            // Compares cipher text, so pwd matches only when the key's first 8 characters equal
            // those used to make the stored value.
            if (encryptPwd == PWD_TABLE.Rows[0][0].ToString())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查密码是否正确，并给出密码所属的用户（管理员密码属User2）。
        /// 密码在MireRex.Encryption里核对：修改密码的窗体（VelsaVex.UpdatePwdForm）改的也是它
        /// </summary>
        /// <param name="pwd">明文密码</param>
        /// <param name="key">密钥</param>
        /// <param name="infos">密码所属</param>
        /// <returns></returns>
        public bool IsOK(string pwd, string key, out ZenriRen.Mm infos)
        {
            // infos is set before the check, so it holds the same user type whether or not the
            // password matches, and the check uses MireRex.Encryption.Instance.
            infos = new ZenriRen.Mm { UserType = ZenriRen.EnumObj.UserType.User2.ToString() };
            return MireRex.Encryption.Instance.PwdIsOK(pwd, key);
        }

        // 保证线程安全的单例模式
        static Encryption instance = null;
        private static object lockobj = new object();
        private Encryption()
        {
            GetPwdConfig();
        }

        public static Encryption Instance
        {
            get
            {
                // The outer test skips the lock once the instance exists. If the constructor
                // throws, instance stays null and the next access retries.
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

        #region DES 初始化向量
        /// <summary>
        /// DES initialisation vector of one 8-byte block, shared by encryption and decryption.
        /// </summary>
        private static byte[] Keys = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };


        #endregion

        #region reading, loading datatable.
        /// <summary>
        /// 从配置文件读取加密后的管理员密码
        /// </summary>
        public void GetPwdConfig()
        {
            if (!File.Exists(path))
            {
                NewDefaultDataTable();
                return;
            }
            PWD_TABLE = new DataTable("adminpwdtable");
            // The column must exist before ReadXml so the file's values have a column to load
            // into.
            PWD_TABLE.Columns.Add(COLUMN_NAME);//添加密码库的字段
            PWD_TABLE.ReadXml(path);//读取密码XML文件
            if (PWD_TABLE.Rows.Count <= 0)//如果读不到XML中的密码,默认123456
            {
                NewDefaultDataTable();
            }
        }
        /// <summary>
        /// 新建默认的密码库
        /// </summary>
        public void NewDefaultDataTable()
        {
            PWD_TABLE = new DataTable("adminpwdtable");  // 创建密码表格
            PWD_TABLE.Columns.Add(COLUMN_NAME);  // 添加 列
            DataRow row = PWD_TABLE.NewRow();
            // The default password is encrypted with the Base64 form of encryptKey's bytes, and
            // DES uses only its first 8 characters. Encoding.Default depends on the runtime and
            // the system code page.
            byte[] bKey = System.Text.Encoding.Default.GetBytes(encryptKey);

            string key = Convert.ToBase64String(bKey, 0, bKey.Length);
            row[0] = EncryptDES(defaultpwd, key); // 加密默认提供密码
            // The default row stays in memory only; the file is written only through
            // SavePwdConfig.
            PWD_TABLE.Rows.Add(row); // 添加行
        }
        #endregion

    }
}
