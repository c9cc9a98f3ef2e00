/*
 * Reads and checks ledger accounts that are addressed by three codes, kol, moeen and tafsili,
 * written as the text "tafsili-moeen-kol". FetchList and GetHesabByHcode query the account views
 * and map rows onto Account or ParsianAccount. GetAccountCode looks up the code for a named
 * setting through AccSeetingQuery, and CheckHesab tests whether a code exists. HesabSplitter,
 * ToString and the integer GetHesabByHcode overload convert between the three numbers and the text
 * in that same order. Each text value inserted into a query has its single quotes doubled.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Threading.Tasks;
using BravoFen.Domains;
using BravoFen.Domains.Accounts;

namespace BravoFen.AccountingEntitiy.Parsian
{
    public class ParsianAccount : BaseEntity
    {
        /// <summary>
        /// Returns a fresh instance so that a call such as FetchList can be chained onto it.
        /// </summary>
        public static ParsianAccount With()
        {
            return new ParsianAccount();
        }

        #region variables
        public double Remain { get; set; }
        public string HesabName { get; set; }
        public int KolCode { get; set; }
        public int MoeenCode { get; set; }
        public int TafsiliCode { get; set; }
        public string HCode { get; set; }
        public double MaxCredit { get; set; }
        public string AccNum { get; set; }
        #endregion



        /// <summary>
        /// Rows map onto Account by exact column name. Remain, MaxCredit and the contact columns
        /// are filled, while the code and HesabName columns have no Account property of the same
        /// name and are skipped. The MaxCredit subquery has no ISNULL, so an account without a
        /// credit row gets DBNull, which GetItem turns into 0.
        /// </summary>
        public async Task<List<Account>> FetchList(string query = "")
        {
            #region main select command
            // The left join keeps accounts that have no tbl_Telephone row, and ISNULL turns their
            // contact fields into empty strings. "where 1=1" lets the name filter be appended with
            // "and".
            string qry =
                "SELECT  \r\n\tISNULL(Remain, 0 ) as Remain,\r\n\tW.KolCode,\r\n\tW.MoeenCode,\r\n\tW.TafsiliCode,\r\n\tHesabName,\r\n\tHCode,\r\n\tisnull(tbl_Telephone.CodeEco,'') as EconomicCode,\r\n\tisnull(tbl_Telephone.CodeNat,'') as NationalCode,\t\r\n\tisnull(tbl_Telephone.CodePost,'') as PostalCode,\r\n\tisnull(tbl_Telephone.HType,'') as AccountType,\r\n\tisnull(tbl_Telephone.Address,'') as Address,\r\n\tisnull(tbl_Telephone.Mobile,'') as Mobile,\r\n\tisnull(tbl_Telephone.Tel,'') as TelNumber,\r\n\t(SELECT MaxCredit FROM VW_MaxCredit where KolCode=W.KolCode and MoeenCode=W.MoeenCode and TafsiliCode=W.TafsiliCode) as 'MaxCredit'\r\n\tFROM VW_HCodeAndRemain as W left join tbl_Telephone on tbl_Telephone.KolCode=w.KolCode and tbl_Telephone.MoeenCode=w.MoeenCode and tbl_Telephone.TafsiliCode=w.TafsiliCode  where 1=1 ";
            #endregion
            if (query.Length > 0)
            {
                // Doubling quotes keeps a value such as a'b inside the literal. For the query
                // "ali", this appends: and HesabName like '%ali%'.
                qry += " and HesabName like '%" + query.Replace("'", "''") + "%' ";
            }
            Database db = new Database();
            var dt = await db.Select(qry);
            return dt.Rows.Count > 0 ? ConvertDataTable<Account>(dt) : new List<Account>();

        }
        #region another

        /// <summary>
        /// Parses "tafsili-moeen-kol" into its three parts. An empty part comes from a doubled dash
        /// and marks the next part as negative, so "5--3-1" gives tafsili 5, moeen -3, kol 1.
        /// </summary>
        public ParsianAccount HesabSplitter(string HCode)
        {
            var hesab = new ParsianAccount();
            try
            {
                string[] parts = HCode.Split('-');
                var lengths = new int[parts.Length];
                for (int p = 0; p < lengths.Length; p++)
                {
                    lengths[p] = parts[p].Length;
                }
                var s = new int[3];
                // Parts fill s from index 2 downward, so the first part becomes tafsili and the
                // third becomes kol. "12-4-1" gives tafsili 12, moeen 4 and kol 1, while "7-2"
                // leaves kol at 0. A fourth numeric part drives k to -1 and throws.
                int k = 2;
                string m = "";
                for (int p = 0; p < parts.Length; p++)
                {
                    // An empty part only sets the sign for the next non-empty part. A leading
                    // dash, as in "-5-3-1", makes tafsili -5.
                    if (lengths[p] == 0) m = "-";
                    else
                    {
                        s[k] = Convert.ToInt32(m + parts[p]);
                        k--;
                        m = "";
                    }
                }
                hesab.TafsiliCode = s[2];
                hesab.KolCode = s[0];
                hesab.MoeenCode = s[1];
            }
            catch (Exception)
            {
                // A null code, non-numeric text or too many parts all end here with every code set
                // to 0.
                hesab.TafsiliCode = 0;
                hesab.KolCode = 0;
                hesab.MoeenCode = 0;
            }

            return hesab;
        }

        /// <summary>
        /// Returns the "tafsili-moeen-kol" code for a setting name such as Cash or Maliat, taken
        /// from the first row AccSeetingQuery yields for that Name. A name with no row makes
        /// Rows[0] throw to the caller. NULL codes become empty segments, so a row with all three
        /// codes NULL gives "--", which HesabSplitter reads as 0, 0, 0.
        /// </summary>
        public async Task<string> GetAccountCode(string name)
        {
            var qry = "select * from " + AccSeetingQuery + "as TAccSetting where Name='" + name?.Replace("'", "''") + "'";
            Database database = new Database();
            var dt = await database.Select(qry);
            var hcode = dt.Rows[0]["Tafsili"]?.ToString() + "-" + dt.Rows[0]["Moeen"]?.ToString() + "-" + dt.Rows[0]["Kol"]?.ToString();
            return hcode;
        }

        #region static fileds
        /// <summary>
        /// These setting names match the Name column built in AccSeetingQuery, Maliat and Awarez
        /// from tbl_VATSetting; Prize has no settings row.
        /// </summary>
        public static string Other = "Other";
        public static string Bank = "Bank";
        public static string Bed = "Bed";
        public static string BakSell = "BakSell";
        public static string Bes = "Bes";
        public static string DlDoc = "DlDoc";
        public static string Dealer = "Dealer";
        public static string DisBuy = "DisBuy";
        public static string DisSell = "DisSell";
        public static string RecDoc = "RecDoc";
        public static string Cash = "Cash";
        public static string Sell = "Sell";
        public static string Cost = "Cost";
        public static string Buy = "Buy";
        public static string Maliat = "Maliat";
        public static string Awarez = "Awarez";
        public static string Prize = "Prize";
        /// <summary>
        /// A derived table with one row per setting, each giving Title, Kol, Moeen, Tafsili and
        /// Name. All rows except the last two read tbl_AccSetting; those two read tbl_VATSetting.
        /// The Bes row takes the Jary_ columns.
        /// </summary>
        public static string AccSeetingQuery = "(SELECT Title = N'صندوق',Cash_K AS Kol,Cash_M AS Moeen,Cash_T AS Tafsili,Name = 'Cash' FROM[tbl_AccSetting] \r\n                          UNION\r\n                        SELECT Title = N'فروش',Sell_K,Sell_M,Sell_T,Name = 'Sell' FROM[tbl_AccSetting]\r\n                          UNION\r\n                        SELECT Title = N'پورسانت',Dealer_K,Dealer_M,Dealer_T,Name = 'Dealer' FROM[tbl_AccSetting]\r\n                            UNION\r\n                        SELECT Title = N'برگشت از فروش',BakSell_K,BakSell_M,BakSell_T,Name = 'BakSell' FROM[tbl_AccSetting]\r\n                            UNION\r\n                        SELECT Title = N'تخفیفات فروش',DisSell_K,DisSell_M,DisSell_T,Name = 'DisSell' FROM[tbl_AccSetting]\r\n                        UNION\r\n                        SELECT Title = N'تخفیفات خرید',DisBuy_K,DisBuy_M,DisBuy_T,Name = 'DisBuy' FROM[tbl_AccSetting]\r\n                        UNION\r\n                        SELECT Title = N'اشخاص متفرقه',Other_K,Other_M,Other_T,Name = 'Other' FROM[tbl_AccSetting]\r\n                        UNION\r\n                        SELECT Title = N'بانک',Bank_K,Bank_M,Bank_T,Name = 'Bank' FROM[tbl_AccSetting]\r\n                        UNION\r\n                        SELECT Title = N'دریافتنی',RecDoc_K,RecDoc_M,RecDoc_T,Name = 'RecDoc' FROM[tbl_AccSetting]\r\n                        UNION\r\n                        SELECT Title = N'پرداختنی',DlDoc_K,DlDoc_M,DlDoc_T,Name = 'DlDoc' FROM[tbl_AccSetting]\r\n                        UNION\r\n                        SELECT Title = N'هزینه ها',Cost_K,Cost_M,Cost_T,Name = 'Cost' FROM[tbl_AccSetting]\r\n                        UNION\r\n                        SELECT Title = N'بستانکاران',Jary_K,Jary_M,Jary_T,Name = 'Bes' FROM[tbl_AccSetting]\r\n                        UNION\r\n                        SELECT Title=N'فاکتور خرید',Buy_K,Buy_M,Buy_T,Name='Buy' FROM [tbl_AccSetting]\r\n                        UNION\r\n                        SELECT Title = N'بدهکاران',Bed_K,Bed_M,Bed_T,Name = 'Bed' FROM[tbl_AccSetting]\r\n                        UNION\r\n                        SELECT Title = N'مالیات',VATSale_K,VATSale_M,VATSale_T,Name = 'Maliat' FROM[tbl_VATSetting]\r\n                        UNION\r\n                        SELECT Title = N'عوارض',AvarezSale_K,AvarezSale_M,AvarezSale_T,Name = 'Awarez' FROM[tbl_VATSetting])";
        #endregion

        /// <summary>
        /// Tests this instance's HCode. It returns true only when VW_HCode has a row with that
        /// exact code; no row, or any exception, gives false.
        /// </summary>
        internal async Task<bool> CheckHesab()
        {
            bool ret = false;
            if (HCode == "0-0-0")
            {
                ret = false;
            }

            try
            {
                string qry = "SELECT HesabName FROM VW_HCode where HCode='" + HCode?.Replace("'", "''") + "'";
                Database database = new Database();
                var dt = await database.Select(qry);
                if (dt.Rows.Count > 0)
                {
                    ret = true;
                }
            }
            catch (Exception)
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Runs the same test as the internal overload, but on a code passed in rather than this
        /// instance's HCode.
        /// </summary>
        public async Task<bool> CheckHesab(string hcode)
        {
            bool ret = false;
            if (hcode == "0-0-0")
            {
                ret = false;
            }

            try
            {
                string qry = "SELECT HesabName FROM VW_HCode where HCode='" + hcode?.Replace("'", "''") + "'";
                Database database = new Database();
                var dt = await database.Select(qry);
                if (dt.Rows.Count > 0)
                {
                    ret = true;
                }
            }
            catch
            {
                ret = false;
            }

            return ret;
        }

        public async Task<ParsianAccount> GetHesabByHcode(string hcode)
        {
            string qry =
                "SELECT  ISNULL(Remain, 0 ) as Remain,KolCode,MoeenCode,TafsiliCode,HesabName,HCode,ISNULL((SELECT MaxCredit FROM VW_MaxCredit where KolCode=VW_HCodeAndRemain.KolCode and MoeenCode=VW_HCodeAndRemain.MoeenCode and TafsiliCode=VW_HCodeAndRemain.TafsiliCode),0) as 'MaxCredit'  FROM VW_HCodeAndRemain where HCode='" + hcode?.Replace("'", "''") + "'";
            Database database = new Database();
            var dt = await database.Select(qry);
            return dt.Rows.Count > 0 ? DataRow2Hesab(dt.Rows[0]) : new ParsianAccount() { HesabName = "حساب نامشخص" };
        }

        public async Task<ParsianAccount> GetHesabByHcode(int kol, int moein, int tafsili)
        {
            // Builds the text in tafsili-moeen-kol order. For example, kol 1, moein 4 and tafsili
            // 12 give "12-4-1", the form HesabSplitter reads back.
            string hcode = tafsili + "-" + moein + "-" + kol;
            return await GetHesabByHcode(hcode);
        }

        public ParsianAccount DataRow2Hesab(System.Data.DataRow dr)
        {
            var returnedVal = new ParsianAccount()
            {
                Remain = Convert.ToDouble(dr["Remain"]),
                KolCode = Convert.ToInt32(dr["KolCode"]),
                MoeenCode = Convert.ToInt32(dr["MoeenCode"]),
                TafsiliCode = Convert.ToInt32(dr["TafsiliCode"]),
                HesabName = Convert.ToString(dr["HesabName"]),
                HCode = Convert.ToString(dr["HCode"]),
                MaxCredit = Convert.ToDouble(dr["MaxCredit"])
            };
            return returnedVal;
        }

        public override string ToString()
        {
            // Uses the same order as GetHesabByHcode(int, int, int), so HesabSplitter(ToString())
            // gives back the same codes. Negative codes survive too, because a minus sign shows up
            // as a doubled dash.
            return TafsiliCode + "-" + MoeenCode + "-" + KolCode;
        }
        #endregion
    }
}
