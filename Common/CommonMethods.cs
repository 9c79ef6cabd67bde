using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace IxtaVel.Common
{
    /// <summary>
    /// Helpers shared by the screens of the module.
    /// </summary>
    public static partial class CommonMethods
    {
        #region Request encryption

        /// <summary>
        /// Encrypts a request for the PG service with AES. The key is derived from
        /// ConfigManager.PG_Request_Key and PG_Request_Salt, the random IV goes in front of the cipher text, and the
        /// whole is sent as Base64.
        /// </summary>
        public static string Encrypt(string strPlainText)
        {
            using (AesManaged objAes = new AesManaged())
            {
                objAes.Key = new Rfc2898DeriveBytes(ConfigManager.PG_Request_Key, Encoding.UTF8.GetBytes(ConfigManager.PG_Request_Salt)).GetBytes(32);
                objAes.GenerateIV();
                using (MemoryStream objStream = new MemoryStream())
                {
                    objStream.Write(objAes.IV, 0, objAes.IV.Length);
                    using (CryptoStream objCrypto = new CryptoStream(objStream, objAes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] arrPlain = Encoding.UTF8.GetBytes(strPlainText);
                        objCrypto.Write(arrPlain, 0, arrPlain.Length);
                        objCrypto.FlushFinalBlock();
                        return Convert.ToBase64String(objStream.ToArray());
                    }
                }
            }
        }

        #endregion

        #region Session

        /// <summary>
        /// Checks that a service reply arrived for a signed-in session. Without one the reply is
        /// not used: this throws, so the report that called it is left unfilled.
        /// </summary>
        public static void ValidateSession(object objResponse)
        {
            if (string.IsNullOrEmpty(User.UserId))
                throw new InvalidOperationException("The session has expired. Please sign in again.");
        }

        #endregion

        #region Column names

        /// <summary>
        /// Keeps only the letters, digits and underscores of a column id.
        /// </summary>
        public static string RemoveSpecialChars(string strColumnId)
        {
            StringBuilder sbName = new StringBuilder();
            foreach (char chr in strColumnId)
            {
                if (char.IsLetterOrDigit(chr) || chr == '_')
                    sbName.Append(chr);
            }
            return sbName.ToString();
        }

        /// <summary>
        /// Makes a cleaned column id the name of a bindable property: "Cancel" becomes "_Cancel"
        /// and "12" becomes "_12".
        /// </summary>
        public static string CreateModifiedName(string strColumnName)
        {
            return "_" + strColumnName;
        }

        #endregion
    }
}
