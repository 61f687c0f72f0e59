using System;
using DevExpress.XtraCharts;
using DevExpress.XtraPivotGrid;
using DevExpress.Data.PivotGrid;
using DevExpress.Utils;
using Kutuphanem;

namespace LanneDex.Raporlama_Sistemi
{
    /// <summary>
    /// Represent the reporting form
    /// </summary>
    public partial class FormRaporlamaDinamikReportAlis : DevExpress.XtraEditors.XtraForm
    {
        private static string TirnakKacir(string metin)
        {
            return metin == null ? null : metin.Replace("'", "''");
        }

        void raporla(DateTime baslangic,DateTime bitis,string aranan,bool filtrevar)
        {
            string carihesaplistem = "'";
            try
            {

                string ayiraclist = "','";

                for (int k = 0; k < listBoxControlCariler.Items.Count; k++)
                {
                    if (k == 0)
                    {
                        
                        carihesaplistem += TirnakKacir(stringislem.karekterekadar(listBoxControlCariler.Items[k].ToString(), Convert.ToChar(";")));
                    
                    }
                    else
                    {
                        carihesaplistem += ayiraclist + TirnakKacir(stringislem.karekterekadar(listBoxControlCariler.Items[k].ToString(), Convert.ToChar(";"))) + "";

                    }
                }
            }
            catch
            {
                
             }
            carihesaplistem +="'";
            if (listBoxControlCariler.Items.Count == 0)
            {
                
                carihesaplistem = "'"+TirnakKacir(gridLookUpCariler.Text) + "'";
            }

            #region Ticari Program Turu ileri
            if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
            {



                PivotGridField fiscekcikarti = new PivotGridField("Tarih", PivotArea.FilterArea);
                fiscekcikarti.Caption = "Tarih";
                
                
                fiscekcikarti.CellFormat.FormatString = "d";
                fiscekcikarti.ValueFormat.FormatString = "dd-MM-yyyy";
                PivotGridField aybekile = new PivotGridField("Ay", PivotArea.FilterArea);
                aybekile.Caption = "Ay";

                PivotGridField evrak = new PivotGridField("Stokkod", PivotArea.FilterArea);
                evrak.Caption = "Stok Kodu";
                PivotGridField cleaner = new PivotGridField("Ürün", PivotArea.FilterArea);
                cleaner.Caption = "Ürün";
                PivotGridField clean = new PivotGridField("Kategori", PivotArea.RowArea);
                clean.Caption = "Kategori (Malz ÖzelKod Açıklama)";
                PivotGridField clean2 = new PivotGridField("AltKategori", PivotArea.FilterArea);
                clean2.Caption = "Alt Kategori (Malz ÖzelKod2 Açıklama)";


                PivotGridField brut = new PivotGridField("Fisno", PivotArea.FilterArea);
                brut.Caption = "Fiş No";
                


                PivotGridField isk2 = new PivotGridField("Tür", PivotArea.FilterArea);
                isk2.Caption = "Tür";

                PivotGridField br3=new PivotGridField("CariKodu",PivotArea.FilterArea);
                br3.Caption="Cari Kodu";

                PivotGridField br5 = new PivotGridField("CariAna", PivotArea.FilterArea);
                br5.Caption = "Cari Hesap";

                PivotGridField iartus17 = new PivotGridField("Adet", PivotArea.FilterArea);
                iartus17.Caption = "Miktar Ana Brm(Adet)";
                iartus17.CellFormat.FormatType = FormatType.Numeric;
                iartus17.CellFormat.FormatString = "N0";

                PivotGridField koli = new PivotGridField("Koli", PivotArea.FilterArea);
                koli.Caption = "Miktar 2.Brm";
                koli.CellFormat.FormatType = FormatType.Numeric;
                koli.CellFormat.FormatString = "N1";

                PivotGridField iskonto3 = new PivotGridField("İlçe", PivotArea.FilterArea);
                iskonto3.Caption = "İlçe";
                PivotGridField iskonto = new PivotGridField("İl", PivotArea.FilterArea);
                iskonto.Caption = "İl";

                PivotGridField aciklama = new PivotGridField("Aciklama", PivotArea.FilterArea);
                aciklama.Caption = "Fatura Açıklaması";
                PivotGridField stems = new PivotGridField("Stems", PivotArea.FilterArea);
                stems.Caption = "Satış Temsilcisi";
                PivotGridField achosf = new PivotGridField("VDaire", PivotArea.FilterArea);
                achosf.Caption = "Vergi Dairesi";
                PivotGridField clock = new PivotGridField("VNo", PivotArea.FilterArea);
                clock.Caption = "Vergi No";
                PivotGridField clock2 = new PivotGridField("Tckno", PivotArea.FilterArea);
                clock2.Caption = "Tc Kimlik No";

                PivotGridField br = new PivotGridField("Brüt", PivotArea.FilterArea);
                br.CellFormat.FormatType = FormatType.Numeric;
                br.CellFormat.FormatString = "C";

                PivotGridField br2 = new PivotGridField("Net", PivotArea.FilterArea);
                br2.Caption = "Net (Kdv Hariç)Tutarı";
                br2.CellFormat.FormatType = FormatType.Numeric;
                br2.CellFormat.FormatString = "C";
                PivotGridField br22kdv = new PivotGridField("KdvTut", PivotArea.FilterArea);
                br22kdv.Caption = "Kdv Tutarı";
                br22kdv.CellFormat.FormatType = FormatType.Numeric;
                br22kdv.CellFormat.FormatString = "C";

                PivotGridField br22kdv2 = new PivotGridField("GenelTut", PivotArea.FilterArea);
                br22kdv2.Caption = "Genel(Kdv Dahil) Tutarı";
                br22kdv2.CellFormat.FormatType = FormatType.Numeric;
                br22kdv2.CellFormat.FormatString = "C";

                PivotGridField br4 = new PivotGridField("IskTut", PivotArea.FilterArea);
                
                br4.CellFormat.FormatType = FormatType.Numeric;
                br4.CellFormat.FormatString = "C";
                br4.Caption = "İskonto Tutarı";


                PivotGridField tur1 = new PivotGridField("TürGenel", PivotArea.FilterArea);
                tur1.Caption = "Genel Kanal Türü";
                PivotGridField tur2 = new PivotGridField("TicariIslem", PivotArea.FilterArea);
                tur2.Caption = "Ticari İşlem Grubu";

                PivotGridField tur3 = new PivotGridField("CariOzelkod", PivotArea.FilterArea);
                tur3.Caption = "Cari Özelkod 1";
                PivotGridField tur4 = new PivotGridField("CariOzelkod2", PivotArea.FilterArea);
                tur4.Caption = "Cari Özelkod 2";
                PivotGridField tur35 = new PivotGridField("CariOzelkod3", PivotArea.FilterArea);
                tur35.Caption = "Cari Özelkod 3"; PivotGridField acikhesap = new PivotGridField("CariOzelkod4", PivotArea.FilterArea);
                acikhesap.Caption = "Cari Özelkod 4"; PivotGridField tur5 = new PivotGridField("CariOzelkod5", PivotArea.FilterArea);
                tur5.Caption = "Cari Özelkod 5";
                PivotGridField tur6 = new PivotGridField("CariYetki", PivotArea.FilterArea);
                tur6.Caption = "Cari Yetki Kodu";

                    PivotGridField tur7 = new PivotGridField("MalzOzelKod3Aciklama", PivotArea.FilterArea);
                tur7.Caption = "Malzeme OzelKod3 Aciklama";
                PivotGridField gun = new PivotGridField("MalzOzelKod4Aciklama", PivotArea.FilterArea);
                gun.Caption = "Malzeme OzelKod4 Aciklama";
                PivotGridField tur8 = new PivotGridField("MalzOzelKod5Aciklama", PivotArea.FilterArea);
                tur8.Caption = "Malzeme OzelKod5 Aciklama";
                PivotGridField tur9 = new PivotGridField("IrsNo", PivotArea.FilterArea);
                tur9.Caption = "İrsaliye No";

                PivotGridField ts = new PivotGridField("FaturalanmaDurumu", PivotArea.FilterArea);
                ts.Caption = "Faturalanma Durumu";

                PivotGridField tur10 = new PivotGridField("Quarter", PivotArea.FilterArea);
                tur10.Caption = "Quarter (Çeyrek Yıl)";

                PivotGridField tur11 = new PivotGridField("Yil", PivotArea.FilterArea);
                tur11.Caption = "Yıl";
                PivotGridField kontrol = new PivotGridField("Depo", PivotArea.FilterArea);
                kontrol.Caption = "Ambar(Depo)";
                PivotGridField kilometre = new PivotGridField("GrupSirketi", PivotArea.FilterArea);
                kilometre.Caption = "Grup Şirketi(Depo)";
                PivotGridField von = new PivotGridField("MalzOzelKod1", PivotArea.FilterArea);
                von.Caption = "Malzeme OzelKod1";
                PivotGridField bis = new PivotGridField("MalzOzelKod2", PivotArea.FilterArea);
                bis.Caption = "Malzeme OzelKod2";
                PivotGridField bis2 = new PivotGridField("MalzOzelKod3", PivotArea.FilterArea);
                bis2.Caption = "Malzeme OzelKod3";
                PivotGridField bis3 = new PivotGridField("MalzOzelKod4", PivotArea.FilterArea);
                bis3.Caption = "Malzeme OzelKod4";
                PivotGridField bis4 = new PivotGridField("MalzOzelKod5", PivotArea.FilterArea);
                bis4.Caption = "Malzeme OzelKod5";

                PivotGridField malgrupkodu = new PivotGridField("MalGrupKodu", PivotArea.FilterArea);
                malgrupkodu.Caption = "Malzeme Grup Kodu";
                PivotGridField malgrupadi = new PivotGridField("MalGrupAdi", PivotArea.FilterArea);
                malgrupadi.Caption = "Malzeme Grup Adı";
                PivotGridField agirlik = new PivotGridField("Agirlik", PivotArea.FilterArea);
                agirlik.Caption = "Ağırlık";
                agirlik.CellFormat.FormatType = FormatType.Numeric;
                agirlik.CellFormat.FormatString = "N2";
                PivotGridField brutagirlik = new PivotGridField("BrutAgirlik", PivotArea.FilterArea);
                brutagirlik.Caption = "Brüt Ağırlık";
                brutagirlik.CellFormat.FormatType = FormatType.Numeric;
                brutagirlik.CellFormat.FormatString = "N2";
                
                PivotGridField ieii = new PivotGridField("MalKdvsi", PivotArea.FilterArea);
                ieii.Caption = "Malzeme Kdv Oranı";

                PivotGridField eac = new PivotGridField("UreticiKodu", PivotArea.FilterArea);
                eac.Caption = "Malzeme Üretici Kodu";
                PivotGridField fdg = new PivotGridField("Kur", PivotArea.FilterArea);
                fdg.Caption = "Döviz Kuru";
                fdg.CellFormat.FormatType = FormatType.Numeric;
                fdg.CellFormat.FormatString = "N3";
                PivotGridField asq = new PivotGridField("DovizTuru", PivotArea.FilterArea);
                asq.Caption = "Döviz Türü";
                PivotGridField asq2 = new PivotGridField("DovizliNet", PivotArea.FilterArea);
                asq2.Caption = "Dövizli Net";
                asq2.CellFormat.FormatType = FormatType.Numeric;
                asq2.CellFormat.FormatString = "N2";
                PivotGridField asq3 = new PivotGridField("DovizliGenelTut", PivotArea.FilterArea);
                asq3.Caption = "Dövizli Genel";
                asq3.CellFormat.FormatType = FormatType.Numeric;
                asq3.CellFormat.FormatString = "N2";
                string Sorgu = "";

                Sorgu = " select  ";
                Sorgu = Sorgu + " [Tarih]=T1.DATE_,  ";
                Sorgu += " [Ay]=(Select CASE DATEPART(month, T1.DATE_) WHEN 1 THEN '01-Ocak' WHEN 2 THEN '02-Şubat' "; 
                Sorgu+=" WHEN 3 THEN '03-Mart'WHEN 4 THEN '04-Nisan' WHEN 5 THEN '05-Mayıs' WHEN 6 THEN '06-Haziran'";
                Sorgu += "WHEN 7 THEN '07-Temmuz' WHEN 8 THEN '08-Ağustos' WHEN 9 THEN '09-Eylül' ";
                Sorgu += "WHEN 10 THEN'10-Ekim'WHEN 11 THEN'11-Kasım'WHEN 12 THEN '12-Aralık' ELSE DATENAME(month,T1.DATE_)  End )," ;

                Sorgu = Sorgu + " [Stokkod]= (SELECT CODE FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),  ";
                Sorgu = Sorgu + "  [MalKdvsi]= (SELECT VAT FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),  ";
                Sorgu = Sorgu + " [Ürün]= (SELECT NAME  FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),  ";
                Sorgu = Sorgu + " [Kategori]=  (SELECT TOP 1 DEFINITION_ FROM LG_" + (FormMenu.SirketNo) + "_SPECODES WHERE CODETYPE=1 AND SPECODETYPE =1 AND SPETYP1 =1 AND SPECODE =(SELECT SPECODE   FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )),";
                Sorgu = Sorgu + " [AltKategori]=  (SELECT TOP 1 DEFINITION_ FROM LG_" + (FormMenu.SirketNo) + "_SPECODES WHERE CODETYPE=1 AND SPECODETYPE =1 AND SPETYP2 =1 AND SPECODE =(SELECT SPECODE2    FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )),";
            
                Sorgu = Sorgu + " [MalzOzelKod3Aciklama]=  (SELECT TOP 1 DEFINITION_ FROM LG_" + (FormMenu.SirketNo) + "_SPECODES WHERE CODETYPE=1 AND SPECODETYPE =1 AND SPETYP3 =1 AND SPECODE =(SELECT SPECODE3    FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )),";
                Sorgu = Sorgu + " [MalzOzelKod4Aciklama]=  (SELECT TOP 1 DEFINITION_ FROM LG_" + (FormMenu.SirketNo) + "_SPECODES WHERE CODETYPE=1 AND SPECODETYPE =1 AND SPETYP4 =1 AND SPECODE =(SELECT SPECODE4    FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )),";
                Sorgu = Sorgu + " [MalzOzelKod5Aciklama]=  (SELECT TOP 1 DEFINITION_ FROM LG_" + (FormMenu.SirketNo) + "_SPECODES WHERE CODETYPE=1 AND SPECODETYPE =1 AND SPETYP5 =1 AND SPECODE =(SELECT SPECODE5    FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )),";

                Sorgu = Sorgu + " [Fisno]=(SELECT FICHENO FROM LG_" + (FormMenu.SirketNo) + "_" + (FormMenu.BolumNo) + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),  ";
                Sorgu = Sorgu + " [IrsNo]=(SELECT FICHENO FROM LG_" + (FormMenu.SirketNo) + "_" + (FormMenu.BolumNo) + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF),  ";
                Sorgu+="[FaturalanmaDurumu]=CASE WHEN T1.BILLED=1 THEN 'Faturalandı' Else 'İrsaliyede Bekliyor' End,";
                Sorgu +="[Tür]=case T1.TRCODE WHEN 8 THEN 'Toptan Satış' WHEN 3 THEN 'Top.Satış İade'  WHEN 1 THEN 'Mal Alım' WHEN 6 THEN 'Alım İade' When 7 THEN 'Perakende Satış Fişi' ELSE 'Diğer' END ,";
                  Sorgu +="[TürGenel]=case T1.TRCODE WHEN 8 THEN 'Satış' WHEN 3 THEN 'Satış'  WHEN 1 THEN 'Alım' WHEN 6 THEN 'Alım' When 7 THEN 'Satış' ELSE 'Diğer' END ,";
                Sorgu = Sorgu + " [CariKodu]=(SELECT CODE FROM LG_" + (FormMenu.SirketNo) + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),  ";
                Sorgu = Sorgu + " [CariAna]=(SELECT DEFINITION_  FROM LG_" + (FormMenu.SirketNo) + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),  ";
                Sorgu = Sorgu + " [VDaire]=(SELECT TAXOFFICE  FROM LG_" + (FormMenu.SirketNo) + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),  ";
                Sorgu = Sorgu + " [VNo]=(SELECT TAXNR  FROM LG_" + (FormMenu.SirketNo) + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),  ";
                Sorgu = Sorgu + " [Tckno]=(SELECT TCKNO  FROM LG_" + (FormMenu.SirketNo) + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),  ";
                Sorgu = Sorgu + " [Stems]=(SELECT DEFINITION_ FROM ["+FormMenu.TicariSqlDatabaseNameSystem+"].[dbo].LG_SLSMAN WHERE LOGICALREF=T1.SALESMANREF),  ";
                Sorgu = Sorgu + " [İlçe]=(SELECT TOWN   FROM LG_" + (FormMenu.SirketNo) + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),  ";
                Sorgu = Sorgu + " [İl]=(SELECT CITY   FROM LG_" + (FormMenu.SirketNo) + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),  ";
                Sorgu = Sorgu + " [TicariIslem]=(SELECT TRADINGGRP   FROM LG_" + (FormMenu.SirketNo) + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),  ";
                Sorgu = Sorgu + " [CariOzelkod]=(SELECT SPECODE   FROM LG_" + (FormMenu.SirketNo) + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),  ";
                Sorgu = Sorgu + " [CariOzelkod2]=(SELECT SPECODE2   FROM LG_" + (FormMenu.SirketNo) + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),  ";
                Sorgu = Sorgu + " [CariOzelkod3]=(SELECT SPECODE3   FROM LG_" + (FormMenu.SirketNo) + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),  ";
                Sorgu = Sorgu + " [CariOzelkod4]=(SELECT SPECODE4   FROM LG_" + (FormMenu.SirketNo) + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),  ";
                Sorgu = Sorgu + " [CariOzelkod5]=(SELECT SPECODE5   FROM LG_" + (FormMenu.SirketNo) + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),  ";
                Sorgu = Sorgu + " [CariYetki]=(SELECT CYPHCODE   FROM LG_" + (FormMenu.SirketNo) + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                Sorgu = Sorgu + " [Adet]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  THEN (CASE WHEN TRCODE NOT IN (2,3,6) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END  FROM LG_" + (FormMenu.SirketNo) + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END  FROM LG_" + (FormMenu.SirketNo) + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3,6) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END,";
                Sorgu = Sorgu + " [Koli]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3,6) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + (FormMenu.SirketNo) + "_ITMUNITA WITH(NOLOCK) WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END  FROM LG_" + (FormMenu.SirketNo) + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3,6) THEN (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CASE WHEN CONVFACT2=0 THEN 1 ELSE CONVFACT2 END FROM LG_" + (FormMenu.SirketNo) + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CASE WHEN CONVFACT2=0 THEN 1 ELSE CONVFACT2 END FROM LG_" + (FormMenu.SirketNo) + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)*-1 END) END,";
                
                Sorgu += "[Brüt]= CASE WHEN TRCODE NOT IN (2,3,6) THEN TOTAL ELSE TOTAL*-1 END,";
                Sorgu += "[IskTut]= CASE WHEN TRCODE NOT IN (2,3,6) THEN TOTAL-VATMATRAH ELSE (TOTAL-VATMATRAH)*-1 END,";
                Sorgu += "[Net]= CASE WHEN TRCODE NOT IN (2,3,6) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                Sorgu += "[KdvTut]= CASE WHEN TRCODE NOT IN (2,3,6) THEN VATAMNT ELSE VATAMNT*-1 END,";
                Sorgu += " [GenelTut]= CASE WHEN TRCODE NOT IN (2,3,6) THEN VATMATRAH ELSE VATMATRAH*-1 END+CASE WHEN TRCODE NOT IN (2,3,6) THEN VATAMNT ELSE VATAMNT*-1 END  ,";
                Sorgu = Sorgu + " [Aciklama]=(SELECT GENEXP1 +' '+GENEXP2 +' '+GENEXP3 +' '+GENEXP4  FROM LG_" + (FormMenu.SirketNo) + "_" + (FormMenu.BolumNo) + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF), ";
                Sorgu += "[Quarter]=(Select CASE DATEPART(month, T1.DATE_) WHEN 1 THEN '1.Quarter' WHEN 2 THEN '1.Quarter' ";
                Sorgu += "WHEN 3 THEN '1.Quarter' WHEN 4 THEN '2.Quarter' WHEN 5 THEN '2.Quarter' WHEN 6 THEN '2.Quarter'";
                Sorgu += "WHEN 7 THEN '3.Quarter' WHEN 8 THEN '3.Quarter' WHEN 9 THEN '3.Quarter' ";
                Sorgu += "WHEN 10 THEN'4.Quarter'WHEN 11 THEN '4.Quarter' WHEN 12 THEN '4.Quarter' ELSE DATENAME(month,T1.DATE_)  End ), ";
                Sorgu +="[Yil]= DATEPART(year, T1.DATE_), ";
                Sorgu = Sorgu + " [Depo]=(SELECT CONVERT(VARCHAR,NR)+'-'+NAME  FROM ["+FormMenu.TicariSqlDatabaseNameSystem+"].[dbo].L_CAPIWHOUSE WHERE   NR=T1.SOURCEINDEX AND FIRMNR=" + Convert.ToInt16(FormMenu.SirketNo) + "  ), ";
                Sorgu = Sorgu + " [GrupSirketi]=(SELECT DEFINITION_  FROM LG_" + (FormMenu.SirketNo) + "_CLCARD  WITH(NOLOCK) WHERE  LOGICALREF=(SELECT PARENTCLREF  FROM LG_" + (FormMenu.SirketNo) + "_CLCARD  WITH(NOLOCK) WHERE  LOGICALREF=T1.CLIENTREF  )), ";
                Sorgu = Sorgu + " [MalzOzelKod1]=  (SELECT SPECODE    FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";
                Sorgu = Sorgu + " [MalzOzelKod2]=  (SELECT SPECODE2    FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";
                Sorgu = Sorgu + " [MalzOzelKod3]=  (SELECT SPECODE3    FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";
                Sorgu = Sorgu + " [MalzOzelKod4]=  (SELECT SPECODE4    FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";
                Sorgu = Sorgu + " [MalzOzelKod5]=  (SELECT SPECODE5    FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ), ";

                Sorgu = Sorgu + " [MalGrupKodu]= (SELECT STGRPCODE    FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ), ";
                Sorgu = Sorgu + " [MalGrupAdi]=(SELECT TOP 1 DEFINITION_ FROM  LG_" + (FormMenu.SirketNo) + "_SPECODES WHERE   (CODETYPE = 4) AND (SPECODETYPE = 0) AND SPECODE=(SELECT STGRPCODE    FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )), ";
                

                Sorgu = Sorgu + " [Agirlik]= (CASE WHEN  (SELECT TOP 1 SPECODE FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  then  (SELECT TOP 1  WEIGHT FROM LG_" + (FormMenu.SirketNo) + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)  else (SELECT TOP 1  WEIGHT FROM LG_" + (FormMenu.SirketNo) + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF)  end )* (CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3,6) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + (FormMenu.SirketNo) + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + (FormMenu.SirketNo) + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3,6) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END )       ," ;
                Sorgu = Sorgu + " [BrutAgirlik]= (CASE WHEN  (SELECT TOP 1 SPECODE FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  then  (SELECT TOP 1  GROSSWEIGHT FROM LG_" + (FormMenu.SirketNo) + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)  else (SELECT TOP 1  GROSSWEIGHT FROM LG_" + (FormMenu.SirketNo) + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF)  end )* (CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3,6) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + (FormMenu.SirketNo) + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + (FormMenu.SirketNo) + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3,6) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END ) ,    ";
                   
                Sorgu = Sorgu + " [UreticiKodu]=(SELECT  PRODUCERCODE FROM LG_" + (FormMenu.SirketNo) + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) , ";
                Sorgu+=" [Kur]=TRRATE,";
                Sorgu=Sorgu+" [DovizTuru]= CASE  WHEN TRCURR=0 THEN 'TL' ELSE (SELECT CURCODE from [L_CURRENCYLIST] where  FIRMNR='"+Convert.ToInt32(FormMenu.SirketNo)+"' AND CURTYPE=T1.TRCURR  ) END, ";
                   Sorgu+=" [DovizliNet]= (CASE WHEN TRCODE NOT IN (2,3,6) THEN VATMATRAH ELSE VATMATRAH*-1 END)/(CASE WHEN TRRATE=0 THEN 1 ELSE TRRATE END ) ,";
                Sorgu+=" [DovizliGenelTut]= (CASE WHEN TRCODE NOT IN (2,3,6) THEN VATMATRAH ELSE VATMATRAH*-1 END+CASE WHEN TRCODE NOT IN (2,3,6) THEN VATAMNT ELSE VATAMNT*-1 END ) /(CASE WHEN TRRATE=0 THEN 1 ELSE TRRATE END )  ";
                Sorgu = Sorgu + " FROM LG_" + (FormMenu.SirketNo) + "_" + (FormMenu.BolumNo) + "_STLINE T1 WITH(NOLOCK) where ";
                Sorgu += " T1.TRCODE IN(1,6) AND CANCELLED=0   AND  TRCODE NOT IN(11,12,13,14,25,50,51)  AND T1.LINETYPE  NOT IN(4,2)";
                Sorgu = Sorgu + " AND INVOICEREF NOT IN (SELECT LOGICALREF FROM LG_" + (FormMenu.SirketNo) + "_" + (FormMenu.BolumNo) + "_INVOICE WHERE DEVIR=3 )";
                if (filtrevar )
                {
                Sorgu = Sorgu+ " AND T1.DATE_>=CONVERT(datetime,'" + baslangic.Date.Day .ToString()+ "-" + baslangic.Date.Month.ToString() + "-" + baslangic.Date.Year.ToString() + "',103)  AND T1.DATE_<=CONVERT(datetime,'" + bitis.Date.Day.ToString() + "-" + bitis.Date.Month.ToString() + "-" + bitis.Date.Year.ToString() + "',103)  ";
                }

                Datatable_islem.data_tablo_doldur_sql_d_source_met(kaynak_tablo, Sorgu);
               
                pivotGridControl1.DataSource = kaynak_tablo;
                pivotGridControl1.Fields.Clear();
                pivotGridControl1.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {isk2 ,
                aybekile, fiscekcikarti,brut, iskonto, iskonto3,br3, br5, clean, clean2, cleaner,stems,achosf,clock,clock2,evrak,tur1,tur2,
                tur3,tur4,tur35,acikhesap,tur5,tur6,tur7,gun,tur8,ts,tur9,tur10,tur11,kontrol
                ,kilometre,von,bis,bis2,bis3,bis4,malgrupkodu,malgrupadi
                ,iartus17 , koli   , br , br2 ,br22kdv, br4, br22kdv2,agirlik,brutagirlik,ieii,eac,fdg,asq,asq2,asq3});
                chartControl1.DataSource = pivotGridControl1;

                chartControl1.SeriesDataMember = "Series";
                chartControl1.SeriesTemplate.ArgumentDataMember = "Arguments";
                chartControl1.SeriesTemplate.ValueDataMembers.AddRange(new string[] { "Values" });
           
                chartControl1.SeriesTemplate.LegendPointOptions.PointView = PointView.ArgumentAndValues;

                pivotGridControl1.Cells.MultiSelection.SetSelection(this.CreateSelectedPoints());

                pivotGridControl1.Fields[0].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                pivotGridControl1.Fields[1].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                pivotGridControl1.Fields[2].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                pivotGridControl1.Fields[3].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                pivotGridControl1.Fields[4].SummaryType = PivotSummaryType.Custom;
                pivotGridControl1.Fields[5].SummaryType = PivotSummaryType.Custom;
                pivotGridControl1.Fields[6].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                pivotGridControl1.Fields[7].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                pivotGridControl1.Fields[8].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                pivotGridControl1.Fields[9].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                pivotGridControl1.Fields[10].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                pivotGridControl1.Fields[11].SummaryType = PivotSummaryType.Custom;
                pivotGridControl1.Fields[12].SummaryType = PivotSummaryType.Custom;
                pivotGridControl1.Fields[13].SummaryType = PivotSummaryType.Custom;
                pivotGridControl1.Fields[14].SummaryType = PivotSummaryType.Custom;
            }
            #endregion

            #region Ticari Program Alfa
            else
            {
       

                  PivotGridField suburProgressBarControl = new PivotGridField("Şube", PivotArea.FilterArea);
                suburProgressBarControl.Caption = "Şube";
               
                  PivotGridField merkezProgressBarControl = new PivotGridField("İlçe", PivotArea.FilterArea);
                merkezProgressBarControl.Caption = "İlçe";


                 PivotGridField ilProgressBarControl = new PivotGridField("İl", PivotArea.FilterArea);
                ilProgressBarControl.Caption = "İl";

                 PivotGridField cariGrupProgressBarControl = new PivotGridField("CariGrup", PivotArea.FilterArea);
                cariGrupProgressBarControl.Caption = "Cari Grubu";
               
                 PivotGridField ProgressBarControl = new PivotGridField("Ürün", PivotArea.FilterArea);
                ProgressBarControl.Caption = "Ürün";
                 PivotGridField deposuProgressBarControl = new PivotGridField("Depo", PivotArea.FilterArea);
                deposuProgressBarControl.Caption = "Depo";
                 PivotGridField ayProgressBarControl = new PivotGridField("Ay", PivotArea.FilterArea);
                ayProgressBarControl.Caption = "Ay";
                 PivotGridField merkezoldugupazarProgressBarControl = new PivotGridField("Quarter", PivotArea.FilterArea);
                merkezoldugupazarProgressBarControl.Caption = "Quarter";
        

                PivotGridField gundurumuProgressBarControl = new PivotGridField("Hafta", PivotArea.FilterArea);
                gundurumuProgressBarControl.Caption = "Hafta";

                PivotGridField tipkonusuProgressBarControl = new PivotGridField("Tür", PivotArea.FilterArea);
                tipkonusuProgressBarControl.Caption = "Tür";
                PivotGridField FaturaTipiProgressBarControl = new PivotGridField("StokTürü", PivotArea.FilterArea);
                FaturaTipiProgressBarControl.Caption = "Stok Kart Türü";
           
                PivotGridField yonProgressBarControl = new PivotGridField("Yön", PivotArea.FilterArea);
                yonProgressBarControl.Caption = "Giriş/Çıkış";
        
                PivotGridField FisNoProgressBarControl = new PivotGridField("Fisno", PivotArea.FilterArea);
                FisNoProgressBarControl.Caption = "Fiş No";
             
                PivotGridField tarihProgressBarControl = new PivotGridField("Tarih", PivotArea.FilterArea);
                tarihProgressBarControl.Caption = "Tarih";
                tarihProgressBarControl.CellFormat.FormatString = "d";
                tarihProgressBarControl.ValueFormat.FormatString = "dd-MM-yyyy";
                PivotGridField gunlukKategoriSocialButton = new PivotGridField("Kategori", PivotArea.RowArea);
                gunlukKategoriSocialButton.Caption = "Kategori";

                 PivotGridField ncuPivotSocialButton = new PivotGridField("AltKategori", PivotArea.FilterArea);
                ncuPivotSocialButton.Caption = "Grup";
            
                 PivotGridField buGunSocialButton = new PivotGridField("Kod1", PivotArea.FilterArea);
                buGunSocialButton.Caption = "Kod 1";
              
                 PivotGridField geldigikisiSocialButton = new PivotGridField("Kod2", PivotArea.FilterArea);
                geldigikisiSocialButton.Caption = "Kod 2";
              
                PivotGridField lineyaGorelerSocialButton = new PivotGridField("Stems", PivotArea.FilterArea);
                lineyaGorelerSocialButton.Caption = "Satış Temsilcisi";
             
                PivotGridField keskinlikBildirimSocialButton = new PivotGridField("Cari", PivotArea.FilterArea);
                keskinlikBildirimSocialButton.Caption = "Cari Şb";

                 PivotGridField buBildirimSocialButton = new PivotGridField("CariAna", PivotArea.FilterArea);
                buBildirimSocialButton.Caption = "Cari Hesap";

               PivotGridField CariHesapAdresSocialButton = new PivotGridField("CariAdres", PivotArea.FilterArea);
                CariHesapAdresSocialButton.Caption = "Cari Adres";
                PivotGridField istekkiSocialButton = new PivotGridField("CariTel", PivotArea.FilterArea);
                istekkiSocialButton.Caption = "Cari Tel";
                PivotGridField isteğimizeSocialButton = new PivotGridField("CariKodu", PivotArea.FilterArea);
                isteğimizeSocialButton.Caption = "Cari Kodu";
                PivotGridField tamamlandimSocialButton = new PivotGridField("Adet", PivotArea.FilterArea);
                tamamlandimSocialButton.Caption = "Miktar Ana Brm(Adet)";
                tamamlandimSocialButton.CellFormat.FormatType = FormatType.Numeric;
                tamamlandimSocialButton.CellFormat.FormatString = "N0";
                PivotGridField iptalProgressBarControl = new PivotGridField("Koli", PivotArea.FilterArea);
                iptalProgressBarControl.Caption = "Miktar 2.Brm";
                iptalProgressBarControl.CellFormat.FormatType = FormatType.Numeric;
                iptalProgressBarControl.CellFormat.FormatString = "N1";
                PivotGridField iptalne3ProgressBarControl = new PivotGridField("3Brm", PivotArea.FilterArea);
                iptalne3ProgressBarControl.CellFormat.FormatType = FormatType.Numeric;
                iptalne3ProgressBarControl.CellFormat.FormatString = "N2";
                iptalne3ProgressBarControl.Caption = "Miktar 3.Brm";
                PivotGridField sonucProgressBarControl = new PivotGridField("Brüt", PivotArea.FilterArea);
                sonucProgressBarControl.CellFormat.FormatType = FormatType.Numeric;
                sonucProgressBarControl.CellFormat.FormatString = "C";

                PivotGridField sonucSocialButton = new PivotGridField("Net", PivotArea.FilterArea);
                sonucSocialButton.CellFormat.FormatType = FormatType.Numeric;
                sonucSocialButton.CellFormat.FormatString = "C";

               PivotGridField sonucneSocialButton = new PivotGridField("İskTut", PivotArea.FilterArea);
                sonucneSocialButton.CellFormat.FormatType = FormatType.Numeric;
                sonucneSocialButton.CellFormat.FormatString = "C";
                sonucneSocialButton.Caption = "İskonto Tutarı";
                PivotGridField isk2SocialButton = new PivotGridField("KdvTut", PivotArea.FilterArea);
                isk2SocialButton.CellFormat.FormatType = FormatType.Numeric;
                isk2SocialButton.CellFormat.FormatString = "C";

                PivotGridField isk2aSocialButton = new PivotGridField("GenelTut", PivotArea.FilterArea);
                isk2aSocialButton.CellFormat.FormatType = FormatType.Numeric;
                isk2aSocialButton.CellFormat.FormatString = "C";
               PivotGridField açıkHesapSocialButton = new PivotGridField("AcikTutar", PivotArea.FilterArea);
                açıkHesapSocialButton.CellFormat.FormatType = FormatType.Numeric;
                açıkHesapSocialButton.CellFormat.FormatString = "C";

                 PivotGridField asdryuSocialButton = new PivotGridField("Alisfiyat1", PivotArea.FilterArea);
                asdryuSocialButton.Caption = "Alış Fiyatı 1";
                PivotGridField assfryuSocialButton = new PivotGridField("Satisfiyat1", PivotArea.FilterArea);
                assfryuSocialButton.Caption = "Satış Fiyatı 1";
                PivotGridField evrakProgressBarControl = new PivotGridField("Stokkod", PivotArea.FilterArea);
                evrakProgressBarControl.Caption = "Stok Kodu";
               PivotGridField evrak2SocialButton = new PivotGridField("AlimSatis", PivotArea.FilterArea);
                evrak2SocialButton.CellFormat.FormatType = FormatType.Numeric;
                evrak2SocialButton.CellFormat.FormatString = "C";
                evrak2SocialButton.Caption = "Alış/Satış";
                PivotGridField aciklamaSocialButton = new PivotGridField("Aciklama", PivotArea.FilterArea);
                aciklamaSocialButton.Caption = "Fatura Açıklaması";
                PivotGridField cariplasiyerSocialButton = new PivotGridField("CariPlasiyer", PivotArea.FilterArea);
                cariplasiyerSocialButton.Caption = "Cari Hesap Plasiyeri";
                PivotGridField cariOzelkod1SocialButton = new PivotGridField("CariAciklama1", PivotArea.FilterArea);
                cariOzelkod1SocialButton.Caption = "Cari Hesap Aciklama1";
                PivotGridField cariSaticiHesabiSocialButton = new PivotGridField("CariSaticiHesabı", PivotArea.FilterArea);
                cariSaticiHesabiSocialButton.Caption = "Ürün Satıcı Hesabı";
                PivotGridField StemsGrupSocialButton = new PivotGridField("StemsGrup", PivotArea.FilterArea);
                StemsGrupSocialButton.Caption = "Plasiyer Grubu";
                PivotGridField MFMiktarSocialButton = new PivotGridField("MFMiktar", PivotArea.FilterArea);
                MFMiktarSocialButton.CellFormat.FormatType = FormatType.Numeric;
                MFMiktarSocialButton.CellFormat.FormatString = "N2";
                MFMiktarSocialButton.Caption = "Mal Fazlası Miktarı";
                PivotGridField MFTutarSocialButton = new PivotGridField("MFTutar", PivotArea.FilterArea);
                MFTutarSocialButton.CellFormat.FormatType = FormatType.Numeric;
                MFTutarSocialButton.CellFormat.FormatString = "C";
                PivotGridField bedelsizDurumuSocialButton = new PivotGridField("BedelsizDurumu", PivotArea.FilterArea);
                bedelsizDurumuSocialButton.Caption = "Bedelsiz / Normal Satış";
                PivotGridField kdvoranProgressBarControl = new PivotGridField("Kdvoran", PivotArea.FilterArea);
                kdvoranProgressBarControl.Caption = "Ürün Kdv Oranı";


                PivotGridField C14SocialButton = new PivotGridField("Kod3", PivotArea.FilterArea);
                C14SocialButton.Caption = "Kod 3";

                 PivotGridField teklifikelimesiSocialButton = new PivotGridField("Kod4", PivotArea.FilterArea);
                teklifikelimesiSocialButton.Caption = "Kod 4";
                PivotGridField sigortaTarihSocialButton = new PivotGridField("Kod5", PivotArea.FilterArea);
                sigortaTarihSocialButton.Caption = "Kod 5";
                PivotGridField bitisTarihiSocialButton = new PivotGridField("CariKod1", PivotArea.FilterArea);
                bitisTarihiSocialButton.Caption = "Cari Kod 1";
                PivotGridField sonucsuSocialButton = new PivotGridField("CariKod2", PivotArea.FilterArea);
                sonucsuSocialButton.Caption = "Cari Kod 2";
                PivotGridField teklifSocialButton = new PivotGridField("CariKod3", PivotArea.FilterArea);
                teklifSocialButton.Caption = "Cari Kod 3";
                PivotGridField teklifnoSocialButton = new PivotGridField("CariKod4", PivotArea.FilterArea);
                teklifnoSocialButton.Caption = "Cari Kod 4";
                PivotGridField sonucsunedeniSocialButton = new PivotGridField("CariKod5", PivotArea.FilterArea);
                sonucsunedeniSocialButton.Caption = "Cari Kod 5";
                string Sorgu = "";
                Sorgu = " SELECT [Tarih]=TBLFATUIRS.TARIH,[Fisno]=TBLFATUIRS.FATIRS_NO,";

                Sorgu = Sorgu + " [StokTürü]=CASE (SELECT GRUP_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '"+FormMenu.NetsisHizmetKartKod5leri+"'   ";
                Sorgu += " THEN 'F.Farkı/Hizmet Bed.' WHEN '99991' THEN 'Gider' ELSE 'Malzeme' END , ";
                Sorgu += " [Ay]=(Select CASE DATEPART(month, TBLFATUIRS.TARIH) WHEN 1 THEN '01-Ocak' WHEN 2 THEN '02-Şubat'  ";
                    Sorgu+=" WHEN 3 THEN '03-Mart'WHEN 4 THEN '04-Nisan' WHEN 5 THEN '05-Mayıs' WHEN 6 THEN '06-Haziran'  ";
                    Sorgu+=" WHEN 7 THEN '07-Temmuz' WHEN 8 THEN '08-Ağustos' WHEN 9 THEN '09-Eylül' ";
                Sorgu+=" WHEN 10 THEN'10-Ekim'WHEN 11 THEN'11-Kasım'WHEN 12 THEN '12-Aralık' ELSE DATENAME(month,TBLFATUIRS.TARIH)  End ), ";

                Sorgu += " [Quarter]=(Select CASE DATEPART(month, TBLFATUIRS.TARIH) WHEN 1 THEN '1.Quarter' WHEN 2 THEN '1.Quarter'  ";
                Sorgu += " WHEN 3 THEN '1.Quarter'WHEN 4 THEN '2.Quarter' WHEN 5 THEN '2.Quarter' WHEN 6 THEN '2.Quarter'  ";
                Sorgu += " WHEN 7 THEN '3.Quarter' WHEN 8 THEN '3.Quarter' WHEN 9 THEN '3.Quarter'  ";
                Sorgu += " WHEN 10 THEN'4.Quarter'WHEN 11 THEN'4.Quarter'WHEN 12 THEN '4.Quarter' ELSE  'Diğer' End ), ";
                Sorgu += " [Hafta]=DATEPART(wk,TBLFATUIRS.TARIH),";
                Sorgu += " [Cari]=(SELECT dbo.TRK(CARI_ISIM) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KOD2), ";
                Sorgu += " [CariGrup]=(SELECT  dbo.TRK(GRUP_ISIM) FROM  TBLCAGRUP WHERE GRUP_KOD=(SELECT GRUP_KODU FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU)), ";
                Sorgu += " [CariAna]=(SELECT dbo.TRK(CARI_ISIM) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU), ";
                Sorgu += " [CariAdres]=(SELECT dbo.TRK(CARI_ADRES) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU), ";
                Sorgu += " [CariKodu]=(TBLFATUIRS.CARI_KODU), ";
                Sorgu += " [CariTel]=(SELECT dbo.TRK(CARI_TEL) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU), ";
                Sorgu += " [İl]=(SELECT dbo.TRK(CARI_IL) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU ), ";
                Sorgu += " [İlçe]=(SELECT dbo.TRK(CARI_ILCE) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU ), ";
                Sorgu += " [Stems]=(select dbo.TRK(PLASIYER_KODU)+'-'+NULLIF(dbo.TRK(PLASIYER_ACIKLAMA),'') from  TBLCARIPLASIYER WHERE PLASIYER_KODU=TBLFATUIRS.PLA_KODU ), ";
                Sorgu += " [StemsGrup]=(select dbo.TRK(GRUPKODU) from  TBLCARIPLASIYER WHERE PLASIYER_KODU=TBLFATUIRS.PLA_KODU ), ";
                Sorgu += " [Şube]=( SELECT CONVERT(VARCHAR,SUBE_KODU)+'-'+DBO.TRK(UNVAN)  FROM  TBLSUBELER WHERE [SUBE_KODU]=TBLFATUIRS.SUBE_KODU ) , ";
                Sorgu += " [Depo]=(SELECT DBO.TRK(DEPO_ISMI) FROM  [TBLSTOKDP] WHERE [DEPO_KODU]=TBLSTHAR.DEPO_KODU ), ";

                Sorgu += "[CariSaticiHesabı]=(SELECT dbo.TRK(CARI_ISIM) FROM TBLCASABIT WHERE CARI_KOD=( SELECT SATICI_KODU  from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU)  ),";
                Sorgu+=" [Ürün]=(SELECT dbo.TRK(STOK_ADI) from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
                Sorgu+="[Kdvoran]=(SELECT KDV_ORANI from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ),";
                Sorgu += " [Kategori]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD5 WHERE GRUP_KOD=(SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";
                Sorgu += " [AltKategori]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTGRUP WHERE GRUP_KOD=(SELECT GRUP_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";
                Sorgu += " [Kod1]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD1 WHERE GRUP_KOD=(SELECT KOD_1 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";

                Sorgu += " [Kod2]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD2 WHERE GRUP_KOD=(SELECT KOD_2 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";
                
                Sorgu += " [Yön]=CASE TBLSTHAR.STHAR_GCKOD WHEN 'G' THEN 'Giriş' WHEN 'C' THEN 'Çıkış' ELSE 'Diğer' End, ";
                Sorgu += " [Norm Tür]=CASE TBLFATUIRS.FTIRSIP WHEN '1' THEN 'Satış Faturası' when '2' THEN 'Alış Faturası' WHEN '3' THEN 'Satış İrsaliyesi' WHEN '4' THEN 'Alış İrsaliyesi' When '9' THEN 'Ambar Giriş Fişi' when '8' THEN 'Ambar Giriş Fişi' ELSE 'Diğer' end, ";
                                Sorgu += " [Tür]=CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE (SELECT GRUP_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '"+FormMenu.NetsisHizmetKartKod5leri+"'  THEN 'Verilen Hizmet' WHEN '99991' THEN 'Gider Farkı Faturası' ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Alıştan İade Faturası' ELSE 'Satış Faturası' END) END  )  ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP='2' THEN (CASE (SELECT GRUP_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "'  THEN 'Alınan Hizmet'  WHEN '99991' THEN 'Gider Faturası' ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Satıştan İade Faturası' ELSE 'Mal Alım Faturası' END) END  )  ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Alıştan İade İrsaliyesi' ELSE 'Satış İrsaliyesi' END)  ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Satıştan İade İrsaliyesi' ELSE 'Mal Alım İrsaliyesi' END)  ";
                Sorgu += " ELSE 'Diğer'END , ";

                Sorgu += "  [Adet]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  "; Sorgu +=  "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                Sorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                Sorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                Sorgu += "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";

                Sorgu += "  [Koli]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                Sorgu += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
Sorgu+=" (SELECT case  when ISNULL(PAYDA_1,1)=0  THEN 1 ELSE ISNULL(PAYDA_1,1) END / case when ISNULL(PAY_1,1)=0  THEN 1 ELSE ISNULL(PAY_1,1) END  FROM TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";

                
                Sorgu += " [3Brm]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                Sorgu += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
Sorgu+=" (SELECT case  when ISNULL(PAYDA2,1)=0  THEN 1 ELSE ISNULL(PAYDA2,1) END / case when ISNULL(PAY2,1)=0  THEN 1 ELSE ISNULL(PAY2,1) END  FROM TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";

                Sorgu += "  [Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                Sorgu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";

                Sorgu += " [İskTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                Sorgu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF)- ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";

                Sorgu += " [Brüt]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                Sorgu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";

                Sorgu += " [KdvTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                Sorgu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                Sorgu += " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                Sorgu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
            
                                Sorgu += "  [MFMiktar]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  "; Sorgu +=  "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                Sorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                Sorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                Sorgu += "  ELSE -1 END* (TBLSTHAR.STHAR_MALFISK )), ";
                Sorgu += "  [MFTutar]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                Sorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                Sorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                Sorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                Sorgu += "  ELSE -1 END* (TBLSTHAR.STHAR_MALFISK )*( ABS(TBLSTHAR.STHAR_BF) )), ";
                Sorgu += " [AcikTutar]=0,";
                Sorgu += " [Alisfiyat1]=(SELECT ALIS_FIAT1 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ),";
                Sorgu += " [Satisfiyat1]=(SELECT SATIS_FIAT1 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ),";
                Sorgu += " [Stokkod]= TBLSTHAR.STOK_KODU,  ";
                Sorgu += " [AlimSatis]=CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE (SELECT DEPO_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '20' THEN 'Diğer' WHEN '21' THEN 'Diğer' ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Alış' ELSE 'Satış' END) END  )  ";
                            Sorgu += " WHEN TBLFATUIRS.FTIRSIP='2' THEN (CASE (SELECT DEPO_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '20' THEN 'Diğer'  WHEN '21' THEN 'Diğer' ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Satış' ELSE 'Alış' END) END  )  ";
                            Sorgu += " WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Alış' ELSE 'Satış' END)  ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Satış' ELSE 'Alış' END)  ";
                Sorgu +=" ELSE 'Diğer'END  ,";
                Sorgu+="[Aciklama]=dbo.TRK(TBLFATUIRS.ACIKLAMA) ,";
                Sorgu+="[CariPlasiyer]=(select dbo.TRK(PLASIYER_KODU)+'-'+dbo.TRK(PLASIYER_ACIKLAMA) from  TBLCARIPLASIYER WHERE PLASIYER_KODU=(SELECT PLASIYER_KODU FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU)), ";
                Sorgu+="[CariAciklama1]=(SELECT dbo.TRK(ACIK1) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU),  ";
                Sorgu+="  [BedelsizDurumu]=(case when  SUM(TBLSTHAR.STHAR_NF)=0 then 'Bedelsiz' Else 'Normal Satış' End) ,";
                Sorgu += " [Kod3]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD3 WHERE GRUP_KOD=(SELECT KOD_3 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";
                Sorgu += " [Kod4]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD4 WHERE GRUP_KOD=(SELECT KOD_4 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";
                Sorgu += " [Kod5]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD5 WHERE GRUP_KOD=(SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";
                Sorgu += " [CariKod1]=(SELECT  dbo.TRK(GRUP_ISIM) FROM  TBLCARIKOD1 WHERE GRUP_KOD=(SELECT RAPOR_KODU1 FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU)), ";
                Sorgu += " [CariKod2]=(SELECT  dbo.TRK(GRUP_ISIM) FROM  TBLCARIKOD2 WHERE GRUP_KOD=(SELECT RAPOR_KODU2 FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU)), ";
                Sorgu += " [CariKod3]=(SELECT  dbo.TRK(GRUP_ISIM) FROM  TBLCARIKOD3 WHERE GRUP_KOD=(SELECT RAPOR_KODU3 FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU)), ";
                Sorgu += " [CariKod4]=(SELECT  dbo.TRK(GRUP_ISIM) FROM  TBLCARIKOD4 WHERE GRUP_KOD=(SELECT RAPOR_KODU4 FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU)), ";
                Sorgu += " [CariKod5]=(SELECT  dbo.TRK(GRUP_ISIM) FROM  TBLCARIKOD5 WHERE GRUP_KOD=(SELECT RAPOR_KODU5 FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU)) ";
                Sorgu += " FROM TBLSTHAR  WITH (NOLOCK)  , TBLFATUIRS  WITH (NOLOCK)  ";
                Sorgu += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
               Sorgu += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
              Sorgu += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                Sorgu += " AND TBLFATUIRS.FTIRSIP NOT IN ('8','9') ";
                if (FormMenu.YoneticiKonsHizmetbedelFfGrubu != "" && FormMenu.YoneticiKonsHizmetbedelFfGrubu!=null)
                {
                    Sorgu = Sorgu + " and TBLSTHAR.STOK_KODU NOT IN(SELECT STOK_KODU FROM TBLSTSABIT WHERE  GRUP_KODU IN(" + FormMenu.YoneticiKonsHizmetbedelFfGrubu + ")   ) ";

                }
                Sorgu += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) ";
                Sorgu += " AND (TBLSTHAR.STHAR_HTUR <> 'N') ";
                Sorgu = Sorgu + " AND (TBLSTHAR.SUBE_KODU IN (" + FormMenu.BolumNo + ",-1)) ";
            
                if (filtrevar)
                {
                    string arananMetin = TirnakKacir(aranan);
                    Sorgu = Sorgu + "AND (TBLFATUIRS.TARIH>=CONVERT(DATETIME,'" + baslangic.Date.Day.ToString() + "-" + baslangic.Date.Month.ToString() + "-" + baslangic.Date.Year.ToString() + "',103)  AND TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + bitis.Date.Day.ToString() + "-" + bitis.Date.Month.ToString() + "-" + bitis.Date.Year.ToString() + "',103)) ";
                    Sorgu+=" AND (  ";

                    Sorgu = Sorgu+ " TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU from TBLSTSABIT WHERE  STOK_ADI LIKE '%" + arananMetin + "%')  ";
                        Sorgu = Sorgu+ " OR TBLFATUIRS.CARI_KODU IN (SELECT CARI_KOD  FROM TBLCASABIT WHERE CARI_ISIM LIKE '%" + arananMetin + "%' )  ";
                        Sorgu = Sorgu+ " OR TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU from TBLSTSABIT WHERE  KOD_5 LIKE '%" + arananMetin + "%')  ";
                   Sorgu+=" )";
                }
                if (checkBoxCariHesapFiltre.Checked)
                {
                    Sorgu = Sorgu + " AND TBLFATUIRS.CARI_KODU IN (" + carihesaplistem + ") ";

                }
          
                Sorgu += " GROUP BY TBLFATUIRS.TARIH,TBLSTHAR.STOK_KODU,TBLFATUIRS.CARI_KODU,CARI_KOD2,TBLFATUIRS.PLA_KODU ";
                Sorgu += " ,TBLFATUIRS.SUBE_KODU,TBLSTHAR.DEPO_KODU,TBLSTHAR.STHAR_GCKOD,TBLFATUIRS.FTIRSIP,TBLFATUIRS.TIPI,TBLFATUIRS.FATIRS_NO,TBLFATUIRS.ACIKLAMA ";
                Sorgu += " ORDER BY TBLFATUIRS.TARIH ";
                Sorgu += "  ";
                Sorgu += "  ";

                Datatable_islem.data_tablo_doldur_sql_d_source_met(kaynak_tablo, Sorgu);
                pivotGridControl1.DataSource = kaynak_tablo;
                pivotGridControl1.Fields.Clear();
                pivotGridControl1.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] { suburProgressBarControl, tipkonusuProgressBarControl, FaturaTipiProgressBarControl, deposuProgressBarControl, yonProgressBarControl, merkezoldugupazarProgressBarControl, ayProgressBarControl, tarihProgressBarControl, FisNoProgressBarControl, ilProgressBarControl, cariGrupProgressBarControl, merkezProgressBarControl, keskinlikBildirimSocialButton, buBildirimSocialButton, gunlukKategoriSocialButton, ncuPivotSocialButton, ProgressBarControl, lineyaGorelerSocialButton, tamamlandimSocialButton, iptalProgressBarControl, sonucProgressBarControl, sonucneSocialButton, sonucSocialButton, isk2SocialButton, isk2aSocialButton, CariHesapAdresSocialButton, istekkiSocialButton, iptalne3ProgressBarControl, asdryuSocialButton, assfryuSocialButton, evrakProgressBarControl, evrak2SocialButton, aciklamaSocialButton, cariplasiyerSocialButton, cariOzelkod1SocialButton, buGunSocialButton, geldigikisiSocialButton, cariSaticiHesabiSocialButton, StemsGrupSocialButton, bedelsizDurumuSocialButton, isteğimizeSocialButton, MFMiktarSocialButton, MFTutarSocialButton, gundurumuProgressBarControl, kdvoranProgressBarControl, C14SocialButton, teklifikelimesiSocialButton, sigortaTarihSocialButton, bitisTarihiSocialButton, sonucsuSocialButton, teklifSocialButton, teklifnoSocialButton, sonucsunedeniSocialButton});
                chartControl1.DataSource = pivotGridControl1;
                chartControl1.SeriesDataMember = "Series";
                chartControl1.SeriesTemplate.ArgumentDataMember = "Arguments";
                chartControl1.SeriesTemplate.ValueDataMembers.AddRange(new string[] { "Values" });
                chartControl1.SeriesTemplate.LegendPointOptions.PointView = PointView.ArgumentAndValues;

                pivotGridControl1.Cells.MultiSelection.SetSelection(this.CreateSelectedPoints());

                pivotGridControl1.Fields[7].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                pivotGridControl1.Fields[8].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                pivotGridControl1.Fields[9].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                pivotGridControl1.Fields[10].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                pivotGridControl1.Fields[11].SummaryType = PivotSummaryType.Custom;
                pivotGridControl1.Fields[12].SummaryType = PivotSummaryType.Custom;
                pivotGridControl1.Fields[13].SummaryType = PivotSummaryType.Custom;
                pivotGridControl1.Fields[14].SummaryType = PivotSummaryType.Custom;
                pivotGridControl1.Fields[15].SummaryType = PivotSummaryType.Custom;
                pivotGridControl1.Fields[16].SummaryType = PivotSummaryType.Custom;
                pivotGridControl1.Fields[17].SummaryType = PivotSummaryType.Custom;

                pivotGridControl1.Fields[28].SummaryType = PivotSummaryType.Average;
                pivotGridControl1.Fields[29].SummaryType = PivotSummaryType.Average;

            }
            #endregion

            pivotGridControl1.ShowCustomization();
        }
    }
}
