/*
 * Builds one SQL statement for the sales report, fills the form's kaynak_tablo with its result,
 * and rebuilds the pivot grid's field set on top of it. A flag on FormMenu chooses between two
 * query and field sets, one for LG_-prefixed tables and one for TBL-prefixed tables. Both paths
 * first share the quoted account-code list built at the top of raporla. The PivotGridField objects
 * bind to the query's column aliases by name, so each alias and each field name must match
 * exactly. The summary settings at the end of each branch refer to grid fields by position, so
 * they depend on the order of the AddRange arrays. The chart is then bound to the pivot grid, and
 * the grid's customization window is opened last.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraCharts;
using DevExpress.Data.PivotGrid;
using Kutuphanem;


namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaDinamikReportSatis : XtraForm
    {
        /// <summary>
        /// Runs the sales report. FormMenu.TicariProgramTuru picks one of two database schemas, and
        /// each has its own query and pivot field set. When filtrevar is false, no date range is
        /// applied in either branch, and the search text aranan is skipped too. The cariarama list
        /// is used in both branches whenever its box is checked.
        /// </summary>
        private void raporla(DateTime  baslangic,DateTime bitis,string aranan,bool filtrevar)
        {
            // cariarama ends up as a SQL IN-list literal. It starts with one opening quote, the
            // loop adds each code with a separator, and the closing quote is appended after the
            // loop. For two items whose karekterekadar results are A and B, the result is 'A','B'.
            string cariarama = "'";
            try
            {
                // virgul closes the previous literal, adds a comma and opens the next one. Placing
                // it between codes gives ','-joined values inside the outer quotes.
                string virgul = "','";

                // Each item's text goes through Kutuphanem.stringislem.karekterekadar with ';' as
                // the character argument. Only what that call returns is used as the account code.
                for (var i = 0; i < listBoxControlCariler.Items.Count; i++)
                {
                    // The first code has no separator in front of it. Every later code is preceded
                    // by virgul.
                    if (i == 0)
                    {
                        // A null result from karekterekadar becomes an empty string. Single quotes
                        // are doubled so an apostrophe stays inside the SQL literal, for example
                        // O'N becomes O''N.
                        cariarama = cariarama + (Kutuphanem.stringislem.karekterekadar(listBoxControlCariler.Items[i].ToString(), Convert.ToChar(";")) ?? "").Replace("'", "''");
                    }
                    else
                    {
                        cariarama = cariarama + virgul + (Kutuphanem.stringislem.karekterekadar(listBoxControlCariler.Items[i].ToString(), Convert.ToChar(";")) ?? "").Replace("'", "''");
                    }
                }
            }
            catch { }

            // The closing quote is added even if the loop above threw part-way, because the
            // exception is swallowed. In that case cariarama holds only the codes appended before
            // the throw.
            cariarama = cariarama + "'";

            // With no items in the list, the IN-list is replaced by the single text typed or
            // picked in gridLookUpCariler, quoted and escaped the same way. The account filter
            // then matches that one code.
            if (listBoxControlCariler.Items.Count == 0)
            {
                cariarama = "'" + (gridLookUpCariler.Text ?? "").Replace("'", "''") + "'";
            }

            // A TicariProgramTuru of 1 or 2 selects the LG_-table query. Every other value,
            // including 0, falls to the TBL-table branch in the else block.
            if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
            {
                // Each field's first argument is the column alias it binds to in the query below.
                // TarihIrs is the line's own date, and Tarih is the invoice date when the line has
                // one. Most fields start in the filter area, where the user can drag them into
                // rows, columns or data.
                PivotGridField fieldIrstarih = new PivotGridField("TarihIrs", PivotArea.FilterArea);
                fieldIrstarih.Caption = "Tarih (İrsaliye Tarihi)";
                // Cells use the short date format "d", and row and column headers show values as
                // dd-MM-yyyy.
                fieldIrstarih.CellFormat.FormatString = "d";
                fieldIrstarih.ValueFormat.FormatString = "dd-MM-yyyy";
                PivotGridField fieldtarih = new PivotGridField("Tarih", PivotArea.FilterArea);
                fieldtarih.Caption = "Tarih (Fatura Tarihi)";
                fieldtarih.CellFormat.FormatString = "d";
                fieldtarih.ValueFormat.FormatString = "dd-MM-yyyy";
                // AyIrs and Ay are month labels computed in SQL from the line date and the invoice
                // date respectively.
                PivotGridField fieldayirs = new PivotGridField("AyIrs", PivotArea.FilterArea);
                fieldayirs.Caption = "Ay (İrsaliye)";
                PivotGridField fielday = new PivotGridField("Ay", PivotArea.FilterArea);
                fielday.Caption = "Ay (Fatura)";
                PivotGridField fieldstokkodu = new PivotGridField("Stokkod", PivotArea.FilterArea);
                fieldstokkodu.Caption = "Stok Kodu";
                PivotGridField fieldürün = new PivotGridField("Ürün", PivotArea.FilterArea);
                fieldürün.Caption = "Ürün";
                // Kategori is the only field created in RowArea, so the grid opens grouped by item
                // category. Everything else waits in the filter area.
                PivotGridField fieldkategori = new PivotGridField("Kategori", PivotArea.RowArea);
                fieldkategori.Caption = "Kategori (Malz ÖzelKod Açıklama)";
                PivotGridField fieldaltkategori = new PivotGridField("AltKategori", PivotArea.FilterArea);
                fieldaltkategori.Caption = "Alt Kategori (Malz ÖzelKod2 Açıklama)";
                PivotGridField fieldfisno = new PivotGridField("Fisno", PivotArea.FilterArea);
                fieldfisno.Caption = "Fiş No";
                PivotGridField fieldtür = new PivotGridField("Tür", PivotArea.FilterArea);
                fieldtür.Caption = "Tür";
                PivotGridField fieldcarikodu = new PivotGridField("CariKodu", PivotArea.FilterArea);
                fieldcarikodu.Caption = "Cari Kodu";
                PivotGridField fieldalt2 = new PivotGridField("CariAna", PivotArea.FilterArea);
                fieldalt2.Caption = "Cari Hesap";
                // The quantity fields format as N0 (no decimals) for the main unit and N1 (one
                // decimal) for the second unit.
                PivotGridField fieldadet = new PivotGridField("Adet", PivotArea.FilterArea);
                fieldadet.Caption = "Miktar Ana Brm(Adet)";
                fieldadet.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                fieldadet.CellFormat.FormatString = "N0";
                PivotGridField fieldkoli = new PivotGridField("Koli", PivotArea.FilterArea);
                fieldkoli.Caption = "Miktar 2.Brm ";
                fieldkoli.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                fieldkoli.CellFormat.FormatString = "N1";
                PivotGridField fieldici2 = new PivotGridField("İlçe", PivotArea.FilterArea);
                fieldici2.Caption = "İlçe";
                PivotGridField fieldici = new PivotGridField("İl", PivotArea.FilterArea);
                fieldici.Caption = "İl";
                PivotGridField fieldaciklama = new PivotGridField("Aciklama", PivotArea.FilterArea);
                fieldaciklama.Caption = "Fatura Açıklaması";
                PivotGridField fieldstems = new PivotGridField("Stems", PivotArea.FilterArea);
                fieldstems.Caption = "Satış Temsilcisi";
                PivotGridField fieldvdaire = new PivotGridField("VDaire", PivotArea.FilterArea);
                fieldvdaire.Caption = "Vergi Dairesi";
                PivotGridField fieldvno = new PivotGridField("VNo", PivotArea.FilterArea);
                fieldvno.Caption = "Vergi No";
                PivotGridField fieldtcno = new PivotGridField("Tckno", PivotArea.FilterArea);
                fieldtcno.Caption = "Tc Kimlik No";
                // Brüt, Net and the tax and discount amounts are formatted with "C", which uses
                // the current culture's currency symbol and decimals.
                PivotGridField fieldbrüt = new PivotGridField("Brüt", PivotArea.FilterArea);
                fieldbrüt.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                fieldbrüt.CellFormat.FormatString = "C";
                PivotGridField fieldnet = new PivotGridField("Net", PivotArea.FilterArea);
                fieldnet.Caption = "Net (Kdv Hariç)Tutarı";
                fieldnet.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                fieldnet.CellFormat.FormatString = "C";
                // The variable names and the bound columns are crossed here. fieldiskTutar binds
                // KdvTut (the VAT amount) and fieldKdvTutar binds IskTut (the discount). Their
                // captions follow the bound column, not the variable name.
                PivotGridField fieldiskTutar = new PivotGridField("KdvTut", PivotArea.FilterArea);
                fieldiskTutar.Caption = "Kdv Tutarı";
                fieldiskTutar.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                fieldiskTutar.CellFormat.FormatString = "C";
                PivotGridField fieldGenelTutar = new PivotGridField("GenelTut", PivotArea.FilterArea);
                fieldGenelTutar.Caption = "Genel(Kdv Dahil) Tutarı";
                fieldGenelTutar.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                fieldGenelTutar.CellFormat.FormatString = "C";
                PivotGridField fieldKdvTutar = new PivotGridField("IskTut", PivotArea.FilterArea);
                fieldKdvTutar.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                fieldKdvTutar.CellFormat.FormatString = "C";
                fieldKdvTutar.Caption = "İskonto Tutarı";
                PivotGridField fieldTür = new PivotGridField("TürGenel", PivotArea.FilterArea);
                fieldTür.Caption = "Genel Kanal Türü";
                PivotGridField fieldTicariIslem = new PivotGridField("TicariIslem", PivotArea.FilterArea);
                fieldTicariIslem.Caption = "Ticari İşlem Grubu";
                // The five Cari Özelkod fields and CariYetki bind to the client card's
                // special-code and authorization-code columns selected further down.
                PivotGridField cariOzelkod = new PivotGridField("CariOzelkod", PivotArea.FilterArea);
                cariOzelkod.Caption = "Cari Özelkod 1";
                PivotGridField cariOzelkod2 = new PivotGridField("CariOzelkod2", PivotArea.FilterArea);
                cariOzelkod2.Caption = "Cari Özelkod 2";
                PivotGridField cariOzelkod3 = new PivotGridField("CariOzelkod3", PivotArea.FilterArea);
                cariOzelkod3.Caption = "Cari Özelkod 3";
                PivotGridField cariOzelkod4 = new PivotGridField("CariOzelkod4", PivotArea.FilterArea);
                cariOzelkod4.Caption = "Cari Özelkod 4";
                PivotGridField cariOzelkod5 = new PivotGridField("CariOzelkod5", PivotArea.FilterArea);
                cariOzelkod5.Caption = "Cari Özelkod 5";
                PivotGridField cariYetki = new PivotGridField("CariYetki", PivotArea.FilterArea);
                cariYetki.Caption = "Cari Yetki Kodu";
                // These fields bind to the descriptions of item special codes 3 to 5. The raw
                // codes themselves bind further down as MalzOzelKod1 to MalzOzelKod5.
                PivotGridField MalzOzelKod3Aciklama = new PivotGridField("MalzOzelKod3Aciklama", PivotArea.FilterArea);
                MalzOzelKod3Aciklama.Caption = "Malzeme OzelKod3 Aciklama";
                PivotGridField MalzOzelKod4Aciklama = new PivotGridField("MalzOzelKod4Aciklama", PivotArea.FilterArea);
                MalzOzelKod4Aciklama.Caption = "Malzeme OzelKod4 Aciklama";
                PivotGridField MalzOzelKod5Aciklama = new PivotGridField("MalzOzelKod5Aciklama", PivotArea.FilterArea);
                MalzOzelKod5Aciklama.Caption = "Malzeme OzelKod5 Aciklama";
                PivotGridField IrsNo = new PivotGridField("IrsNo", PivotArea.FilterArea);
                IrsNo.Caption = "İrsaliye No";
                PivotGridField FaturalanmaDurumu = new PivotGridField("FaturalanmaDurumu", PivotArea.FilterArea);
                FaturalanmaDurumu.Caption = "Faturalanma Durumu";
                // Quarter and Yil are both derived from the line date, not from the invoice date.
                PivotGridField Quarter = new PivotGridField("Quarter", PivotArea.FilterArea);
                Quarter.Caption = "Quarter (Çeyrek Yıl)";
                PivotGridField Yil = new PivotGridField("Yil", PivotArea.FilterArea);
                Yil.Caption = "Yıl";
                PivotGridField fieldDepo = new PivotGridField("Depo", PivotArea.FilterArea);
                fieldDepo.Caption = "Ambar(Depo)";
                PivotGridField fieldGrupSirketi = new PivotGridField("GrupSirketi", PivotArea.FilterArea);
                fieldGrupSirketi.Caption = "Grup Şirketi(Depo)";              
                PivotGridField MalzOzelKod1 = new PivotGridField("MalzOzelKod1", PivotArea.FilterArea);
                MalzOzelKod1.Caption = "Malzeme OzelKod1";
                PivotGridField MalzOzelKod2 = new PivotGridField("MalzOzelKod2", PivotArea.FilterArea);
                MalzOzelKod2.Caption = "Malzeme OzelKod2";
                PivotGridField MalzOzelKod3 = new PivotGridField("MalzOzelKod3", PivotArea.FilterArea);
                MalzOzelKod3.Caption = "Malzeme OzelKod3";
                PivotGridField MalzOzelKod4 = new PivotGridField("MalzOzelKod4", PivotArea.FilterArea);
                MalzOzelKod4.Caption = "Malzeme OzelKod4";
                PivotGridField MalzOzelKod5 = new PivotGridField("MalzOzelKod5", PivotArea.FilterArea);
                MalzOzelKod5.Caption = "Malzeme OzelKod5";
                PivotGridField MalGrupKodu = new PivotGridField("MalGrupKodu", PivotArea.FilterArea);
                MalGrupKodu.Caption = "Malzeme Grup Kodu";
                PivotGridField MalGrupAdi = new PivotGridField("MalGrupAdi", PivotArea.FilterArea);
                MalGrupAdi.Caption = "Malzeme Grup Adı";
                // assa, attr and atrr bind MalKdvsi, Agirlik and BrutAgirlik. The two weight
                // fields show two decimals.
                PivotGridField assa = new PivotGridField("MalKdvsi", PivotArea.FilterArea);
                assa.Caption = "Malzeme Kdv Oranı";
                PivotGridField attr = new PivotGridField("Agirlik", PivotArea.FilterArea);
                attr.Caption = "Ağırlık";
                attr.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                attr.CellFormat.FormatString = "N2";
                PivotGridField atrr = new PivotGridField("BrutAgirlik", PivotArea.FilterArea);
                atrr.Caption = "Brüt Ağırlık";
                atrr.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                atrr.CellFormat.FormatString = "N2";
                PivotGridField UreticiKodu = new PivotGridField("UreticiKodu", PivotArea.FilterArea);
                UreticiKodu.Caption = "Malzeme Üretici Kodu";
                // Kur shows the transaction rate with three decimals. The currency-converted
                // amounts below show two.
                PivotGridField Kur = new PivotGridField("Kur", PivotArea.FilterArea);
                Kur.Caption = "Döviz Kuru";
                Kur.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                Kur.CellFormat.FormatString = "N3";
                PivotGridField DovizTuru = new PivotGridField("DovizTuru", PivotArea.FilterArea);
                DovizTuru.Caption = "Döviz Türü";
                PivotGridField DovizliNet = new PivotGridField("DovizliNet", PivotArea.FilterArea);
                DovizliNet.Caption = "Dövizli Net";
                DovizliNet.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                DovizliNet.CellFormat.FormatString = "N2";
                PivotGridField DovizliGenelTut = new PivotGridField("DovizliGenelTut", PivotArea.FilterArea);
                DovizliGenelTut.Caption = "Dövizli Genel";
                DovizliGenelTut.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                DovizliGenelTut.CellFormat.FormatString = "N2";
                PivotGridField Masraf = new PivotGridField("Masraf", PivotArea.FilterArea);
                Masraf.Caption = "Masraf Tutarı";
                Masraf.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                Masraf.CellFormat.FormatString = "N2";

                // aciklama collects the whole statement. Every fragment ends with a comma or a
                // space so that the next fragment can be appended directly.
                string aciklama = "";

                aciklama = "select  [TarihIrs]=T1.DATE_, ";
                // When INVOICEREF is 0 the line's own DATE_ is used. Otherwise the date comes from
                // the referenced INVOICE row. Table names are assembled from SirketNo and BolumNo,
                // so SirketNo 5 and BolumNo 1 give LG_5_1_INVOICE.
                aciklama = aciklama + "[Tarih]=(CASE WHEN T1.INVOICEREF=0 THEN T1.DATE_ ELSE  (SELECT DATE_ FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF) END ),";
                // The month number becomes a label with a two-digit prefix so that text sorting
                // follows calendar order. For example, month 3 becomes '03-Mart' and month 11
                // becomes '11-Kasım'.
                aciklama = aciklama + "[Ay]=(Select CASE DATEPART(month, (CASE WHEN T1.INVOICEREF=0 THEN T1.DATE_ ELSE  (SELECT DATE_ FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF) END ) ) WHEN 1 THEN '01-Ocak' WHEN 2 THEN '02-Şubat' ";
                aciklama = aciklama + "WHEN 3 THEN '03-Mart'WHEN 4 THEN '04-Nisan' WHEN 5 THEN '05-Mayıs' WHEN 6 THEN '06-Haziran'";
                aciklama = aciklama + "WHEN 7 THEN '07-Temmuz' WHEN 8 THEN '08-Ağustos' WHEN 9 THEN '09-Eylül' ";
                aciklama = aciklama + "WHEN 10 THEN'10-Ekim'WHEN 11 THEN'11-Kasım'WHEN 12 THEN '12-Aralık' ELSE DATENAME(month,(CASE WHEN T1.INVOICEREF=0 THEN T1.DATE_ ELSE  (SELECT DATE_ FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF) END ) )  End ),";
                // AyIrs uses the same month mapping but always reads T1.DATE_, so it can differ
                // from Ay when the invoice date and the line date fall in different months.
                aciklama = aciklama + "[AyIrs]=(Select CASE DATEPART(month, T1.DATE_) WHEN 1 THEN '01-Ocak' WHEN 2 THEN '02-Şubat' ";
                aciklama = aciklama + "WHEN 3 THEN '03-Mart'WHEN 4 THEN '04-Nisan' WHEN 5 THEN '05-Mayıs' WHEN 6 THEN '06-Haziran'";
                aciklama = aciklama + "WHEN 7 THEN '07-Temmuz' WHEN 8 THEN '08-Ağustos' WHEN 9 THEN '09-Eylül' ";
                aciklama = aciklama + "WHEN 10 THEN'10-Ekim'WHEN 11 THEN'11-Kasım'WHEN 12 THEN '12-Aralık' ELSE DATENAME(month,T1.DATE_)  End ),";
                // Each item attribute is a separate correlated scalar subquery on ITEMS keyed by
                // T1.STOCKREF. A line whose STOCKREF has no ITEMS row gets NULL in these columns.
                aciklama = aciklama + "[Stokkod]= (SELECT CODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";
                aciklama = aciklama + "[MalKdvsi]= (SELECT VAT FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";
                aciklama = aciklama + "[Ürün]= (SELECT NAME  FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";
                // TOP 1 keeps the subquery scalar when several SPECODES rows share the same code.
                // A scalar subquery that returns more than one row raises an error in SQL Server.
                // The SPETYP1=1 filter restricts matches to rows flagged for the first
                // special-code slot.
                aciklama = aciklama + "[Kategori]=  (SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE CODETYPE=1 AND SPECODETYPE =1 AND SPETYP1 =1 AND SPECODE =(SELECT SPECODE   FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )),";
                // The same lookup is repeated for SPECODE2 with SPETYP2, and the next three lines
                // use slots 3 to 5 with their matching SPETYP columns.
                aciklama = aciklama + "[AltKategori]=  (SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE CODETYPE=1 AND SPECODETYPE =1 AND SPETYP2 =1 AND SPECODE =(SELECT SPECODE2    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )),";
                aciklama = aciklama + "[MalzOzelKod3Aciklama]=  (SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE CODETYPE=1 AND SPECODETYPE =1 AND SPETYP3 =1 AND SPECODE =(SELECT SPECODE3    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )),";
                aciklama = aciklama + "[MalzOzelKod4Aciklama]=  (SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE CODETYPE=1 AND SPECODETYPE =1 AND SPETYP4 =1 AND SPECODE =(SELECT SPECODE4    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )),";
                aciklama = aciklama + "[MalzOzelKod5Aciklama]=  (SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE CODETYPE=1 AND SPECODETYPE =1 AND SPETYP5 =1 AND SPECODE =(SELECT SPECODE5    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )),";
                // Fisno is read from the INVOICE row and IrsNo from the STFICHE row, keyed by the
                // line's INVOICEREF and STFICHEREF.
                aciklama = aciklama + "[Fisno]=(SELECT FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),";
                aciklama = aciklama + "[IrsNo]=(SELECT FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF),";
                // BILLED=1 maps to 'Faturalandı'. Any other value, including NULL, maps to
                // 'İrsaliyede Bekliyor'.
                aciklama = aciklama + "[FaturalanmaDurumu]=CASE WHEN T1.BILLED=1 THEN 'Faturalandı' Else 'İrsaliyede Bekliyor' End,";
                // The WHERE clause below keeps only TRCODE 8, 3 and 7. Because of that, this
                // select can only produce the three sales labels here, and only 'Satış' for
                // TürGenel.
                aciklama = aciklama + "[Tür]=case T1.TRCODE WHEN 8 THEN 'Toptan Satış' WHEN 3 THEN 'Top.Satış İade'  WHEN 1 THEN 'Mal Alım' WHEN 6 THEN 'Alım İade' When 7 THEN 'Perakende Satış Fişi' ELSE 'Diğer' END ,";
                aciklama = aciklama + "[TürGenel]=case T1.TRCODE WHEN 8 THEN 'Satış' WHEN 3 THEN 'Satış'  WHEN 1 THEN 'Alım' WHEN 6 THEN 'Alım' When 7 THEN 'Satış' ELSE 'Diğer' END ,";
                aciklama = aciklama + "[CariKodu]=(SELECT CODE FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                aciklama = aciklama + "[CariAna]=(SELECT DEFINITION_  FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                aciklama = aciklama + "[VDaire]=(SELECT TAXOFFICE  FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                aciklama = aciklama + "[VNo]=(SELECT TAXNR  FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                aciklama = aciklama + "[Tckno]=(SELECT TCKNO  FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                // The salesman name is read from LG_SLSMAN in the database named by
                // TicariSqlDatabaseNameSystem. That name is wrapped in brackets, so it is inserted
                // as a database identifier.
                aciklama = aciklama + "[Stems]=(SELECT DEFINITION_ FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WHERE LOGICALREF=T1.SALESMANREF),";

                aciklama = aciklama + "[İlçe]=(SELECT TOWN   FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                aciklama = aciklama + "[İl]=(SELECT CITY   FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                // TRADINGGRP and the SPECODE columns below are taken raw from the client card,
                // with no description lookup.
                aciklama = aciklama + "[TicariIslem]=(SELECT TRADINGGRP   FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";

                aciklama = aciklama + "[CariOzelkod]=(SELECT SPECODE   FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                aciklama = aciklama + "[CariOzelkod2]=(SELECT SPECODE2   FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                aciklama = aciklama + "[CariOzelkod3]=(SELECT SPECODE3   FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                aciklama = aciklama + "[CariOzelkod4]=(SELECT SPECODE4   FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                aciklama = aciklama + "[CariOzelkod5]=(SELECT SPECODE5   FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                aciklama = aciklama + "[CariYetki]=(SELECT CYPHCODE   FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                // For items whose SPECODE is in BirimSetiTersMalzemeOzelKodlari, Adet is AMOUNT
                // times line-2 CONVFACT1 when UINFO1=1 (a zero factor counts as 1), and AMOUNT
                // otherwise. All other items use AMOUNT*UINFO1*UINFO2. TRCODE 2, 3 and 6 negate
                // the result, so AMOUNT 5, UINFO1 12, UINFO2 1 gives 60, or -60 under TRCODE 3.
                // The setting is pasted between the parentheses as-is, so it must already be a SQL
                // value list.
                aciklama = aciklama + "[Adet]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3,6) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3,6) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END,";
                aciklama = aciklama + "[Koli]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3,6) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK) WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3,6) THEN (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CASE WHEN CONVFACT2=0 THEN 1 ELSE CONVFACT2 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CASE WHEN CONVFACT2=0 THEN 1 ELSE CONVFACT2 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)*-1 END) END,";
                // Every amount uses the same sign rule as the quantities. With TOTAL 100,
                // VATMATRAH 90 and VATAMNT 18, Brüt is 100, IskTut 10, Net 90 and KdvTut 18. Under
                // TRCODE 2, 3 or 6 each of these is negated.
                aciklama = aciklama + "[Brüt]= CASE WHEN TRCODE NOT IN (2,3,6) THEN TOTAL ELSE TOTAL*-1 END,";
                aciklama = aciklama + "[IskTut]= CASE WHEN TRCODE NOT IN (2,3,6) THEN TOTAL-VATMATRAH ELSE (TOTAL-VATMATRAH)*-1 END,";
                aciklama = aciklama + "[Net]= CASE WHEN TRCODE NOT IN (2,3,6) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                aciklama = aciklama + "[KdvTut]= CASE WHEN TRCODE NOT IN (2,3,6) THEN VATAMNT ELSE VATAMNT*-1 END,";
                // GenelTut adds the signed Net and the signed KdvTut. In the example above that is
                // 108, or -108 for a return.
                aciklama = aciklama + " [GenelTut]= CASE WHEN TRCODE NOT IN (2,3,6) THEN VATMATRAH ELSE VATMATRAH*-1 END+CASE WHEN TRCODE NOT IN (2,3,6) THEN VATAMNT ELSE VATAMNT*-1 END  ,";

                // Masraf is the signed sum of VATMATRAH over the LINETYPE 3 lines of the same
                // invoice. The T1.INVOICEREF<>0 condition leaves lines without an invoice with no
                // matching rows, so SUM yields NULL for them. Every line of one invoice carries
                // the same Masraf value.
                aciklama = aciklama + " [Masraf]= ((CASE WHEN TRCODE NOT IN (2,3,6) THEN 1 ELSE -1 END)*(SELECT SUM (VATMATRAH) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE INVOICEREF=T1.INVOICEREF AND T1.INVOICEREF<>0 AND LINETYPE=3 )) ,";

                // The four invoice description fields are joined with spaces using +. Under SQL
                // Server's default CONCAT_NULL_YIELDS_NULL setting, one NULL part makes the whole
                // description NULL.
                aciklama = aciklama + " [Aciklama]=(SELECT GENEXP1 +' '+GENEXP2 +' '+GENEXP3 +' '+GENEXP4  FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF), ";
                // Months 1–3 map to '1.Quarter', 4–6 to '2.Quarter', and so on. For example, month
                // 8 gives '3.Quarter'.
                aciklama = aciklama + "[Quarter]=(Select CASE DATEPART(month, T1.DATE_) WHEN 1 THEN '1.Quarter' WHEN 2 THEN '1.Quarter' ";
                aciklama = aciklama + "WHEN 3 THEN '1.Quarter' WHEN 4 THEN '2.Quarter' WHEN 5 THEN '2.Quarter' WHEN 6 THEN '2.Quarter'";
                aciklama = aciklama + "WHEN 7 THEN '3.Quarter' WHEN 8 THEN '3.Quarter' WHEN 9 THEN '3.Quarter' ";
                aciklama = aciklama + "WHEN 10 THEN'4.Quarter'WHEN 11 THEN '4.Quarter' WHEN 12 THEN '4.Quarter' ELSE DATENAME(month,T1.DATE_)  End ), ";
                aciklama = aciklama + "[Yil]= DATEPART(year, T1.DATE_), ";

                // The warehouse label is built as NR, '-' and NAME from L_CAPIWHOUSE in the system
                // database, matched on T1.SOURCEINDEX and the firm number. Convert.ToInt16 turns
                // SirketNo "005" into 5. It throws if SirketNo is not a number within Int16 range,
                // and that aborts the whole report.
                aciklama = aciklama + "[Depo]=(SELECT CONVERT(VARCHAR,NR)+'-'+NAME  FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].L_CAPIWHOUSE WHERE   NR=T1.SOURCEINDEX AND FIRMNR=" + Convert.ToInt16(FormMenu.SirketNo) + "  ), ";
                // The group company is the name of the parent client card. This takes two CLCARD
                // lookups: first PARENTCLREF of the line's client, then DEFINITION_ of that
                // parent.
                aciklama = aciklama + "[GrupSirketi]=(SELECT DEFINITION_  FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE  LOGICALREF=(SELECT PARENTCLREF  FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE  LOGICALREF=T1.CLIENTREF  )), ";
                aciklama = aciklama + "[MalzOzelKod1]=  (SELECT SPECODE    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";
                aciklama = aciklama + "[MalzOzelKod2]=  (SELECT SPECODE2    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";
                aciklama = aciklama + "[MalzOzelKod3]=  (SELECT SPECODE3    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";
                aciklama = aciklama + "[MalzOzelKod4]=  (SELECT SPECODE4    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";
                aciklama = aciklama + "[MalzOzelKod5]=  (SELECT SPECODE5    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ), ";
                aciklama = aciklama + "[MalGrupKodu]= (SELECT STGRPCODE    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ), ";
                // The material group name comes from SPECODES rows with CODETYPE 4 and SPECODETYPE
                // 0 whose code equals the item's STGRPCODE.
                aciklama = aciklama + "[MalGrupAdi]=(SELECT TOP 1 DEFINITION_ FROM  LG_" + FormMenu.SirketNo + "_SPECODES WHERE   (CODETYPE = 4) AND (SPECODETYPE = 0) AND SPECODE=(SELECT STGRPCODE    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )), ";



                aciklama = aciklama + "[Agirlik]= (CASE WHEN  (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  then  (SELECT TOP 1  WEIGHT FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)  else (SELECT TOP 1  WEIGHT FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF)  end )* (CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3,6) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3,6) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END )     ,";
                // BrutAgirlik repeats the Agirlik expression with GROSSWEIGHT in place of WEIGHT.
                aciklama = aciklama + "[BrutAgirlik]= (CASE WHEN  (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  then  (SELECT TOP 1  GROSSWEIGHT FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)  else (SELECT TOP 1  GROSSWEIGHT FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF)  end )* (CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3,6) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3,6) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END ) ,    ";



                aciklama = aciklama + "[UreticiKodu]=(SELECT  PRODUCERCODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF),  ";
                // Kur is the line's TRRATE as stored, with no sign applied.
                aciklama = aciklama + " [Kur]=TRRATE,";
                // TRCURR 0 is labelled 'TL'. Other currencies are looked up in L_CURRENCYLIST for
                // this firm, and that table name is not prefixed with the system database name, so
                // it resolves in the connection's current database. FIRMNR is compared with a
                // quoted number built from SirketNo.
                aciklama = aciklama + " [DovizTuru]= CASE  WHEN TRCURR=0 THEN 'TL' ELSE (SELECT CURCODE from [L_CURRENCYLIST] where  FIRMNR='" + Convert.ToInt32(FormMenu.SirketNo) + "' AND CURTYPE=T1.TRCURR  ) END, ";
                // DovizliNet is the signed net divided by TRRATE, with a zero rate treated as 1.
                // Net 1000 at rate 20 gives 50, while rate 0 leaves 1000.
                aciklama = aciklama + " [DovizliNet]= (CASE WHEN TRCODE NOT IN (2,3,6) THEN VATMATRAH ELSE VATMATRAH*-1 END)/(CASE WHEN TRRATE=0 THEN 1 ELSE TRRATE END ) ,";
                // This is the last select column, so it has no trailing comma before the FROM
                // added next. DovizliGenelTut is (Net + VAT) divided by the rate, using the same
                // zero guard.
                aciklama = aciklama + " [DovizliGenelTut]= (CASE WHEN TRCODE NOT IN (2,3,6) THEN VATMATRAH ELSE VATMATRAH*-1 END+CASE WHEN TRCODE NOT IN (2,3,6) THEN VATAMNT ELSE VATAMNT*-1 END ) /(CASE WHEN TRRATE=0 THEN 1 ELSE TRRATE END )  ";



                // Every correlated subquery above refers to alias T1, so this alias has to stay
                // T1.
                aciklama = aciklama + " FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE T1 WITH(NOLOCK) where ";
                // Only lines with TRCODE 8, 3 or 7 that are not cancelled are kept. Lines with
                // LINETYPE 2, 3 or 4 are excluded.
                aciklama = aciklama + " T1.TRCODE IN(8,3,7) AND CANCELLED=0  AND  TRCODE NOT IN(11,12,13,14,25,50,51)  AND  T1.LINETYPE  NOT IN(4,2,3) ";
                // Lines whose invoice has DEVIR=3 are dropped.
                aciklama = aciklama + " AND INVOICEREF NOT IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE DEVIR=3 )";

                if (filtrevar)
                {
                    // With EmanetUygulamasiVar, a line with INVOICEREF above 0 is tested on its
                    // invoice's date, and any other line on its own DATE_. This matches the way
                    // the Tarih column is chosen. Without the flag, only T1.DATE_ is tested.
                    if (FormMenu.EmanetUygulamasiVar)
                    {
                        // Each bound is sent as day-month-year text and parsed with SQL Server
                        // style 103 (dd/mm/yyyy). Day 5 of month 3 becomes '5-3-' followed by the
                        // four-digit year. Both ends are inclusive at midnight, because .Date
                        // drops the time part.
                        aciklama = aciklama + " AND ( (  (CASE WHEN INVOICEREF>0   THEN   1   else 0 end )=1  and  INVOICEREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE   DATE_>=CONVERT(datetime, '" + baslangic.Date.Day.ToString() + "-" + baslangic.Date.Month.ToString() + "-" + baslangic.Date.Year.ToString() + "',103)  AND DATE_<=CONVERT(datetime, '" + bitis.Date.Day.ToString() + "-" + bitis.Date.Month.ToString() + "-" + bitis.Date.Year.ToString() + "',103) ) )  ";
                        aciklama = aciklama + "  or ((CASE WHEN INVOICEREF>0  THEN   1   else 0 end )=0  and DATE_>=CONVERT(datetime, '" + baslangic.Date.Day.ToString() + "-" + baslangic.Date.Month.ToString() + "-" + baslangic.Date.Year.ToString() + "',103)  AND DATE_<=CONVERT(datetime, '" + bitis.Date.Day.ToString() + "-" + bitis.Date.Month.ToString() + "-" + bitis.Date.Year.ToString() + "',103)  ) )  ";
                    }
                    else
                    {
                        // This range test is the one used when EmanetUygulamasiVar is off.
                        aciklama = aciklama + " AND T1.DATE_>=CONVERT(datetime,'" + baslangic.Date.Day.ToString() + "-" + baslangic.Date.Month.ToString() + "-" + baslangic.Date.Year.ToString() + "',103)  AND T1.DATE_<=CONVERT(datetime,'" + bitis.Date.Day.ToString() + "-" + bitis.Date.Month.ToString() + "-" + bitis.Date.Year.ToString() + "',103)  ";
                    }
                    // As in the TBL-table branch: the item name, the item's special code or the account name.
                    string arananSql = aranan.Replace("'", "''");
                    // aranan is dereferenced unconditionally on the line above, so it must not be
                    // null when filtrevar is true in this branch. An empty aranan adds no search
                    // condition at all.
                    if (aranan != "")
                    {
                        // The text matches anywhere in the item name or the item SPECODE, or
                        // anywhere in the client card name. Any one of the three is enough.
                        aciklama = aciklama + " AND ( T1.STOCKREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE NAME LIKE '%" + arananSql + "%' OR SPECODE LIKE '%" + arananSql + "%') ";
                        aciklama = aciklama + " OR T1.CLIENTREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE DEFINITION_ LIKE '%" + arananSql + "%') ) ";
                    }
                }
                // The account filter compares CLCARD.CODE against the quoted list built at the
                // start of the method.
                if (checkBoxCariHesapFiltre.Checked)
                {
                    aciklama = aciklama + " AND T1.CLIENTREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE IN (" + cariarama + ")) ";
                }

                // This appends a second select with UNION ALL. It supplies zero-valued rows for
                // every account that passes the CARI filters, so those accounts appear in the
                // pivot even without sales lines. UNION ALL matches columns by position and takes
                // names from the first select. Every column added to the first select therefore
                // needs a placeholder at the same position here.
                if (checkEditSatisiolmayanraporla.Checked)
                {
                    // Tarih here is simply the line date, with no invoice lookup.
                    aciklama = aciklama + " UNION ALL select  [TarihIrs]=T1.DATE_, [Tarih]=T1.DATE_, ";
                    aciklama = aciklama + " [Ay]=(Select CASE DATEPART(month, T1.DATE_) WHEN 1 THEN '01-Ocak' WHEN 2 THEN '02-Şubat' ";
                    aciklama = aciklama + " WHEN 3 THEN '03-Mart'WHEN 4 THEN '04-Nisan' WHEN 5 THEN '05-Mayıs' WHEN 6 THEN '06-Haziran'";
                    aciklama = aciklama + " WHEN 7 THEN '07-Temmuz' WHEN 8 THEN '08-Ağustos' WHEN 9 THEN '09-Eylül' ";
                    aciklama = aciklama + " WHEN 10 THEN'10-Ekim'WHEN 11 THEN'11-Kasım'WHEN 12 THEN '12-Aralık' ELSE DATENAME(month,T1.DATE_)  End ),";
                    aciklama = aciklama + " [AyIrs]=(Select CASE DATEPART(month, T1.DATE_) WHEN 1 THEN '01-Ocak' WHEN 2 THEN '02-Şubat' WHEN 3 THEN '03-Mart'WHEN 4 THEN '04-Nisan' WHEN 5 THEN '05-Mayıs' WHEN 6 THEN '06-Haziran' WHEN 7 THEN '07-Temmuz' WHEN 8 THEN '08-Ağustos' WHEN 9 THEN '09-Eylül' WHEN 10 THEN'10-Ekim'WHEN 11 THEN'11-Kasım'WHEN 12 THEN '12-Aralık' ELSE DATENAME(month,T1.DATE_)  End ),";
                    // Text columns are padded with '' and amounts with 0, so column positions and
                    // types line up with the first select.
                    aciklama = aciklama + " [Stokkod]='',[MalKdvsi]=0,[Ürün]='',[Kategori]= '',[AltKategori]='',[MalzOzelKod3Aciklama]= '',";
                    aciklama = aciklama + " [MalzOzelKod4Aciklama]='',[MalzOzelKod5Aciklama]= '',\t[Fisno]='',[IrsNo]='',[FaturalanmaDurumu]='',";
                    // The account attributes come directly from the joined CARI row instead of
                    // through subqueries.
                    aciklama = aciklama + " [Tür]='',[TürGenel]='',[CariKodu]=CARI.CODE,[CariAna]=CARI.DEFINITION_ ,[VDaire]=CARI.TAXOFFICE,";
                    aciklama = aciklama + " [VNo]=CARI.TAXNR,[Tckno]=CARI.TCKNO,[Stems]='',[İlçe]=CARI.TOWN,[İl]=CARI.CITY,";
                    aciklama = aciklama + " [TicariIslem]= CARI.TRADINGGRP ,[CariOzelkod]= CARI.SPECODE,[CariOzelkod2]= CARI.SPECODE2,";
                    aciklama = aciklama + " [CariOzelkod3]= CARI.SPECODE3,[CariOzelkod4]= CARI.SPECODE4,[CariOzelkod5]= CARI.SPECODE5,";
                    aciklama = aciklama + " [CariYetki]= CARI.CYPHCODE,[Adet]=0,[Koli]=0,[Brüt]=0,[IskTut]= 0,[Net]=0,[KdvTut]=0,";
                    aciklama = aciklama + " [GenelTut]=0,[Masraf]=0,[Aciklama]='',";
                    aciklama = aciklama + " [Quarter]=(Select CASE DATEPART(month, T1.DATE_) WHEN 1 THEN '1.Quarter' WHEN 2 THEN '1.Quarter'";
                    aciklama = aciklama + " WHEN 3 THEN '1.Quarter' WHEN 4 THEN '2.Quarter' WHEN 5 THEN '2.Quarter' WHEN 6 THEN '2.Quarter'";
                    aciklama = aciklama + " WHEN 7 THEN '3.Quarter' WHEN 8 THEN '3.Quarter' WHEN 9 THEN '3.Quarter' ";
                    aciklama = aciklama + " WHEN 10 THEN'4.Quarter'WHEN 11 THEN '4.Quarter' WHEN 12 THEN '4.Quarter' ELSE DATENAME(month,T1.DATE_)  End ),";
                    aciklama = aciklama + " [Yil]= DATEPART(year, T1.DATE_),";
                    aciklama = aciklama + " [Depo]='',";
                    // This subquery reads CARI.PARENTCLREF, which is why that column appears in
                    // the GROUP BY below.
                    aciklama = aciklama + " [GrupSirketi]=(SELECT DEFINITION_  FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE  LOGICALREF= CARI.PARENTCLREF),";
                    aciklama = aciklama + " [MalzOzelKod1]= '',[MalzOzelKod2]= '',[MalzOzelKod3]= '',[MalzOzelKod4]= '',[MalzOzelKod5]= '',";
                    aciklama = aciklama + " [MalGrupKodu]='',[MalGrupAdi]='',[Agirlik]= 0,[BrutAgirlik]= 0,[UreticiKodu]='', ";
                    // These rows are fixed to rate 1, currency 'TL' and zero converted amounts.
                    aciklama = aciklama + " [Kur]=1,";
                    aciklama = aciklama + " [DovizTuru]='TL', ";
                    aciklama = aciklama + " [DovizliNet]=0,";
                    aciklama = aciklama + " [DovizliGenelTut]=0 ";
                    // STLINE and CLCARD are listed without a join condition, so every line pairs
                    // with every account. The GROUP BY then collapses the pairs to one row per
                    // distinct line date and account.
                    aciklama = aciklama + " FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE T1,LG_" + FormMenu.SirketNo + "_CLCARD CARI WHERE   ";
                    // Only accounts with CARDTYPE other than 4 and ACTIVE=0 take part. No TRCODE
                    // or CANCELLED condition applies to the lines in this part.
                    aciklama = aciklama + "  CARI.CARDTYPE NOT IN (4) AND CARI.ACTIVE =0";

                    // The same date conditions as in the first select are applied here. The search
                    // text is not applied to this part.
                    if (filtrevar)
                    {
                        if (FormMenu.EmanetUygulamasiVar)
                        {
                            aciklama = aciklama + " AND ( (  (CASE WHEN INVOICEREF>0   THEN   1   else 0 end )=1  and  INVOICEREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE   DATE_>=CONVERT(datetime, '" + baslangic.Date.Day.ToString() + "-" + baslangic.Date.Month.ToString() + "-" + baslangic.Date.Year.ToString() + "',103)  AND DATE_<=CONVERT(datetime, '" + bitis.Date.Day.ToString() + "-" + bitis.Date.Month.ToString() + "-" + bitis.Date.Year.ToString() + "',103) ) )  ";
                            aciklama = aciklama + "  or ((CASE WHEN INVOICEREF>0  THEN   1   else 0 end )=0  and DATE_>=CONVERT(datetime, '" + baslangic.Date.Day.ToString() + "-" + baslangic.Date.Month.ToString() + "-" + baslangic.Date.Year.ToString() + "',103)  AND DATE_<=CONVERT(datetime, '" + bitis.Date.Day.ToString() + "-" + bitis.Date.Month.ToString() + "-" + bitis.Date.Year.ToString() + "',103)  ) )  ";
                        }
                        else
                        {
                            aciklama = aciklama + " AND T1.DATE_>=CONVERT(datetime,'" + baslangic.Date.Day.ToString() + "-" + baslangic.Date.Month.ToString() + "-" + baslangic.Date.Year.ToString() + "',103)  AND T1.DATE_<=CONVERT(datetime,'" + bitis.Date.Day.ToString() + "-" + bitis.Date.Month.ToString() + "-" + bitis.Date.Year.ToString() + "',103)  ";
                        }
                    }
                    // This part filters on CARI.CODE directly, because no line-to-account link
                    // exists in it.
                    if (checkBoxCariHesapFiltre.Checked)
                    {
                        aciklama = aciklama + " AND CARI.CODE IN (" + cariarama + ") ";
                    }

                    
                    // Every CARI column used outside an aggregate, including PARENTCLREF for the
                    // correlated subquery, must be listed here. Otherwise SQL Server rejects the
                    // statement.
                    aciklama = aciklama + " GROUP BY T1.DATE_, CARI.CODE, CARI.DEFINITION_ ,CARI.TAXOFFICE,CARI.TAXNR,CARI.TCKNO,CARI.TOWN,CARI.CITY, CARI.TRADINGGRP,";
                    aciklama = aciklama + " CARI.SPECODE,CARI.SPECODE2,CARI.SPECODE3,CARI.SPECODE4,CARI.SPECODE5,CARI.CYPHCODE,CARI.PARENTCLREF";
                }

                // The finished statement and the form field kaynak_tablo are passed to
                // Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met, and the table is
                // then bound to the grid.
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(kaynak_tablo, aciklama);
                pivotGridControl1.DataSource = kaynak_tablo;

                // Fields are cleared before the new set is added, so a second run does not keep
                // the previous fields next to the new ones.
                pivotGridControl1.Fields.Clear();

                // The order of this array sets the Fields indices used below. fieldtür is 0, and
                // the first fifteen entries run up to fieldtcno at index 14.
                pivotGridControl1.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            fieldtür,
            fieldayirs,
            fieldIrstarih,
            fieldfisno,
            fieldici,
            fieldici2,
            fieldcarikodu,
            fieldalt2,
            fieldkategori,
            fieldaltkategori,
            fieldürün,
            fieldstems,
            fieldvdaire,
            fieldvno,
            fieldtcno,
            fieldstokkodu,
            fieldTür,
            fieldTicariIslem,
            cariOzelkod,
            cariOzelkod2,
            cariOzelkod3,
            cariOzelkod4,
            cariOzelkod5,
            cariYetki,
            MalzOzelKod3Aciklama,
            MalzOzelKod4Aciklama,
            MalzOzelKod5Aciklama,
            FaturalanmaDurumu,
            IrsNo,
            Quarter,
            Yil,
            fieldDepo,
            fieldGrupSirketi,
            MalzOzelKod1,
            MalzOzelKod2,
            MalzOzelKod3,
            MalzOzelKod4,
            MalzOzelKod5,
            MalGrupKodu,
            MalGrupAdi,
            assa,
            fieldadet,
            fieldkoli,
            fieldbrüt,
            fieldnet,
            fieldiskTutar,
            fieldKdvTutar,
            fieldGenelTutar,
            attr,
            atrr,
            UreticiKodu,
            Kur,
            DovizTuru,
            DovizliNet,
            DovizliGenelTut,
            Masraf,
            fieldtarih,
            fielday}
        );

                // The chart takes the pivot grid itself as its data source. It reads the "Series",
                // "Arguments" and "Values" members that the DevExpress pivot grid exposes for
                // chart binding.
                chartControl1.DataSource = pivotGridControl1;
                chartControl1.SeriesDataMember = "Series";
                chartControl1.SeriesTemplate.ArgumentDataMember = "Arguments";
                chartControl1.SeriesTemplate.ValueDataMembers.AddRange(new string[] { "Values" });
                // Legend entries show both the argument and the values of each point.
                chartControl1.SeriesTemplate.LegendPointOptions.PointView = DevExpress.XtraCharts.PointView.ArgumentAndValues;

                // The cell selection is set from whatever CreateSelectedPoints returns. The grid
                // must already have its fields and data source at this point.
                pivotGridControl1.Cells.MultiSelection.SetSelection(CreateSelectedPoints());

                // Indices 0 to 14 are the text and date fields from fieldtür through fieldtcno.
                // They get a Custom summary type, so reordering the array above changes which
                // fields receive it.
                pivotGridControl1.Fields[0].SummaryType = PivotSummaryType.Custom;
                pivotGridControl1.Fields[1].SummaryType = PivotSummaryType.Custom;
                pivotGridControl1.Fields[2].SummaryType = PivotSummaryType.Custom;
                pivotGridControl1.Fields[3].SummaryType = PivotSummaryType.Custom;
                pivotGridControl1.Fields[4].SummaryType = PivotSummaryType.Custom;
                pivotGridControl1.Fields[5].SummaryType = PivotSummaryType.Custom;
                pivotGridControl1.Fields[6].SummaryType = PivotSummaryType.Custom;
                pivotGridControl1.Fields[7].SummaryType = PivotSummaryType.Custom;
                pivotGridControl1.Fields[8].SummaryType = PivotSummaryType.Custom;
                pivotGridControl1.Fields[9].SummaryType = PivotSummaryType.Custom;
                pivotGridControl1.Fields[10].SummaryType = PivotSummaryType.Custom;
                pivotGridControl1.Fields[11].SummaryType = PivotSummaryType.Custom;
                pivotGridControl1.Fields[12].SummaryType = PivotSummaryType.Custom;
                pivotGridControl1.Fields[13].SummaryType = PivotSummaryType.Custom;
                pivotGridControl1.Fields[14].SummaryType = PivotSummaryType.Custom;
            }
            else
            {
                // This branch reads TBLFATUIRS headers and TBLSTHAR lines. Its field names differ
                // from the other branch in places, for example İskTut with a dotted capital I, and
                // each must match this branch's query aliases.
                PivotGridField fiedlstube = new PivotGridField("Şube", PivotArea.FilterArea);
                fiedlstube.Caption = "Şube";
                PivotGridField fieldici2 = new PivotGridField("İlçe", PivotArea.FilterArea);
                fieldici2.Caption = "İlçe";
                PivotGridField fieldici = new PivotGridField("İl", PivotArea.FilterArea);
                fieldici.Caption = "İl";
                PivotGridField fieldCari = new PivotGridField("CariGrup", PivotArea.FilterArea);
                fieldCari.Caption = "Cari Grubu";
                PivotGridField fieldürün = new PivotGridField("Ürün", PivotArea.FilterArea);
                fieldürün.Caption = "Ürün";
                PivotGridField fieldDepo = new PivotGridField("Depo", PivotArea.FilterArea);
                fieldDepo.Caption = "Depo";
                PivotGridField fielday = new PivotGridField("Ay", PivotArea.FilterArea);
                fielday.Caption = "Ay";
                PivotGridField fieldquarter = new PivotGridField("Quarter", PivotArea.FilterArea);
                fieldquarter.Caption = "Quarter";
                // Hafta is a week-of-year number computed in SQL.
                PivotGridField fieldhf = new PivotGridField("Hafta", PivotArea.FilterArea);
                fieldhf.Caption = "Hafta";
                PivotGridField fieldtür = new PivotGridField("Tür", PivotArea.FilterArea);
                fieldtür.Caption = "Tür";
                PivotGridField fieldtür2 = new PivotGridField("StokTürü", PivotArea.FilterArea);
                fieldtür2.Caption = "Stok Kart Türü";
                // Yön shows whether the stock line is an entry ('Giriş') or an exit ('Çıkış').
                PivotGridField fieldGcTur = new PivotGridField("Yön", PivotArea.FilterArea);
                fieldGcTur.Caption = "Giriş/Çıkış";
                PivotGridField fieldfisno = new PivotGridField("Fisno", PivotArea.FilterArea);
                fieldfisno.Caption = "Fiş No";
                PivotGridField fieldcar = new PivotGridField("Tarih", PivotArea.FilterArea);
                fieldcar.Caption = "Tarih";
                fieldcar.CellFormat.FormatString = "d";
                fieldcar.ValueFormat.FormatString = "dd-MM-yyyy";
                // Kategori starts in RowArea here as well, but in this branch it is fed from the
                // item's KOD_5 group name.
                PivotGridField fieldkategori = new PivotGridField("Kategori", PivotArea.RowArea);
                fieldkategori.Caption = "Kategori (Kod 5)";
                PivotGridField fieldaltkategori = new PivotGridField("AltKategori", PivotArea.FilterArea);
                fieldaltkategori.Caption = "Grup Kodu";
                PivotGridField fieldkod1 = new PivotGridField("Kod1", PivotArea.FilterArea);
                fieldkod1.Caption = "Kod 1";
                PivotGridField fieldkod2 = new PivotGridField("Kod2", PivotArea.FilterArea);
                fieldkod2.Caption = "Kod 2";
                PivotGridField fieldStems = new PivotGridField("Stems", PivotArea.FilterArea);
                fieldStems.Caption = "Satış Temsilcisi";
                PivotGridField fieldalt = new PivotGridField("Cari", PivotArea.FilterArea);
                fieldalt.Caption = "Cari Şb";
                PivotGridField fieldalt2 = new PivotGridField("CariAna", PivotArea.FilterArea);
                fieldalt2.Caption = "Cari Hesap";
                PivotGridField fieldAdres = new PivotGridField("CariAdres", PivotArea.FilterArea);
                fieldAdres.Caption = "Cari Adres";
                PivotGridField fieldCTel = new PivotGridField("CariTel", PivotArea.FilterArea);
                fieldCTel.Caption = "Cari Tel";
                PivotGridField fieldCod = new PivotGridField("CariKodu", PivotArea.FilterArea);
                fieldCod.Caption = "Cari Kodu";
                PivotGridField fieldadet = new PivotGridField("Adet", PivotArea.FilterArea);
                fieldadet.Caption = "Miktar Ana Brm (Adet)";
                fieldadet.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                fieldadet.CellFormat.FormatString = "N0";
                PivotGridField fieldkoli = new PivotGridField("Koli", PivotArea.FilterArea);
                fieldkoli.Caption = "Miktar 2.Brm";
                fieldkoli.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                fieldkoli.CellFormat.FormatString = "N1";
                // The third-unit quantity binds to the column alias 3Brm and shows two decimals.
                PivotGridField fieldgalon = new PivotGridField("3Brm", PivotArea.FilterArea);
                fieldgalon.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                fieldgalon.CellFormat.FormatString = "N2";
                fieldgalon.Caption = "Miktar 3.Brm";
                PivotGridField fieldbrüt = new PivotGridField("Brüt", PivotArea.FilterArea);
                fieldbrüt.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                fieldbrüt.CellFormat.FormatString = "C";
                PivotGridField fieldnet = new PivotGridField("Net", PivotArea.FilterArea);
                fieldnet.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                fieldnet.CellFormat.FormatString = "C";
                PivotGridField fieldiskTutar = new PivotGridField("İskTut", PivotArea.FilterArea);
                fieldiskTutar.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                fieldiskTutar.CellFormat.FormatString = "C";
                fieldiskTutar.Caption = "İskonto Tutarı";
                PivotGridField fieldKdvTutar = new PivotGridField("KdvTut", PivotArea.FilterArea);
                fieldKdvTutar.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                fieldKdvTutar.CellFormat.FormatString = "C";
                PivotGridField fieldGenelTutar = new PivotGridField("GenelTut", PivotArea.FilterArea);
                fieldGenelTutar.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                fieldGenelTutar.CellFormat.FormatString = "C";
                // AcikTutar binds to a column that the query always sets to 0.
                PivotGridField fieldKalan = new PivotGridField("AcikTutar", PivotArea.FilterArea);
                fieldKalan.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                fieldKalan.CellFormat.FormatString = "C";

                // The purchase and sale list prices have no format. Their summary type is set to
                // Average by index later.
                PivotGridField fieldAlis1 = new PivotGridField("Alisfiyat1", PivotArea.FilterArea);
                fieldAlis1.Caption = "Alış Fiyatı 1";
                PivotGridField fieldSatıs1 = new PivotGridField("Satisfiyat1", PivotArea.FilterArea);
                fieldSatıs1.Caption = "Satış Fiyatı 1";

                PivotGridField fieldAlimSatis = new PivotGridField("AlimSatis", PivotArea.FilterArea);
                fieldAlimSatis.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                fieldAlimSatis.CellFormat.FormatString = "C";
                fieldAlimSatis.Caption = "Alış/Satış";

                PivotGridField fieldStok = new PivotGridField("Stokkod", PivotArea.FilterArea);
                fieldStok.Caption = "Stok Kodu";
                PivotGridField fieldaciklama1 = new PivotGridField("Aciklama", PivotArea.FilterArea);
                fieldaciklama1.Caption = "Fatura Açıklaması";
                PivotGridField fieldKod47 = new PivotGridField("CariPlasiyer", PivotArea.FilterArea);
                fieldKod47.Caption = "Cari Hesap Plasiyeri";
                PivotGridField fieldKod48 = new PivotGridField("CariAciklama1", PivotArea.FilterArea);
                fieldKod48.Caption = "Cari Hesap Aciklama1";
                PivotGridField fieldKod50 = new PivotGridField("CariSaticiHesabı", PivotArea.FilterArea);
                fieldKod50.Caption = "Ürün Satıcı Hesabı";

                PivotGridField fieldKod49 = new PivotGridField("StemsGrup", PivotArea.FilterArea);
                fieldKod49.Caption = "Plasiyer Grubu";

                PivotGridField fieldMFMiktar = new PivotGridField("MFMiktar", PivotArea.FilterArea);
                fieldMFMiktar.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                fieldMFMiktar.CellFormat.FormatString = "N2";
                fieldMFMiktar.Caption = "Mal Fazlası Miktarı";

                PivotGridField fieldMFTutar = new PivotGridField("MFTutar", PivotArea.FilterArea);
                fieldMFTutar.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                fieldMFTutar.CellFormat.FormatString = "C";

                // This field shows whether the grouped lines carry any net price, as computed by
                // BedelsizDurumu in the query.
                PivotGridField fieldBedeliDurum = new PivotGridField("BedelsizDurumu", PivotArea.FilterArea);
                fieldBedeliDurum.Caption = "Bedelsiz / Normal Satış";

                PivotGridField fielKdvoran = new PivotGridField("Kdvoran", PivotArea.FilterArea);
                fielKdvoran.Caption = "Ürün Kdv Oranı";

                PivotGridField fieldKod1 = new PivotGridField("Kod3", PivotArea.FilterArea);
                fieldKod1.Caption = "Kod 3";
                PivotGridField fieldKod2 = new PivotGridField("Kod4", PivotArea.FilterArea);
                fieldKod2.Caption = "Kod 4";
                PivotGridField fieldKod3 = new PivotGridField("Kod5", PivotArea.FilterArea);
                fieldKod3.Caption = "Kod 5";
                PivotGridField fieldCSatirsıKod1 = new PivotGridField("CariKod1", PivotArea.FilterArea);
                fieldCSatirsıKod1.Caption = "Cari Kod 1";
                PivotGridField fieldCSatirsıKod2 = new PivotGridField("CariKod2", PivotArea.FilterArea);
                fieldCSatirsıKod2.Caption = "Cari Kod 2";
                PivotGridField fieldCSatirsıKod3 = new PivotGridField("CariKod3", PivotArea.FilterArea);
                fieldCSatirsıKod3.Caption = "Cari Kod 3";
                PivotGridField fieldCSatirsıKod4 = new PivotGridField("CariKod4", PivotArea.FilterArea);
                fieldCSatirsıKod4.Caption = "Cari Kod 4";
                PivotGridField fieldCSatirsıKod5 = new PivotGridField("CariKod5", PivotArea.FilterArea);
                fieldCSatirsıKod5.Caption = "Cari Kod 5";
                PivotGridField fieldEkAcik1 = new PivotGridField("EKACIK1", PivotArea.FilterArea);
                fieldEkAcik1.Caption = "Ek Açıklama1";
                PivotGridField fieldEkAcik2 = new PivotGridField("EKACIK2", PivotArea.FilterArea);
                fieldEkAcik2.Caption = "Ek Açıklama2";
                PivotGridField fieldEkAcik3 = new PivotGridField("EKACIK3", PivotArea.FilterArea);
                fieldEkAcik3.Caption = "Ek Açıklama3";
                PivotGridField fieldEkAcik4 = new PivotGridField("EKACIK4", PivotArea.FilterArea);
                fieldEkAcik4.Caption = "Ek Açıklama4";
                PivotGridField fieldEkAcik5 = new PivotGridField("EKACIK5", PivotArea.FilterArea);
                fieldEkAcik5.Caption = "Ek Açıklama5";
                PivotGridField fieldEkAcik6 = new PivotGridField("EKACIK6", PivotArea.FilterArea);
                fieldEkAcik6.Caption = "Ek Açıklama6";
                PivotGridField fieldEkAcik7 = new PivotGridField("EKACIK7", PivotArea.FilterArea);
                fieldEkAcik7.Caption = "Ek Açıklama7";
                PivotGridField fieldEkAcik8 = new PivotGridField("EKACIK8", PivotArea.FilterArea);
                fieldEkAcik8.Caption = "Ek Açıklama8";
                PivotGridField fieldEkAcik9 = new PivotGridField("EKACIK9", PivotArea.FilterArea);
                fieldEkAcik9.Caption = "Ek Açıklama9";

                string aciklama = "";

                aciklama = " SELECT [Tarih]=TBLFATUIRS.TARIH,[Fisno]=TBLFATUIRS.FATIRS_NO,";
                // The FormMenu service-card setting is compared as one quoted literal in a simple
                // CASE. The item's KOD_5 therefore matches only when it equals that whole string.
                // KOD_5 '91' maps to 'Gider', and everything else maps to 'Malzeme'.
                aciklama = aciklama + " [StokTürü]=CASE (SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "'  ";
                aciklama = aciklama + " THEN 'F.Farkı/Hizmet Bed.' WHEN '91' THEN 'Gider' ELSE 'Malzeme' END , ";
                aciklama = aciklama + " [Ay]=(Select CASE DATEPART(month, TBLFATUIRS.TARIH) WHEN 1 THEN '01-Ocak' WHEN 2 THEN '02-Şubat'  ";
                aciklama = aciklama + " WHEN 3 THEN '03-Mart'WHEN 4 THEN '04-Nisan' WHEN 5 THEN '05-Mayıs' WHEN 6 THEN '06-Haziran'  ";
                aciklama = aciklama + " WHEN 7 THEN '07-Temmuz' WHEN 8 THEN '08-Ağustos' WHEN 9 THEN '09-Eylül' ";
                aciklama = aciklama + " WHEN 10 THEN'10-Ekim'WHEN 11 THEN'11-Kasım'WHEN 12 THEN '12-Aralık' ELSE DATENAME(month,TBLFATUIRS.TARIH)  End ), ";
                aciklama = aciklama + " [Quarter]=(Select CASE DATEPART(month, TBLFATUIRS.TARIH) WHEN 1 THEN '1.Quarter' WHEN 2 THEN '1.Quarter'  ";
                aciklama = aciklama + " WHEN 3 THEN '1.Quarter'WHEN 4 THEN '2.Quarter' WHEN 5 THEN '2.Quarter' WHEN 6 THEN '2.Quarter'  ";
                aciklama = aciklama + " WHEN 7 THEN '3.Quarter' WHEN 8 THEN '3.Quarter' WHEN 9 THEN '3.Quarter'  ";
                aciklama = aciklama + " WHEN 10 THEN'4.Quarter'WHEN 11 THEN'4.Quarter'WHEN 12 THEN '4.Quarter' ELSE  'Diğer' End ), ";
                // DATEPART(wk, …) depends on the session's DATEFIRST setting, so the same date can
                // fall in different weeks under different settings.
                aciklama = aciklama + " [Hafta]=DATEPART(wk,TBLFATUIRS.TARIH),";
                // Cari is looked up through the header's CARI_KOD2. Every other account column
                // uses CARI_KODU.
                aciklama = aciklama + " [Cari]=(SELECT dbo.TRK(CARI_ISIM) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KOD2), ";
                aciklama = aciklama + " [CariGrup]=(SELECT  dbo.TRK(GRUP_ISIM) FROM  TBLCAGRUP WHERE GRUP_KOD=(SELECT GRUP_KODU FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU)), ";
                aciklama = aciklama + " [CariAna]=(SELECT dbo.TRK(CARI_ISIM) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU), ";
                aciklama = aciklama + " [CariAdres]=(SELECT dbo.TRK(CARI_ADRES) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU), ";
                aciklama = aciklama + " [CariKodu]=(TBLFATUIRS.CARI_KODU), ";
                aciklama = aciklama + " [CariTel]=(SELECT dbo.TRK(CARI_TEL) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU), ";
                aciklama = aciklama + " [İl]=(SELECT dbo.TRK(CARI_IL) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU ), ";
                aciklama = aciklama + " [İlçe]=(SELECT dbo.TRK(CARI_ILCE) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU ), ";
                // NULLIF turns an empty salesman description into NULL. Under the default
                // concatenation setting, the whole 'code-description' value then becomes NULL.
                aciklama = aciklama + " [Stems]=(select dbo.TRK(PLASIYER_KODU)+'-'+NULLIF(dbo.TRK(PLASIYER_ACIKLAMA),'') from  TBLCARIPLASIYER WHERE PLASIYER_KODU=TBLFATUIRS.PLA_KODU ), ";
                aciklama = aciklama + " [StemsGrup]=(select dbo.TRK(GRUPKODU) from  TBLCARIPLASIYER WHERE PLASIYER_KODU=TBLFATUIRS.PLA_KODU ), ";
                aciklama = aciklama + " [Şube]=( SELECT CONVERT(VARCHAR,SUBE_KODU)+'-'+DBO.TRK(UNVAN)  FROM  TBLSUBELER WHERE [SUBE_KODU]=TBLFATUIRS.SUBE_KODU ) , ";
                aciklama = aciklama + " [Depo]=(SELECT DBO.TRK(DEPO_ISMI) FROM  [TBLSTOKDP] WHERE [DEPO_KODU]=TBLSTHAR.DEPO_KODU ), ";

                // This is the name of the account stored as SATICI_KODU on the item card, found
                // through two nested lookups.
                aciklama = aciklama + "[CariSaticiHesabı]=(SELECT dbo.TRK(CARI_ISIM) FROM TBLCASABIT WHERE CARI_KOD=( SELECT SATICI_KODU  from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU)  ),";

                aciklama = aciklama + " [Ürün]=(SELECT dbo.TRK(STOK_ADI) from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
                aciklama = aciklama + "[Kdvoran]=(SELECT KDV_ORANI from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ),";

                // Each item group column reads the item's code from TBLSTSABIT and then its
                // GRUP_ISIM from the matching group table.
                aciklama = aciklama + " [Kategori]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD5 WHERE GRUP_KOD=(SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";
                aciklama = aciklama + " [AltKategori]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTGRUP WHERE GRUP_KOD=(SELECT GRUP_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";
                aciklama = aciklama + " [Kod1]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD1 WHERE GRUP_KOD=(SELECT KOD_1 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";
                aciklama = aciklama + " [Kod2]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD2 WHERE GRUP_KOD=(SELECT KOD_2 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";
                aciklama = aciklama + " [Yön]=CASE TBLSTHAR.STHAR_GCKOD WHEN 'G' THEN 'Giriş' WHEN 'C' THEN 'Çıkış' ELSE 'Diğer' End, ";
                aciklama = aciklama + " [Norm Tür]=CASE TBLFATUIRS.FTIRSIP WHEN '1' THEN 'Satış Faturası' when '2' THEN 'Alış Faturası' WHEN '3' THEN 'Satış İrsaliyesi' WHEN '4' THEN 'Alış İrsaliyesi' When '9' THEN 'Ambar Giriş Fişi' when '8' THEN 'Ambar Giriş Fişi' ELSE 'Diğer' end, ";
                // For FTIRSIP '1' and '2', the item's KOD_5 decides whether the line counts as
                // service or expense. Otherwise TIPI 4 or 5 marks a return. For example, FTIRSIP
                // '1' with TIPI 4 on an ordinary item gives 'Alıştan İade Faturası'.
                aciklama = aciklama + " [Tür]=CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE (SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "' THEN 'Verilen Hizmet' WHEN '91' THEN 'Gider Farkı Faturası' ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Alıştan İade Faturası' ELSE 'Satış Faturası' END) END  )  ";
                aciklama = aciklama + " WHEN TBLFATUIRS.FTIRSIP='2' THEN (CASE (SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "' THEN 'Alınan Hizmet'  WHEN '91' THEN 'Gider Faturası' ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Satıştan İade Faturası' ELSE 'Mal Alım Faturası' END) END  )  ";
                aciklama = aciklama + " WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Alıştan İade İrsaliyesi' ELSE 'Satış İrsaliyesi' END)  ";
                aciklama = aciklama + " WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Satıştan İade İrsaliyesi' ELSE 'Mal Alım İrsaliyesi' END)  ";
                aciklama = aciklama + " ELSE 'Diğer'END , ";
                // The sign is -1 for FTIRSIP '1' or '3' with TIPI 4 or 5, and +1 for those types
                // otherwise. It is also +1 for '2' or '4' with TIPI outside 4 and 5, and every
                // other combination falls to ELSE -1. The quantity is STHAR_GCMIK, except that a
                // zero quantity on an HTUR 'E' line counts as 1. A sales line of 10 sums to +10,
                // and its return to -10.
                aciklama = aciklama + "  [Adet]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                aciklama = aciklama + "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                aciklama = aciklama + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                aciklama = aciklama + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                aciklama = aciklama + "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";

                // Koli divides the signed Adet sum by PAYDA_1/PAY_1, with NULL or 0 in either part
                // replaced by 1. PAYDA_1 12 and PAY_1 1 turn a quantity of 24 into 2.
                aciklama = aciklama + " [Koli]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                aciklama = aciklama + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                aciklama = aciklama + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                aciklama = aciklama + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                aciklama = aciklama + " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                aciklama = aciklama + " (SELECT case  when ISNULL(PAYDA_1,1)=0  THEN 1 ELSE ISNULL(PAYDA_1,1) END / case when ISNULL(PAY_1,1)=0  THEN 1 ELSE ISNULL(PAY_1,1) END  FROM TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
                // 3Brm uses the same quantity and sign logic, but divides by PAYDA2/PAY2.
                aciklama = aciklama + " [3Brm]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                aciklama = aciklama + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                aciklama = aciklama + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                aciklama = aciklama + " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                aciklama = aciklama + " (SELECT case  when ISNULL(PAYDA2,1)=0  THEN 1 ELSE ISNULL(PAYDA2,1) END / case when ISNULL(PAY2,1)=0  THEN 1 ELSE ISNULL(PAY2,1) END  FROM TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
                // Net is the sign times ABS(STHAR_NF) times the quantity. A net unit price of 8.5
                // on 10 units gives 85.
                aciklama = aciklama + "  [Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                aciklama = aciklama + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                aciklama = aciklama + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                aciklama = aciklama + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                aciklama = aciklama + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                // The discount is the gross unit price minus the net unit price, times the
                // quantity. BF 10 and NF 8.5 on 10 units give 15.
                aciklama = aciklama + " [İskTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                aciklama = aciklama + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                aciklama = aciklama + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                aciklama = aciklama + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                aciklama = aciklama + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF)- ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                // Brüt is ABS(STHAR_BF) times the quantity, which gives 100 in the same example.
                aciklama = aciklama + " [Brüt]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                aciklama = aciklama + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                aciklama = aciklama + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                aciklama = aciklama + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                aciklama = aciklama + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                // VAT is the net price times STHAR_KDV percent, times the quantity. NF 8.5 at 20
                // on 10 units gives 17.
                aciklama = aciklama + " [KdvTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                aciklama = aciklama + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                aciklama = aciklama + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                aciklama = aciklama + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                aciklama = aciklama + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                // GenelTut is net plus VAT per unit, times the quantity, which gives 102 in the
                // same example.
                aciklama = aciklama + " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                aciklama = aciklama + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                aciklama = aciklama + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                aciklama = aciklama + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                aciklama = aciklama + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                // The free-goods quantity is the signed STHAR_MALFISK, with no GCMIK factor.
                // MFTutar multiplies it by ABS(STHAR_BF).
                aciklama = aciklama + "  [MFMiktar]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                aciklama = aciklama + "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                aciklama = aciklama + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                aciklama = aciklama + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                aciklama = aciklama + "  ELSE -1 END* (TBLSTHAR.STHAR_MALFISK )), ";
                aciklama = aciklama + "  [MFTutar]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                aciklama = aciklama + "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                aciklama = aciklama + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                aciklama = aciklama + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                aciklama = aciklama + "  ELSE -1 END* (TBLSTHAR.STHAR_MALFISK )*( ABS(TBLSTHAR.STHAR_BF) )), ";
                aciklama = aciklama + " [AcikTutar]=0,";
                // The list prices are looked up per STOK_KODU, which is a grouping column, so they
                // need no aggregate.
                aciklama = aciklama + " [Alisfiyat1]=(SELECT ALIS_FIAT1 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ),";
                aciklama = aciklama + " [Satisfiyat1]=(SELECT SATIS_FIAT1 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ),";
                aciklama = aciklama + " [Stokkod]= TBLSTHAR.STOK_KODU,  ";
                // For FTIRSIP '1' and '2', an item whose DEPO_KODU is '20' or '21' is labelled
                // 'Diğer'. Otherwise TIPI 4 or 5 flips the direction between 'Alış' and 'Satış'.
                aciklama = aciklama + " [AlimSatis]=CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE (SELECT DEPO_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '20' THEN 'Diğer' WHEN '21' THEN 'Diğer' ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Alış' ELSE 'Satış' END) END  )  ";
                aciklama = aciklama + " WHEN TBLFATUIRS.FTIRSIP='2' THEN (CASE (SELECT DEPO_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '20' THEN 'Diğer'  WHEN '21' THEN 'Diğer' ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Satış' ELSE 'Alış' END) END  )  ";
                aciklama = aciklama + " WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Alış' ELSE 'Satış' END)  ";
                aciklama = aciklama + " WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Satış' ELSE 'Alış' END)  ";
                aciklama = aciklama + " ELSE 'Diğer'END  ,";
                aciklama = aciklama + "[Aciklama]=dbo.TRK(TBLFATUIRS.ACIKLAMA) ,";
                aciklama = aciklama + "[CariPlasiyer]=(select dbo.TRK(PLASIYER_KODU)+'-'+dbo.TRK(PLASIYER_ACIKLAMA) from  TBLCARIPLASIYER WHERE PLASIYER_KODU=(SELECT PLASIYER_KODU FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU)), ";
                aciklama = aciklama + "[CariAciklama1]=(SELECT dbo.TRK(ACIK1) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU),  ";
                // The raw STHAR_NF values of the grouped lines are summed, and a total of exactly
                // 0 is labelled 'Bedelsiz'. Two lines of 5 and -5 also give 'Bedelsiz'.
                aciklama = aciklama + "  [BedelsizDurumu]=(case when  SUM(TBLSTHAR.STHAR_NF)=0 then 'Bedelsiz' Else 'Normal Satış' End),";
                aciklama = aciklama + " [Kod3]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD3 WHERE GRUP_KOD=(SELECT KOD_3 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";
                aciklama = aciklama + " [Kod4]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD4 WHERE GRUP_KOD=(SELECT KOD_4 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";
                aciklama = aciklama + " [Kod5]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD5 WHERE GRUP_KOD=(SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";
                // Each account report code is resolved to its GRUP_ISIM in the matching TBLCARIKOD
                // table.
                aciklama = aciklama + " [CariKod1]=(SELECT  dbo.TRK(GRUP_ISIM) FROM  TBLCARIKOD1 WHERE GRUP_KOD=(SELECT RAPOR_KODU1 FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU)), ";
                aciklama = aciklama + " [CariKod2]=(SELECT  dbo.TRK(GRUP_ISIM) FROM  TBLCARIKOD2 WHERE GRUP_KOD=(SELECT RAPOR_KODU2 FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU)), ";
                aciklama = aciklama + " [CariKod3]=(SELECT  dbo.TRK(GRUP_ISIM) FROM  TBLCARIKOD3 WHERE GRUP_KOD=(SELECT RAPOR_KODU3 FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU)), ";
                aciklama = aciklama + " [CariKod4]=(SELECT  dbo.TRK(GRUP_ISIM) FROM  TBLCARIKOD4 WHERE GRUP_KOD=(SELECT RAPOR_KODU4 FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU)), ";
                aciklama = aciklama + " [CariKod5]=(SELECT  dbo.TRK(GRUP_ISIM) FROM  TBLCARIKOD5 WHERE GRUP_KOD=(SELECT RAPOR_KODU5 FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU)), ";
                // The extra description columns are read from TBLFATUEK, matched on account code,
                // document number and document type. The last of them has no trailing comma before
                // FROM.
                aciklama = aciklama + "[EKACIK1]=(SELECT DBO.TRK(ACIK1) FROM TBLFATUEK WHERE CKOD=TBLFATUIRS.CARI_KODU AND FATIRSNO=TBLFATUIRS.FATIRS_NO AND FKOD=TBLFATUIRS.FTIRSIP ) ,";
                aciklama = aciklama + "[EKACIK2]=(SELECT DBO.TRK(ACIK2) FROM TBLFATUEK WHERE CKOD=TBLFATUIRS.CARI_KODU AND FATIRSNO=TBLFATUIRS.FATIRS_NO AND FKOD=TBLFATUIRS.FTIRSIP ) ,";
                aciklama = aciklama + "[EKACIK3]=(SELECT DBO.TRK(ACIK3) FROM TBLFATUEK WHERE CKOD=TBLFATUIRS.CARI_KODU AND FATIRSNO=TBLFATUIRS.FATIRS_NO AND FKOD=TBLFATUIRS.FTIRSIP ) ,";
                aciklama = aciklama + "[EKACIK4]=(SELECT DBO.TRK(ACIK4) FROM TBLFATUEK WHERE CKOD=TBLFATUIRS.CARI_KODU AND FATIRSNO=TBLFATUIRS.FATIRS_NO AND FKOD=TBLFATUIRS.FTIRSIP ) ,";
                aciklama = aciklama + "[EKACIK5]=(SELECT DBO.TRK(ACIK5) FROM TBLFATUEK WHERE CKOD=TBLFATUIRS.CARI_KODU AND FATIRSNO=TBLFATUIRS.FATIRS_NO AND FKOD=TBLFATUIRS.FTIRSIP ) ,";
                aciklama = aciklama + "[EKACIK6]=(SELECT DBO.TRK(ACIK6) FROM TBLFATUEK WHERE CKOD=TBLFATUIRS.CARI_KODU AND FATIRSNO=TBLFATUIRS.FATIRS_NO AND FKOD=TBLFATUIRS.FTIRSIP ) ,";
                aciklama = aciklama + "[EKACIK7]=(SELECT DBO.TRK(ACIK7) FROM TBLFATUEK WHERE CKOD=TBLFATUIRS.CARI_KODU AND FATIRSNO=TBLFATUIRS.FATIRS_NO AND FKOD=TBLFATUIRS.FTIRSIP ) ,";
                aciklama = aciklama + "[EKACIK8]=(SELECT DBO.TRK(ACIK8) FROM TBLFATUEK WHERE CKOD=TBLFATUIRS.CARI_KODU AND FATIRSNO=TBLFATUIRS.FATIRS_NO AND FKOD=TBLFATUIRS.FTIRSIP ) ,";
                aciklama = aciklama + "[EKACIK9]=(SELECT DBO.TRK(ACIK9) FROM TBLFATUEK WHERE CKOD=TBLFATUIRS.CARI_KODU AND FATIRSNO=TBLFATUIRS.FATIRS_NO AND FKOD=TBLFATUIRS.FTIRSIP ) ";


                // The line and header tables are comma-joined, with the join condition given in
                // the WHERE clause.
                aciklama = aciklama + " FROM TBLSTHAR  WITH (NOLOCK)  , TBLFATUIRS  WITH (NOLOCK)  ";

                // A line belongs to a header when the type, branch and number match, and its
                // STHAR_ACIKLAMA equals the header's CARI_KODU.
                aciklama = aciklama + " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                aciklama = aciklama + " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                aciklama = aciklama + " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                aciklama = aciklama + " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) ";
                // Lines with STHAR_HTUR 'N' and headers with FTIRSIP '8' or '9' are left out.
                aciklama = aciklama + " AND (TBLSTHAR.STHAR_HTUR <> 'N') ";
                aciklama = aciklama + " AND TBLFATUIRS.FTIRSIP NOT IN ('8','9') ";

                // BolumNo is pasted in unquoted next to -1. Lines of that branch and lines with
                // branch -1 are both kept.
                aciklama = aciklama + " AND (TBLSTHAR.SUBE_KODU IN (" + FormMenu.BolumNo + ",-1)) ";

                // When the setting is non-empty, items whose GRUP_KODU is in it are excluded. The
                // setting is inserted raw, so it must already be a SQL value list.
                if (FormMenu.YoneticiKonsHizmetbedelFfGrubu != "" && FormMenu.YoneticiKonsHizmetbedelFfGrubu != null)
                {
                    aciklama = aciklama + " and TBLSTHAR.STOK_KODU NOT IN(SELECT STOK_KODU FROM TBLSTSABIT WHERE  GRUP_KODU IN(" + FormMenu.YoneticiKonsHizmetbedelFfGrubu + ")   ) ";
                }


                // In this branch the date range and the search block are added together. With an
                // empty aranan each LIKE '%%' matches any non-NULL value, so only rows whose item
                // or account lookups fail or are NULL drop out.
                if (filtrevar)
                {
                    // The ?? "" guard lets a null aranan pass through as an empty search.
                    string arananSql = (aranan ?? "").Replace("'", "''");
                    aciklama = aciklama + "AND (TBLFATUIRS.TARIH>=CONVERT(DATETIME,'" + baslangic.Date.Day.ToString() + "-" + baslangic.Date.Month.ToString() + "-" + baslangic.Date.Year.ToString() + "',103)  AND TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + bitis.Date.Day.ToString() + "-" + bitis.Date.Month.ToString() + "-" + bitis.Date.Year.ToString() + "',103)) ";
                    aciklama = aciklama + " AND (  ";
                    // The search matches anywhere in the item name, the account name or the item's
                    // KOD_5, and any one match is enough.
                    aciklama = aciklama + " TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU from TBLSTSABIT WHERE  STOK_ADI LIKE '%" + arananSql + "%')  ";
                    aciklama = aciklama + " OR TBLFATUIRS.CARI_KODU IN (SELECT CARI_KOD  FROM TBLCASABIT WHERE CARI_ISIM LIKE '%" + arananSql + "%' )  ";
                    aciklama = aciklama + " OR TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU from TBLSTSABIT WHERE  KOD_5 LIKE '%" + arananSql + "%')  ";
                    aciklama = aciklama + " )";
                }

                // The picked-account list applies whenever its box is checked.
                if (checkBoxCariHesapFiltre.Checked)
                {
                    // The account list is matched against the header's CARI_KODU.
                    aciklama = aciklama + " AND TBLFATUIRS.CARI_KODU IN (" + cariarama + ") ";
                }


                // Each result row is one combination of these header and line keys. Every select
                // column outside an aggregate must depend only on them, which is why the lookups
                // key on TBLSTHAR.STOK_KODU and TBLFATUIRS columns.
                aciklama = aciklama + " GROUP BY TBLFATUIRS.TARIH,TBLSTHAR.STOK_KODU,TBLFATUIRS.CARI_KODU,CARI_KOD2,TBLFATUIRS.PLA_KODU ";
                aciklama = aciklama + " ,TBLFATUIRS.SUBE_KODU,TBLSTHAR.DEPO_KODU,TBLSTHAR.STHAR_GCKOD,TBLFATUIRS.FTIRSIP,TBLFATUIRS.TIPI,TBLFATUIRS.FATIRS_NO,TBLFATUIRS.ACIKLAMA ";
                // The rows come back ordered by header date.
                aciklama = aciklama + " ORDER BY TBLFATUIRS.TARIH ";


                aciklama = aciklama + "  ";
                aciklama = aciklama + "  ";

                // The statement is run through the same fill call as the other branch, into the
                // same kaynak_tablo.
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(kaynak_tablo, aciklama);
                pivotGridControl1.DataSource = kaynak_tablo;

                pivotGridControl1.Fields.Clear();
                // This order fixes the indices used below. Tarih is 7, Stems is 17, and Alisfiyat1
                // and Satisfiyat1 are 28 and 29.
                pivotGridControl1.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            fiedlstube,
            fieldtür, fieldtür2, fieldDepo, fieldGcTur, fieldquarter, fielday, fieldcar, fieldfisno,
            fieldici,
            fieldCari,
            fieldici2,
            fieldalt,
            fieldalt2,
            fieldkategori,
            fieldaltkategori,
            fieldürün,
            fieldStems,
            fieldadet,
            fieldkoli,
            fieldbrüt,
            fieldiskTutar,
            fieldnet,
            fieldKdvTutar,
            fieldGenelTutar,
            fieldAdres,
            fieldCTel,
            fieldgalon,
            fieldAlis1,
            fieldSatıs1,
            fieldStok,
            fieldAlimSatis,
            fieldaciklama1,
            fieldKod47,
            fieldKod48,
            fieldkod1,
            fieldkod2,
            fieldKod50,
            fieldKod49,
            fieldBedeliDurum,
            fieldCod,
            fieldMFMiktar,
            fieldMFTutar,
            fieldhf,
            fielKdvoran,
            fieldKod1,
            fieldKod2,
            fieldKod3,
            fieldCSatirsıKod1,
            fieldCSatirsıKod2,
            fieldCSatirsıKod3,
            fieldCSatirsıKod4,
            fieldCSatirsıKod5,
            fieldEkAcik1,
            fieldEkAcik2,
            fieldEkAcik3,
            fieldEkAcik4,
            fieldEkAcik5,
            fieldEkAcik6,
            fieldEkAcik7,
            fieldEkAcik8,
            fieldEkAcik9}
                        );

                // The chart binding is the same as in the other branch, again using the pivot grid
                // as the data source.
                chartControl1.DataSource = pivotGridControl1;
                chartControl1.SeriesDataMember = "Series";
                chartControl1.SeriesTemplate.ArgumentDataMember = "Arguments";
                chartControl1.SeriesTemplate.ValueDataMembers.AddRange(new string[] { "Values" });
                chartControl1.SeriesTemplate.LegendPointOptions.PointView = DevExpress.XtraCharts.PointView.ArgumentAndValues;

                // The cell selection is applied from CreateSelectedPoints after the fields and
                // data are set.
                pivotGridControl1.Cells.MultiSelection.SetSelection(CreateSelectedPoints());

                // Indices 7 to 17 are the date, number, location, account, category, item and
                // salesman fields. They get a Custom summary type.
                pivotGridControl1.Fields[7].SummaryType = PivotSummaryType.Custom;
                pivotGridControl1.Fields[8].SummaryType = PivotSummaryType.Custom;

                pivotGridControl1.Fields[9].SummaryType = PivotSummaryType.Custom;
                pivotGridControl1.Fields[10].SummaryType = PivotSummaryType.Custom;
                pivotGridControl1.Fields[11].SummaryType = PivotSummaryType.Custom;
                pivotGridControl1.Fields[12].SummaryType = PivotSummaryType.Custom;
                pivotGridControl1.Fields[13].SummaryType = PivotSummaryType.Custom;
                pivotGridControl1.Fields[14].SummaryType = PivotSummaryType.Custom;
                pivotGridControl1.Fields[15].SummaryType = PivotSummaryType.Custom;
                pivotGridControl1.Fields[16].SummaryType = PivotSummaryType.Custom;
                pivotGridControl1.Fields[17].SummaryType = PivotSummaryType.Custom;
                // The two list-price fields average their values, so a total shows a mean price
                // instead of a sum of prices.
                pivotGridControl1.Fields[28].SummaryType = PivotSummaryType.Average;
                pivotGridControl1.Fields[29].SummaryType = PivotSummaryType.Average;

            }

            // The customization window opens after either branch, so the user can move fields from
            // the filter area into the grid.
            pivotGridControl1.ShowCustomization();
        }
    }
}
