/*
 * Reads invoice headers and item rows from the VW_FactorList and VW_PrintFactor views and maps
 * them to Domains.Movadian view types through ConvertDataTable. FetchList and FetchListWithItems
 * append the same optional filters from FactorHeadParameters to a base query. Fetch narrows
 * FetchList to one number and type, and FetchRow returns the items of one invoice. Date strings
 * pass through EscapeSql before they are placed in quotes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using BravoFen.AccountingEntitiy.Parsian.DAL;
using BravoFen.Model.Filters;

namespace BravoFen.AccountingEntitiy.Parsian
{
    public class ParsianMovadian : tbl_Factor
    {
        public static ParsianMovadian With()
        {
            return new ParsianMovadian();
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted SQL literal, e.g. a'b
        /// becomes a''b. Null stays null and interpolates as an empty literal.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// The one invoice of that number and kind, or null when there is none.
        /// </summary>
        public async Task<Domains.Movadian.FactorHeadView> Fetch(string factornum, string factortype)
        {
            // Both arguments must be numeric, or Convert.ToInt32 throws FormatException. With From
            // equal to To and an empty StartDate, only the number and type filters apply, and the
            // first match or null is returned.
            int number = Convert.ToInt32(factornum);
            var list = await FetchList(new FactorHeadParameters { From = number, To = number, FactorCode = Convert.ToInt32(factortype), StartDate = "" });
            return list.FirstOrDefault();
        }

        public async Task<List<Domains.Movadian.FactorHeadView>> FetchList(FactorHeadParameters factorHeadParameters)
        {
            Database db = new Database();

            // AccountCode joins the codes in T-M-K order, e.g. Acc_T 5, Acc_M 2, Acc_K 1 gives
            // "5-2-1". round(Total,0,1) truncates, so 1234.9 becomes 1234. FactorRemain takes Bed
            // from a tbl_Factor row with the same number and TitleCode, or 0 when there is none.
            // The where 1=1 lets every filter start with " and".
            string query = $@"SELECT  (cast(Acc_T as nvarchar)+ '-' + cast(Acc_M as nvarchar) + '-' + cast(Acc_K as nvarchar)) as AccountCode,
		HesabName as AccountName,
		PocketValue=0,
		[TitleCode],
		isnull([Factor_Num],0) as FactorNumber,
		[Factor_Date] as FactorDate,
		isnull([Sanad_Num],0)as DocumentNumber,
		[FactorComment],		
		isnull(round([Total],0,1),0)as Total,
		isnull([FactorDicsont],0)as FactorDiscount,
		isnull([AccRemain],0)as AccountRemain,
		isnull([TruckNum],0)as TaxValue,
		isnull([Pocket],0)as CashValue,
		isnull(tbl_Telephone.CodeEco,'') as EconomicCode,
		isnull(tbl_Telephone.CodeNat,'') as NationalCode,
		isnull(tbl_Telephone.CodePost,'') as PostalCode,
		isnull(tbl_Telephone.HType,'-1') as AccountType,
		isnull((SELECT  Top 1 Bed FROM tbl_Factor where VW_FactorList.Factor_Num = tbl_Factor.Factor_Num AND VW_FactorList.TitleCode = tbl_Factor.TitleCode),0) AS FactorRemain
		FROM  [VW_FactorList] left join tbl_Telephone on  tbl_Telephone.KolCode=VW_FactorList.Acc_K and tbl_Telephone.MoeenCode=VW_FactorList.Acc_M and tbl_Telephone.TafsiliCode=VW_FactorList.Acc_T where 1=1 ";


            // From greater than To turns the number filter off; for example, From 10 with To 5
            // lists every number.
            if (factorHeadParameters.From <= factorHeadParameters.To)
            {
                query +=
                    $" and [Factor_Num] " +
                    $"between {factorHeadParameters.From} and {factorHeadParameters.To}";
            }

            // A FactorCode of 0 or less leaves every invoice type in.
            if (factorHeadParameters.FactorCode > 0)
            {
                query += $" and TitleCode={factorHeadParameters.FactorCode}";
            }

            // StartDate must not be null. An empty string turns the date filter off, and EndDate
            // is read only when StartDate is set.
            if (factorHeadParameters.StartDate.Length > 0)
            {
                query +=
                    $" and Factor_Date between '{EscapeSql(factorHeadParameters.StartDate)}' and '{EscapeSql(factorHeadParameters.EndDate)}'";
            }
            // Filtering on a tbl_Telephone column drops invoices whose account has no
            // tbl_Telephone match, even though the join is a left join.
            if (factorHeadParameters.AccountType > 0 )
            {
                query += $" and tbl_Telephone.HType={factorHeadParameters.AccountType}";
            }

            var dtValues = await db.Select(query);

            return ConvertDataTable<Domains.Movadian.FactorHeadView>(dtValues);
        }

        /// <summary>
        /// Returns the item rows of one invoice, matched on both number and TitleCode. TaxRowValue
        /// is (Price × Tedad − discount) × VATPercent / 100, rounded: 1000 × 3 − 200 = 2800 at 9
        /// percent gives 252. A NULL VATPercent makes the tax NULL.
        /// </summary>
        public async Task<List<Domains.Movadian.FactorRowView>> FetchRow(int num, int code)
        {
            Database db = new Database();

            string query = $@"SELECT	GoodsCode as ProductCode,
	CName as ProductName,
	Price,
	Tedad as Count,
	isnull(W.GoodsDiscont,0) as RowDiscont,		
	UnitName_1 as UnitName,
	Equal,
	isnull((SELECT Code FROM tbl_Unit AS U WHERE U.CName = W.UnitName_1),'') AS UnitCode ,
	Factor_Num as FactorNumber,
	TitleCode,
	(SELECT Other FROM tbl_Goods AS G WHERE G.Code = W.GoodsCode) AS IranCode,
	(SELECT VATPercent FROM tbl_Goods AS G WHERE G.Code = W.GoodsCode) AS TaxRowPercent, 
	round((Price*Tedad-isnull(GoodsDiscont,0))*(SELECT VATPercent FROM tbl_Goods AS G WHERE G.Code = W.GoodsCode)/100,0) as TaxRowValue ,	
	GoodsComment as RowComment
	FROM VW_PrintFactor AS W where (1=1)  ";

            query +=
                $" and [Factor_Num] = {num}";

            query +=
                $" and [TitleCode] = {code}";

            var dtValues = await db.Select(query);

            return ConvertDataTable<Domains.Movadian.FactorRowView>(dtValues);
        }

        /// <summary>
        /// Joins each header to its items on Factor_Num and TitleCode, giving one result row per
        /// item with the header columns repeated; an invoice with no items is left out. Shared
        /// column names are qualified with the view name so they stay unambiguous.
        /// </summary>
        public async Task<List<Domains.Movadian.FactorItemView>> FetchListWithItems(FactorHeadParameters factorHeadParameters)
        {
            Database db = new Database();

            string query = $@"SELECT  (cast(VW_FactorList.Acc_T as nvarchar)+ '-' + cast(VW_FactorList.Acc_M as nvarchar) + '-' + cast(VW_FactorList.Acc_K as nvarchar)) as AccountCode,
	HesabName as AccountName,
	PocketValue=0,
	[VW_FactorList].[TitleCode],
	isnull(VW_FactorList.[Factor_Num],0) as FactorNumber,
	VW_FactorList.[Factor_Date] as FactorDate,
	isnull(VW_FactorList.[Sanad_Num],0)as DocumentNumber,
	VW_FactorList.[FactorComment],		
	isnull(round([Total],0,1),0)as Total,
	isnull([FactorDicsont],0)as FactorDiscount,
	isnull([AccRemain],0)as AccountRemain,
	isnull(VW_FactorList.[TruckNum],0)as TaxValue,
	isnull(VW_FactorList.[Pocket],0)as CashValue,
	isnull(tbl_Telephone.CodeEco,'') as EconomicCode,
	isnull(tbl_Telephone.CodeNat,'') as NationalCode,
	isnull(tbl_Telephone.CodePost,'') as PostalCode,
	isnull(tbl_Telephone.HType,'-1') as AccountType,
	isnull((SELECT  Top 1 Bed FROM tbl_Factor where VW_FactorList.Factor_Num = tbl_Factor.Factor_Num AND VW_FactorList.TitleCode = tbl_Factor.TitleCode),0) AS FactorRemain,
	GoodsCode as ProductCode,
	VW_PrintFactor.CName as ProductName,
	Price,
	Tedad as Count,
	ISNULL(VW_PrintFactor.GoodsDiscont,0) as RowDiscont,		
	UnitName_1 as UnitName,
	Equal,
	ISNULL((SELECT Code FROM tbl_Unit AS U WHERE U.CName = VW_PrintFactor.UnitName_1),'') AS UnitCode ,	
	(SELECT Other FROM tbl_Goods AS G WHERE G.Code = VW_PrintFactor.GoodsCode) AS IranCode,
	(SELECT VATPercent FROM tbl_Goods AS G WHERE G.Code = VW_PrintFactor.GoodsCode) AS TaxRowPercent, 
	ROUND((Price*Tedad-isnull(GoodsDiscont,0))*(SELECT VATPercent FROM tbl_Goods AS G WHERE G.Code = VW_PrintFactor.GoodsCode)/100,0) as TaxRowValue ,	
	GoodsComment as RowComment
FROM VW_PrintFactor, [VW_FactorList] LEFT join tbl_Telephone on  tbl_Telephone.KolCode=VW_FactorList.Acc_K and tbl_Telephone.MoeenCode=VW_FactorList.Acc_M and tbl_Telephone.TafsiliCode=VW_FactorList.Acc_T
WHERE VW_PrintFactor.Factor_Num=dbo.VW_FactorList.Factor_Num AND VW_PrintFactor.TitleCode=dbo.VW_FactorList.TitleCode  ";


            // These are the same filters as in FetchList, qualified with VW_FactorList because
            // both views carry Factor_Num and TitleCode.
            if (factorHeadParameters.From <= factorHeadParameters.To)
            {
                query +=
                    $" and [VW_FactorList].[Factor_Num] " +
                    $"between {factorHeadParameters.From} and {factorHeadParameters.To}";
            }

            if (factorHeadParameters.FactorCode > 0)
            {
                query += $" and [VW_FactorList].TitleCode={factorHeadParameters.FactorCode}";
            }

            if (factorHeadParameters.StartDate.Length > 0)
            {
                query +=
                    $" and [VW_FactorList].Factor_Date between '{EscapeSql(factorHeadParameters.StartDate)}' and '{EscapeSql(factorHeadParameters.EndDate)}'";
            }
            if (factorHeadParameters.AccountType > 0 )
            {
                query += $" and tbl_Telephone.HType={factorHeadParameters.AccountType}";
            }

            var dtValues = await db.Select(query);

            return ConvertDataTable<Domains.Movadian.FactorItemView>(dtValues);
        }
    }
}
