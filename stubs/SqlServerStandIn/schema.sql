-- Parsian accounting tables and views as the project reads and writes them (SQLite).
CREATE TABLE tbl_Hesab(KolCode int NOT NULL, MoeenCode int NOT NULL, TafsiliCode int NOT NULL DEFAULT 0, HesabName nvarchar(100));
CREATE TABLE tbl_Telephone(ID INTEGER PRIMARY KEY AUTOINCREMENT, KolCode int, MoeenCode int, TafsiliCode int, CName nvarchar(100), Mobile nvarchar(20), Tel nvarchar(20),
  Address nvarchar(255), CodeEco nvarchar(20), CodeNat nvarchar(20), CodePost nvarchar(20), HType int, MaxCredit float DEFAULT 0);
CREATE TABLE tbl_AccSetting(ID INTEGER PRIMARY KEY AUTOINCREMENT,
  Cash_K int DEFAULT 0, Cash_M int DEFAULT 0, Cash_T int DEFAULT 0, Sell_K int DEFAULT 0, Sell_M int DEFAULT 0, Sell_T int DEFAULT 0,
  Dealer_K int DEFAULT 0, Dealer_M int DEFAULT 0, Dealer_T int DEFAULT 0, BakSell_K int DEFAULT 0, BakSell_M int DEFAULT 0, BakSell_T int DEFAULT 0,
  DisSell_K int DEFAULT 0, DisSell_M int DEFAULT 0, DisSell_T int DEFAULT 0, DisBuy_K int DEFAULT 0, DisBuy_M int DEFAULT 0, DisBuy_T int DEFAULT 0,
  Other_K int DEFAULT 0, Other_M int DEFAULT 0, Other_T int DEFAULT 0, Bank_K int DEFAULT 0, Bank_M int DEFAULT 0, Bank_T int DEFAULT 0,
  RecDoc_K int DEFAULT 0, RecDoc_M int DEFAULT 0, RecDoc_T int DEFAULT 0, DlDoc_K int DEFAULT 0, DlDoc_M int DEFAULT 0, DlDoc_T int DEFAULT 0,
  Cost_K int DEFAULT 0, Cost_M int DEFAULT 0, Cost_T int DEFAULT 0, Jary_K int DEFAULT 0, Jary_M int DEFAULT 0, Jary_T int DEFAULT 0,
  Buy_K int DEFAULT 0, Buy_M int DEFAULT 0, Buy_T int DEFAULT 0, Bed_K int DEFAULT 0, Bed_M int DEFAULT 0, Bed_T int DEFAULT 0);
CREATE TABLE tbl_VATSetting(ID INTEGER PRIMARY KEY AUTOINCREMENT, VATSale_K int DEFAULT 0, VATSale_M int DEFAULT 0, VATSale_T int DEFAULT 0,
  AvarezSale_K int DEFAULT 0, AvarezSale_M int DEFAULT 0, AvarezSale_T int DEFAULT 0);
CREATE TABLE tbl_FactorKind(Code int PRIMARY KEY, CName nvarchar(50), [I/O] int DEFAULT 0, FactorKind int DEFAULT 0);
CREATE TABLE tbl_GoodsGroup(Code bigint PRIMARY KEY, CName nvarchar(100), IsService bit DEFAULT 0, CPrinter nvarchar(255));
CREATE TABLE tbl_Goods(Code bigint PRIMARY KEY, GroupCode bigint DEFAULT 0, CName nvarchar(100), CLatin nvarchar(100), Barcode nvarchar(50),
  UnitName_1 nvarchar(20), UnitName_2 nvarchar(20), FaniNum nvarchar(50), Equal float, OrderPoint bigint, AvarezPercent float, Other nvarchar(255),
  Country nvarchar(50), Price_1 float, Price_2 float, Price_3 float, Price_4 float, Price_5 float, ParentId bigint, VATPercent float,
  DealerPercent float, DiscontPer float, IsActive bit, Weight float, HaveChild bit DEFAULT 0);
CREATE TABLE tbl_Unit(Code int PRIMARY KEY, CName nvarchar(20));
CREATE TABLE tbl_Storehouse(Code int PRIMARY KEY, CName nvarchar(100), Comment nvarchar(255), Kind int DEFAULT 0);
CREATE TABLE tbl_Factor(ID INTEGER PRIMARY KEY AUTOINCREMENT, Factor_Num int NOT NULL DEFAULT 0, TitleCode int DEFAULT 0, Number int DEFAULT 0,
  Factor_Date nvarchar(10), Sanad_Num int DEFAULT 0, Acc_K int DEFAULT 0, Acc_M int DEFAULT 0, Acc_T int DEFAULT 0,
  Dealer_K int DEFAULT 0, Dealer_M int DEFAULT 0, Dealer_T int DEFAULT 0, DealerPercent int DEFAULT 0, Pocket float DEFAULT 0, Bed float DEFAULT 0,
  Discont float DEFAULT 0, TruckNum nvarchar(50), IsHesab int DEFAULT 0, SarResid_Date nvarchar(10), IO int DEFAULT 0, FactorKind int DEFAULT 0,
  FactorComment nvarchar(255), GoodsCode bigint DEFAULT 0, Tedad float DEFAULT 0, Price float DEFAULT 0, GoodsDiscont float DEFAULT 0,
  StrhCode int DEFAULT 0, StrhCodeDest int DEFAULT 0, GoodsComment nvarchar(255), F1 nvarchar(50), F3 nvarchar(50), F6 nvarchar(50), F7 nvarchar(50), F8 nvarchar(50), F10 nvarchar(50));
CREATE TABLE tbl_FactorField(Factor_Num int, TitleCode int, Sanad_Num_POS int);
CREATE TABLE tbl_Document(ID INTEGER PRIMARY KEY AUTOINCREMENT, Sanad_Num int NOT NULL, SanadDate nvarchar(10), KolCode int DEFAULT 0, MoeenCode int DEFAULT 0,
  TafsiliCode int DEFAULT 0, Comment nvarchar(255), Bed float DEFAULT 0, Bes float DEFAULT 0, Factor_Num int DEFAULT 0, Remain float DEFAULT 0);
CREATE TABLE tbl_History(ID INTEGER PRIMARY KEY AUTOINCREMENT, FactNum int, FactTitle int, HDate nvarchar(10), HTime nvarchar(8), UserID int, OperID int, DocNum int, Comment nvarchar(255));
CREATE TABLE tbl_ResHOTKey(Tag int, BtnLabel nvarchar(50), GoodsCode bigint, imgIndex int);
CREATE TABLE tbl_RestComment(Tag int, CName nvarchar(100));
CREATE TABLE tbl_ResTable(Code int PRIMARY KEY, CName nvarchar(50), iTimer int, Comment nvarchar(255), Hall int DEFAULT 1);
CREATE TABLE tbl_ResSetting(SName nvarchar(50) PRIMARY KEY, SValue nvarchar(100));

CREATE VIEW VW_HCode AS SELECT KolCode, MoeenCode, TafsiliCode, HesabName, TafsiliCode || '-' || MoeenCode || '-' || KolCode AS HCode FROM tbl_Hesab;
CREATE VIEW VW_HCodeAndRemain AS SELECT H.KolCode, H.MoeenCode, H.TafsiliCode, H.HesabName, H.HCode,
  (SELECT SUM(D.Bed - D.Bes) FROM tbl_Document D WHERE D.KolCode = H.KolCode AND D.MoeenCode = H.MoeenCode AND D.TafsiliCode = H.TafsiliCode) AS Remain FROM VW_HCode H;
CREATE VIEW VW_MaxCredit AS SELECT KolCode, MoeenCode, TafsiliCode, MaxCredit FROM tbl_Telephone;
CREATE VIEW VW_FactorList AS SELECT F.Factor_Num, F.TitleCode, F.Acc_K, F.Acc_M, F.Acc_T, H.HesabName, MAX(F.Factor_Date) AS Factor_Date,
  MAX(F.Sanad_Num) AS Sanad_Num, MAX(F.FactorComment) AS FactorComment, SUM(F.Price * F.Tedad) AS Total, MAX(F.Discont) AS FactorDicsont,
  (SELECT SUM(D.Bed - D.Bes) FROM tbl_Document D WHERE D.KolCode = F.Acc_K AND D.MoeenCode = F.Acc_M AND D.TafsiliCode = F.Acc_T) AS AccRemain,
  MAX(F.TruckNum) AS TruckNum, MAX(F.Pocket) AS Pocket
  FROM tbl_Factor F LEFT JOIN tbl_Hesab H ON H.KolCode = F.Acc_K AND H.MoeenCode = F.Acc_M AND H.TafsiliCode = F.Acc_T
  GROUP BY F.Factor_Num, F.TitleCode, F.Acc_K, F.Acc_M, F.Acc_T, H.HesabName;
CREATE VIEW VW_PrintFactor AS SELECT F.Factor_Num, F.TitleCode, F.GoodsCode, G.CName, F.Price, F.Tedad, F.GoodsDiscont, G.UnitName_1, G.Equal, F.GoodsComment
  FROM tbl_Factor F LEFT JOIN tbl_Goods G ON G.Code = F.GoodsCode;
