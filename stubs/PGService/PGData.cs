// Stand-in for the PG WCF service: its data, read from PGData.xml beside the program, and kept in
// memory while it runs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using IxtaVel.Common;

namespace IxtaVel.PG.Service
{
    /// <summary>
    /// A product of a client, with its balance and the products it may allocate to.
    /// </summary>
    public class PGProduct
    {
        public string Id;
        public string Name;
        public double Balance;
        public List<string> AllocateTo = new List<string>();
    }

    /// <summary>
    /// A transfer, payout, withdrawal or allocation of a client.
    /// </summary>
    public class PGTransaction
    {
        public string Id;
        public string Type;
        public DateTime Date;
        public string ProductId;
        public string ToProductId;
        public string BankId;
        public double Amount;
        public string Status;
        public string Narration;
    }

    public class PGClient
    {
        public string UserId;
        public string GroupId;
        public List<PGProduct> Products = new List<PGProduct>();
        public List<string> Accounts = new List<string>();
        public List<PGTransaction> Transactions = new List<PGTransaction>();

        public PGProduct GetProduct(string strProductId)
        {
            return Products.FirstOrDefault(p => p.Id == strProductId);
        }
    }

    /// <summary>
    /// A bank record in the '|' field layout of the transfer screen, and the products it serves.
    /// </summary>
    public class PGBank
    {
        public List<string> ProductIds = new List<string>();
        public string Record;

        public string Field(int intIndex)
        {
            return Record.Split('|')[intIndex];
        }
    }

    public class PGData
    {
        public List<PGClient> Clients = new List<PGClient>();
        public List<PGBank> Banks = new List<PGBank>();
        public Dictionary<string, string> SupportedBanks = new Dictionary<string, string>();
        public Dictionary<string, string> Disclaimers = new Dictionary<string, string>();
        public Dictionary<string, string> Pages = new Dictionary<string, string>();
        private int intLastId = 1000;

        /// <summary>
        /// Reads the data file.
        /// </summary>
        public static PGData Load(string strPath)
        {
            XElement root = XDocument.Load(strPath).Root;
            PGData objData = new PGData();
            foreach (XElement bank in root.Elements("Bank"))
                objData.Banks.Add(new PGBank { Record = (string)bank.Attribute("Record"), ProductIds = Words((string)bank.Attribute("Products")) });
            foreach (XElement bank in root.Elements("SupportedBank"))
                objData.SupportedBanks[(string)bank.Attribute("Id")] = (string)bank.Attribute("Name");
            foreach (XElement disclaimer in root.Elements("Disclaimer"))
                objData.Disclaimers[(string)disclaimer.Attribute("Id")] = disclaimer.Value.Trim();
            foreach (XElement page in root.Elements("Page"))
                objData.Pages[(string)page.Attribute("Path")] = page.Value.Trim();
            foreach (XElement client in root.Elements("Client"))
            {
                PGClient objClient = new PGClient { UserId = (string)client.Attribute("UserId"), GroupId = (string)client.Attribute("GroupId") };
                foreach (XElement product in client.Elements("Product"))
                {
                    objClient.Products.Add(new PGProduct
                    {
                        Id = (string)product.Attribute("Id"),
                        Name = (string)product.Attribute("Name"),
                        Balance = double.Parse((string)product.Attribute("Balance"), CultureInfo.InvariantCulture),
                        AllocateTo = Words((string)product.Attribute("AllocateTo"))
                    });
                }
                foreach (XElement account in client.Elements("Account"))
                    objClient.Accounts.Add((string)account.Attribute("Record"));
                foreach (XElement transaction in client.Elements("Transaction"))
                {
                    objClient.Transactions.Add(new PGTransaction
                    {
                        Id = (string)transaction.Attribute("Id"),
                        Type = (string)transaction.Attribute("Type"),
                        Date = DateTime.ParseExact((string)transaction.Attribute("Date"), "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture),
                        ProductId = (string)transaction.Attribute("Product"),
                        ToProductId = (string)transaction.Attribute("ToProduct"),
                        BankId = (string)transaction.Attribute("Bank"),
                        Amount = double.Parse((string)transaction.Attribute("Amount"), CultureInfo.InvariantCulture),
                        Status = (string)transaction.Attribute("Status"),
                        Narration = (string)transaction.Attribute("Narration")
                    });
                }
                objData.Clients.Add(objClient);
            }
            return objData;
        }

        private static List<string> Words(string strList)
        {
            return (strList ?? string.Empty).Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        public PGClient GetClient(string strUserId)
        {
            return Clients.FirstOrDefault(c => c.UserId == strUserId);
        }

        /// <summary>
        /// Records a new transaction of the client and returns it.
        /// </summary>
        public PGTransaction Record(PGClient objClient, string strType, string strPrefix, string strProductId, double dblAmount, string strStatus)
        {
            intLastId++;
            PGTransaction objTransaction = new PGTransaction { Id = strPrefix + intLastId, Type = strType, Date = DateTime.Now, ProductId = strProductId, Amount = dblAmount, Status = strStatus };
            objClient.Transactions.Add(objTransaction);
            return objTransaction;
        }

        /// <summary>
        /// The master bank's name (field 4 of its records).
        /// </summary>
        public string GetBankName(string strMasterBankId)
        {
            PGBank objBank = Banks.FirstOrDefault(b => b.Field(1) == strMasterBankId);
            return objBank == null ? strMasterBankId : objBank.Field(4);
        }

        #region Requests

        /// <summary>
        /// Undoes CommonMethods.Encrypt with the same shared setting and reads the request's
        /// "key=value" fields, which are separated by '|'.
        /// </summary>
        public static Dictionary<string, string> ReadRequest(string strRequest)
        {
            byte[] arrData = Convert.FromBase64String(strRequest);
            string strPlain;
            using (AesManaged objAes = new AesManaged())
            {
                objAes.Key = new Rfc2898DeriveBytes(ConfigManager.PG_Request_Key, Encoding.UTF8.GetBytes(ConfigManager.PG_Request_Salt)).GetBytes(32);
                byte[] arrIV = new byte[16];
                Array.Copy(arrData, arrIV, 16);
                objAes.IV = arrIV;
                using (ICryptoTransform objDecryptor = objAes.CreateDecryptor())
                    strPlain = Encoding.UTF8.GetString(objDecryptor.TransformFinalBlock(arrData, 16, arrData.Length - 16));
            }
            Dictionary<string, string> dFields = new Dictionary<string, string>();
            foreach (string strField in strPlain.Split('|'))
            {
                int intEquals = strField.IndexOf('=');
                if (intEquals > 0)
                    dFields[strField.Substring(0, intEquals)] = strField.Substring(intEquals + 1);
            }
            return dFields;
        }

        public static string Field(Dictionary<string, string> dFields, ColumnEnum key)
        {
            return Field(dFields, ((int)key).ToString());
        }

        public static string Field(Dictionary<string, string> dFields, GalConstants.enumExchangeInfo key)
        {
            return Field(dFields, ((int)key).ToString());
        }

        public static string Field(Dictionary<string, string> dFields, string strKey)
        {
            string strValue;
            return dFields.TryGetValue(strKey, out strValue) ? strValue : string.Empty;
        }

        #endregion
    }
}
