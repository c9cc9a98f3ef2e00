/*
 * Reads invoice rows from tbl_factor and posts a sales invoice as one batch of SQL text.
 * InsertFactor calls QuerySellFactor. That method reserves an invoice number for the invoice kind
 * and a new document number, then fills this row type once per invoice line and appends each
 * Insert() statement. It then asks QuerySellFactorDocuments for the matching ledger document
 * lines. Both builders report failure by logging and returning the string "N" instead of throwing,
 * and InsertFactor checks for that marker before it runs the whole batch in a single ExecuteQuery
 * call. On success the caller receives the invoice and document numbers joined by a dash.
 */
using BravoFen.Domains;
using BravoFen.Domains.Factors;
using BravoFen.Model;
using BravoFen.Model.Filters;
using BravoFen.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BravoFen.AccountingEntitiy.Parsian
{
    /// <summary>
    /// Extends the tbl_factor row type, so one instance serves both as a query helper through Where
    /// and SearchSQL and as the row whose fields are turned into insert statements.
    /// </summary>
    public class ParsianFactor : DAL.tbl_Factor
    {
        /// <summary>
        /// Returns a fresh instance, so each call chain works on its own Where filter and field
        /// values.
        /// </summary>
        public static ParsianFactor With()
        {
            return new ParsianFactor();
        }

        /// <summary>
        /// Both strings must parse as Int32, or Convert throws before any query runs; the filter is
        /// set on this instance's Where and SearchSQL builds the select from it.
        /// </summary>
        public async Task<ParsianFactor> Fetch(string factornum, string titlecode)
        {
            var db = new Database();
            Where.Number = Convert.ToInt32(factornum);
            Where.TitleCode = Convert.ToInt32(titlecode);
            var sql = SearchSQL();
            var result = await db.Select(sql);
            // Only the first row is returned, and an empty result makes Rows[0] throw.
            return GetItem<ParsianFactor>(result.Rows[0]);
        }
        /// <summary>
        /// The query starts from "where 1=1" so each optional filter can simply be appended with "
        /// and". The number range applies only when From &lt;= To: From 5 and To 9 gives Factor_Num
        /// between 5 and 9, while From 9 and To 5 skips the range.
        /// </summary>
        public async Task<List<ParsianFactor>> FetchList(FactorHeadParameters factorHeadParameters)
        {
            var db = new Database();
            string sql = "select * from tbl_factor where 1=1 ";
            if (factorHeadParameters.From <= factorHeadParameters.To)
            {
                sql += " and [Factor_Num] between " + factorHeadParameters.From + " and " + factorHeadParameters.To;
            }
            // A FactorCode of zero or less leaves invoices of every kind in the result.
            if (factorHeadParameters.FactorCode > 0)
            {
                sql += " and TitleCode=" + factorHeadParameters.FactorCode;
            }
            var result = await db.Select(sql);
            return ConvertDataTable<ParsianFactor>(result);
        }           

        /// <summary>
        /// Next number is per invoice kind: the highest Factor_Num for that TitleCode plus one, or
        /// 1 when the kind has none. Any failure, including a non-numeric factorType, is logged and
        /// returns -1 instead of throwing.
        /// </summary>
        public async Task<int> GetNewFactorNum(string factorType)
        {
            try
            {
                // An aggregate without GROUP BY returns one row even for an empty kind, and ISNULL
                // turns its MAX into 0. A highest number of 41 therefore gives 42.
                var sql = "SELECT ISNULL(MAX(Factor_Num), 0) + 1 AS NewNum FROM tbl_factor WHERE TitleCode =" + Convert.ToInt32(factorType);
                var db = new Database();
                var result = await db.Select(sql);
                if (result.Rows.Count > 0)
                {
                    return Convert.ToInt32(result.Rows[0]["NewNum"]);
                }
                else
                {
                    return 1;
                }
            }
            catch (Exception e)
            {
                LogUtils.WriteException(e.Message, "خطا در حین دریافت شماره فاکتور جدید", "BravoFen");
                return -1;
            }
        }

        #region [فاکتور فروش]

        /// <summary>
        /// The database is opened only when the builder did not return "N", so a failure while
        /// building writes nothing.
        /// </summary>
        public async Task<ResponseAcc<string>> InsertFactor(FactorHead factorHead, List<FactorRow> factorRows)
        {
            QueryBuilder query = await QuerySellFactor(factorHead, factorRows);
            if (!"N".Equals(query.query))
            {
                Database db = new Database();
                // The invoice rows and all ledger lines go to the database as one ExecuteQuery
                // call on the concatenated text.
                var exec = await db.ExecuteQuery(query.query);
                if (exec)
                {
                    // The payload joins the two numbers; invoice 42 with document 1307 gives
                    // "42-1307".
                    return new ResponseAcc<string>(query.ID1 + "-" + query.ID2);
                }
                else
                {
                    return new ResponseAcc<string>(0, true, "خطایی در حین ثبت اطلاعات رخ داده است ،به بخش گزارشات خطا را بررسی کنید");
                }
            }
            else
            {
                // This branch covers failures that the builders caught and logged; they return "N"
                // instead of throwing.
                return new ResponseAcc<string>(
                    0, true, "خطایی در حین پردازش اطلاعات رخ داده است ،یه بخش گزارشات خطا را بررسی کنید");
            }
        }      

        /// <summary>
        /// The product list and the two account splits are loaded before the try block, so
        /// exceptions from these three calls reach InsertFactor uncaught instead of becoming "N".
        /// </summary>
        private async Task<QueryBuilder> QuerySellFactor(FactorHead factorHead, List<FactorRow> factorRows)
        {
            QueryBuilder queryBuilder = new QueryBuilder();
            var factor = new ParsianFactor();
            var query = "";
            List<ParsianProduct> goods = await ParsianProduct.With().FetchList();
            ParsianAccount hesab = ParsianAccount.With().HesabSplitter(factorHead.AccountCode);
            ParsianAccount dealer = ParsianAccount.With().HesabSplitter(factorHead.DealerCode);

            try
            {
                // The gross total is price times quantity summed over all rows. Discount, tax and
                // VAT are each the head-level figure plus the per-product figure.
                var sumKol = factorRows.Sum(x => x.Price * Convert.ToDecimal(x.Count));
                var SumDiscount = factorHead.DiscountPerFactor + factorHead.DiscountPerProduct;
                var SumTax = factorHead.TaxPerFactor + factorHead.TaxPerProduct;
                var SumVat = factorHead.VatPerFactor + factorHead.VatPerProduct;
                
                // GetNewFactorNum signals failure with -1. The check below treats any negative
                // invoice or document number as failure and routes it to the catch, which returns
                // "N".
                factor.Factor_Num = await GetNewFactorNum(factorHead.FactorCode);
                factor.Sanad_Num = await ParsianDocument.With().GetNewDocumentNumber();
                if (factor.Factor_Num < 0 || factor.Sanad_Num < 0)
                    throw new Exception("شماره فاکتور یا سند جدید دریافت نشد");


                factor.Acc_K = hesab.KolCode;
                factor.Acc_M = hesab.MoeenCode;
                factor.Acc_T = hesab.TafsiliCode;

                factor.Dealer_K = dealer.KolCode;
                factor.Dealer_M = dealer.MoeenCode;
                factor.Dealer_T = dealer.TafsiliCode;

                // DealerValue is truncated to an Int32 here, but QuerySellFactorDocuments receives
                // it unchanged as the marketing amount.
                factor.DealerPercent = Convert.ToInt32(factorHead.DealerValue);
                factor.Pocket = Convert.ToDouble(factorHead.CashValue);
                factor.SarResid_Date = "";
                // Bed is the balance still owed: gross plus tax and VAT, minus discounts, cash and
                // bank. For example, 1000 + 90 VAT - 50 discount - 600 cash - 200 bank gives 240.
                // An overpayment is clamped to 0.
                factor.Bed = Convert.ToDouble((sumKol + SumTax + SumVat) - (SumDiscount + factorHead.CashValue + factorHead.BankValue));
                if (factor.Bed < 0)
                    factor.Bed = 0;
                factor.Number = Convert.ToInt32(factorHead.FactorNumber);
                factor.Discont = Convert.ToDouble(SumDiscount);
                // TruckNum holds the combined tax and VAT as text, or "0" when there is none.
                if ((SumTax + SumVat) > 0)
                {
                    factor.TruckNum = (SumTax + SumVat).ToString();
                }
                else
                    factor.TruckNum = "0";
                factor.IsHesab = 1;
                // The date is the first ten characters of CDateTime, so a shorter string makes
                // Substring throw.
                factor.Factor_Date = factorHead.CDateTime.Substring(0, 10);
                // The invoice kind row supplies TitleCode, IO and FactorKind. Its Fetch reads
                // Rows[0], so an unknown FactorCode throws here and the batch becomes "N".
                var fark = await ParsianFactorKind.With().Fetch(factorHead.FactorCode);
                factor.TitleCode = fark.Code;
                factor.IO = fark.IO;
                factor.FactorKind = fark.FactorKind;

                factor.FactorComment = "زیر بازار -" + factorHead.Comment.NormalizePersianNumber();

                // One factor object is reused for every row. Head fields stay set and only the
                // goods fields change, so each Insert() must capture the current values as text
                // before the next pass overwrites them.
                foreach (var item in factorRows)
                {
                    var dr = goods.Where(x => x.Code == Convert.ToInt64(item.ProductCode)).FirstOrDefault();
                    factor.GoodsCode = Convert.ToInt64(item.ProductCode);
                    factor.Tedad = Convert.ToDecimal(item.Count);
                    factor.Price = Convert.ToDouble(item.Price);
                    factor.GoodsDiscont = Convert.ToDouble(item.Discount);
                    factor.StrhCode = Convert.ToInt32(factorHead.StrhCode);
                    factor.StrhCodeDest = 1;
                    factor.GoodsComment = item.Comment.NormalizePersianNumber();
                    // F10 is the quantity divided by the product's Equal, rounded to two places;
                    // 12 units with Equal 5 gives "2.4". A product code missing from goods leaves
                    // dr null, and the catch then sets F10 to empty.
                    try
                    {
                        if (dr.Equal != 0)
                        {
                            factor.F10 = Math.Round((factor.Tedad / Convert.ToDecimal(dr.Equal)), 2).ToString();
                        }
                        else
                        {
                            factor.F10 = "";
                        }
                    }
                    catch (Exception)
                    {
                        factor.F10 = "";
                    }
                    query += factor.Insert() + "\n";
                }
                // The ledger lines are built from the factor as it stands after the loop. A "N"
                // result discards the row statements already built.
                var AddSQL = await QuerySellFactorDocuments(factor, factorHead, sumKol, SumDiscount, SumVat, SumTax, factorHead.DealerValue);
                if (AddSQL.Equals("N"))
                {
                    queryBuilder.query = "N";
                    return queryBuilder;
                }
                query += AddSQL;
                // ID1 and ID2 are set only on this success path, so a "N" result leaves them at
                // their defaults.
                queryBuilder.ID1 = factor.Factor_Num;
                queryBuilder.ID2 = factor.Sanad_Num;
                queryBuilder.query = query;
            }
            catch (Exception ex)
            {
                LogUtils.WriteException(ex.Message, "خطایی در حین ساخت کوئری فاکتور فروش رخ داده است", "BravoFen");
                queryBuilder.query = "N";
            }

            return queryBuilder;

        }

        /// <summary>
        /// Builds the journal lines for document factor.Sanad_Num. The customer is debited net of
        /// discount plus taxes, and account 60/1/0 is credited the gross total. Discount is
        /// debited, and VAT and the other tax are credited. With 1000 gross, 50 discount and 90
        /// VAT, the debits are 1040 + 50 and the credits are 1000 + 90, both 1090. Any exception
        /// returns "N".
        /// </summary>
        private async Task<string> QuerySellFactorDocuments(ParsianFactor factor, FactorHead factorHead, decimal sumKol, decimal SumDiscount, decimal SumVat, decimal SumTax, decimal sumDealer)
        {
            var query = "";
            try
            {
                // Both settings are read with key 0. They supply the discount, marketing, VAT and
                // sale-tax accounts used below.
                ResponseAcc<ParsianAccSetting> accSettings = await ParsianAccSetting.With().Fetch(0);
                ParsianAccSetting setting = accSettings.Response;
                ParsianVATSetting vatSetting = await ParsianVATSetting.With().Fetch(0);



                // One document object is reused for every line, so each block assigns its fields
                // again before calling Insert().
                var document = new ParsianDocument();
                document.Sanad_Num = factor.Sanad_Num;
                document.SanadDate = factor.Factor_Date;
                document.KolCode = factor.Acc_K;
                document.MoeenCode = factor.Acc_M;
                document.TafsiliCode = factor.Acc_T;
                document.Comment = "فاکتور فروش " + factor.Factor_Num + " " + (SumDiscount > 0 ? "-تخفیف به مبلغ " + SumDiscount : "");
                document.Bed = Convert.ToDouble((sumKol - SumDiscount) + SumVat + SumTax);
                document.Bes = 0;
                document.Factor_Num = factor.Factor_Num;
               
                query += document.Insert() + ";\n";

                document.Sanad_Num = factor.Sanad_Num;
                document.SanadDate = factor.Factor_Date;
                document.KolCode = 60;
                document.MoeenCode = 1;
                document.TafsiliCode = 0;
                document.Comment = "فاکتور فروش " + factor.Factor_Num;
                document.Bed = 0;
                document.Bes = Convert.ToDouble(sumKol);
                document.Factor_Num = factor.Factor_Num;
                document.Remain = 0;
                query += document.Insert() + ";\n";


                // Each optional block adds lines only when its amount is above zero, so a zero
                // amount produces no line.
                if (SumDiscount > 0)
                {
                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    document.KolCode = setting.DisSell_K;
                    document.MoeenCode = setting.DisSell_M;
                    document.TafsiliCode = setting.DisSell_T;
                    document.Comment = "تخفیف فاکتور فروش " + factor.Factor_Num;
                    document.Bed = Convert.ToDouble(SumDiscount);
                    document.Bes = 0;
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;
                    query += document.Insert() + ";\n";
                }
                if (SumVat > 0)
                {
                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    document.KolCode = vatSetting.VATSale_K;
                    document.MoeenCode = vatSetting.VATSale_M;
                    document.TafsiliCode = vatSetting.VATSale_T;
                    document.Comment = "مالیات بر ارزش افزوده فروش برای فاکتور  " + factor.Factor_Num;
                    document.Bed = 0;
                    document.Bes = Convert.ToDouble(SumVat);
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;
                    query += document.Insert() + ";\n";
                }
                if (SumTax > 0)
                {
                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    document.KolCode = vatSetting.AvarezSale_K;
                    document.MoeenCode = vatSetting.AvarezSale_M;
                    document.TafsiliCode = vatSetting.AvarezSale_T;
                    document.Comment = "عوارض فروش برای فاکتور  " + factor.Factor_Num;
                    document.Bed = 0;
                    document.Bes = Convert.ToDouble(SumTax);
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;
                    query += document.Insert() + ";\n";
                }
                // sumDealer is used as an amount: marketing expense is debited and the dealer's
                // own account is credited the same figure, so the pair nets to zero.
                if (sumDealer > 0)
                {
                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    document.KolCode = setting.Dealer_K;
                    document.MoeenCode = setting.Dealer_M;
                    document.TafsiliCode = setting.Dealer_T;
                    document.Comment = "هزینه بازاریابی برای فاکتور فروش  " + factor.Factor_Num;
                    document.Bed = Convert.ToDouble(sumDealer);
                    document.Bes = 0;
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;
                    query += document.Insert() + ";\n";

                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    document.KolCode = factor.Dealer_K;
                    document.MoeenCode = factor.Dealer_M;
                    document.TafsiliCode = factor.Dealer_T;
                    document.Comment = "هزینه بازاریابی برای فاکتور فروش  " + factor.Factor_Num;
                    document.Bed = 0;
                    document.Bes = Convert.ToDouble(sumDealer);
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;
                    query += document.Insert() + ";\n";
                }
                // Cash is debited to the cash account and credited to the customer in the same
                // document, which lowers the customer's balance by the amount paid.
                if (factor.Pocket > 0)
                {
                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    var hesabcash = ParsianAccount.With().HesabSplitter(factorHead.CashCode);
                    document.KolCode = hesabcash.KolCode;
                    document.MoeenCode = hesabcash.MoeenCode;
                    document.TafsiliCode = hesabcash.TafsiliCode;
                    document.Comment = "نقدی فاکتور فروش " + factor.Factor_Num + " " + factorHead.AccountTitle;
                    document.Bed = factor.Pocket;
                    document.Bes = 0;
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;
                    query += document.Insert() + ";\n";


                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    document.KolCode = factor.Acc_K;
                    document.MoeenCode = factor.Acc_M;
                    document.TafsiliCode = factor.Acc_T;
                    document.Comment = "نقدی فاکتور فروش " + factor.Factor_Num + "";
                    document.Bed = 0;
                    document.Bes = factor.Pocket;
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;
                    query += document.Insert() + ";\n";

                }

                // Bank lines go into document Sanad_Num + 1 with Factor_Num 0, so they carry no
                // invoice number. The tbl_FactorField row records the invoice number, the kind and
                // this second document number instead.
                if (factorHead.BankValue > 0)
                {
                    document.Sanad_Num = factor.Sanad_Num + 1;
                    document.SanadDate = factor.Factor_Date;
                    var hesabbank = ParsianAccount.With().HesabSplitter(factorHead.BankCode);
                    document.KolCode = hesabbank.KolCode;
                    document.MoeenCode = hesabbank.MoeenCode;
                    document.TafsiliCode = hesabbank.TafsiliCode;
                    document.Comment = "واریز بانک فاکتور فروش " + factor.Factor_Num + " " + factorHead.AccountTitle;
                    document.Bed = Convert.ToDouble(factorHead.BankValue);
                    document.Bes = 0;
                    document.Factor_Num = 0;
                    document.Remain = 0;
                    query += document.Insert() + ";\n";

                    document.Sanad_Num = factor.Sanad_Num + 1;
                    document.SanadDate = factor.Factor_Date;
                    document.KolCode = factor.Acc_K;
                    document.MoeenCode = factor.Acc_M;
                    document.TafsiliCode = factor.Acc_T;
                    document.Comment = "واریز بانک فاکتور فروش " + factor.Factor_Num;
                    document.Bed = 0;
                    document.Bes = Convert.ToDouble(factorHead.BankValue);
                    document.Factor_Num = 0;
                    document.Remain = 0;
                    query += document.Insert() + ";\n";
                    query += InsertFactorField(factor.Factor_Num, factor.TitleCode, factor.Sanad_Num + 1) + "\n";
                }
                return query;
            }
            catch (Exception ex)
            {
                LogUtils.WriteException(ex.Message, " خطا در حین ایجاد کوئری اسناد فاکتور فروش", "BravoFen");
                return "N";
            }
        }

        #endregion
        /// <summary>
        /// Returns the SQL text only; the caller appends it to the batch.
        /// </summary>
        public string InsertFactorField(int Factor_Num, int TitleCode, int Sanad_Num_POS)
        {
            return " insert into tbl_FactorField([Factor_Num],[TitleCode],[Sanad_Num_POS]) values(" + Factor_Num + "," + TitleCode + "," + Sanad_Num_POS + ")";
        }
    }
}
