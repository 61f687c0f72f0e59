/*
 * Builds a pivot-grid report of stock transaction lines from one of two database schemas, chosen
 * by FormMenu.TicariProgramTuru, and links a chart to the grid. raporla first turns the listed
 * accounts, or the lookup text when the list is empty, into a quoted SQL value list. It then
 * assembles one long SELECT string whose column aliases must match the PivotGridField names
 * declared in the same branch. The result is loaded into kaynak_tablo through Datatable_islem, the
 * grid's field set is replaced, and the chart is bound to the grid. Both branches share the
 * filtrevar date and search switch, the account-filter checkbox, and the FormMenu settings for
 * company, period, system database and code lists.
 */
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
        /// <summary>
        /// Doubles every single quote so the text can sit inside a SQL string literal built by
        /// concatenation; for example a'b becomes a''b. Null in gives null out, and concatenating
        /// that null into a C# string adds nothing.
        /// </summary>
        private static string TirnakKacir(string metin)
        {
            return metin == null ? null : metin.Replace("'", "''");
        }

        /// <summary>
        /// Rebuilds the pivot grid from a fresh query. baslangic and bitis bound an inclusive range
        /// of calendar days and aranan is a free-text search; both take effect only when filtrevar
        /// is true. The account filter instead follows checkBoxCariHesapFiltre, which is read
        /// directly from the form. A TicariProgramTuru of 1 or 2 selects the first query shape, and
        /// any other value selects the second.
        /// </summary>
        void raporla(DateTime baslangic,DateTime bitis,string aranan,bool filtrevar)
        {
            // Starts the list with its opening quote. Entries are joined by "','" and a closing
            // quote is added after the loop, so two extracted codes A and B give 'A','B', ready
            // for an IN (...) clause.
            string carihesaplistem = "'";
            // The catch below is empty, so an exception inside the loop is swallowed and the list
            // is still closed with whatever entries were added before it.
            try
            {

                string ayiraclist = "','";

                // Each entry is the value stringislem.karekterekadar returns for the item text,
                // with ';' as its character argument, passed through TirnakKacir.
                for (int k = 0; k < listBoxControlCariler.Items.Count; k++)
                {
                    if (k == 0)
                    {
                        
                        // The first entry gets no separator, so the list never starts with an
                        // empty value.
                        carihesaplistem += TirnakKacir(stringislem.karekterekadar(listBoxControlCariler.Items[k].ToString(), Convert.ToChar(";")));
                    
                    }
                    else
                    {
                        // Later entries are prefixed with the "','" separator, which closes the
                        // previous quoted value and opens the next.
                        carihesaplistem += ayiraclist + TirnakKacir(stringislem.karekterekadar(listBoxControlCariler.Items[k].ToString(), Convert.ToChar(";"))) + "";

                    }
                }
            }
            catch
            {
                
             }
            // Closes the list. With an empty listbox the list is now two bare quotes, and the next
            // step replaces it.
            carihesaplistem +="'";
            // With no listed accounts, the single text of gridLookUpCariler becomes the list, so
            // text X gives 'X'. The list is used only when checkBoxCariHesapFiltre is checked.
            if (listBoxControlCariler.Items.Count == 0)
            {
                
                carihesaplistem = "'"+TirnakKacir(gridLookUpCariler.Text) + "'";
            }

            #region Ticari Program Turu ileri
            // Values 1 and 2 share this branch, which reads tables named LG_{SirketNo}_... and
            // LG_{SirketNo}_{BolumNo}_.... Each PivotGridField binds through its first constructor
            // argument to a column alias in Sorgu, so renaming one side without the other leaves
            // that field empty.
            if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
            {



                // Most fields start in FilterArea and Kategori alone starts as a row field. The
                // user rearranges them through the customization window opened at the end of
                // raporla.
                PivotGridField fieldTarih = new PivotGridField("Tarih", PivotArea.FilterArea);
                fieldTarih.Caption = "Tarih";
                
                
                // "d" shows cell values as a short date in the current culture, while this field's
                // row or column headers show as day-month-year separated by dashes.
                fieldTarih.CellFormat.FormatString = "d";
                fieldTarih.ValueFormat.FormatString = "dd-MM-yyyy";
                PivotGridField fieldAy = new PivotGridField("Ay", PivotArea.FilterArea);
                fieldAy.Caption = "Ay";

                PivotGridField fieldStokkod = new PivotGridField("Stokkod", PivotArea.FilterArea);
                fieldStokkod.Caption = "Stok Kodu";
                PivotGridField fieldUrun = new PivotGridField("Ürün", PivotArea.FilterArea);
                fieldUrun.Caption = "Ürün";
                PivotGridField fieldKategori = new PivotGridField("Kategori", PivotArea.RowArea);
                fieldKategori.Caption = "Kategori (Malz ÖzelKod Açıklama)";
                PivotGridField fieldAltKategori = new PivotGridField("AltKategori", PivotArea.FilterArea);
                fieldAltKategori.Caption = "Alt Kategori (Malz ÖzelKod2 Açıklama)";


                PivotGridField fieldFisno = new PivotGridField("Fisno", PivotArea.FilterArea);
                fieldFisno.Caption = "Fiş No";
                


                PivotGridField fieldTur = new PivotGridField("Tür", PivotArea.FilterArea);
                fieldTur.Caption = "Tür";

                PivotGridField fieldCariKodu=new PivotGridField("CariKodu",PivotArea.FilterArea);
                fieldCariKodu.Caption="Cari Kodu";

                PivotGridField fieldCariAna = new PivotGridField("CariAna", PivotArea.FilterArea);
                fieldCariAna.Caption = "Cari Hesap";

                // FormatType Numeric makes FormatString act as a .NET numeric format: N0 shows
                // whole numbers with group separators, N1 one decimal, N2 two, N3 three, and C the
                // current culture's currency.
                PivotGridField fieldAdet = new PivotGridField("Adet", PivotArea.FilterArea);
                fieldAdet.Caption = "Miktar Ana Brm(Adet)";
                fieldAdet.CellFormat.FormatType = FormatType.Numeric;
                fieldAdet.CellFormat.FormatString = "N0";

                PivotGridField fieldKoli = new PivotGridField("Koli", PivotArea.FilterArea);
                fieldKoli.Caption = "Miktar 2.Brm";
                fieldKoli.CellFormat.FormatType = FormatType.Numeric;
                fieldKoli.CellFormat.FormatString = "N1";

                PivotGridField fieldIlce = new PivotGridField("İlçe", PivotArea.FilterArea);
                fieldIlce.Caption = "İlçe";
                PivotGridField fieldIl = new PivotGridField("İl", PivotArea.FilterArea);
                fieldIl.Caption = "İl";

                PivotGridField fieldAciklama = new PivotGridField("Aciklama", PivotArea.FilterArea);
                fieldAciklama.Caption = "Fatura Açıklaması";
                PivotGridField fieldStems = new PivotGridField("Stems", PivotArea.FilterArea);
                fieldStems.Caption = "Satış Temsilcisi";
                PivotGridField fieldVDaire = new PivotGridField("VDaire", PivotArea.FilterArea);
                fieldVDaire.Caption = "Vergi Dairesi";
                PivotGridField fieldVNo = new PivotGridField("VNo", PivotArea.FilterArea);
                fieldVNo.Caption = "Vergi No";
                PivotGridField fieldTckno = new PivotGridField("Tckno", PivotArea.FilterArea);
                fieldTckno.Caption = "Tc Kimlik No";

                PivotGridField fieldBrut = new PivotGridField("Brüt", PivotArea.FilterArea);
                fieldBrut.CellFormat.FormatType = FormatType.Numeric;
                fieldBrut.CellFormat.FormatString = "C";

                PivotGridField fieldNet = new PivotGridField("Net", PivotArea.FilterArea);
                fieldNet.Caption = "Net (Kdv Hariç)Tutarı";
                fieldNet.CellFormat.FormatType = FormatType.Numeric;
                fieldNet.CellFormat.FormatString = "C";
                PivotGridField fieldKdvTut = new PivotGridField("KdvTut", PivotArea.FilterArea);
                fieldKdvTut.Caption = "Kdv Tutarı";
                fieldKdvTut.CellFormat.FormatType = FormatType.Numeric;
                fieldKdvTut.CellFormat.FormatString = "C";

                PivotGridField fieldGenelTut = new PivotGridField("GenelTut", PivotArea.FilterArea);
                fieldGenelTut.Caption = "Genel(Kdv Dahil) Tutarı";
                fieldGenelTut.CellFormat.FormatType = FormatType.Numeric;
                fieldGenelTut.CellFormat.FormatString = "C";

                PivotGridField fieldIskTut = new PivotGridField("IskTut", PivotArea.FilterArea);
                
                fieldIskTut.CellFormat.FormatType = FormatType.Numeric;
                fieldIskTut.CellFormat.FormatString = "C";
                fieldIskTut.Caption = "İskonto Tutarı";


                PivotGridField fieldTurGenel = new PivotGridField("TürGenel", PivotArea.FilterArea);
                fieldTurGenel.Caption = "Genel Kanal Türü";
                PivotGridField fieldTicariIslem = new PivotGridField("TicariIslem", PivotArea.FilterArea);
                fieldTicariIslem.Caption = "Ticari İşlem Grubu";

                PivotGridField fieldCariOzelkod = new PivotGridField("CariOzelkod", PivotArea.FilterArea);
                fieldCariOzelkod.Caption = "Cari Özelkod 1";
                PivotGridField fieldCariOzelkod2 = new PivotGridField("CariOzelkod2", PivotArea.FilterArea);
                fieldCariOzelkod2.Caption = "Cari Özelkod 2";
                PivotGridField fieldCariOzelkod3 = new PivotGridField("CariOzelkod3", PivotArea.FilterArea);
                fieldCariOzelkod3.Caption = "Cari Özelkod 3"; PivotGridField fieldCariOzelkod4 = new PivotGridField("CariOzelkod4", PivotArea.FilterArea);
                fieldCariOzelkod4.Caption = "Cari Özelkod 4"; PivotGridField fieldCariOzelkod5 = new PivotGridField("CariOzelkod5", PivotArea.FilterArea);
                fieldCariOzelkod5.Caption = "Cari Özelkod 5";
                PivotGridField fieldCariYetki = new PivotGridField("CariYetki", PivotArea.FilterArea);
                fieldCariYetki.Caption = "Cari Yetki Kodu";

                    PivotGridField fieldMalzOzelKod3Aciklama = new PivotGridField("MalzOzelKod3Aciklama", PivotArea.FilterArea);
                fieldMalzOzelKod3Aciklama.Caption = "Malzeme OzelKod3 Aciklama";
                PivotGridField fieldMalzOzelKod4Aciklama = new PivotGridField("MalzOzelKod4Aciklama", PivotArea.FilterArea);
                fieldMalzOzelKod4Aciklama.Caption = "Malzeme OzelKod4 Aciklama";
                PivotGridField fieldMalzOzelKod5Aciklama = new PivotGridField("MalzOzelKod5Aciklama", PivotArea.FilterArea);
                fieldMalzOzelKod5Aciklama.Caption = "Malzeme OzelKod5 Aciklama";
                PivotGridField fieldIrsNo = new PivotGridField("IrsNo", PivotArea.FilterArea);
                fieldIrsNo.Caption = "İrsaliye No";

                PivotGridField fieldFaturalanmaDurumu = new PivotGridField("FaturalanmaDurumu", PivotArea.FilterArea);
                fieldFaturalanmaDurumu.Caption = "Faturalanma Durumu";

                PivotGridField fieldQuarter = new PivotGridField("Quarter", PivotArea.FilterArea);
                fieldQuarter.Caption = "Quarter (Çeyrek Yıl)";

                PivotGridField fieldYil = new PivotGridField("Yil", PivotArea.FilterArea);
                fieldYil.Caption = "Yıl";
                PivotGridField fieldDepo = new PivotGridField("Depo", PivotArea.FilterArea);
                fieldDepo.Caption = "Ambar(Depo)";
                PivotGridField fieldGrupSirketi = new PivotGridField("GrupSirketi", PivotArea.FilterArea);
                fieldGrupSirketi.Caption = "Grup Şirketi(Depo)";
                PivotGridField fieldMalzOzelKod1 = new PivotGridField("MalzOzelKod1", PivotArea.FilterArea);
                fieldMalzOzelKod1.Caption = "Malzeme OzelKod1";
                PivotGridField fieldMalzOzelKod2 = new PivotGridField("MalzOzelKod2", PivotArea.FilterArea);
                fieldMalzOzelKod2.Caption = "Malzeme OzelKod2";
                PivotGridField fieldMalzOzelKod3 = new PivotGridField("MalzOzelKod3", PivotArea.FilterArea);
                fieldMalzOzelKod3.Caption = "Malzeme OzelKod3";
                PivotGridField fieldMalzOzelKod4 = new PivotGridField("MalzOzelKod4", PivotArea.FilterArea);
                fieldMalzOzelKod4.Caption = "Malzeme OzelKod4";
                PivotGridField fieldMalzOzelKod5 = new PivotGridField("MalzOzelKod5", PivotArea.FilterArea);
                fieldMalzOzelKod5.Caption = "Malzeme OzelKod5";

                PivotGridField fieldMalGrupKodu = new PivotGridField("MalGrupKodu", PivotArea.FilterArea);
                fieldMalGrupKodu.Caption = "Malzeme Grup Kodu";
                PivotGridField fieldMalGrupAdi = new PivotGridField("MalGrupAdi", PivotArea.FilterArea);
                fieldMalGrupAdi.Caption = "Malzeme Grup Adı";
                PivotGridField fieldAgirlik = new PivotGridField("Agirlik", PivotArea.FilterArea);
                fieldAgirlik.Caption = "Ağırlık";
                fieldAgirlik.CellFormat.FormatType = FormatType.Numeric;
                fieldAgirlik.CellFormat.FormatString = "N2";
                PivotGridField fieldBrutAgirlik = new PivotGridField("BrutAgirlik", PivotArea.FilterArea);
                fieldBrutAgirlik.Caption = "Brüt Ağırlık";
                fieldBrutAgirlik.CellFormat.FormatType = FormatType.Numeric;
                fieldBrutAgirlik.CellFormat.FormatString = "N2";
                
                PivotGridField fieldMalKdvsi = new PivotGridField("MalKdvsi", PivotArea.FilterArea);
                fieldMalKdvsi.Caption = "Malzeme Kdv Oranı";

                PivotGridField fieldUreticiKodu = new PivotGridField("UreticiKodu", PivotArea.FilterArea);
                fieldUreticiKodu.Caption = "Malzeme Üretici Kodu";
                PivotGridField fieldKur = new PivotGridField("Kur", PivotArea.FilterArea);
                fieldKur.Caption = "Döviz Kuru";
                fieldKur.CellFormat.FormatType = FormatType.Numeric;
                fieldKur.CellFormat.FormatString = "N3";
                PivotGridField fieldDovizTuru = new PivotGridField("DovizTuru", PivotArea.FilterArea);
                fieldDovizTuru.Caption = "Döviz Türü";
                PivotGridField fieldDovizliNet = new PivotGridField("DovizliNet", PivotArea.FilterArea);
                fieldDovizliNet.Caption = "Dövizli Net";
                fieldDovizliNet.CellFormat.FormatType = FormatType.Numeric;
                fieldDovizliNet.CellFormat.FormatString = "N2";
                PivotGridField fieldDovizliGenelTut = new PivotGridField("DovizliGenelTut", PivotArea.FilterArea);
                fieldDovizliGenelTut.Caption = "Dövizli Genel";
                fieldDovizliGenelTut.CellFormat.FormatType = FormatType.Numeric;
                fieldDovizliGenelTut.CellFormat.FormatString = "N2";
                // The select list below is made of correlated scalar subqueries keyed on the
                // line's STOCKREF, CLIENTREF, INVOICEREF and similar references. A line with no
                // matching row gets NULL in that column instead of being dropped.
                string Sorgu = "";

                Sorgu = " select  ";
                Sorgu = Sorgu + " [Tarih]=T1.DATE_,  ";
                // Ay maps month 1 to 12 to text such as '03-Mart' for month 3. The two-digit
                // prefix keeps text sorting in calendar order. DATEPART(month) is always 1 to 12,
                // so the ELSE is not reached for valid dates.
                Sorgu += " [Ay]=(Select CASE DATEPART(month, T1.DATE_) WHEN 1 THEN '01-Ocak' WHEN 2 THEN '02-Şubat' "; 
                Sorgu+=" WHEN 3 THEN '03-Mart'WHEN 4 THEN '04-Nisan' WHEN 5 THEN '05-Mayıs' WHEN 6 THEN '06-Haziran'";
                Sorgu += "WHEN 7 THEN '07-Temmuz' WHEN 8 THEN '08-Ağustos' WHEN 9 THEN '09-Eylül' ";
                Sorgu += "WHEN 10 THEN'10-Ekim'WHEN 11 THEN'11-Kasım'WHEN 12 THEN '12-Aralık' ELSE DATENAME(month,T1.DATE_)  End )," ;

                // FormMenu.SirketNo is spliced unquoted into table names, so it must already have
                // the form those table names use.
                Sorgu = Sorgu + " [Stokkod]= (SELECT CODE FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),  ";
                Sorgu = Sorgu + "  [MalKdvsi]= (SELECT VAT FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),  ";
                Sorgu = Sorgu + " [Ürün]= (SELECT NAME  FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),  ";
                // Kategori is the description of the item's SPECODE among special codes with
                // CODETYPE 1, SPECODETYPE 1 and SPETYP1 1. TOP 1 keeps the scalar subquery from
                // raising an error when several rows match. AltKategori and the OzelKod3 to 5
                // descriptions repeat this pattern with SPECODE2 to 5 and SPETYP2 to 5.
                Sorgu = Sorgu + " [Kategori]=  (SELECT TOP 1 DEFINITION_ FROM LG_" + (FormMenu.SirketNo) + "_SPECODES WHERE CODETYPE=1 AND SPECODETYPE =1 AND SPETYP1 =1 AND SPECODE =(SELECT SPECODE   FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )),";
                Sorgu = Sorgu + " [AltKategori]=  (SELECT TOP 1 DEFINITION_ FROM LG_" + (FormMenu.SirketNo) + "_SPECODES WHERE CODETYPE=1 AND SPECODETYPE =1 AND SPETYP2 =1 AND SPECODE =(SELECT SPECODE2    FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )),";
            
                Sorgu = Sorgu + " [MalzOzelKod3Aciklama]=  (SELECT TOP 1 DEFINITION_ FROM LG_" + (FormMenu.SirketNo) + "_SPECODES WHERE CODETYPE=1 AND SPECODETYPE =1 AND SPETYP3 =1 AND SPECODE =(SELECT SPECODE3    FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )),";
                Sorgu = Sorgu + " [MalzOzelKod4Aciklama]=  (SELECT TOP 1 DEFINITION_ FROM LG_" + (FormMenu.SirketNo) + "_SPECODES WHERE CODETYPE=1 AND SPECODETYPE =1 AND SPETYP4 =1 AND SPECODE =(SELECT SPECODE4    FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )),";
                Sorgu = Sorgu + " [MalzOzelKod5Aciklama]=  (SELECT TOP 1 DEFINITION_ FROM LG_" + (FormMenu.SirketNo) + "_SPECODES WHERE CODETYPE=1 AND SPECODETYPE =1 AND SPETYP5 =1 AND SPECODE =(SELECT SPECODE5    FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )),";

                // Fisno comes from the invoice header and IrsNo from the stock slip header via
                // STFICHEREF. NOLOCK reads without shared locks, so uncommitted rows can appear in
                // the result.
                Sorgu = Sorgu + " [Fisno]=(SELECT FICHENO FROM LG_" + (FormMenu.SirketNo) + "_" + (FormMenu.BolumNo) + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),  ";
                Sorgu = Sorgu + " [IrsNo]=(SELECT FICHENO FROM LG_" + (FormMenu.SirketNo) + "_" + (FormMenu.BolumNo) + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF),  ";
                // BILLED equal to 1 gives 'Faturalandı'; any other value, NULL included, gives
                // 'İrsaliyede Bekliyor'.
                Sorgu+="[FaturalanmaDurumu]=CASE WHEN T1.BILLED=1 THEN 'Faturalandı' Else 'İrsaliyede Bekliyor' End,";
                // Tür labels each TRCODE and TürGenel groups those labels. The WHERE clause keeps
                // only TRCODE 1 and 6, so only 'Mal Alım' and 'Alım İade', with 'Alım' in
                // TürGenel, can appear here.
                Sorgu +="[Tür]=case T1.TRCODE WHEN 8 THEN 'Toptan Satış' WHEN 3 THEN 'Top.Satış İade'  WHEN 1 THEN 'Mal Alım' WHEN 6 THEN 'Alım İade' When 7 THEN 'Perakende Satış Fişi' ELSE 'Diğer' END ,";
                  Sorgu +="[TürGenel]=case T1.TRCODE WHEN 8 THEN 'Satış' WHEN 3 THEN 'Satış'  WHEN 1 THEN 'Alım' WHEN 6 THEN 'Alım' When 7 THEN 'Satış' ELSE 'Diğer' END ,";
                Sorgu = Sorgu + " [CariKodu]=(SELECT CODE FROM LG_" + (FormMenu.SirketNo) + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),  ";
                Sorgu = Sorgu + " [CariAna]=(SELECT DEFINITION_  FROM LG_" + (FormMenu.SirketNo) + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),  ";
                Sorgu = Sorgu + " [VDaire]=(SELECT TAXOFFICE  FROM LG_" + (FormMenu.SirketNo) + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),  ";
                Sorgu = Sorgu + " [VNo]=(SELECT TAXNR  FROM LG_" + (FormMenu.SirketNo) + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),  ";
                Sorgu = Sorgu + " [Tckno]=(SELECT TCKNO  FROM LG_" + (FormMenu.SirketNo) + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),  ";
                // Stems, and Depo further down, read from the database named by
                // FormMenu.TicariSqlDatabaseNameSystem through bracketed three-part names rather
                // than the company tables.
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
                
                // The amount columns use the same sign rule as Adet. IskTut is TOTAL minus
                // VATMATRAH and GenelTut is VATMATRAH plus VATAMNT. So TOTAL 100, VATMATRAH 90,
                // VATAMNT 18 gives Brüt 100, IskTut 10, Net 90, KdvTut 18 and GenelTut 108, all
                // negated for TRCODE 6.
                Sorgu += "[Brüt]= CASE WHEN TRCODE NOT IN (2,3,6) THEN TOTAL ELSE TOTAL*-1 END,";
                Sorgu += "[IskTut]= CASE WHEN TRCODE NOT IN (2,3,6) THEN TOTAL-VATMATRAH ELSE (TOTAL-VATMATRAH)*-1 END,";
                Sorgu += "[Net]= CASE WHEN TRCODE NOT IN (2,3,6) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                Sorgu += "[KdvTut]= CASE WHEN TRCODE NOT IN (2,3,6) THEN VATAMNT ELSE VATAMNT*-1 END,";
                Sorgu += " [GenelTut]= CASE WHEN TRCODE NOT IN (2,3,6) THEN VATMATRAH ELSE VATMATRAH*-1 END+CASE WHEN TRCODE NOT IN (2,3,6) THEN VATAMNT ELSE VATAMNT*-1 END  ,";
                // GENEXP1 to 4 are joined with spaces. Under SQL Server's default null
                // concatenation, one NULL part makes the whole Aciklama NULL.
                Sorgu = Sorgu + " [Aciklama]=(SELECT GENEXP1 +' '+GENEXP2 +' '+GENEXP3 +' '+GENEXP4  FROM LG_" + (FormMenu.SirketNo) + "_" + (FormMenu.BolumNo) + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF), ";
                // Quarter maps months 1-3, 4-6, 7-9 and 10-12 to '1.Quarter' through '4.Quarter'.
                Sorgu += "[Quarter]=(Select CASE DATEPART(month, T1.DATE_) WHEN 1 THEN '1.Quarter' WHEN 2 THEN '1.Quarter' ";
                Sorgu += "WHEN 3 THEN '1.Quarter' WHEN 4 THEN '2.Quarter' WHEN 5 THEN '2.Quarter' WHEN 6 THEN '2.Quarter'";
                Sorgu += "WHEN 7 THEN '3.Quarter' WHEN 8 THEN '3.Quarter' WHEN 9 THEN '3.Quarter' ";
                Sorgu += "WHEN 10 THEN'4.Quarter'WHEN 11 THEN '4.Quarter' WHEN 12 THEN '4.Quarter' ELSE DATENAME(month,T1.DATE_)  End ), ";
                // Yil is the numeric year of the line date.
                Sorgu +="[Yil]= DATEPART(year, T1.DATE_), ";
                // Depo joins warehouse number and name with '-', so warehouse 2 named X gives
                // '2-X'. The warehouse is matched on the line's SOURCEINDEX and on the company
                // number obtained by Convert.ToInt16 of FormMenu.SirketNo.
                Sorgu = Sorgu + " [Depo]=(SELECT CONVERT(VARCHAR,NR)+'-'+NAME  FROM ["+FormMenu.TicariSqlDatabaseNameSystem+"].[dbo].L_CAPIWHOUSE WHERE   NR=T1.SOURCEINDEX AND FIRMNR=" + Convert.ToInt16(FormMenu.SirketNo) + "  ), ";
                // GrupSirketi is the name of the parent account (PARENTCLREF) of the line's
                // account, and is NULL when that account has no parent.
                Sorgu = Sorgu + " [GrupSirketi]=(SELECT DEFINITION_  FROM LG_" + (FormMenu.SirketNo) + "_CLCARD  WITH(NOLOCK) WHERE  LOGICALREF=(SELECT PARENTCLREF  FROM LG_" + (FormMenu.SirketNo) + "_CLCARD  WITH(NOLOCK) WHERE  LOGICALREF=T1.CLIENTREF  )), ";
                Sorgu = Sorgu + " [MalzOzelKod1]=  (SELECT SPECODE    FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";
                Sorgu = Sorgu + " [MalzOzelKod2]=  (SELECT SPECODE2    FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";
                Sorgu = Sorgu + " [MalzOzelKod3]=  (SELECT SPECODE3    FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";
                Sorgu = Sorgu + " [MalzOzelKod4]=  (SELECT SPECODE4    FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";
                Sorgu = Sorgu + " [MalzOzelKod5]=  (SELECT SPECODE5    FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ), ";

                Sorgu = Sorgu + " [MalGrupKodu]= (SELECT STGRPCODE    FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ), ";
                // MalGrupAdi is the description of the item's STGRPCODE among special codes with
                // CODETYPE 4 and SPECODETYPE 0.
                Sorgu = Sorgu + " [MalGrupAdi]=(SELECT TOP 1 DEFINITION_ FROM  LG_" + (FormMenu.SirketNo) + "_SPECODES WHERE   (CODETYPE = 4) AND (SPECODETYPE = 0) AND SPECODE=(SELECT STGRPCODE    FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )), ";
                

                Sorgu = Sorgu + " [Agirlik]= (CASE WHEN  (SELECT TOP 1 SPECODE FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  then  (SELECT TOP 1  WEIGHT FROM LG_" + (FormMenu.SirketNo) + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)  else (SELECT TOP 1  WEIGHT FROM LG_" + (FormMenu.SirketNo) + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF)  end )* (CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3,6) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + (FormMenu.SirketNo) + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + (FormMenu.SirketNo) + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3,6) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END )       ," ;
                Sorgu = Sorgu + " [BrutAgirlik]= (CASE WHEN  (SELECT TOP 1 SPECODE FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  then  (SELECT TOP 1  GROSSWEIGHT FROM LG_" + (FormMenu.SirketNo) + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)  else (SELECT TOP 1  GROSSWEIGHT FROM LG_" + (FormMenu.SirketNo) + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF)  end )* (CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3,6) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + (FormMenu.SirketNo) + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + (FormMenu.SirketNo) + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3,6) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END ) ,    ";
                   
                Sorgu = Sorgu + " [UreticiKodu]=(SELECT  PRODUCERCODE FROM LG_" + (FormMenu.SirketNo) + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) , ";
                Sorgu+=" [Kur]=TRRATE,";
                // DovizTuru shows 'TL' for TRCURR 0 and otherwise looks up CURCODE in
                // L_CURRENCYLIST for this firm. That table is named without a database prefix, so
                // it is read from the connection's current database.
                Sorgu=Sorgu+" [DovizTuru]= CASE  WHEN TRCURR=0 THEN 'TL' ELSE (SELECT CURCODE from [L_CURRENCYLIST] where  FIRMNR='"+Convert.ToInt32(FormMenu.SirketNo)+"' AND CURTYPE=T1.TRCURR  ) END, ";
                   // DovizliNet and DovizliGenelTut divide the signed net and total amounts by
                   // TRRATE, with a rate of 0 read as 1 so the amount passes through unchanged.
                   // Example: Net 300 and TRRATE 30 give 10.
                   Sorgu+=" [DovizliNet]= (CASE WHEN TRCODE NOT IN (2,3,6) THEN VATMATRAH ELSE VATMATRAH*-1 END)/(CASE WHEN TRRATE=0 THEN 1 ELSE TRRATE END ) ,";
                Sorgu+=" [DovizliGenelTut]= (CASE WHEN TRCODE NOT IN (2,3,6) THEN VATMATRAH ELSE VATMATRAH*-1 END+CASE WHEN TRCODE NOT IN (2,3,6) THEN VATAMNT ELSE VATAMNT*-1 END ) /(CASE WHEN TRRATE=0 THEN 1 ELSE TRRATE END )  ";
                // Rows are lines of LG_{SirketNo}_{BolumNo}_STLINE. Later filters are appended
                // with AND, so this trailing where must stay followed by at least one condition.
                Sorgu = Sorgu + " FROM LG_" + (FormMenu.SirketNo) + "_" + (FormMenu.BolumNo) + "_STLINE T1 WITH(NOLOCK) where ";
                // Keeps lines with TRCODE 1 or 6 that are not cancelled and whose LINETYPE is
                // neither 4 nor 2.
                Sorgu += " T1.TRCODE IN(1,6) AND CANCELLED=0   AND  TRCODE NOT IN(11,12,13,14,25,50,51)  AND T1.LINETYPE  NOT IN(4,2)";
                // Drops lines whose invoice header has DEVIR equal to 3.
                Sorgu = Sorgu + " AND INVOICEREF NOT IN (SELECT LOGICALREF FROM LG_" + (FormMenu.SirketNo) + "_" + (FormMenu.BolumNo) + "_INVOICE WHERE DEVIR=3 )";
                if (filtrevar )
                {
                // Date bounds are written as day-month-year text without zero padding and parsed
                // by CONVERT style 103, so day 5 of month 3 becomes '5-3-' followed by the year.
                // Only the .Date parts are used, and both bounds are compared with >= and <=.
                Sorgu = Sorgu+ " AND T1.DATE_>=CONVERT(datetime,'" + baslangic.Date.Day .ToString()+ "-" + baslangic.Date.Month.ToString() + "-" + baslangic.Date.Year.ToString() + "',103)  AND T1.DATE_<=CONVERT(datetime,'" + bitis.Date.Day.ToString() + "-" + bitis.Date.Month.ToString() + "-" + bitis.Date.Year.ToString() + "',103)  ";
                    string arananMetin = TirnakKacir(aranan);
                    // The search runs only when aranan is not empty. It matches substrings of the
                    // item NAME or SPECODE, or of the account DEFINITION_, through LIKE, so % or _
                    // in the text act as wildcards.
                    if (aranan != "")
                    {
                        Sorgu = Sorgu + " AND ( T1.STOCKREF IN (SELECT LOGICALREF FROM LG_" + (FormMenu.SirketNo) + "_ITEMS WHERE NAME LIKE '%" + arananMetin + "%' OR SPECODE LIKE '%" + arananMetin + "%') ";
                        Sorgu = Sorgu + " OR T1.CLIENTREF IN (SELECT LOGICALREF FROM LG_" + (FormMenu.SirketNo) + "_CLCARD WHERE DEFINITION_ LIKE '%" + arananMetin + "%') ) ";
                    }
                }
                // The account filter compares account CODE with the quoted list built at the
                // start, and it applies whether or not filtrevar is set.
                if (checkBoxCariHesapFiltre.Checked)
                {
                    Sorgu = Sorgu + " AND T1.CLIENTREF IN (SELECT LOGICALREF FROM LG_" + (FormMenu.SirketNo) + "_CLCARD WHERE CODE IN (" + carihesaplistem + ")) ";
                }

                // The query text and the form's kaynak_tablo are passed to
                // Datatable_islem.data_tablo_doldur_sql_d_source_met, and the grid is then bound
                // to kaynak_tablo.
                Datatable_islem.data_tablo_doldur_sql_d_source_met(kaynak_tablo, Sorgu);
               
                pivotGridControl1.DataSource = kaynak_tablo;
                // Clearing before AddRange makes a repeated call replace the field set instead of
                // adding a second set with the same names.
                pivotGridControl1.Fields.Clear();
                // The array order sets the Fields indexes used below: index 0 is fieldTur and
                // index 14 is fieldTckno. Reordering the array changes which fields get the Custom
                // summary type.
                pivotGridControl1.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {fieldTur ,
                fieldAy, fieldTarih,fieldFisno, fieldIl, fieldIlce,fieldCariKodu, fieldCariAna, fieldKategori, fieldAltKategori, fieldUrun,fieldStems,fieldVDaire,fieldVNo,fieldTckno,fieldStokkod,fieldTurGenel,fieldTicariIslem,
                fieldCariOzelkod,fieldCariOzelkod2,fieldCariOzelkod3,fieldCariOzelkod4,fieldCariOzelkod5,fieldCariYetki,fieldMalzOzelKod3Aciklama,fieldMalzOzelKod4Aciklama,fieldMalzOzelKod5Aciklama,fieldFaturalanmaDurumu,fieldIrsNo,fieldQuarter,fieldYil,fieldDepo
                ,fieldGrupSirketi,fieldMalzOzelKod1,fieldMalzOzelKod2,fieldMalzOzelKod3,fieldMalzOzelKod4,fieldMalzOzelKod5,fieldMalGrupKodu,fieldMalGrupAdi
                ,fieldAdet , fieldKoli   , fieldBrut , fieldNet ,fieldKdvTut, fieldIskTut, fieldGenelTut,fieldAgirlik,fieldBrutAgirlik,fieldMalKdvsi,fieldUreticiKodu,fieldKur,fieldDovizTuru,fieldDovizliNet,fieldDovizliGenelTut});
                // The chart uses the pivot grid as its data source. "Series", "Arguments" and
                // "Values" are the member names the pivot grid publishes as chart data.
                chartControl1.DataSource = pivotGridControl1;

                chartControl1.SeriesDataMember = "Series";
                chartControl1.SeriesTemplate.ArgumentDataMember = "Arguments";
                chartControl1.SeriesTemplate.ValueDataMembers.AddRange(new string[] { "Values" });
           
                // Legend entries show each point's argument together with its values.
                chartControl1.SeriesTemplate.LegendPointOptions.PointView = PointView.ArgumentAndValues;

                // Sets the grid's cell selection to the points from CreateSelectedPoints, after
                // the fields and the chart binding are in place.
                pivotGridControl1.Cells.MultiSelection.SetSelection(this.CreateSelectedPoints());

                // Indexes 0 to 14 (Tür, Ay, Tarih, Fisno, İl, İlçe, CariKodu, CariAna, Kategori,
                // AltKategori, Ürün, Stems, VDaire, VNo, Tckno) are text or date columns. The
                // Custom summary type leaves their data-area values to the grid's custom summary
                // event instead of a built-in aggregate.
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
       

                  // This branch reads TBL-prefixed tables and passes text columns through dbo.TRK.
                  // Amounts are aggregated with SUM under a GROUP BY, so each grid row is a group
                  // of lines rather than a single line.
                  PivotGridField fieldSube = new PivotGridField("Şube", PivotArea.FilterArea);
                fieldSube.Caption = "Şube";
               
                  PivotGridField fieldIlceNetsis = new PivotGridField("İlçe", PivotArea.FilterArea);
                fieldIlceNetsis.Caption = "İlçe";


                 PivotGridField fieldIlNetsis = new PivotGridField("İl", PivotArea.FilterArea);
                fieldIlNetsis.Caption = "İl";

                 PivotGridField fieldCariGrup = new PivotGridField("CariGrup", PivotArea.FilterArea);
                fieldCariGrup.Caption = "Cari Grubu";
               
                 PivotGridField fieldUrunNetsis = new PivotGridField("Ürün", PivotArea.FilterArea);
                fieldUrunNetsis.Caption = "Ürün";
                 PivotGridField fieldDepoNetsis = new PivotGridField("Depo", PivotArea.FilterArea);
                fieldDepoNetsis.Caption = "Depo";
                 PivotGridField fieldAyNetsis = new PivotGridField("Ay", PivotArea.FilterArea);
                fieldAyNetsis.Caption = "Ay";
                 PivotGridField fieldQuarterNetsis = new PivotGridField("Quarter", PivotArea.FilterArea);
                fieldQuarterNetsis.Caption = "Quarter";
        

                PivotGridField fieldHafta = new PivotGridField("Hafta", PivotArea.FilterArea);
                fieldHafta.Caption = "Hafta";

                PivotGridField fieldTurNetsis = new PivotGridField("Tür", PivotArea.FilterArea);
                fieldTurNetsis.Caption = "Tür";
                PivotGridField fieldStokTuru = new PivotGridField("StokTürü", PivotArea.FilterArea);
                fieldStokTuru.Caption = "Stok Kart Türü";
           
                PivotGridField fieldYon = new PivotGridField("Yön", PivotArea.FilterArea);
                fieldYon.Caption = "Giriş/Çıkış";
        
                PivotGridField fieldFisnoNetsis = new PivotGridField("Fisno", PivotArea.FilterArea);
                fieldFisnoNetsis.Caption = "Fiş No";
             
                PivotGridField fieldTarihNetsis = new PivotGridField("Tarih", PivotArea.FilterArea);
                fieldTarihNetsis.Caption = "Tarih";
                fieldTarihNetsis.CellFormat.FormatString = "d";
                fieldTarihNetsis.ValueFormat.FormatString = "dd-MM-yyyy";
                // As in the first branch, Kategori is the only field that starts in the row area.
                PivotGridField fieldKategoriNetsis = new PivotGridField("Kategori", PivotArea.RowArea);
                fieldKategoriNetsis.Caption = "Kategori";

                 PivotGridField fieldAltKategoriNetsis = new PivotGridField("AltKategori", PivotArea.FilterArea);
                fieldAltKategoriNetsis.Caption = "Grup";
            
                 PivotGridField fieldKod1 = new PivotGridField("Kod1", PivotArea.FilterArea);
                fieldKod1.Caption = "Kod 1";
              
                 PivotGridField fieldKod2 = new PivotGridField("Kod2", PivotArea.FilterArea);
                fieldKod2.Caption = "Kod 2";
              
                PivotGridField fieldStemsNetsis = new PivotGridField("Stems", PivotArea.FilterArea);
                fieldStemsNetsis.Caption = "Satış Temsilcisi";
             
                PivotGridField fieldCari = new PivotGridField("Cari", PivotArea.FilterArea);
                fieldCari.Caption = "Cari Şb";

                 PivotGridField fieldCariAnaNetsis = new PivotGridField("CariAna", PivotArea.FilterArea);
                fieldCariAnaNetsis.Caption = "Cari Hesap";

               PivotGridField fieldCariAdres = new PivotGridField("CariAdres", PivotArea.FilterArea);
                fieldCariAdres.Caption = "Cari Adres";
                PivotGridField fieldCariTel = new PivotGridField("CariTel", PivotArea.FilterArea);
                fieldCariTel.Caption = "Cari Tel";
                PivotGridField fieldCariKoduNetsis = new PivotGridField("CariKodu", PivotArea.FilterArea);
                fieldCariKoduNetsis.Caption = "Cari Kodu";
                PivotGridField fieldAdetNetsis = new PivotGridField("Adet", PivotArea.FilterArea);
                fieldAdetNetsis.Caption = "Miktar Ana Brm(Adet)";
                fieldAdetNetsis.CellFormat.FormatType = FormatType.Numeric;
                fieldAdetNetsis.CellFormat.FormatString = "N0";
                PivotGridField fieldKoliNetsis = new PivotGridField("Koli", PivotArea.FilterArea);
                fieldKoliNetsis.Caption = "Miktar 2.Brm";
                fieldKoliNetsis.CellFormat.FormatType = FormatType.Numeric;
                fieldKoliNetsis.CellFormat.FormatString = "N1";
                // 3Brm holds the quantity in the third unit, shown with two decimals.
                PivotGridField field3Brm = new PivotGridField("3Brm", PivotArea.FilterArea);
                field3Brm.CellFormat.FormatType = FormatType.Numeric;
                field3Brm.CellFormat.FormatString = "N2";
                field3Brm.Caption = "Miktar 3.Brm";
                PivotGridField fieldBrutNetsis = new PivotGridField("Brüt", PivotArea.FilterArea);
                fieldBrutNetsis.CellFormat.FormatType = FormatType.Numeric;
                fieldBrutNetsis.CellFormat.FormatString = "C";

                PivotGridField fieldNetNetsis = new PivotGridField("Net", PivotArea.FilterArea);
                fieldNetNetsis.CellFormat.FormatType = FormatType.Numeric;
                fieldNetNetsis.CellFormat.FormatString = "C";

               PivotGridField fieldIskTutNetsis = new PivotGridField("İskTut", PivotArea.FilterArea);
                fieldIskTutNetsis.CellFormat.FormatType = FormatType.Numeric;
                fieldIskTutNetsis.CellFormat.FormatString = "C";
                fieldIskTutNetsis.Caption = "İskonto Tutarı";
                PivotGridField fieldKdvTutNetsis = new PivotGridField("KdvTut", PivotArea.FilterArea);
                fieldKdvTutNetsis.CellFormat.FormatType = FormatType.Numeric;
                fieldKdvTutNetsis.CellFormat.FormatString = "C";

                PivotGridField fieldGenelTutNetsis = new PivotGridField("GenelTut", PivotArea.FilterArea);
                fieldGenelTutNetsis.CellFormat.FormatType = FormatType.Numeric;
                fieldGenelTutNetsis.CellFormat.FormatString = "C";
               PivotGridField fieldAcikTutar = new PivotGridField("AcikTutar", PivotArea.FilterArea);
                fieldAcikTutar.CellFormat.FormatType = FormatType.Numeric;
                fieldAcikTutar.CellFormat.FormatString = "C";

                 PivotGridField fieldAlisfiyat1 = new PivotGridField("Alisfiyat1", PivotArea.FilterArea);
                fieldAlisfiyat1.Caption = "Alış Fiyatı 1";
                PivotGridField fieldSatisfiyat1 = new PivotGridField("Satisfiyat1", PivotArea.FilterArea);
                fieldSatisfiyat1.Caption = "Satış Fiyatı 1";
                PivotGridField fieldStokkodNetsis = new PivotGridField("Stokkod", PivotArea.FilterArea);
                fieldStokkodNetsis.Caption = "Stok Kodu";
               PivotGridField fieldAlimSatis = new PivotGridField("AlimSatis", PivotArea.FilterArea);
                fieldAlimSatis.CellFormat.FormatType = FormatType.Numeric;
                fieldAlimSatis.CellFormat.FormatString = "C";
                fieldAlimSatis.Caption = "Alış/Satış";
                PivotGridField fieldAciklamaNetsis = new PivotGridField("Aciklama", PivotArea.FilterArea);
                fieldAciklamaNetsis.Caption = "Fatura Açıklaması";
                PivotGridField fieldCariPlasiyer = new PivotGridField("CariPlasiyer", PivotArea.FilterArea);
                fieldCariPlasiyer.Caption = "Cari Hesap Plasiyeri";
                PivotGridField fieldCariAciklama1 = new PivotGridField("CariAciklama1", PivotArea.FilterArea);
                fieldCariAciklama1.Caption = "Cari Hesap Aciklama1";
                PivotGridField fieldCariSaticiHesabi = new PivotGridField("CariSaticiHesabı", PivotArea.FilterArea);
                fieldCariSaticiHesabi.Caption = "Ürün Satıcı Hesabı";
                PivotGridField fieldStemsGrup = new PivotGridField("StemsGrup", PivotArea.FilterArea);
                fieldStemsGrup.Caption = "Plasiyer Grubu";
                PivotGridField fieldMFMiktar = new PivotGridField("MFMiktar", PivotArea.FilterArea);
                fieldMFMiktar.CellFormat.FormatType = FormatType.Numeric;
                fieldMFMiktar.CellFormat.FormatString = "N2";
                fieldMFMiktar.Caption = "Mal Fazlası Miktarı";
                PivotGridField fieldMFTutar = new PivotGridField("MFTutar", PivotArea.FilterArea);
                fieldMFTutar.CellFormat.FormatType = FormatType.Numeric;
                fieldMFTutar.CellFormat.FormatString = "C";
                PivotGridField fieldBedelsizDurumu = new PivotGridField("BedelsizDurumu", PivotArea.FilterArea);
                fieldBedelsizDurumu.Caption = "Bedelsiz / Normal Satış";
                PivotGridField fieldKdvoran = new PivotGridField("Kdvoran", PivotArea.FilterArea);
                fieldKdvoran.Caption = "Ürün Kdv Oranı";


                PivotGridField fieldKod3 = new PivotGridField("Kod3", PivotArea.FilterArea);
                fieldKod3.Caption = "Kod 3";

                 PivotGridField fieldKod4 = new PivotGridField("Kod4", PivotArea.FilterArea);
                fieldKod4.Caption = "Kod 4";
                PivotGridField fieldKod5 = new PivotGridField("Kod5", PivotArea.FilterArea);
                fieldKod5.Caption = "Kod 5";
                PivotGridField fieldCariKod1 = new PivotGridField("CariKod1", PivotArea.FilterArea);
                fieldCariKod1.Caption = "Cari Kod 1";
                PivotGridField fieldCariKod2 = new PivotGridField("CariKod2", PivotArea.FilterArea);
                fieldCariKod2.Caption = "Cari Kod 2";
                PivotGridField fieldCariKod3 = new PivotGridField("CariKod3", PivotArea.FilterArea);
                fieldCariKod3.Caption = "Cari Kod 3";
                PivotGridField fieldCariKod4 = new PivotGridField("CariKod4", PivotArea.FilterArea);
                fieldCariKod4.Caption = "Cari Kod 4";
                PivotGridField fieldCariKod5 = new PivotGridField("CariKod5", PivotArea.FilterArea);
                fieldCariKod5.Caption = "Cari Kod 5";
                string Sorgu = "";
                // Tarih and Fisno come straight from the TBLFATUIRS header, which is joined to its
                // TBLSTHAR lines further down.
                Sorgu = " SELECT [Tarih]=TBLFATUIRS.TARIH,[Fisno]=TBLFATUIRS.FATIRS_NO,";

                // StokTürü gives 'F.Farkı/Hizmet Bed.' when the item's GRUP_KODU equals
                // FormMenu.NetsisHizmetKartKod5leri, 'Gider' for the literal '99991', and
                // 'Malzeme' otherwise. The setting is compared as one quoted value and is spliced
                // into the query without TirnakKacir.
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
                // Hafta is DATEPART(wk), the week of the year, whose numbering depends on the
                // server's DATEFIRST setting.
                Sorgu += " [Hafta]=DATEPART(wk,TBLFATUIRS.TARIH),";
                // Cari uses the header's CARI_KOD2, while CariAna and the other account columns
                // use CARI_KODU.
                Sorgu += " [Cari]=(SELECT dbo.TRK(CARI_ISIM) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KOD2), ";
                Sorgu += " [CariGrup]=(SELECT  dbo.TRK(GRUP_ISIM) FROM  TBLCAGRUP WHERE GRUP_KOD=(SELECT GRUP_KODU FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU)), ";
                Sorgu += " [CariAna]=(SELECT dbo.TRK(CARI_ISIM) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU), ";
                Sorgu += " [CariAdres]=(SELECT dbo.TRK(CARI_ADRES) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU), ";
                Sorgu += " [CariKodu]=(TBLFATUIRS.CARI_KODU), ";
                Sorgu += " [CariTel]=(SELECT dbo.TRK(CARI_TEL) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU), ";
                Sorgu += " [İl]=(SELECT dbo.TRK(CARI_IL) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU ), ";
                Sorgu += " [İlçe]=(SELECT dbo.TRK(CARI_ILCE) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU ), ";
                // Stems joins salesman code and description with '-'. NULLIF turns an empty
                // description into NULL, and under default null concatenation the whole value then
                // becomes NULL.
                Sorgu += " [Stems]=(select dbo.TRK(PLASIYER_KODU)+'-'+NULLIF(dbo.TRK(PLASIYER_ACIKLAMA),'') from  TBLCARIPLASIYER WHERE PLASIYER_KODU=TBLFATUIRS.PLA_KODU ), ";
                Sorgu += " [StemsGrup]=(select dbo.TRK(GRUPKODU) from  TBLCARIPLASIYER WHERE PLASIYER_KODU=TBLFATUIRS.PLA_KODU ), ";
                // Şube joins the branch code and title with '-'.
                Sorgu += " [Şube]=( SELECT CONVERT(VARCHAR,SUBE_KODU)+'-'+DBO.TRK(UNVAN)  FROM  TBLSUBELER WHERE [SUBE_KODU]=TBLFATUIRS.SUBE_KODU ) , ";
                Sorgu += " [Depo]=(SELECT DBO.TRK(DEPO_ISMI) FROM  [TBLSTOKDP] WHERE [DEPO_KODU]=TBLSTHAR.DEPO_KODU ), ";

                // CariSaticiHesabı is the name of the account whose code is the item card's
                // SATICI_KODU.
                Sorgu += "[CariSaticiHesabı]=(SELECT dbo.TRK(CARI_ISIM) FROM TBLCASABIT WHERE CARI_KOD=( SELECT SATICI_KODU  from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU)  ),";
                Sorgu+=" [Ürün]=(SELECT dbo.TRK(STOK_ADI) from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
                Sorgu+="[Kdvoran]=(SELECT KDV_ORANI from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ),";
                // Kategori, like Kod5 further down, is the TBLSTOKKOD5 group name of the item's
                // KOD_5. AltKategori is the TBLSTGRUP name of its GRUP_KODU.
                Sorgu += " [Kategori]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD5 WHERE GRUP_KOD=(SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";
                Sorgu += " [AltKategori]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTGRUP WHERE GRUP_KOD=(SELECT GRUP_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";
                Sorgu += " [Kod1]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD1 WHERE GRUP_KOD=(SELECT KOD_1 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";

                Sorgu += " [Kod2]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD2 WHERE GRUP_KOD=(SELECT KOD_2 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";
                
                // Yön maps STHAR_GCKOD 'G' to 'Giriş' and 'C' to 'Çıkış'.
                Sorgu += " [Yön]=CASE TBLSTHAR.STHAR_GCKOD WHEN 'G' THEN 'Giriş' WHEN 'C' THEN 'Çıkış' ELSE 'Diğer' End, ";
                // Norm Tür has no PivotGridField below, so it is loaded into kaynak_tablo but not
                // shown in the grid.
                Sorgu += " [Norm Tür]=CASE TBLFATUIRS.FTIRSIP WHEN '1' THEN 'Satış Faturası' when '2' THEN 'Alış Faturası' WHEN '3' THEN 'Satış İrsaliyesi' WHEN '4' THEN 'Alış İrsaliyesi' When '9' THEN 'Ambar Giriş Fişi' when '8' THEN 'Ambar Giriş Fişi' ELSE 'Diğer' end, ";
                                // Tür combines FTIRSIP, the item group and TIPI. For '1', the
                                // service group gives 'Verilen Hizmet', '99991' gives 'Gider Farkı
                                // Faturası', TIPI 4 or 5 gives 'Alıştan İade Faturası', and
                                // anything else gives 'Satış Faturası'. '2' mirrors this with
                                // purchase labels, while '3' and '4' check only TIPI.
                                Sorgu += " [Tür]=CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE (SELECT GRUP_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '"+FormMenu.NetsisHizmetKartKod5leri+"'  THEN 'Verilen Hizmet' WHEN '99991' THEN 'Gider Farkı Faturası' ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Alıştan İade Faturası' ELSE 'Satış Faturası' END) END  )  ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP='2' THEN (CASE (SELECT GRUP_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "'  THEN 'Alınan Hizmet'  WHEN '99991' THEN 'Gider Faturası' ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Satıştan İade Faturası' ELSE 'Mal Alım Faturası' END) END  )  ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Alıştan İade İrsaliyesi' ELSE 'Satış İrsaliyesi' END)  ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Satıştan İade İrsaliyesi' ELSE 'Mal Alım İrsaliyesi' END)  ";
                Sorgu += " ELSE 'Diğer'END , ";

                // Every SUM column below uses this sign factor. FTIRSIP '1' or '3' gives -1 with
                // TIPI 4 or 5 and 1 otherwise. '2' or '4' gives 1 when TIPI is not 4 or 5. Rows
                // not caught by those conditions, such as '2' with TIPI 4, take ELSE -1.
                Sorgu += "  [Adet]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  "; Sorgu +=  "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                Sorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                Sorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                // The quantity is STHAR_GCMIK, but a zero quantity on a line with STHAR_HTUR 'E'
                // counts as 1. Example: FTIRSIP '1', TIPI 1 and quantity 10 give +10; with TIPI 4
                // the same line gives -10.
                Sorgu += "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";

                Sorgu += "  [Koli]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                // Koli divides the signed summed quantity by the item's PAYDA_1 over PAY_1, each
                // read as 1 when NULL or 0. Example: PAYDA_1 12, PAY_1 1 and a summed quantity of
                // 24 give 2.
                Sorgu += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
Sorgu+=" (SELECT case  when ISNULL(PAYDA_1,1)=0  THEN 1 ELSE ISNULL(PAYDA_1,1) END / case when ISNULL(PAY_1,1)=0  THEN 1 ELSE ISNULL(PAY_1,1) END  FROM TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";

                
                // 3Brm repeats the Koli calculation with PAYDA2 and PAY2.
                Sorgu += " [3Brm]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                Sorgu += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
Sorgu+=" (SELECT case  when ISNULL(PAYDA2,1)=0  THEN 1 ELSE ISNULL(PAYDA2,1) END / case when ISNULL(PAY2,1)=0  THEN 1 ELSE ISNULL(PAY2,1) END  FROM TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";

                // Net is the sign factor times ABS(STHAR_NF) times the quantity, so the stored
                // sign of the price is ignored. Example: NF 5 and quantity 10 give 50.
                Sorgu += "  [Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                Sorgu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";

                // İskTut uses ABS(BF) minus ABS(NF) per unit, so BF 6, NF 5 and quantity 10 give
                // 10. Brüt, below, uses ABS(BF) alone and gives 60 for the same line.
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

                // KdvTut is NF divided by 100 times the STHAR_KDV rate, so NF 5, KDV 18 and
                // quantity 10 give 9. GenelTut adds this to the net amount and gives 59.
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
            
                                // MFMiktar is the signed STHAR_MALFISK, and MFTutar multiplies it
                                // by ABS(STHAR_BF), so 2 units at 6 on a plain sales invoice give
                                // 12. Neither uses the zero-quantity 'E' rule.
                                Sorgu += "  [MFMiktar]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  "; Sorgu +=  "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                Sorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                Sorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                Sorgu += "  ELSE -1 END* (TBLSTHAR.STHAR_MALFISK )), ";
                Sorgu += "  [MFTutar]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                Sorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                Sorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                Sorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                Sorgu += "  ELSE -1 END* (TBLSTHAR.STHAR_MALFISK )*( ABS(TBLSTHAR.STHAR_BF) )), ";
                // AcikTutar is the constant 0 on every row.
                Sorgu += " [AcikTutar]=0,";
                // Alisfiyat1 and Satisfiyat1 are prices from the item card, not from the line.
                // Their grid fields are averaged, which is set further down.
                Sorgu += " [Alisfiyat1]=(SELECT ALIS_FIAT1 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ),";
                Sorgu += " [Satisfiyat1]=(SELECT SATIS_FIAT1 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ),";
                Sorgu += " [Stokkod]= TBLSTHAR.STOK_KODU,  ";
                // AlimSatis gives 'Diğer' on invoices for items whose card DEPO_KODU is '20' or
                // '21'. Other items take their direction from FTIRSIP, and TIPI 4 or 5 reverses
                // it.
                Sorgu += " [AlimSatis]=CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE (SELECT DEPO_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '20' THEN 'Diğer' WHEN '21' THEN 'Diğer' ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Alış' ELSE 'Satış' END) END  )  ";
                            Sorgu += " WHEN TBLFATUIRS.FTIRSIP='2' THEN (CASE (SELECT DEPO_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '20' THEN 'Diğer'  WHEN '21' THEN 'Diğer' ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Satış' ELSE 'Alış' END) END  )  ";
                            Sorgu += " WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Alış' ELSE 'Satış' END)  ";
                Sorgu += " WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Satış' ELSE 'Alış' END)  ";
                Sorgu +=" ELSE 'Diğer'END  ,";
                Sorgu+="[Aciklama]=dbo.TRK(TBLFATUIRS.ACIKLAMA) ,";
                Sorgu+="[CariPlasiyer]=(select dbo.TRK(PLASIYER_KODU)+'-'+dbo.TRK(PLASIYER_ACIKLAMA) from  TBLCARIPLASIYER WHERE PLASIYER_KODU=(SELECT PLASIYER_KODU FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU)), ";
                Sorgu+="[CariAciklama1]=(SELECT dbo.TRK(ACIK1) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU),  ";
                // BedelsizDurumu is 'Bedelsiz' when the group's summed STHAR_NF is 0, which also
                // happens when lines of 5 and -5 fall into one group.
                Sorgu+="  [BedelsizDurumu]=(case when  SUM(TBLSTHAR.STHAR_NF)=0 then 'Bedelsiz' Else 'Normal Satış' End) ,";
                Sorgu += " [Kod3]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD3 WHERE GRUP_KOD=(SELECT KOD_3 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";
                Sorgu += " [Kod4]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD4 WHERE GRUP_KOD=(SELECT KOD_4 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";
                Sorgu += " [Kod5]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD5 WHERE GRUP_KOD=(SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";
                // CariKod1 to 5 are the group names from TBLCARIKOD1 to 5 for the account's
                // RAPOR_KODU1 to 5.
                Sorgu += " [CariKod1]=(SELECT  dbo.TRK(GRUP_ISIM) FROM  TBLCARIKOD1 WHERE GRUP_KOD=(SELECT RAPOR_KODU1 FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU)), ";
                Sorgu += " [CariKod2]=(SELECT  dbo.TRK(GRUP_ISIM) FROM  TBLCARIKOD2 WHERE GRUP_KOD=(SELECT RAPOR_KODU2 FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU)), ";
                Sorgu += " [CariKod3]=(SELECT  dbo.TRK(GRUP_ISIM) FROM  TBLCARIKOD3 WHERE GRUP_KOD=(SELECT RAPOR_KODU3 FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU)), ";
                Sorgu += " [CariKod4]=(SELECT  dbo.TRK(GRUP_ISIM) FROM  TBLCARIKOD4 WHERE GRUP_KOD=(SELECT RAPOR_KODU4 FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU)), ";
                Sorgu += " [CariKod5]=(SELECT  dbo.TRK(GRUP_ISIM) FROM  TBLCARIKOD5 WHERE GRUP_KOD=(SELECT RAPOR_KODU5 FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU)) ";
                // This is a comma join. The WHERE conditions tie each line to its header by
                // FTIRSIP, the account code held in STHAR_ACIKLAMA, the branch code, and FISNO
                // equal to FATIRS_NO. Removing any of them multiplies matches between lines and
                // headers.
                Sorgu += " FROM TBLSTHAR  WITH (NOLOCK)  , TBLFATUIRS  WITH (NOLOCK)  ";
                Sorgu += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
               Sorgu += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
              Sorgu += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                // FTIRSIP '8' and '9' are excluded, so the 'Ambar Giriş Fişi' label in Norm Tür
                // does not appear.
                Sorgu += " AND TBLFATUIRS.FTIRSIP NOT IN ('8','9') ";
                // When the setting is neither empty nor null, items in its group codes are
                // excluded. The value is spliced raw into IN (...), so it must already be a ready
                // SQL list.
                if (FormMenu.YoneticiKonsHizmetbedelFfGrubu != "" && FormMenu.YoneticiKonsHizmetbedelFfGrubu!=null)
                {
                    Sorgu = Sorgu + " and TBLSTHAR.STOK_KODU NOT IN(SELECT STOK_KODU FROM TBLSTSABIT WHERE  GRUP_KODU IN(" + FormMenu.YoneticiKonsHizmetbedelFfGrubu + ")   ) ";

                }
                Sorgu += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) ";
                // Lines with STHAR_HTUR 'N' are excluded.
                Sorgu += " AND (TBLSTHAR.STHAR_HTUR <> 'N') ";
                // Only lines with branch code FormMenu.BolumNo (spliced unquoted) or -1 are kept.
                Sorgu = Sorgu + " AND (TBLSTHAR.SUBE_KODU IN (" + FormMenu.BolumNo + ",-1)) ";
            
                // Unlike the first branch, the search block is appended whenever filtrevar is
                // true, even when aranan is empty; the pattern '%%' then matches any non-null
                // name.
                if (filtrevar)
                {
                    string arananMetin = TirnakKacir(aranan);
                    Sorgu = Sorgu + "AND (TBLFATUIRS.TARIH>=CONVERT(DATETIME,'" + baslangic.Date.Day.ToString() + "-" + baslangic.Date.Month.ToString() + "-" + baslangic.Date.Year.ToString() + "',103)  AND TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + bitis.Date.Day.ToString() + "-" + bitis.Date.Month.ToString() + "-" + bitis.Date.Year.ToString() + "',103)) ";
                    Sorgu+=" AND (  ";

                    // The search text is matched against the item name, the account name and the
                    // item's KOD_5.
                    Sorgu = Sorgu+ " TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU from TBLSTSABIT WHERE  STOK_ADI LIKE '%" + arananMetin + "%')  ";
                        Sorgu = Sorgu+ " OR TBLFATUIRS.CARI_KODU IN (SELECT CARI_KOD  FROM TBLCASABIT WHERE CARI_ISIM LIKE '%" + arananMetin + "%' )  ";
                        Sorgu = Sorgu+ " OR TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU from TBLSTSABIT WHERE  KOD_5 LIKE '%" + arananMetin + "%')  ";
                   Sorgu+=" )";
                }
                if (checkBoxCariHesapFiltre.Checked)
                {
                    // Here the header's CARI_KODU is compared directly with the quoted list built
                    // at the start.
                    Sorgu = Sorgu + " AND TBLFATUIRS.CARI_KODU IN (" + carihesaplistem + ") ";

                }
          
                // Every non-aggregated column referenced in the select list must appear in this
                // GROUP BY, so a new column reading another line or header field must be added
                // here as well. Lines sharing date, item, account, salesman, branch, warehouse,
                // direction, type and document number merge into one row.
                Sorgu += " GROUP BY TBLFATUIRS.TARIH,TBLSTHAR.STOK_KODU,TBLFATUIRS.CARI_KODU,CARI_KOD2,TBLFATUIRS.PLA_KODU ";
                Sorgu += " ,TBLFATUIRS.SUBE_KODU,TBLSTHAR.DEPO_KODU,TBLSTHAR.STHAR_GCKOD,TBLFATUIRS.FTIRSIP,TBLFATUIRS.TIPI,TBLFATUIRS.FATIRS_NO,TBLFATUIRS.ACIKLAMA ";
                Sorgu += " ORDER BY TBLFATUIRS.TARIH ";
                Sorgu += "  ";
                Sorgu += "  ";

                Datatable_islem.data_tablo_doldur_sql_d_source_met(kaynak_tablo, Sorgu);
                pivotGridControl1.DataSource = kaynak_tablo;
                pivotGridControl1.Fields.Clear();
                // The array order sets the Fields indexes used below. Indexes 7 to 17 run from
                // fieldTarihNetsis to fieldStemsNetsis, and indexes 28 and 29 are fieldAlisfiyat1
                // and fieldSatisfiyat1.
                pivotGridControl1.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] { fieldSube, fieldTurNetsis, fieldStokTuru, fieldDepoNetsis, fieldYon, fieldQuarterNetsis, fieldAyNetsis, fieldTarihNetsis, fieldFisnoNetsis, fieldIlNetsis, fieldCariGrup, fieldIlceNetsis, fieldCari, fieldCariAnaNetsis, fieldKategoriNetsis, fieldAltKategoriNetsis, fieldUrunNetsis, fieldStemsNetsis, fieldAdetNetsis, fieldKoliNetsis, fieldBrutNetsis, fieldIskTutNetsis, fieldNetNetsis, fieldKdvTutNetsis, fieldGenelTutNetsis, fieldCariAdres, fieldCariTel, field3Brm, fieldAlisfiyat1, fieldSatisfiyat1, fieldStokkodNetsis, fieldAlimSatis, fieldAciklamaNetsis, fieldCariPlasiyer, fieldCariAciklama1, fieldKod1, fieldKod2, fieldCariSaticiHesabi, fieldStemsGrup, fieldBedelsizDurumu, fieldCariKoduNetsis, fieldMFMiktar, fieldMFTutar, fieldHafta, fieldKdvoran, fieldKod3, fieldKod4, fieldKod5, fieldCariKod1, fieldCariKod2, fieldCariKod3, fieldCariKod4, fieldCariKod5});
                // The chart binding repeats the first branch, with the grid's published Series,
                // Arguments and Values members.
                chartControl1.DataSource = pivotGridControl1;
                chartControl1.SeriesDataMember = "Series";
                chartControl1.SeriesTemplate.ArgumentDataMember = "Arguments";
                chartControl1.SeriesTemplate.ValueDataMembers.AddRange(new string[] { "Values" });
                chartControl1.SeriesTemplate.LegendPointOptions.PointView = PointView.ArgumentAndValues;

                pivotGridControl1.Cells.MultiSelection.SetSelection(this.CreateSelectedPoints());

                // Indexes 7 to 17 (date, slip number, province, account group, district, both
                // account names, category, group, product, salesman) use the Custom summary type.
                // Indexes 0 to 6 keep the default.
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

                // The two item card prices are averaged, because summing them over grouped rows
                // would scale them by the number of rows.
                pivotGridControl1.Fields[28].SummaryType = PivotSummaryType.Average;
                pivotGridControl1.Fields[29].SummaryType = PivotSummaryType.Average;

            }
            #endregion

            // Opens the pivot grid's customization window in both branches, where the user drags
            // the filter-area fields into rows, columns or data.
            pivotGridControl1.ShowCustomization();
        }
    }
}
