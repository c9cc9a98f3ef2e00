/*
 * Turns one sales invoice into rows for tbl_Document, and reads related account data.
 * InsertDocumentFactorForoshResturant fills ParsianDocument instances and collects each one's
 * Insert() text into a single batch string. It returns that batch without running it. The rows
 * come in pairs: one row carries an amount in Bed and the other carries the same amount in Bes, so
 * each pair's Bed and Bes totals match. GetNewDocumentNumber proposes the next Sanad_Num value,
 * and FetchList returns accounts with their remaining balance and MaxCredit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using BravoFen.AccountingEntitiy.Parsian.DAL;
using BravoFen.Tools;

namespace BravoFen.AccountingEntitiy.Parsian
{
    /// <summary>
    /// Inherits the tbl_Document columns, so each instance stands for one document row whose
    /// Insert() text is gathered into batches below.
    /// </summary>
    public class ParsianDocument : tbl_Document
    {
        /// <summary>
        /// Factory for fluent calls such as ParsianDocument.With().FetchList(); each call returns a
        /// fresh, empty instance.
        /// </summary>
        public static ParsianDocument With()
        {
            return new ParsianDocument();
        }

        /// <summary>
        /// Lists each account in VW_HCodeAndRemain, reading a null Remain as 0. MaxCredit comes
        /// from VW_MaxCredit by matching all three codes, and it stays NULL when no row matches. An
        /// empty result gives an empty list, not null.
        /// </summary>
        public async Task<List<ParsianAccount>> FetchList()
        {
            var query = "SELECT  ISNULL(Remain, 0 ) as Remain,KolCode,MoeenCode,TafsiliCode,HesabName,HCode,(SELECT MaxCredit FROM VW_MaxCredit where KolCode=VW_HCodeAndRemain.KolCode and MoeenCode=VW_HCodeAndRemain.MoeenCode and TafsiliCode=VW_HCodeAndRemain.TafsiliCode) as 'MaxCredit'  FROM VW_HCodeAndRemain";
            Database db = new Database();
            DataTable dtValues = await db.Select(query);
            if (dtValues.Rows.Count > 0)
            {
                return ConvertDataTable<ParsianAccount>(dtValues);
            }

            return new List<ParsianAccount>();
        }

        public async Task<int> GetNewDocumentNumber()
        {
            try
            {
                // MAX over an empty table, or over only NULL numbers, yields NULL, which reaches
                // the check below as DBNull; otherwise a highest Sanad_Num of 57 gives 58.
                var query = "SELECT  max([Sanad_Num])+1 as NewNum  FROM tbl_Document";
                Database db = new Database();
                DataTable dtValues = await db.Select(query);
                if (dtValues.Rows.Count > 0 && dtValues.Rows[0]["NewNum"] != DBNull.Value)
                {
                    return Convert.ToInt32(dtValues.Rows[0]["NewNum"]);
                }

                // Reached when the table holds no numbered document yet.
                return 2;
            }
            catch (Exception e)
            {
                // Errors are logged and reported as -1 instead of being thrown, so a result of -1
                // means failure rather than a document number.
                LogUtils.WriteException(e.Message, "خطا در حین دریافت شماره سند جدید", "BravoFen");
                return -1;
            }
        }

        /// <summary>
        /// Builds, but does not run, the insert batch for one invoice. Header values (document
        /// number, date, customer codes, discount, tax and payment amounts) come only from
        /// factors[0], while pair one's amount sums every element. SanCode supplies the cash
        /// account and MaliatCode the tax account; both are split by HesabSplitter.
        /// </summary>
        public async Task<string> InsertDocumentFactorForoshResturant(List<ParsianFactor> factors,
            decimal coin,
            string SanCode,
            string BankCode,
            string  MaliatCode)
        {

            // Example: prices 12000 × 3 and 5000 × 2 give 46000. A null list throws here and an
            // empty list throws at factors[0]. Both lines sit before the try, so the caller gets
            // the exception rather than "N".
            var sum = factors.Sum(x => (x.Price * (double)x.Tedad));
            var factor = factors[0];

            // Each section appends its Insert() text plus ";\n", so the order of rows in the batch
            // follows the order of the sections.
            var query = "";

            try
            {

                // دریافت فروش خرده فروشی
                {
                    // Pair one: the customer account (Acc_K/Acc_M/Acc_T) takes the invoice sum in
                    // Bed. Remain is set to 10 on this row and to 0 on every other row.
                    var document = new ParsianDocument();
                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    document.KolCode = factor.Acc_K;
                    document.MoeenCode = factor.Acc_M;
                    document.TafsiliCode = factor.Acc_T;
                    document.Comment =$"فاکتور فروش {factor.Factor_Num}" ;
                    document.Bed = sum;
                    document.Bes = 0;
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 10;

                    query += $"{document.Insert()};\n";
                }
                
                // فروش  خرده فروشی
                {
                    var document = new ParsianDocument();
                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;

                    // The Sell account code is fetched by key and split by HesabSplitter into its
                    // three parts. The same lookup-and-split pattern serves the DisSell and Dealer
                    // accounts below.
                    var acc = ParsianAccount.With().HesabSplitter( await ParsianAccount.With().GetAccountCode(ParsianAccount.Sell));
                    document.KolCode = acc.KolCode;
                    document.MoeenCode = acc.MoeenCode;
                    document.TafsiliCode = acc.TafsiliCode;
                    document.Comment =$"فاکتور فروش {factor.Factor_Num}" ;
                    document.Bed = 0;
                    // Putting the same sum in Bes balances pair one.
                    document.Bes = sum;
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;

                    query += $"{document.Insert()};\n";
                }

                // دریافت تخفیف فاکتور فروش

                if (factor.Discont > 0)
                {
                    {
                        // Discount pair, added only when Discont is positive: the DisSell account
                        // takes the discount in Bed and the customer account takes it in Bes.
                        var document = new ParsianDocument();
                        document.Sanad_Num = factor.Sanad_Num;
                        document.SanadDate = factor.Factor_Date;
                        
                        var acc = ParsianAccount.With().HesabSplitter(await ParsianAccount.With().GetAccountCode(ParsianAccount.DisSell));
                        
                        document.KolCode = acc.KolCode;
                        document.MoeenCode = acc.MoeenCode;
                        document.TafsiliCode = acc.TafsiliCode;
                        
                        document.Comment = $"تخفیف فاکتور فروش {factor.Factor_Num}";
                        document.Bed = factor.Discont;
                        document.Bes = 0;
                        document.Factor_Num = factor.Factor_Num;
                        document.Remain = 0;

                        query += $"{document.Insert()};\n";

                    }


                    // بدهکار تخفیف فاکتور فروش 
                    {
                        var document = new ParsianDocument();
                        document.Sanad_Num = factor.Sanad_Num;
                        document.SanadDate = factor.Factor_Date;
                        document.KolCode = factor.Acc_K;
                        document.MoeenCode = factor.Acc_M;
                        document.TafsiliCode = factor.Acc_T;
                        document.Comment =$"تخفیف فاکتور فروش {factor.Factor_Num}"  ;
                        
                        document.Bed = 0;
                        document.Bes = factor.Discont;
                        document.Factor_Num = factor.Factor_Num;
                        document.Remain = 0;

                        query += $"{document.Insert()};\n";
                    }
                }
                
                // Coin pair, added only when coin is positive: the Dealer account takes the amount
                // in Bed and the customer takes it in Bes. The decimal is converted to double for
                // those fields.
                if (coin > 0)
                {

                    // دریافت هزینه پول خورد فاکتور 
                    {
                        var document = new ParsianDocument();
                        document.Sanad_Num = factor.Sanad_Num;
                        document.SanadDate = factor.Factor_Date;

                        var acc = ParsianAccount.With().HesabSplitter(await ParsianAccount.With().GetAccountCode(ParsianAccount.Dealer));
                        document.KolCode = acc.KolCode;
                        document.MoeenCode = acc.MoeenCode;
                        document.TafsiliCode = acc.TafsiliCode;
                        document.Comment =$"هزینه پول خورد فاکتور {factor.Factor_Num}" ;
                       
                        document.Bed = Convert.ToDouble(coin);
                        document.Bes = 0;
                        document.Factor_Num = factor.Factor_Num;
                        document.Remain = 0;

                        query += $"{document.Insert()};\n";
                    }


                    {
                        var document = new ParsianDocument();
                        document.Sanad_Num = factor.Sanad_Num;
                        document.SanadDate = factor.Factor_Date;
                        document.KolCode = factor.Acc_K;
                        document.MoeenCode = factor.Acc_M;
                        document.TafsiliCode = factor.Acc_T;
                        document.Comment =$"هزینه پول خورد فاکتور {factor.Factor_Num}"  ;
                        document.Bed = 0;
                        document.Bes = Convert.ToDouble(coin);
                        document.Factor_Num = factor.Factor_Num;
                        document.Remain = 0;

                        query += $"{document.Insert()};\n";
                    }
                }

                // Added only when DealerPercent is positive: the customer takes the amount in Bed
                // and the fixed account 40-1-0 takes it in Bes. This is the only pair here whose
                // second account is written as constants rather than looked up or passed in.
                if (factor.DealerPercent > 0)
                {
                    // دریافت درآمد فاکتور 
                    {
                        var document = new ParsianDocument();
                        document.Sanad_Num = factor.Sanad_Num;
                        document.SanadDate = factor.Factor_Date;
                        document.KolCode = factor.Acc_K;
                        document.MoeenCode = factor.Acc_M;
                        document.TafsiliCode = factor.Acc_T;
                        document.Comment =$"درآمد فاکتور {factor.Factor_Num}"  ;
                        document.Bed = factor.DealerPercent;
                        document.Bes = 0;
                        document.Factor_Num = factor.Factor_Num;
                        document.Remain = 0;

                        query += $"{document.Insert()};\n";
                    }


                    {
                        var document = new ParsianDocument();
                        document.Sanad_Num = factor.Sanad_Num;
                        document.SanadDate = factor.Factor_Date;
                        document.KolCode = 40;
                        document.MoeenCode = 1;
                        document.TafsiliCode = 0;
                        document.Comment =$"درآمد فاکتور {factor.Factor_Num}"  ;
                        
                        document.Bed = 0;
                        document.Bes = factor.DealerPercent;
                        document.Factor_Num = factor.Factor_Num;
                        document.Remain = 0;
                        
                        query += $"{document.Insert()};\n";
                    }
                }

                // مالیات بر ارزش افزوده
                {
                    var Tax = Convert.ToDouble(factor.TruckNum);
                    if (Tax > 0)
                    {
                        {
                            var document = new ParsianDocument();
                            document.Sanad_Num = factor.Sanad_Num;
                            document.SanadDate = factor.Factor_Date;
                            document.KolCode = factor.Acc_K;
                            document.MoeenCode = factor.Acc_M;
                            document.TafsiliCode = factor.Acc_T;
                            document.Comment =$"ارزش افزوده فاکتور {factor.Factor_Num}"  ;
                            
                            document.Bed = Tax;
                            document.Bes = 0;
                            document.Factor_Num = factor.Factor_Num;
                            document.Remain = 0;

                            query += $"{document.Insert()};\n";
                        }

                        {
                            var document = new ParsianDocument();
                            document.Sanad_Num = factor.Sanad_Num;
                            document.SanadDate = factor.Factor_Date;
                            // The tax account comes straight from the MaliatCode argument and is
                            // split without any lookup.
                            var acc = ParsianAccount.With().HesabSplitter(MaliatCode);
                            document.KolCode = acc.KolCode;
                            document.MoeenCode = acc.MoeenCode;
                            document.TafsiliCode = acc.TafsiliCode;
                            document.Comment =$"ارزش افزوده فاکتور {factor.Factor_Num}" ;
                            document.Bed = 0;
                            document.Bes = Tax;
                            document.Factor_Num = factor.Factor_Num;
                            document.Remain = 0;

                            query += $"{document.Insert()};\n";
                        }
                    }
                }

                
                //پرداخت نقدی فاکتور 
                if (factor.Pocket > 0)
                {
                    {
                        var document = new ParsianDocument();
                        document.Sanad_Num = factor.Sanad_Num;
                        document.SanadDate = factor.Factor_Date;

                        // The cash account comes from the SanCode argument.
                        var acc = ParsianAccount.With().HesabSplitter(SanCode);

                        document.KolCode = acc.KolCode;
                        document.MoeenCode = acc.MoeenCode;
                        document.TafsiliCode = acc.TafsiliCode;
                        // The customer's account record is fetched only to append its HesabName to
                        // this row's Comment; the matching Bes row keeps the plain text.
                        var ac = await ParsianAccount.With().GetHesabByHcode(factor.Acc_K, factor.Acc_M, factor.Acc_T);
                        document.Comment =$"نقدی فاکتور فروش {factor.Factor_Num} {ac.HesabName}" ;
                        
                        document.Bed = factor.Pocket;
                        document.Bes = 0;
                        document.Factor_Num = factor.Factor_Num;
                        document.Remain = 0;

                        query += $"{document.Insert()};\n";
                    }

                    {
                        var document = new ParsianDocument();
                        document.Sanad_Num = factor.Sanad_Num;
                        document.SanadDate = factor.Factor_Date;
                        document.KolCode = factor.Acc_K;
                        document.MoeenCode = factor.Acc_M;
                        document.TafsiliCode = factor.Acc_T;
                        document.Comment =$"نقدی فاکتور فروش {factor.Factor_Num}" ;
                        document.Bed = 0;
                        document.Bes = factor.Pocket;
                        document.Factor_Num = factor.Factor_Num;
                        document.Remain = 0;

                        query += $"{document.Insert()};\n";
                    }
                }
                // پارسیان
                if (Convert.ToDouble(factor.F3) > 0)
                {
                    {
                        // Card-reader pair, added when F3 converts to a positive number. F6, F7
                        // and F8 give the account for the Bed row, and F3 is the amount on both
                        // rows. Non-numeric values throw and end in "N".
                        var document = new ParsianDocument();
                        document.Sanad_Num = factor.Sanad_Num;
                        document.SanadDate = factor.Factor_Date;
                        document.KolCode = Convert.ToInt32(factor.F6);
                        document.MoeenCode = Convert.ToInt32(factor.F7);
                        document.TafsiliCode =Convert.ToInt32( factor.F8);
                        document.Comment =$"دريافت توسط کارت خوان بابت فاکتور  {factor.Factor_Num}" ;
                        document.Bed = Convert.ToDouble(factor.F3);
                        document.Bes = 0;
                        document.Factor_Num = factor.Factor_Num;
                        document.Remain = 0;

                        query += $"{document.Insert()};\n";
                    }

                    {
                        var document = new ParsianDocument();
                        document.Sanad_Num = factor.Sanad_Num;
                        document.SanadDate = factor.Factor_Date;
                        document.KolCode = factor.Acc_K;
                        document.MoeenCode = factor.Acc_M;
                        document.TafsiliCode = factor.Acc_T;
                        document.Comment =$"دريافت توسط کارت خوان بابت فاکتور  {factor.Factor_Num}" ;
                        document.Bed = 0;
                        document.Bes = Convert.ToDouble(factor.F3);
                        document.Factor_Num = factor.Factor_Num;
                        document.Remain = 0;

                        query += $"{document.Insert()};\n";
                    }
                }

                // Returns the whole batch; nothing reaches the database until a caller executes
                // it.
                return query;

            }
            catch (Exception ex)
            {
                // Any failure after the sum is logged and discards the partly built batch, so "N"
                // comes back in place of SQL text.
                LogUtils.WriteException(ex.Message, "خطا در حین ثبت اسناد فاکتور", "BravoFen");
            
                return "N";
            }
        }


    }
}
