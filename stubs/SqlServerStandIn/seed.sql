-- A small sample company for the stand-in's Parsian catalog.
INSERT INTO tbl_Hesab VALUES (10,1,0,'صندوق'),(10,2,0,'بانک ملت'),(30,1,1,'آقای احمدی'),(30,1,2,'شرکت البرز'),(30,2,1,'بازاریاب رضایی'),
  (60,1,0,'فروش'),(61,1,0,'تخفیفات فروش'),(70,1,0,'هزینه بازاریابی'),(50,1,0,'مالیات بر ارزش افزوده'),(50,2,0,'عوارض'),(40,1,0,'درآمد');
INSERT INTO tbl_Telephone(KolCode,MoeenCode,TafsiliCode,CName,Mobile,Tel,Address,CodeEco,CodeNat,CodePost,HType,MaxCredit) VALUES
  (30,1,1,'آقای احمدی','09121234567','02188776655','تهران، خیابان آزادی','411111111111','0012345678','1234567890',1,5000000),
  (30,1,2,'شركت البرز','09351112233','02644556677','كرج، بلوار جمهوری','14003778990','10101234567','3131313131',2,0);
INSERT INTO tbl_AccSetting(Cash_K,Cash_M,Cash_T,Sell_K,Sell_M,Sell_T,Dealer_K,Dealer_M,Dealer_T,DisSell_K,DisSell_M,DisSell_T,Bank_K,Bank_M,Bank_T)
  VALUES (10,1,0,60,1,0,70,1,0,61,1,0,10,2,0);
INSERT INTO tbl_VATSetting(VATSale_K,VATSale_M,VATSale_T,AvarezSale_K,AvarezSale_M,AvarezSale_T) VALUES (50,1,0,50,2,0);
INSERT INTO tbl_FactorKind VALUES (1,'فاکتور فروش',-1,1),(2,'فاکتور خرید',1,2);
INSERT INTO tbl_GoodsGroup VALUES (1,'نوشیدنی',0,'Bar'),(2,'غذا',0,NULL);
INSERT INTO tbl_Goods(Code,GroupCode,CName,CLatin,Barcode,UnitName_1,UnitName_2,FaniNum,Equal,OrderPoint,AvarezPercent,Other,Country,Price_1,Price_2,Price_3,Price_4,Price_5,ParentId,VATPercent,DealerPercent,DiscontPer,IsActive,Weight,HaveChild) VALUES
  (101,1,'چاي','Tea','6260001','عدد','بسته','T-1',10,5,1,'2720000000011','ایران',50000,48000,0,0,0,0,9,0,0,0,0.1,0),
  (102,1,'قهوه','Coffee',NULL,'عدد',NULL,NULL,0,NULL,1,NULL,'برزیل',80000,0,0,0,0,0,9,0,0,0,0.2,0),
  (200,2,'پیتزا','Pizza',NULL,'عدد',NULL,NULL,0,NULL,0,NULL,NULL,0,0,0,0,0,0,0,0,0,0,0,1),
  (201,2,'کباب','Kebab',NULL,'پرس',NULL,NULL,0,NULL,1,NULL,'ایران',300000,0,0,0,0,0,9,0,0,0,0.4,0),
  (202,2,'پیتزا مخصوص','Special pizza',NULL,'عدد',NULL,NULL,0,NULL,1,NULL,'ایران',250000,0,0,0,0,200,9,0,0,1,0.5,0);
INSERT INTO tbl_Unit VALUES (1,'عدد'),(2,'پرس');
INSERT INTO tbl_Storehouse VALUES (1,'انبار مرکزی','',1),(2,'انبار فروشگاه','طبقه همکف',1);
INSERT INTO tbl_Factor(Factor_Num,TitleCode,Number,Factor_Date,Sanad_Num,Acc_K,Acc_M,Acc_T,IO,FactorKind,FactorComment,GoodsCode,Tedad,Price,StrhCode,TruckNum) VALUES
  (1,2,1,'1403/01/10',1,30,1,2,1,2,'خرید اول',101,100,40000,1,'0'),
  (1,2,1,'1403/01/10',1,30,1,2,1,2,'خرید اول',102,50,70000,2,'0'),
  (1,1,1,'1403/02/05',2,30,1,1,-1,1,'فروش اول',101,10,50000,1,'45000');
INSERT INTO tbl_Document(Sanad_Num,SanadDate,KolCode,MoeenCode,TafsiliCode,Comment,Bed,Bes,Factor_Num) VALUES
  (1,'1403/01/10',30,1,2,'خرید اول',0,7500000,1),(2,'1403/02/05',30,1,1,'فاکتور فروش 1',545000,0,1),
  (2,'1403/02/05',60,1,0,'فاکتور فروش 1',0,500000,1),(2,'1403/02/05',50,1,0,'مالیات فاکتور فروش 1',0,45000,1);
INSERT INTO tbl_History(FactNum,FactTitle,HDate,HTime,UserID,OperID,DocNum,Comment) VALUES (1,1,'1403/02/05','10:30:00',1,1,2,'ثبت فاکتور');
INSERT INTO tbl_ResHOTKey VALUES (1,'چای',101,0),(2,'کباب',201,3);
INSERT INTO tbl_RestComment VALUES (1,'بدون نمک'),(2,'تند');
INSERT INTO tbl_ResTable VALUES (1,'میز ۱',30,'کنار پنجره',1),(2,'میز ۲',NULL,NULL,1),(10,'میز VIP',60,'',2);
INSERT INTO tbl_ResSetting VALUES ('DefaultBankCode','0-2-10'),('DefaultSanCode','0-1-10'),('ServicePercent','10'),('VatPercent','9'),('TaxPercent','1'),('CalcCoin','1'),('CoinValue','1000');
