/*
 * Builds a sales and purchase report for one of two accounting database layouts and shows it in a
 * DevExpress pivot grid, with a chart that reads its data from the grid. It first turns the
 * customer list box into a quoted SQL list. It then chooses a branch by
 * FormMenu.TicariProgramTuru, creates the pivot fields and assembles one long SQL string whose
 * column aliases must equal those fields' names. Optional date, search and customer conditions are
 * appended, the query fills kaynak_tablo through Datatable_islem, and that table is bound to
 * pivotGridControl1. The grid's fields are cleared and rebuilt on each call, summary types are set
 * by field position, and the field list is opened at the end. Shared FormMenu values such as
 * SirketNo and BolumNo are pasted into table names, so they decide which company's tables are
 * read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Kutuphanem;
using System.Data.SqlClient;
using LanneDex.Properties;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraPivotGrid;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaDinamikReport : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Builds the report for the active accounting system and binds it to the pivot grid and
        /// chart. When filtrevar is false, neither branch adds a date condition, so every matching
        /// row is loaded. The search text is used only with the date filter, the customer list
        /// whenever its box is checked, in both branches.
        /// </summary>
        void raporla(DateTime baslangic, DateTime bitis, string aranan,Boolean filtrevar)
        {
            // Builds a quoted, comma-separated list for SQL IN from the selected customer items.
            // Each item contributes the text stringislem.karekterekadar returns for ';', with
            // single quotes doubled. For example, two items that yield A and B produce 'A','B'.
            string tekTirnak = "'";
            // If any step throws, the catch keeps what was appended so far and the closing quote
            // is still added below.
            try
            {
                // The separator closes one literal, adds the comma and opens the next literal.
                // Only the first opening quote and the final closing quote come from outside the
                // loop. For items A, B and C the text grows to 'A, then 'A','B, then 'A','B','C,
                // and the closing quote is added afterwards.
                string ayrac = "','";
                int sayacRapor = 0;
                // The loop walks every entry in Items, not a highlighted subset. Whatever the list
                // box holds is therefore the customer list, and removing an entry from the box
                // removes it from the filter.
                for (int m = 0; m < listBoxControlCariler.Items.Count; m++)
                {

                    // Only index 0 skips the separator. A single item yields 'A' once the text is
                    // closed, which SQL reads as a one-value IN list.
                    if (m == 0)
                    {
                        // A null result is treated as empty, so Replace cannot throw here.
                        tekTirnak += (stringislem.karekterekadar((listBoxControlCariler.Items[m].ToString()), Convert.ToChar(";")) ?? "").Replace("'", "''");
                    }
                    else
                    {
                        // Each later item adds the separator and then its text, handled like the
                        // first item: a null result becomes empty and each apostrophe is doubled.
                        // A code such as O'K is written as O''K and stays inside its literal. An
                        // empty result still adds the separator, which puts an empty value '' into
                        // the list.
                        tekTirnak += (ayrac + (stringislem.karekterekadar((listBoxControlCariler.Items[m].ToString()), Convert.ToChar(";")) ?? "").Replace("'", "''"));
                    }

                }

            }
            catch { }


            // This runs after the try block whether or not an item threw, so the text always ends
            // with a quote. With an empty list box the text is only two quotes at this point, and
            // the next step replaces it.
            tekTirnak += "'";
            // With no selected items, the looked-up text alone is used as a single-value list.
            if (listBoxControlCariler.Items.Count == 0)
            {
                // Doubling the quotes keeps the typed or looked-up text inside one literal. If the
                // lookup text is also empty, the list becomes ''. When its box is checked, the
                // customer condition then matches only accounts whose code is the empty string.
                tekTirnak = "'" + gridLookUpCariler.Text.Replace("'", "''") + "'";
            }





            // TicariProgramTuru 1 or 2 uses the first query; any other value falls to the second.
            if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
            {
                // Each field name must match a SQL column alias exactly, including Turkish letters
                // such as "Ürün" and "Brüt". A mismatch leaves the field empty.
                PivotGridField FieldTarihIrs = new PivotGridField("TarihIrs", PivotArea.FilterArea);
                // Captions are only what the user sees in the field list. The constructor's first
                // argument is what ties a field to its data column.
                FieldTarihIrs.Caption = "Tarih (İrsaliye Tarihi)";
                // CellFormat covers data cells and ValueFormat covers row and column headers, so
                // dates read dd-MM-yyyy where they group.
                FieldTarihIrs.CellFormat.FormatString = "d";
                FieldTarihIrs.ValueFormat.FormatString = "dd-MM-yyyy";

                // The field named Tarih reads the invoice date for invoice-linked lines. It gets
                // the same cell and value formats as TarihIrs, so the two dates look alike when
                // compared side by side.
                PivotGridField FieldTarih = new PivotGridField("Tarih", PivotArea.FilterArea);
                FieldTarih.Caption = "Tarih (Fatura Tarihi)";
                FieldTarih.CellFormat.FormatString = "d";
                FieldTarih.ValueFormat.FormatString = "dd-MM-yyyy";

                // Neither month label holds a year. Dragging Ay or AyIrs alone onto an axis
                // therefore merges January of two different years into one '01-Ocak' group.
                PivotGridField FieldayIrs = new PivotGridField("AyIrs", PivotArea.FilterArea);
                FieldayIrs.Caption = "Ay (İrsaliye)";

                PivotGridField Fielday = new PivotGridField("Ay", PivotArea.FilterArea);
                Fielday.Caption = "Ay (Fatura)";

                // Stokkod is the item's code. It sits at array position 15, just past the range
                // whose summary type is set to Custom, so it keeps the default summary.
                PivotGridField Fieldstk = new PivotGridField("Stokkod", PivotArea.FilterArea);
                Fieldstk.Caption = "Stok Kodu";

                PivotGridField Fieldrun = new PivotGridField("Ürün", PivotArea.FilterArea);
                Fieldrun.Caption = "Malzeme Adı";


                // Kategori is the only field that starts outside the filter area, so a fresh
                // report opens grouped by it.
                PivotGridField Fieldkategori = new PivotGridField("Kategori", PivotArea.RowArea);
                // The caption can change freely. The name "Kategori" must stay equal to the SQL
                // alias that looks up the description of the item's SPECODE.
                Fieldkategori.Caption = "Malz ÖzelKod Açıklama (Kategori)";

                PivotGridField FieldAltkategori = new PivotGridField("AltKategori", PivotArea.FilterArea);
                FieldAltkategori.Caption = "Malz ÖzelKod2 Açıklama (Alt Kategori )";

                // Fatura No is empty for lines whose INVOICEREF matches no invoice header, because
                // its subquery then returns NULL.
                PivotGridField Fieldfisno = new PivotGridField("Fisno", PivotArea.FilterArea);
                Fieldfisno.Caption = "Fatura No";

                PivotGridField Fieldtur = new PivotGridField("Tür", PivotArea.FilterArea);
                Fieldtur.Caption = "Tür";

                // Cari Kodu holds the account code, the same CODE column that the customer list is
                // matched against when the customer filter is on.
                PivotGridField Fieldcar = new PivotGridField("CariKodu", PivotArea.FilterArea);
                Fieldcar.Caption = "Cari Kodu";

                // Cari Hesap shows the account's DEFINITION_ text rather than its code, so two
                // accounts with the same name fall into one group here but stay apart under Cari
                // Kodu.
                PivotGridField Fieldcari = new PivotGridField("CariAna", PivotArea.FilterArea);
                Fieldcari.Caption = "Cari Hesap";

                PivotGridField Fieldadet = new PivotGridField("Adet", PivotArea.FilterArea);
                Fieldadet.Caption = "Miktar Ana Brm(Adet)";
                // The numeric format type makes the format string act as a number format. N0 drops
                // decimals, so a summed quantity of 12.4 shows as 12.
                Fieldadet.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                Fieldadet.CellFormat.FormatString = "N0";

                PivotGridField Fieldkoli = new PivotGridField("Koli", PivotArea.FilterArea);
                Fieldkoli.Caption = "Miktar 2.Brm";
                Fieldkoli.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                // N1 keeps one decimal because Koli divides by a conversion factor and can be
                // fractional. For example, 30 units at a factor of 12 give 2.5.
                Fieldkoli.CellFormat.FormatString = "N1";

                PivotGridField Fieldilce = new PivotGridField("İlçe", PivotArea.FilterArea);
                Fieldilce.Caption = "İlçe";

                PivotGridField Fieldil = new PivotGridField("İl", PivotArea.FilterArea);
                Fieldil.Caption = "İl";

                PivotGridField Fieldacik = new PivotGridField("Aciklama", PivotArea.FilterArea);
                Fieldacik.Caption = "Fatura Açıklaması";

                // Satış Temsilcisi is matched on the line's SALESMANREF. A line with no matching
                // salesman row gets NULL and shows an empty cell.
                PivotGridField Fieldstem = new PivotGridField("Stems", PivotArea.FilterArea);
                Fieldstem.Caption = "Satış Temsilcisi";

                PivotGridField Fieldvd = new PivotGridField("VDaire", PivotArea.FilterArea);
                Fieldvd.Caption = "Vergi Dairesi";

                PivotGridField Fieldvno = new PivotGridField("VNo", PivotArea.FilterArea);
                Fieldvno.Caption = "Vergi No";

                PivotGridField Fieldtckno = new PivotGridField("Tckno", PivotArea.FilterArea);
                Fieldtckno.Caption = "Tc Kimlik No";

                PivotGridField Fieldbrut = new PivotGridField("Brüt", PivotArea.FilterArea);
                Fieldbrut.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                // C formats with the current culture's currency symbol and, by default, two
                // decimals. A value of 1234.5 appears as 1,234.50 with that culture's symbol and
                // separators.
                Fieldbrut.CellFormat.FormatString = "C";
                PivotGridField Fieldnet = new PivotGridField("Net", PivotArea.FilterArea);
                Fieldnet.Caption = "Net (Kdv Hariç)Tutarı";
                Fieldnet.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                Fieldnet.CellFormat.FormatString = "C";
                // İskonto Tutarı is the line TOTAL minus its VAT base, signed like the other
                // amounts, so returns reduce the summed discount.
                PivotGridField Fieldisk = new PivotGridField("IskTut", PivotArea.FilterArea);
                Fieldisk.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                Fieldisk.CellFormat.FormatString = "C";
                Fieldisk.Caption = "İskonto Tutarı";

                PivotGridField Fieldkdv = new PivotGridField("KdvTut", PivotArea.FilterArea);
                Fieldkdv.Caption = "Kdv Tutarı";
                Fieldkdv.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                Fieldkdv.CellFormat.FormatString = "C";

                // Genel(Kdv Dahil) adds the signed VAT amount to the signed net. It is net plus
                // VAT, not the TOTAL column that Brüt shows.
                PivotGridField Fieldgenel = new PivotGridField("GenelTut", PivotArea.FilterArea);
                Fieldgenel.Caption = "Genel(Kdv Dahil) Tutarı";
                Fieldgenel.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                Fieldgenel.CellFormat.FormatString = "C";

                // Genel Kanal Türü groups the transaction codes under two labels. Sales and their
                // returns share one label, and purchases and their returns share the other, while
                // the amount columns carry the return sign.
                PivotGridField Fieldmas = new PivotGridField("TürGenel", PivotArea.FilterArea);
                Fieldmas.Caption = "Genel Kanal Türü";

                // Despite its variable name, this field shows the account's trading group
                // (TRADINGGRP). The Masraf amount is Field_Masraf.
                PivotGridField Fieldmasraf = new PivotGridField("TicariIslem", PivotArea.FilterArea);
                Fieldmasraf.Caption = "Ticari İşlem Grubu";

                PivotGridField Fieldca1 = new PivotGridField("CariOzelkod", PivotArea.FilterArea);
                Fieldca1.Caption = "Cari Özelkod 1";


                PivotGridField Fieldca2 = new PivotGridField("CariOzelkod2", PivotArea.FilterArea);
                Fieldca2.Caption = "Cari Özelkod 2";

                PivotGridField Fieldca3 = new PivotGridField("CariOzelkod3", PivotArea.FilterArea);
                Fieldca3.Caption = "Cari Özelkod 3";

                PivotGridField Fieldca4 = new PivotGridField("CariOzelkod4", PivotArea.FilterArea);
                Fieldca4.Caption = "Cari Özelkod 4";

                PivotGridField Fieldca5 = new PivotGridField("CariOzelkod5", PivotArea.FilterArea);
                Fieldca5.Caption = "Cari Özelkod 5";

                // Cari Yetki Kodu shows the account's CYPHCODE exactly as stored.
                PivotGridField Fieldyetki = new PivotGridField("CariYetki", PivotArea.FilterArea);
                Fieldyetki.Caption = "Cari Yetki Kodu";

                PivotGridField Fieldmal3 = new PivotGridField("MalzOzelKod3Aciklama", PivotArea.FilterArea);
                Fieldmal3.Caption = "Malzeme OzelKod3 Aciklama";

                PivotGridField Fieldmal4 = new PivotGridField("MalzOzelKod4Aciklama", PivotArea.FilterArea);
                Fieldmal4.Caption = "Malzeme OzelKod4 Aciklama";

                PivotGridField Fieldmal5 = new PivotGridField("MalzOzelKod5Aciklama", PivotArea.FilterArea);
                Fieldmal5.Caption = "Malzeme OzelKod5 Aciklama";


                // İrsaliye No comes from the stock slip header through STFICHEREF, while Fatura No
                // comes from the invoice header through INVOICEREF. A line can therefore have one
                // of them without the other.
                PivotGridField Fieldirs = new PivotGridField("IrsNo", PivotArea.FilterArea);
                Fieldirs.Caption = "İrsaliye No";


                // The status reads 'Faturalandı' only when BILLED is exactly 1. A value of 0, NULL
                // or any other value reads as waiting.
                PivotGridField Fieldfatdurumu = new PivotGridField("FaturalanmaDurumu", PivotArea.FilterArea);
                Fieldfatdurumu.Caption = "Faturalanma Durumu";


                // Quarter is derived from the line date. Its labels run from 1.Quarter to
                // 4.Quarter, which also sort in calendar order as text.
                PivotGridField FieldQuarter = new PivotGridField("Quarter", PivotArea.FilterArea);
                FieldQuarter.Caption = "Quarter (Çeyrek Yıl)";

                // Yıl pairs with the month and quarter labels, which carry no year. Placing Yıl
                // beside Ay keeps, for example, January of two different years apart.
                PivotGridField FieldYil= new PivotGridField("Yil", PivotArea.FilterArea);
                FieldYil.Caption = "Yıl";

                // Ambar joins the warehouse number and name, for example 3-Name. It is read from
                // the system database for the firm number taken from SirketNo.
                PivotGridField FieldDepo = new PivotGridField("Depo", PivotArea.FilterArea);
                FieldDepo.Caption = "Ambar(Depo)";

                // Grup Şirketi is the parent account's name. Despite the caption, it is looked up
                // in the account table and not in the warehouse table.
                PivotGridField FieldGrupSirketi = new PivotGridField("GrupSirketi", PivotArea.FilterArea);
                FieldGrupSirketi.Caption = "Grup Şirketi(Depo)";

                // The five Malzeme OzelKod fields show raw special codes. Kategori, AltKategori
                // and the OzelKod3 to 5 Aciklama fields show the matching descriptions.
                PivotGridField FieldMalzeme_Ozel_Kod1 = new PivotGridField("MalzOzelKod1", PivotArea.FilterArea);
                FieldMalzeme_Ozel_Kod1.Caption = "Malzeme OzelKod1";

                PivotGridField FieldMalzeme_Ozel_Kod2 = new PivotGridField("MalzOzelKod2", PivotArea.FilterArea);
                FieldMalzeme_Ozel_Kod2.Caption = "Malzeme OzelKod2";

                PivotGridField FieldMalzeme_Ozel_Kod3 = new PivotGridField("MalzOzelKod3", PivotArea.FilterArea);
                FieldMalzeme_Ozel_Kod3.Caption = "Malzeme OzelKod3";

                PivotGridField FieldMalzeme_Ozel_Kod4 = new PivotGridField("MalzOzelKod4", PivotArea.FilterArea);
                FieldMalzeme_Ozel_Kod4.Caption = "Malzeme OzelKod4";

                PivotGridField FieldMalzeme_Ozel_Kod5 = new PivotGridField("MalzOzelKod5", PivotArea.FilterArea);
                FieldMalzeme_Ozel_Kod5.Caption = "Malzeme OzelKod5";

                PivotGridField Field_Malzeme_Grup_Kodu = new PivotGridField("MalGrupKodu", PivotArea.FilterArea);
                Field_Malzeme_Grup_Kodu.Caption = "Malzeme Grup Kodu";

                // Malzeme Grup Adı is the description for the same STGRPCODE that Malzeme Grup
                // Kodu shows. When several rows match, TOP 1 takes one of them.
                PivotGridField Field_Malzeme_Grup_Adı = new PivotGridField("MalGrupAdi", PivotArea.FilterArea);
                Field_Malzeme_Grup_Adı.Caption = "Malzeme Grup Adı";

                PivotGridField Field_Malzeme_Kdvsi = new PivotGridField("MalKdvsi", PivotArea.FilterArea);
                Field_Malzeme_Kdvsi.Caption = "Malzeme Kdv Oranı";

                // Ağırlık is the unit weight times the signed quantity. It is negative on return
                // lines, so summing it gives a net weight, and N2 shows two decimals.
                PivotGridField Field_Agirlik= new PivotGridField("Agirlik", PivotArea.FilterArea);
                Field_Agirlik.Caption = "Ağırlık";
                Field_Agirlik.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                Field_Agirlik.CellFormat.FormatString = "N2";

                PivotGridField Field_Brut_Agirlik = new PivotGridField("BrutAgirlik", PivotArea.FilterArea);
                Field_Brut_Agirlik.Caption = "Brüt Ağırlık";
                Field_Brut_Agirlik.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                Field_Brut_Agirlik.CellFormat.FormatString = "N2";

                PivotGridField Field_Malzeme_Uretici_Kodu = new PivotGridField("UreticiKodu", PivotArea.FilterArea);
                Field_Malzeme_Uretici_Kodu.Caption = "Malzeme Üretici Kodu";

                // N3 shows three decimals, so a rate of 30.1234 appears as 30.123.
                PivotGridField Field_Kur= new PivotGridField("Kur", PivotArea.FilterArea);
                Field_Kur.Caption = "Döviz Kuru";
                Field_Kur.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                Field_Kur.CellFormat.FormatString = "N3";

                PivotGridField Field_Doviz_Turu = new PivotGridField("DovizTuru", PivotArea.FilterArea);
                Field_Doviz_Turu.Caption="Döviz Türü";

                // Dövizli Net carries the sign of Net, so returns stay negative after the
                // division. With a rate of 0 it equals Net.
                PivotGridField Field_Dovizli_Net = new PivotGridField("DovizliNet", PivotArea.FilterArea);
                Field_Dovizli_Net.Caption = "Dövizli Net";
                Field_Dovizli_Net.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                Field_Dovizli_Net.CellFormat.FormatString = "N2";

                PivotGridField Field_Dovizli_Genel_Net = new PivotGridField("DovizliGenelTut", PivotArea.FilterArea);
                Field_Dovizli_Genel_Net.Caption = "Dövizli Genel";
                Field_Dovizli_Genel_Net.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                Field_Dovizli_Genel_Net.CellFormat.FormatString = "N2";

                // Masraf Tutarı is NULL on lines not linked to an invoice, because the subquery
                // requires a non-zero INVOICEREF. SUM over no rows gives NULL, and multiplying
                // NULL by the sign keeps it NULL.
                PivotGridField Field_Masraf= new PivotGridField("Masraf", PivotArea.FilterArea);
                Field_Masraf.Caption = "Masraf Tutarı";
                Field_Masraf.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                Field_Masraf.CellFormat.FormatString = "N2";

                // mssql collects the whole statement as one string in this order: select list,
                // FROM, WHERE, then optional filters. Every later addition must start with AND so
                // it joins the WHERE clause.
                string mssql;




                // Each column piece ends with a comma, and the last piece before FROM has none.
                // Adding or removing a column means keeping that pattern, or SQL Server rejects
                // the statement.
                mssql = "select  [TarihIrs]=T1.DATE_, ";
                // An invoice-linked line takes the invoice date; an unlinked line (INVOICEREF 0)
                // keeps its own date. Ay follows the same choice, while TarihIrs and AyIrs always
                // use the line date.
                mssql += "[Tarih]=(CASE WHEN T1.INVOICEREF=0 THEN T1.DATE_ ELSE  (SELECT DATE_ FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF) END ),";
                // The two-digit prefix makes the text labels sort in calendar order, for example
                // '02-Şubat' before '10-Ekim'.
                mssql += "[Ay]=(Select CASE DATEPART(month, (CASE WHEN T1.INVOICEREF=0 THEN T1.DATE_ ELSE  (SELECT DATE_ FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF) END ) ) WHEN 1 THEN '01-Ocak' WHEN 2 THEN '02-Şubat' ";
                // Some literals run into the next keyword without a space, such as '03-Mart'WHEN.
                // SQL Server still parses these because the closing quote ends the token.
                mssql += "WHEN 3 THEN '03-Mart'WHEN 4 THEN '04-Nisan' WHEN 5 THEN '05-Mayıs' WHEN 6 THEN '06-Haziran'";
                mssql += "WHEN 7 THEN '07-Temmuz' WHEN 8 THEN '08-Ağustos' WHEN 9 THEN '09-Eylül' ";
                mssql += "WHEN 10 THEN'10-Ekim'WHEN 11 THEN'11-Kasım'WHEN 12 THEN '12-Aralık' ELSE DATENAME(month,(CASE WHEN T1.INVOICEREF=0 THEN T1.DATE_ ELSE  (SELECT DATE_ FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF) END ) )  End ),";
                // AyIrs uses the same month labels as Ay but always takes them from the line's own
                // date. The two differ only when the linked invoice is dated in another month than
                // its line.
                mssql += "[AyIrs]=(Select CASE DATEPART(month, T1.DATE_) WHEN 1 THEN '01-Ocak' WHEN 2 THEN '02-Şubat' ";
                mssql += "WHEN 3 THEN '03-Mart'WHEN 4 THEN '04-Nisan' WHEN 5 THEN '05-Mayıs' WHEN 6 THEN '06-Haziran'";
                mssql += "WHEN 7 THEN '07-Temmuz' WHEN 8 THEN '08-Ağustos' WHEN 9 THEN '09-Eylül' ";
                mssql += "WHEN 10 THEN'10-Ekim'WHEN 11 THEN'11-Kasım'WHEN 12 THEN '12-Aralık' ELSE DATENAME(month,T1.DATE_)  End ),";
                // These item lookups have no TOP 1, so each STOCKREF must match at most one item
                // row. A second match would make SQL Server reject the whole query at run time.
                mssql += "[Stokkod]= (SELECT CODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";
                mssql += "[MalKdvsi]= (SELECT VAT FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";
                mssql += "[Ürün]= (SELECT NAME  FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";
                // TOP 1 keeps the subquery scalar when several definitions share the code. Without
                // it, a duplicate would fail the whole query.
                mssql += "[Kategori]=  (SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE CODETYPE=1 AND SPECODETYPE =1 AND SPETYP1 =1 AND SPECODE =(SELECT SPECODE   FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )),";
                // AltKategori pairs the item's SPECODE2 with definitions flagged SPETYP2. The
                // OzelKod3 to 5 descriptions follow the same pattern with SPECODE3 to 5 and
                // SPETYP3 to 5.
                mssql += "[AltKategori]=  (SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE CODETYPE=1 AND SPECODETYPE =1 AND SPETYP2 =1 AND SPECODE =(SELECT SPECODE2    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )),";
                mssql += "[MalzOzelKod3Aciklama]=  (SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE CODETYPE=1 AND SPECODETYPE =1 AND SPETYP3 =1 AND SPECODE =(SELECT SPECODE3    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )),";
                mssql += "[MalzOzelKod4Aciklama]=  (SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE CODETYPE=1 AND SPECODETYPE =1 AND SPETYP4 =1 AND SPECODE =(SELECT SPECODE4    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )),";
                mssql += "[MalzOzelKod5Aciklama]=  (SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE CODETYPE=1 AND SPECODETYPE =1 AND SPETYP5 =1 AND SPECODE =(SELECT SPECODE5    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )),";
                // Fisno is the invoice number. A line whose INVOICEREF matches no invoice header
                // gets NULL.
                mssql += "[Fisno]=(SELECT FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),";
                // IrsNo is read from the STFICHE table for the same SirketNo and BolumNo, through
                // the line's STFICHEREF.
                mssql += "[IrsNo]=(SELECT FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF),";
                // Only a BILLED value of exactly 1 counts as invoiced. NULL or any other value
                // falls to the ELSE label.
                mssql += "[FaturalanmaDurumu]=CASE WHEN T1.BILLED=1 THEN 'Faturalandı' Else 'İrsaliyede Bekliyor' End,";
                // With the TRCODE filter further down, every row carries one of the five named
                // labels. Each WHEN tests a distinct code, so the order of the branches does not
                // change the result.
                mssql += "[Tür]=case T1.TRCODE WHEN 8 THEN 'Toptan Satış' WHEN 3 THEN 'Top.Satış İade'  WHEN 1 THEN 'Mal Alım' WHEN 6 THEN 'Alım İade' When 7 THEN 'Perakende Satış Fişi' ELSE 'Diğer' END ,";
                mssql += "[TürGenel]=case T1.TRCODE WHEN 8 THEN 'Satış' WHEN 3 THEN 'Satış'  WHEN 1 THEN 'Alım' WHEN 6 THEN 'Alım' When 7 THEN 'Satış' ELSE 'Diğer' END ,";

                // Each account column is a separate subquery on CLIENTREF. A line with no matching
                // account row gets NULL in all of them.
                mssql += "[CariKodu]=(SELECT CODE FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                mssql += "[CariAna]=(SELECT DEFINITION_  FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";

                mssql += "[VDaire]=(SELECT TAXOFFICE  FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                mssql += "[VNo]=(SELECT TAXNR  FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                mssql += "[Tckno]=(SELECT TCKNO  FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";

                // Salesman names are read from the system database named in
                // TicariSqlDatabaseNameSystem, not from the company database.
                mssql += "[Stems]=(SELECT DEFINITION_ FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WHERE LOGICALREF=T1.SALESMANREF),";

                // İlçe and İl read TOWN and CITY from the same account row as the other account
                // columns.
                mssql += "[İlçe]=(SELECT TOWN   FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                mssql += "[İl]=(SELECT CITY   FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                mssql += "[TicariIslem]=(SELECT TRADINGGRP   FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                mssql += "[CariOzelkod]=(SELECT SPECODE   FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                mssql += "[CariOzelkod2]=(SELECT SPECODE2   FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                mssql += "[CariOzelkod3]=(SELECT SPECODE3   FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                mssql += "[CariOzelkod4]=(SELECT SPECODE4   FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                mssql += "[CariOzelkod5]=(SELECT SPECODE5   FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                // CariYetki is the account's CYPHCODE, returned as stored.
                mssql += "[CariYetki]=(SELECT CYPHCODE   FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                // Adet has two rules. For items whose SPECODE is in
                // BirimSetiTersMalzemeOzelKodlari, a line with UINFO1 1 is multiplied by CONVFACT1
                // of the item's second unit (0 read as 1), and other lines keep AMOUNT. All other
                // items use AMOUNT*UINFO1*UINFO2, and TRCODE 2, 3 or 6 negate the result. For
                // example, AMOUNT 5, UINFO1 12 and UINFO2 1 give 60, or -60 on a return. The
                // setting is pasted into IN(...), so it must be a non-empty, already quoted list.
                mssql += "[Adet]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN " +
               "(CASE WHEN TRCODE NOT IN (2,3,6) THEN " +
                                                "(CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) " +
                                    "ELSE " +
                                    "(CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 " +
                                    "END)" +
                                "ELSE " +
                                "(CASE WHEN TRCODE NOT IN (2,3,6) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)" +
            "END,";
                // Koli mirrors Adet in the second unit. Listed items keep AMOUNT when UINFO1 is 1
                // and otherwise divide by the second unit's CONVFACT1. Other items divide
                // AMOUNT*UINFO1*UINFO2 by that unit's CONVFACT2, with 0 read as 1. For example,
                // AMOUNT 5, UINFO1 12, UINFO2 1 and CONVFACT2 12 give 5. A missing second-unit row
                // gives NULL.
                mssql += "[Koli]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN " +
                "(CASE WHEN TRCODE NOT IN (2,3,6) THEN " +
                                                "(CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK) WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END) " +
                                                "ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END)*-1 " +
                                                "END)" +
            "ELSE " +
                            "(CASE WHEN TRCODE NOT IN (2,3,6) THEN (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CASE WHEN CONVFACT2=0 THEN 1 ELSE CONVFACT2 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CASE WHEN CONVFACT2=0 THEN 1 ELSE CONVFACT2 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)*-1 END) " +
                        "END,";
                // Lines with TRCODE 2, 3 or 6 are negated so returns net off against sales and
                // purchases when summed. Because of the TRCODE filter below, only 3 and 6 actually
                // occur here.
                mssql += "[Brüt]= CASE WHEN TRCODE NOT IN (2,3,6) THEN TOTAL ELSE TOTAL*-1 END,";
                // IskTut follows the same sign rule. TOTAL 120 and VATMATRAH 100 give 20, or -20
                // on TRCODE 3 or 6.
                mssql += "[IskTut]= CASE WHEN TRCODE NOT IN (2,3,6) THEN TOTAL-VATMATRAH ELSE (TOTAL-VATMATRAH)*-1 END,";
                // Net is the VAT base VATMATRAH. DovizliNet divides this same signed value by the
                // rate.
                mssql += "[Net]= CASE WHEN TRCODE NOT IN (2,3,6) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                // KdvTut is VATAMNT with the same sign, and GenelTut adds it to Net.
                mssql += "[KdvTut]= CASE WHEN TRCODE NOT IN (2,3,6) THEN VATAMNT ELSE VATAMNT*-1 END,";
                // The sum of the signed Net and KdvTut. For example, VATMATRAH 100 and VATAMNT 18
                // give 118, or -118 on TRCODE 3 or 6.
                mssql += " [GenelTut]= CASE WHEN TRCODE NOT IN (2,3,6) THEN VATMATRAH ELSE VATMATRAH*-1 END+CASE WHEN TRCODE NOT IN (2,3,6) THEN VATAMNT ELSE VATAMNT*-1 END  ,";
                // The total of VATMATRAH over the invoice's LINETYPE 3 lines, signed like the
                // other amounts. The where clause below keeps type 3 lines out of the row set, so
                // their value reaches the grid only through this column. The figure belongs to the
                // invoice and is repeated on every line of it.
                mssql += " [Masraf]= ((CASE WHEN TRCODE NOT IN (2,3,6) THEN 1 ELSE -1 END)*(SELECT SUM (VATMATRAH) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE INVOICEREF=T1.INVOICEREF AND T1.INVOICEREF<>0 AND LINETYPE=3 )) ,";
                // The four description parts are joined with spaces. Under SQL Server's default
                // null handling, a NULL in any one part makes the whole description NULL.
                mssql += " [Aciklama]=(SELECT GENEXP1 +' '+GENEXP2 +' '+GENEXP3 +' '+GENEXP4  FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF), ";

                // Quarter and Yil come from the line date, not the invoice date, so they can
                // differ from Ay on invoiced lines.
                mssql += "[Quarter]=(Select CASE DATEPART(month, T1.DATE_) WHEN 1 THEN '1.Quarter' WHEN 2 THEN '1.Quarter' ";
                mssql += "WHEN 3 THEN '1.Quarter' WHEN 4 THEN '2.Quarter' WHEN 5 THEN '2.Quarter' WHEN 6 THEN '2.Quarter'";
                mssql += "WHEN 7 THEN '3.Quarter' WHEN 8 THEN '3.Quarter' WHEN 9 THEN '3.Quarter' ";
                mssql += "WHEN 10 THEN'4.Quarter'WHEN 11 THEN '4.Quarter' WHEN 12 THEN '4.Quarter' ELSE DATENAME(month,T1.DATE_)  End ), ";
                // Yil is returned as a number, so years sort numerically in the grid. Like
                // Quarter, it follows the line date.
                mssql += "[Yil]= DATEPART(year, T1.DATE_), ";

                // SirketNo has to parse as a 16-bit integer here, while the table names use it as
                // text. Convert.ToInt16 throws on non-numeric text or values above 32767. The
                // result reads as warehouse number, a dash and the name.
                mssql += "[Depo]=(SELECT CONVERT(VARCHAR,NR)+'-'+NAME  FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].L_CAPIWHOUSE WHERE NR=T1.SOURCEINDEX AND FIRMNR=" + Convert.ToInt16(FormMenu.SirketNo) + " ), ";


                // This is the name of the account's parent account. It is NULL when PARENTCLREF
                // has no matching row.
                mssql += "[GrupSirketi]=(SELECT DEFINITION_  FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE  LOGICALREF=(SELECT PARENTCLREF  FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE  LOGICALREF=T1.CLIENTREF  )), ";

                // These give the item's raw special codes, one column each. Their descriptions,
                // where the query has them, come from the SPECODES lookups earlier in the select
                // list.
                mssql += "[MalzOzelKod1]=  (SELECT SPECODE    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";
                mssql += "[MalzOzelKod2]=  (SELECT SPECODE2    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";
                mssql += "[MalzOzelKod3]=  (SELECT SPECODE3    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";
                mssql += "[MalzOzelKod4]=  (SELECT SPECODE4    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";
                mssql += "[MalzOzelKod5]=  (SELECT SPECODE5    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ), ";


                // MalGrupKodu is the item's group code as stored. MalGrupAdi looks up its
                // description with the same inner subquery, so the two always refer to the same
                // group.
                mssql += "[MalGrupKodu]= (SELECT STGRPCODE    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ), ";
                mssql += "[MalGrupAdi]=(SELECT TOP 1 DEFINITION_ FROM  LG_" + FormMenu.SirketNo + "_SPECODES WHERE   (CODETYPE = 4) AND (SPECODETYPE = 0) AND SPECODE=(SELECT STGRPCODE    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )), ";

                // The weight comes from the second unit row (LINENR 2) for items listed in
                // BirimSetiTersMalzemeOzelKodlari and from the first unit row otherwise. It is
                // multiplied by a signed quantity built exactly like Adet. For example, a weight
                // of 0.5 and an Adet of 60 give 30, or -30 on a return. A missing unit row gives
                // NULL.
                mssql += "[Agirlik]= (CASE WHEN " +
                                            " (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")" +
                                            " then " +
                                            " (SELECT TOP 1  WEIGHT FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)" +
                                            " else " +
                                            " (SELECT TOP 1  WEIGHT FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF) " +
                                            " end "+
                                " )* (CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN " +
                "(CASE WHEN TRCODE NOT IN (2,3,6) THEN " +
                                                "(CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE " +
                                                "(CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 " +
                            "END)" +
            "ELSE " +
                            "(CASE WHEN TRCODE NOT IN (2,3,6) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)" +
        "END )     ,";

                // Same rule as Agirlik but with GROSSWEIGHT. The quantity part must stay identical
                // to Adet.
                mssql += "[BrutAgirlik]= (CASE WHEN " +
                                                " (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")" +
                                                " then " +
                                                " (SELECT TOP 1  GROSSWEIGHT FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)" +
                                                " else " +
                                                " (SELECT TOP 1  GROSSWEIGHT FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF) " +
                                                " end " +
                                                " )* (CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN " +
                                                   "(CASE WHEN TRCODE NOT IN (2,3,6) THEN " +
                                                                                 "(CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) " +
                                                                                 "ELSE AMOUNT END) " +
                                                                                 "ELSE " +
                                                                                 "(CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) " +
                                                                                 "ELSE AMOUNT END)*-1 " +
                                                                                 "END)" +
                                                 "ELSE " +
                                                 "(CASE WHEN TRCODE NOT IN (2,3,6) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)" +
                                             "END ),     ";

                // UreticiKodu is the item's PRODUCERCODE, read by STOCKREF like the other item
                // columns.
                mssql += "[UreticiKodu]=(SELECT  PRODUCERCODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) , ";


                // Kur is the line's TRRATE as stored, including 0. The Dövizli columns, by
                // contrast, treat 0 as 1 when dividing.
                mssql += " [Kur]=TRRATE,";


             // A TRCURR of 0 is shown as 'TL'; otherwise the code comes from L_CURRENCYLIST. That
             // table is not prefixed with a database name, so it is read from the connection's
             // current database. DovizliNet and DovizliGenelTut divide by TRRATE, with 0 read as
             // 1. For example, 3000 at rate 30 gives 100.
             mssql+=" [DovizTuru]= CASE  WHEN TRCURR=0 THEN 'TL' ELSE (SELECT CURCODE from [L_CURRENCYLIST] where  FIRMNR='" + Convert.ToInt32(FormMenu.SirketNo) + "' AND CURTYPE=T1.TRCURR  ) END, " +

              "  [DovizliNet]= (CASE WHEN TRCODE NOT IN (2,3,6) THEN VATMATRAH ELSE VATMATRAH*-1 END)/(CASE WHEN TRRATE=0 THEN 1 ELSE TRRATE END ) ," +
              "  [DovizliGenelTut]= (CASE WHEN TRCODE NOT IN (2,3,6) THEN VATMATRAH ELSE VATMATRAH*-1 END+CASE WHEN TRCODE NOT IN (2,3,6) THEN VATAMNT ELSE VATAMNT*-1 END ) /(CASE WHEN TRRATE=0 THEN 1 ELSE TRRATE END )  " +
                        " FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE T1 WITH(NOLOCK) where ";

                // Only these transaction codes reach the grid. Lines of types 2, 3 and 4 are left
                // out whatever the date filter is.
                mssql += " T1.TRCODE IN(8,3,7,1,6) AND CANCELLED=0 " +
                        "  AND  TRCODE NOT IN(11,12,13,14,25,50,51)  AND T1.LINETYPE  NOT IN(4,2,3)";
                //-----------------------------------EMANET UYGULAMANIN OLUP OLMADIĞINA BAKILIYOR
                mssql += " AND INVOICEREF NOT IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE DEVIR=3 )";


                // The date parts are written unpadded as day-month-year and read by CONVERT style
                // 103, which takes the day first. Both ends are inclusive, but bitis.Date is
                // midnight at the start of the end day. A DATE_ carrying a later time on that day
                // therefore falls outside the range.
                if (filtrevar == true)
                {
                    // EmanetUygulamasiVar is read from FormMenu on each run, so changing it
                    // affects the next report built.
                    if (FormMenu.EmanetUygulamasiVar == true)
                    {
                        // With this option set, lines linked to an invoice are filtered by the
                        // invoice's date, and unlinked lines by their own date. A delivery line
                        // dated in one month but invoiced in the next therefore lands in the
                        // invoice month.
                        mssql += " AND ( " +
                                                     " (  (CASE WHEN INVOICEREF>0   THEN   1   else 0 end )=1  and " +
                                                      " INVOICEREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE " +
                                                                "  DATE_>=CONVERT(datetime, '" + baslangic.Date.Day + "-" + baslangic.Date.Month + "-" + baslangic.Date.Year + "',103)  " +
                                                                "AND DATE_<=CONVERT(datetime, '" + bitis.Date.Day + "-" + bitis.Date.Month + "-" + bitis.Date.Year + "',103) " +
                                                        ") " +
                                                    " ) " +
                                                        " or " +
                                                   "((CASE WHEN INVOICEREF>0  THEN   1   else 0 end )=0  and DATE_>=CONVERT(datetime, '" + baslangic.Date.Day + "-" + baslangic.Date.Month + "-" + baslangic.Date.Year + "',103)  " +
                                            "AND DATE_<=CONVERT(datetime, '" + bitis.Date.Day + "-" + bitis.Date.Month + "-" + bitis.Date.Year + "',103) " +
                                          " ) " +
                                        " ) ";
                    }
                    else
                    {
                        // Without that option, the stock line's own date decides.
                        mssql += " AND " +
                            "T1.DATE_>=CONVERT(datetime,'" + baslangic.Date.Day + "-" + baslangic.Date.Month + "-" + baslangic.Date.Year + "',103)  " +
                            "AND T1.DATE_<=CONVERT(datetime,'" + bitis.Date.Day + "-" + bitis.Date.Month + "-" + bitis.Date.Year + "',103) ";
                    }
                    // As in the second branch: the item name, the item's special code or the customer name.
                    string arananGuvenli = aranan.Replace("'", "''");
                    // An empty search text adds nothing. Otherwise the item and customer tests are
                    // joined by OR inside one pair of parentheses, so the group as a whole is
                    // ANDed with the date condition. The characters % and _ in the text still act
                    // as LIKE wildcards.
                    if (aranan != "") mssql += " AND ( T1.STOCKREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE NAME LIKE '%" + arananGuvenli + "%' OR SPECODE LIKE '%" + arananGuvenli + "%') " +
                        " OR T1.CLIENTREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE DEFINITION_ LIKE '%" + arananGuvenli + "%') ) ";

                }
                if (checkBoxCariHesapFiltre.Checked == true)
                {
                    // Accounts are matched by CODE, so the list built at the start must contain
                    // account codes. A listed code that is not in the table matches nothing.
                    mssql += " AND T1.CLIENTREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE IN (" + tekTirnak + ")) ";
                }
                // The grid binds to kaynak_tablo once this call has filled it.
                Datatable_islem.data_tablo_doldur_sql_d_source_met(kaynak_tablo, mssql);

                // The grid gets the filled table before its fields are cleared and rebuilt. The
                // new field names are therefore matched against the table's current columns.
                pivotGridControl1.DataSource = kaynak_tablo;
                // Fields are cleared before adding so repeated runs, or a switch between the two
                // systems, do not stack old fields on the grid.
                pivotGridControl1.Fields.Clear();
                // The SummaryType lines below address fields by index, so the order of this array
                // matters. Indices 0 to 14 are Fieldtur through Fieldtckno. Inserting, removing or
                // moving an entry before position 15 changes which fields those lines touch.
                pivotGridControl1.Fields.AddRange(new[] { Fieldtur, FieldayIrs, FieldTarihIrs, Fieldfisno, Fieldil, Fieldilce, Fieldcar, Fieldcari,
                    Fieldkategori, FieldAltkategori, Fieldrun, Fieldstem, Fieldvd, Fieldvno, Fieldtckno, Fieldstk,
                    Fieldmas, Fieldmasraf, Fieldca1, Fieldca2, Fieldca3, Fieldca4, Fieldca5, Fieldyetki,
                    Fieldmal3, Fieldmal4, Fieldmal5, Fieldfatdurumu, Fieldirs, FieldQuarter, FieldYil, FieldDepo, FieldGrupSirketi,
                    FieldMalzeme_Ozel_Kod1, FieldMalzeme_Ozel_Kod2, FieldMalzeme_Ozel_Kod3, FieldMalzeme_Ozel_Kod4, FieldMalzeme_Ozel_Kod5,
                    Field_Malzeme_Grup_Kodu, Field_Malzeme_Grup_Adı, Field_Malzeme_Kdvsi, Field_Malzeme_Uretici_Kodu,
                    Fieldadet, Fieldkoli, Fieldbrut, Fieldnet, Fieldkdv, Fieldisk, Fieldgenel, Field_Agirlik, Field_Brut_Agirlik,
                    Field_Malzeme_Kdvsi, Field_Malzeme_Uretici_Kodu, Field_Kur, Field_Doviz_Turu, Field_Dovizli_Net, Field_Dovizli_Genel_Net,
                    Field_Masraf, FieldTarih, Fielday
                });


                // With a pivot grid as the data source, the chart reads its series, arguments and
                // values from the grid's chart data members "Series", "Arguments" and "Values".
                chartControl1.DataSource = pivotGridControl1;
                chartControl1.SeriesDataMember = "Series";
                chartControl1.SeriesTemplate.ArgumentDataMember = "Arguments";
                chartControl1.SeriesTemplate.ValueDataMembers.AddRange(new string[] { "Values" });
                // ArgumentAndValues makes each legend entry show both the argument and its value.
                chartControl1.SeriesTemplate.LegendPointOptions.PointView = DevExpress.XtraCharts.PointView.ArgumentAndValues;
                // The cells from CreateSelectedPoints become the grid's selection after the data
                // and fields are in place, so the selection refers to the grid just built.
                pivotGridControl1.Cells.MultiSelection.SetSelection(CreateSelectedPoints());

                // These fields leave the default Sum summary.
                pivotGridControl1.Fields[0].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                // Position 1 is FieldayIrs, the month label from the line date. Position 0 is
                // Fieldtur.
                pivotGridControl1.Fields[1].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                // Position 2 is FieldTarihIrs, the line date.
                pivotGridControl1.Fields[2].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                // Position 3 is Fieldfisno, the invoice number.
                pivotGridControl1.Fields[3].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                // Position 4 is Fieldil, the city.
                pivotGridControl1.Fields[4].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                // Position 5 is Fieldilce, the district.
                pivotGridControl1.Fields[5].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                // Position 6 is Fieldcar, the account code, and position 7 is Fieldcari, the
                // account name.
                pivotGridControl1.Fields[6].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                pivotGridControl1.Fields[7].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                // Position 8 is Fieldkategori, the one field that starts in the row area.
                pivotGridControl1.Fields[8].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                // Position 9 is FieldAltkategori.
                pivotGridControl1.Fields[9].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                // Position 10 is Fieldrun, the item name.
                pivotGridControl1.Fields[10].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                // Position 11 is Fieldstem, the salesman.
                pivotGridControl1.Fields[11].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                // Positions 12 and 13 are the tax office and tax number fields.
                pivotGridControl1.Fields[12].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                pivotGridControl1.Fields[13].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                // Position 14 is Fieldtckno, the last field set to Custom. Fieldstk at position 15
                // and every field after it keep their defaults.
                pivotGridControl1.Fields[14].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;


            }

            else
            {
                // Şube joins the branch code and name, for example 1-Name. The branch row is found
                // in TBLSUBELER by the header's SUBE_KODU.
                PivotGridField Field_Sube = new PivotGridField("Şube", PivotArea.FilterArea);
                Field_Sube.Caption = "Şube";


                PivotGridField Field_Ilce = new PivotGridField("İlçe", PivotArea.FilterArea);
                Field_Ilce.Caption = "İlçe";

                PivotGridField Field_Il = new PivotGridField("İl", PivotArea.FilterArea);
                Field_Il.Caption = "İl";


                // Cari Grubu reads the group name of the main account CARI_KODU, not of CARI_KOD2.
                PivotGridField Field_CariGrup = new PivotGridField("CariGrup", PivotArea.FilterArea);
                Field_CariGrup.Caption = "Cari Grubu";
                PivotGridField Field_Urun = new PivotGridField("Ürün", PivotArea.FilterArea);
                Field_Urun.Caption = "Ürün";

                PivotGridField Field_Depo = new PivotGridField("Depo", PivotArea.FilterArea);
                Field_Depo.Caption = "Depo";

                // Ay and Quarter in this branch come from the header date TARIH, which is also the
                // column the date filter uses.
                PivotGridField Field_Ay = new PivotGridField("Ay", PivotArea.FilterArea);
                Field_Ay.Caption = "Ay";

                PivotGridField Field_Quarter = new PivotGridField("Quarter", PivotArea.FilterArea);
                Field_Quarter.Caption = "Quarter";

                // Hafta is DATEPART(wk). It counts weeks from the first of January and depends on
                // the server's DATEFIRST setting, so the same date can get a different week number
                // on another server.
                PivotGridField Field_Hafta = new PivotGridField("Hafta", PivotArea.FilterArea);
                Field_Hafta.Caption = "Hafta";

                PivotGridField Field_Tür= new PivotGridField("Tür", PivotArea.FilterArea);
                Field_Tür.Caption = "Tür";

                // Stok Kart Türü labels an item by its GRUP_KODU. The configured service code
                // gives one label, the other listed code gives a second label, and every other
                // code reads 'Malzeme'.
                PivotGridField Field_StokTurü = new PivotGridField("StokTürü", PivotArea.FilterArea);
                Field_StokTurü.Caption = "Stok Kart Türü";

                // Giriş/Çıkış maps STHAR_GCKOD 'G' and 'C' and shows 'Diğer' for any other value,
                // including NULL.
                PivotGridField Field_Yon = new PivotGridField("Yön", PivotArea.FilterArea);
                Field_Yon.Caption = "Giriş/Çıkış";

                // Fiş No is one of the GROUP BY columns, so every result row belongs to exactly
                // one document number.
                PivotGridField Field_Fisno = new PivotGridField("Fisno", PivotArea.FilterArea);
                Field_Fisno.Caption = "Fiş No";

                PivotGridField Field_Tarih = new PivotGridField("Tarih", PivotArea.FilterArea);
                Field_Tarih.Caption = "Tarih";
                Field_Tarih.CellFormat.FormatString = "d";
                Field_Tarih.ValueFormat.FormatString = "dd-MM-yyyy";

                // Kategori is the group name of the item's KOD_5 code, the same lookup as Kod 5.
                // It is the field that starts in the row area.
                PivotGridField Field_Kategori = new PivotGridField("Kategori", PivotArea.RowArea);
                Field_Kategori.Caption = "Kategori";

                // The caption reads Grup while the SQL alias is AltKategori. The field shows the
                // name of the item's GRUP_KODU.
                PivotGridField Field_Grup = new PivotGridField("AltKategori", PivotArea.FilterArea);
                Field_Grup.Caption = "Grup";

                PivotGridField Field_Kod1 = new PivotGridField("Kod1", PivotArea.FilterArea);
                Field_Kod1.Caption = "Kod 1";

                PivotGridField Field_Kod2 = new PivotGridField("Kod2", PivotArea.FilterArea);
                Field_Kod2.Caption = "Kod 2";

                // Satış Temsilcisi joins the header's salesman code and description. NULLIF turns
                // an empty description into NULL, and under SQL Server's default null handling the
                // joined text then becomes NULL, so a salesman without a description shows blank.
                PivotGridField Field_StokCarPlasiy = new PivotGridField("Stems", PivotArea.FilterArea);
                Field_StokCarPlasiy.Caption = "Satış Temsilcisi";

                // Cari Şb is the name of the account in CARI_KOD2, while Cari Hesap is the name of
                // CARI_KODU. The two differ only when the header stores a different second
                // account.
                PivotGridField Field_Cari = new PivotGridField("Cari", PivotArea.FilterArea);
                Field_Cari.Caption = "Cari Şb";

                PivotGridField Field_CariAna = new PivotGridField("CariAna", PivotArea.FilterArea);
                Field_CariAna.Caption = "Cari Hesap";

                // Address and phone come from the main account. dbo.TRK is applied to each text
                // column read here, as to the other names in this branch.
                PivotGridField Field_CariAdres = new PivotGridField("CariAdres", PivotArea.FilterArea);
                Field_CariAdres.Caption = "Cari Adres";

                PivotGridField Field_CariTel = new PivotGridField("CariTel", PivotArea.FilterArea);
                Field_CariTel.Caption = "Cari Tel";


                PivotGridField Field_CariKodu = new PivotGridField("CariKodu", PivotArea.FilterArea);
                Field_CariKodu.Caption = "Cari Kodu";

                // Adet, Koli and 3Brm are already summed per group by SQL. When placed in the data
                // area, the grid sums those group totals again, and N0 shows Adet without
                // decimals.
                PivotGridField Field_Miktar = new PivotGridField("Adet", PivotArea.FilterArea);
                Field_Miktar.Caption = "Miktar Ana Brm (Adet)";
                Field_Miktar.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                Field_Miktar.CellFormat.FormatString = "N0";
          
                PivotGridField Field_KoliMiktar = new PivotGridField("Koli", PivotArea.FilterArea);
                Field_KoliMiktar.Caption = "Miktar 2.Brm";
                Field_KoliMiktar.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                Field_KoliMiktar.CellFormat.FormatString = "N1";

                // 3Brm is the summed quantity divided by PAYDA2/PAY2, with NULL or 0 read as 1.
                // For example, PAYDA2 24 and PAY2 1 turn 48 units into 2. The bracketed SQL alias
                // allows a name that starts with a digit, and this field name must match it
                // exactly.
                PivotGridField Field_3Brm= new PivotGridField("3Brm", PivotArea.FilterArea);
                Field_3Brm.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                Field_3Brm.CellFormat.FormatString = "N2";
                Field_3Brm.Caption = "Miktar 3.Brm";

                // Brüt is the unsigned unit gross price STHAR_BF times the quantity, signed by
                // document type. With BF 6, NF 5 and 10 units, Brüt is 60, Net is 50 and İskTut is
                // 10.
                PivotGridField Field_Brut = new PivotGridField("Brüt", PivotArea.FilterArea);
                Field_Brut.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                Field_Brut.CellFormat.FormatString = "C";

                PivotGridField Field_Net = new PivotGridField("Net", PivotArea.FilterArea);
                Field_Net.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                Field_Net.CellFormat.FormatString = "C";

                // The name İskTut starts with a dotted capital İ here, while the other branch uses
                // IskTut. Each must match the alias in its own query.
                PivotGridField Field_IskTutar = new PivotGridField("İskTut", PivotArea.FilterArea);
                Field_IskTutar.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                Field_IskTutar.CellFormat.FormatString = "C";
                Field_IskTutar.Caption = "İskonto Tutarı";

                PivotGridField Field_KdvTutar = new PivotGridField("KdvTut", PivotArea.FilterArea);
                Field_KdvTutar.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                Field_KdvTutar.CellFormat.FormatString = "C";

                PivotGridField Field_GenelTutar = new PivotGridField("GenelTut", PivotArea.FilterArea);
                Field_GenelTutar.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                Field_GenelTutar.CellFormat.FormatString = "C";

                // AcikTutar is always 0 in the query, so its cells show zero in any grouping.
                PivotGridField Field_AcikTutar = new PivotGridField("AcikTutar", PivotArea.FilterArea);
                Field_AcikTutar.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                Field_AcikTutar.CellFormat.FormatString = "C";

                // Alış and Satış Fiyatı 1 are the card prices from TBLSTSABIT, repeated on every
                // row of the same item.
                PivotGridField Field_AlisFiyat = new PivotGridField("Alisfiyat1", PivotArea.FilterArea);
                Field_AlisFiyat.Caption = "Alış Fiyatı 1";

                PivotGridField Field_SatisFiyat = new PivotGridField("Satisfiyat1", PivotArea.FilterArea);
                Field_SatisFiyat.Caption = "Satış Fiyatı 1";

                PivotGridField Field_Stokkod = new PivotGridField("Stokkod", PivotArea.FilterArea);
                Field_Stokkod.Caption = "Stok Kodu";

                PivotGridField Field_AlimSatim= new PivotGridField("AlimSatis", PivotArea.FilterArea);
                Field_AlimSatim.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                Field_AlimSatim.CellFormat.FormatString = "C";
                Field_AlimSatim.Caption = "Alış/Satış";

                PivotGridField Field_Aciklama = new PivotGridField("Aciklama", PivotArea.FilterArea);
                Field_Aciklama.Caption = "Fatura Açıklaması";

                // Cari Hesap Plasiyeri is the salesman on the account card, whereas Satış
                // Temsilcisi is the salesman on the document header. The two can differ for the
                // same row.
                PivotGridField Field_CariPlasiyer = new PivotGridField("CariPlasiyer", PivotArea.FilterArea);
                Field_CariPlasiyer.Caption = "Cari Hesap Plasiyeri";

                PivotGridField Field_CariAcik = new PivotGridField("CariAciklama1", PivotArea.FilterArea);
                Field_CariAcik.Caption = "Cari Hesap Aciklama1";

                // Ürün Satıcı Hesabı is the name of the account stored in the item card's
                // SATICI_KODU.
                PivotGridField Field_Saticihesabi = new PivotGridField("CariSaticiHesabı", PivotArea.FilterArea);
                Field_Saticihesabi.Caption = "Ürün Satıcı Hesabı";

                // Plasiyer Grubu is the GRUPKODU of the header's salesman.
                PivotGridField Field_StokCarPlasiyGrup = new PivotGridField("StemsGrup", PivotArea.FilterArea);
                Field_StokCarPlasiyGrup.Caption = "Plasiyer Grubu";

                // Mal Fazlası Miktarı sums STHAR_MALFISK with the document sign and, unlike Adet,
                // has no quantity-1 substitution. MFTutar multiplies the same value by the
                // unsigned gross price, so 2 free units at 6 give 12.
                PivotGridField Field_MFMiktari= new PivotGridField("MFMiktar", PivotArea.FilterArea);
                Field_MFMiktari.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                Field_MFMiktari.CellFormat.FormatString = "N2";
                Field_MFMiktari.Caption = "Mal Fazlası Miktarı";

                PivotGridField Field_MFTutari = new PivotGridField("MFTutar", PivotArea.FilterArea);
                Field_MFTutari.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                Field_MFTutari.CellFormat.FormatString = "C";

                // Bedelsiz / Normal Satış is decided per group from the sum of STHAR_NF. Unit
                // prices of +5 and -5 in one group also add up to 0 and read 'Bedelsiz'.
                PivotGridField Field_Bedelsiz = new PivotGridField("BedelsizDurumu", PivotArea.FilterArea);
                Field_Bedelsiz.Caption = "Bedelsiz / Normal Satış";

                // Ürün Kdv Oranı is the rate on the item card. It can differ from the STHAR_KDV
                // that each line uses for KdvTut.
                PivotGridField Field_kdvoran = new PivotGridField("Kdvoran", PivotArea.FilterArea);
                Field_kdvoran.Caption = "Ürün Kdv Oranı";

                PivotGridField Field_Kod3 = new PivotGridField("Kod3", PivotArea.FilterArea);
                Field_Kod3.Caption = "Kod 3";

                PivotGridField Field_Kod4 = new PivotGridField("Kod4", PivotArea.FilterArea);
                Field_Kod4.Caption = "Kod 4";

                PivotGridField Field_Kod5 = new PivotGridField("Kod5", PivotArea.FilterArea);
                Field_Kod5.Caption = "Kod 5";

                // Cari Kod 1 to 5 are the group names for the main account's RAPOR_KODU1 to 5.
                PivotGridField Field_CariKod1 = new PivotGridField("CariKod1", PivotArea.FilterArea);
                Field_CariKod1.Caption = "Cari Kod 1";

                PivotGridField Field_CariKod2 = new PivotGridField("CariKod2", PivotArea.FilterArea);
                Field_CariKod2.Caption = "Cari Kod 2";

                PivotGridField Field_CariKod3 = new PivotGridField("CariKod3", PivotArea.FilterArea);
                Field_CariKod3.Caption = "Cari Kod 3";

                PivotGridField Field_CariKod4 = new PivotGridField("CariKod4", PivotArea.FilterArea);
                Field_CariKod4.Caption = "Cari Kod 4";

                PivotGridField Field_CariKod5 = new PivotGridField("CariKod5", PivotArea.FilterArea);
                Field_CariKod5.Caption = "Cari Kod 5";

                // Ek Açıklama 1 to 9 come from TBLFATUEK, matched on account code, document number
                // and document type. Each is a separate scalar subquery, so a document with more
                // than one such row would make SQL Server reject the query.
                PivotGridField Field_EK_Acik1 = new PivotGridField("EKACIK1", PivotArea.FilterArea);
                Field_EK_Acik1.Caption = "Ek Açıklama1";

                PivotGridField Field_EK_Acik2 = new PivotGridField("EKACIK2", PivotArea.FilterArea);
                Field_EK_Acik2.Caption = "Ek Açıklama2";

                PivotGridField Field_EK_Acik3 = new PivotGridField("EKACIK3", PivotArea.FilterArea);
                Field_EK_Acik3.Caption = "Ek Açıklama3";

                PivotGridField Field_EK_Acik4 = new PivotGridField("EKACIK4", PivotArea.FilterArea);
                Field_EK_Acik4.Caption = "Ek Açıklama4";

                PivotGridField Field_EK_Acik5 = new PivotGridField("EKACIK5", PivotArea.FilterArea);
                Field_EK_Acik5.Caption = "Ek Açıklama5";

                PivotGridField Field_EK_Acik6 = new PivotGridField("EKACIK6", PivotArea.FilterArea);
                Field_EK_Acik6.Caption = "Ek Açıklama6";

                PivotGridField Field_EK_Acik7 = new PivotGridField("EKACIK7", PivotArea.FilterArea);
                Field_EK_Acik7.Caption = "Ek Açıklama7";

                PivotGridField Field_EK_Acik8 = new PivotGridField("EKACIK8", PivotArea.FilterArea);
                Field_EK_Acik8.Caption = "Ek Açıklama8";

                PivotGridField Field_EK_Acik9 = new PivotGridField("EKACIK9", PivotArea.FilterArea);
                Field_EK_Acik9.Caption = "Ek Açıklama9";

                // As in the other branch, mssql is built in the order select list, FROM, WHERE,
                // filters, GROUP BY. The GROUP BY must come last, so every filter has to be
                // appended before it.
                string mssql;

                // Each result row is a group, not a single stock line. Amounts are SUMs over the
                // lines that share every GROUP BY column, so any new plain column must be built
                // only from grouped columns or an aggregate, or SQL Server rejects the query.
                // Every SUM uses one sign rule. Types '1' and '3' with TIPI 4 or 5 give -1, and
                // '1' and '3' otherwise give +1. Types '2' and '4' with TIPI other than 4 or 5
                // give +1, and everything else gives -1. When STHAR_GCMIK is 0 and STHAR_HTUR is
                // 'E', the quantity counts as 1, so an amount-only line still carries its price.
                // For example, 10 units at net price 5 on a type '1' invoice give Net 50. With KDV
                // 18 they give KdvTut 5/100*18*10 = 9 and GenelTut 59. The same line with TIPI 4
                // gives -50, -9 and -59.
                mssql = @" SELECT [Tarih]=TBLFATUIRS.TARIH,[Fisno]=TBLFATUIRS.FATIRS_NO,";
                // StokTürü and the type '2' part of Tür test GRUP_KODU, while the type '1' part of
                // Tür tests KOD_5. NetsisHizmetKartKod5leri is placed inside one pair of quotes
                // and compared with '=', so it matches exactly one code and must not contain
                // quotes of its own. Koli divides the summed quantity by PAYDA_1/PAY_1, with NULL
                // or 0 taken as 1. For example, PAYDA_1 12 and PAY_1 1 turn 24 units into 2. 3Brm
                // does the same with PAYDA2/PAY2. MFMiktar and MFTutar use STHAR_MALFISK without
                // the quantity-1 substitution. BedelsizDurumu tests the SUM of unit net prices in
                // the group, so a group reads 'Bedelsiz' only when those prices add up to 0.
                mssql += " [StokTürü]=CASE (SELECT GRUP_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "' " +
                       " THEN 'F.Farkı/Hizmet Bed.' WHEN '99991' THEN 'Gider' ELSE 'Malzeme' END , " +
                       " [Ay]=(Select CASE DATEPART(month, TBLFATUIRS.TARIH) WHEN 1 THEN '01-Ocak' WHEN 2 THEN '02-Şubat'  " +
                       " WHEN 3 THEN '03-Mart'WHEN 4 THEN '04-Nisan' WHEN 5 THEN '05-Mayıs' WHEN 6 THEN '06-Haziran'  " +
                       " WHEN 7 THEN '07-Temmuz' WHEN 8 THEN '08-Ağustos' WHEN 9 THEN '09-Eylül' " +
                       " WHEN 10 THEN'10-Ekim'WHEN 11 THEN'11-Kasım'WHEN 12 THEN '12-Aralık' ELSE DATENAME(month,TBLFATUIRS.TARIH)  End ), " +
                       " [Quarter]=(Select CASE DATEPART(month, TBLFATUIRS.TARIH) WHEN 1 THEN '1.Quarter' WHEN 2 THEN '1.Quarter'  " +
                       " WHEN 3 THEN '1.Quarter'WHEN 4 THEN '2.Quarter' WHEN 5 THEN '2.Quarter' WHEN 6 THEN '2.Quarter'  " +
                       " WHEN 7 THEN '3.Quarter' WHEN 8 THEN '3.Quarter' WHEN 9 THEN '3.Quarter'  " +
                       " WHEN 10 THEN'4.Quarter'WHEN 11 THEN'4.Quarter'WHEN 12 THEN '4.Quarter' ELSE  'Diğer' End ), " +
                       " [Hafta]=DATEPART(wk,TBLFATUIRS.TARIH)," +
                       " [Cari]=(SELECT dbo.TRK(CARI_ISIM) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KOD2), " +
                       " [CariGrup]=(SELECT  dbo.TRK(GRUP_ISIM) FROM  TBLCAGRUP WHERE GRUP_KOD=(SELECT GRUP_KODU FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU)), " +
                       " [CariAna]=(SELECT dbo.TRK(CARI_ISIM) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU), " +
                       " [CariAdres]=(SELECT dbo.TRK(CARI_ADRES) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU), " +
                       " [CariKodu]=(TBLFATUIRS.CARI_KODU), " +
                       " [CariTel]=(SELECT dbo.TRK(CARI_TEL) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU), " +
                       " [İl]=(SELECT dbo.TRK(CARI_IL) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU ), " +
                       " [İlçe]=(SELECT dbo.TRK(CARI_ILCE) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU ), " +
                       " [Stems]=(select dbo.TRK(PLASIYER_KODU)+'-'+NULLIF(dbo.TRK(PLASIYER_ACIKLAMA),'') from  TBLCARIPLASIYER WHERE PLASIYER_KODU=TBLFATUIRS.PLA_KODU ), " +
                       " [StemsGrup]=(select dbo.TRK(GRUPKODU) from  TBLCARIPLASIYER WHERE PLASIYER_KODU=TBLFATUIRS.PLA_KODU ), " +
                       " [Şube]=( SELECT CONVERT(VARCHAR,SUBE_KODU)+'-'+DBO.TRK(UNVAN)  FROM  TBLSUBELER WHERE [SUBE_KODU]=TBLFATUIRS.SUBE_KODU ) , " +
                       " [Depo]=(SELECT DBO.TRK(DEPO_ISMI) FROM  [TBLSTOKDP] WHERE [DEPO_KODU]=TBLSTHAR.DEPO_KODU ), " +
                       "[CariSaticiHesabı]=(SELECT dbo.TRK(CARI_ISIM) FROM TBLCASABIT WHERE CARI_KOD=( SELECT SATICI_KODU  from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU)  )," +
                       " [Ürün]=(SELECT dbo.TRK(STOK_ADI) from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), " +
                       "[Kdvoran]=(SELECT KDV_ORANI from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )," +
                       " [Kategori]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD5 WHERE GRUP_KOD=(SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), " +
                       " [AltKategori]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTGRUP WHERE GRUP_KOD=(SELECT GRUP_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), " +
                       " [Kod1]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD1 WHERE GRUP_KOD=(SELECT KOD_1 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), " +
                       " [Kod2]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD2 WHERE GRUP_KOD=(SELECT KOD_2 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), " +
                       " [Yön]=CASE TBLSTHAR.STHAR_GCKOD WHEN 'G' THEN 'Giriş' WHEN 'C' THEN 'Çıkış' ELSE 'Diğer' End, " +
                       " [Norm Tür]=CASE TBLFATUIRS.FTIRSIP WHEN '1' THEN 'Satış Faturası' when '2' THEN 'Alış Faturası' WHEN '3' THEN 'Satış İrsaliyesi' WHEN '4' THEN 'Alış İrsaliyesi' When '9' THEN 'Ambar Giriş Fişi' when '8' THEN 'Ambar Giriş Fişi' ELSE 'Diğer' end, " +
                       " [Tür]=CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE (SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "' THEN 'Verilen Hizmet' WHEN '99991' THEN 'Gider Farkı Faturası' ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Alıştan İade Faturası' ELSE 'Satış Faturası' END) END  )  " +
                       " WHEN TBLFATUIRS.FTIRSIP='2' THEN (CASE (SELECT GRUP_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "' THEN 'Alınan Hizmet'  WHEN '99991' THEN 'Gider Faturası' ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Satıştan İade Faturası' ELSE 'Mal Alım Faturası' END) END  )  " +
                       " WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Alıştan İade İrsaliyesi' ELSE 'Satış İrsaliyesi' END)  " +
                       " WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Satıştan İade İrsaliyesi' ELSE 'Mal Alım İrsaliyesi' END)  " +
                       " ELSE 'Diğer'END , " +

                       "  [Adet]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  " +
                               " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  " +
                                   " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  " +
                                   " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    " +
                                      " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), " +

                       "  [Koli]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  " +
                                " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  " +
                                " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   " +
                                " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  " +
                                       "ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ " +
                                "(SELECT case  when ISNULL(PAYDA_1,1)=0  THEN 1 ELSE ISNULL(PAYDA_1,1) END / case when ISNULL(PAY_1,1)=0  THEN 1 ELSE ISNULL(PAY_1,1) END  FROM TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), " +

                                "[3Brm]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  " +
                               " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  " +
                                   " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   " +
                                      " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ " +
                                "(SELECT case  when ISNULL(PAYDA2,1)=0  THEN 1 ELSE ISNULL(PAYDA2,1) END / case when ISNULL(PAY2,1)=0  THEN 1 ELSE ISNULL(PAY2,1) END  FROM TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), " +
                       "  [Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  " +
                               " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  " +
                               " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   " +
                               " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  " +
                              " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), " +
                       " [İskTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  " +
                              " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  " +
                              " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  " +
                              " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    " +
                              " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF)- ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), " +
                       " [Brüt]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  " +
                                      " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  " +
                                      " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   " +
                                      " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  " +
                                      " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), " +
                       " [KdvTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  " +
                               " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  " +
                               " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  " +
                               " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    " +
                               " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), " +
                       " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  " +
                                   " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  " +
                                " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   " +
                                   " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  " +
                                  " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), " +

                       "  [MFMiktar]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  " +
                               " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  " +
                               " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  " +
                               " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    " +
                               " ELSE -1 END* (TBLSTHAR.STHAR_MALFISK )), " +
                       "  [MFTutar]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  " +
                               " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  " +
                               " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  " +
                               " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    " +
                               " ELSE -1 END* (TBLSTHAR.STHAR_MALFISK )*( ABS(TBLSTHAR.STHAR_BF) )), " +
                     "[AcikTutar]=0," +
                     "[Alisfiyat1]=(SELECT ALIS_FIAT1 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )," +
                     " [Satisfiyat1]=(SELECT SATIS_FIAT1 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ),";

                // STOK_KODU is a grouped column, so it can be selected directly.
                mssql += " [Stokkod]= TBLSTHAR.STOK_KODU,  ";
                // On invoices, products with DEPO_KODU '20' or '21' are reported as 'Diğer'.
                // Otherwise TIPI 4 or 5 swaps the direction.
                mssql += " [AlimSatis]=CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE (SELECT DEPO_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '20' THEN 'Diğer' WHEN '21' THEN 'Diğer' ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Alış' ELSE 'Satış' END) END  )  " +
                                  " WHEN TBLFATUIRS.FTIRSIP='2' THEN (CASE (SELECT DEPO_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '20' THEN 'Diğer'  WHEN '21' THEN 'Diğer' ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Satış' ELSE 'Alış' END) END  )  " +
                                  " WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Alış' ELSE 'Satış' END)  " +
                                  " WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Satış' ELSE 'Alış' END)  " +
                                  " ELSE 'Diğer'END  ,";

                // BedelsizDurumu below uses an aggregate; every other column here stays scalar per
                // group.
                mssql += "[Aciklama]=dbo.TRK(TBLFATUIRS.ACIKLAMA) ," +
                "[CariPlasiyer]=(select dbo.TRK(PLASIYER_KODU)+'-'+dbo.TRK(PLASIYER_ACIKLAMA) from  TBLCARIPLASIYER WHERE PLASIYER_KODU=(SELECT PLASIYER_KODU FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU)), " +
                "[CariAciklama1]=(SELECT dbo.TRK(ACIK1) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU),  " +

                "  [BedelsizDurumu]=(case when  SUM(TBLSTHAR.STHAR_NF)=0 then 'Bedelsiz' Else 'Normal Satış' End)," +
                        " [Kod3]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD3 WHERE GRUP_KOD=(SELECT KOD_3 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), " +
                        " [Kod4]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD4 WHERE GRUP_KOD=(SELECT KOD_4 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), " +
                        " [Kod5]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD5 WHERE GRUP_KOD=(SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), " +

                         " [CariKod1]=(SELECT  dbo.TRK(GRUP_ISIM) FROM  TBLCARIKOD1 WHERE GRUP_KOD=(SELECT RAPOR_KODU1 FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU)), " +
                         " [CariKod2]=(SELECT  dbo.TRK(GRUP_ISIM) FROM  TBLCARIKOD2 WHERE GRUP_KOD=(SELECT RAPOR_KODU2 FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU)), " +
                         " [CariKod3]=(SELECT  dbo.TRK(GRUP_ISIM) FROM  TBLCARIKOD3 WHERE GRUP_KOD=(SELECT RAPOR_KODU3 FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU)), " +
                         " [CariKod4]=(SELECT  dbo.TRK(GRUP_ISIM) FROM  TBLCARIKOD4 WHERE GRUP_KOD=(SELECT RAPOR_KODU4 FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU)), " +
                         " [CariKod5]=(SELECT  dbo.TRK(GRUP_ISIM) FROM  TBLCARIKOD5 WHERE GRUP_KOD=(SELECT RAPOR_KODU5 FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU)), " +

                        " [EKACIK1]=(SELECT DBO.TRK(ACIK1) FROM TBLFATUEK WHERE CKOD=TBLFATUIRS.CARI_KODU AND FATIRSNO=TBLFATUIRS.FATIRS_NO AND FKOD=TBLFATUIRS.FTIRSIP ) ,  " +
                        " [EKACIK2]=(SELECT DBO.TRK(ACIK2) FROM TBLFATUEK WHERE CKOD=TBLFATUIRS.CARI_KODU AND FATIRSNO=TBLFATUIRS.FATIRS_NO AND FKOD=TBLFATUIRS.FTIRSIP ) ,  " +
                        " [EKACIK3]=(SELECT DBO.TRK(ACIK3) FROM TBLFATUEK WHERE CKOD=TBLFATUIRS.CARI_KODU AND FATIRSNO=TBLFATUIRS.FATIRS_NO AND FKOD=TBLFATUIRS.FTIRSIP ) ,  " +
                        " [EKACIK4]=(SELECT DBO.TRK(ACIK4) FROM TBLFATUEK WHERE CKOD=TBLFATUIRS.CARI_KODU AND FATIRSNO=TBLFATUIRS.FATIRS_NO AND FKOD=TBLFATUIRS.FTIRSIP ) ,  " +
                        " [EKACIK5]=(SELECT DBO.TRK(ACIK5) FROM TBLFATUEK WHERE CKOD=TBLFATUIRS.CARI_KODU AND FATIRSNO=TBLFATUIRS.FATIRS_NO AND FKOD=TBLFATUIRS.FTIRSIP ) ,  " +
                        " [EKACIK6]=(SELECT DBO.TRK(ACIK6) FROM TBLFATUEK WHERE CKOD=TBLFATUIRS.CARI_KODU AND FATIRSNO=TBLFATUIRS.FATIRS_NO AND FKOD=TBLFATUIRS.FTIRSIP ) ,  " +
                        " [EKACIK7]=(SELECT DBO.TRK(ACIK7) FROM TBLFATUEK WHERE CKOD=TBLFATUIRS.CARI_KODU AND FATIRSNO=TBLFATUIRS.FATIRS_NO AND FKOD=TBLFATUIRS.FTIRSIP ) ,  " +
                        " [EKACIK8]=(SELECT DBO.TRK(ACIK8) FROM TBLFATUEK WHERE CKOD=TBLFATUIRS.CARI_KODU AND FATIRSNO=TBLFATUIRS.FATIRS_NO AND FKOD=TBLFATUIRS.FTIRSIP ) ,  " +
                        " [EKACIK9]=(SELECT DBO.TRK(ACIK9) FROM TBLFATUEK WHERE CKOD=TBLFATUIRS.CARI_KODU AND FATIRSNO=TBLFATUIRS.FATIRS_NO AND FKOD=TBLFATUIRS.FTIRSIP ) " +
                       " FROM TBLSTHAR  WITH (NOLOCK)  , TBLFATUIRS  WITH (NOLOCK)  " +
                       " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) " +
                       " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) " +
                       " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) " +
                       " AND TBLFATUIRS.FTIRSIP NOT IN ('8','9') " +
                       " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) " +
                       " AND (TBLSTHAR.STHAR_HTUR <> 'N') ";
                // BolumNo is inserted unquoted, so it must be numeric text. -1 also admits lines
                // whose branch code is -1.
                mssql += " AND (TBLSTHAR.SUBE_KODU IN (" + FormMenu.BolumNo + ",-1)) ";

                // YoneticiKonsHizmetbedelFfGrubu is pasted into IN(...) as it is, so it must
                // already be a quoted SQL list.
                if (FormMenu.YoneticiKonsHizmetbedelFfGrubu!=""  && FormMenu.YoneticiKonsHizmetbedelFfGrubu!=null)
                {
                    // Items whose GRUP_KODU is in that list are removed from every row, regardless
                    // of the date, search and customer conditions.
                    mssql += " and TBLSTHAR.STOK_KODU NOT IN(SELECT STOK_KODU FROM TBLSTSABIT WHERE  GRUP_KODU IN(" + FormMenu.YoneticiKonsHizmetbedelFfGrubu + ")   ) ";
                }

                if (filtrevar == true)
                {
                    // Single quotes are doubled so the search text stays inside the literal. % and
                    // _ in it still act as LIKE wildcards. A null search text is treated as empty.
                    string arananGuvenli = (aranan ?? "").Replace("'", "''");
                    // The range is inclusive on the header date TARIH and uses the same day-first
                    // style 103 parsing as the other branch.
                    mssql += "AND (TBLFATUIRS.TARIH>=CONVERT(DATETIME,'" + baslangic.Date.Day + "-" + baslangic.Date.Month + "-" + baslangic.Date.Year + "',103)  AND TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + bitis.Date.Day + "-" + bitis.Date.Month + "-" + bitis.Date.Year + "',103)) ";
                    // The parentheses keep the three OR tests together, so they are ANDed with the
                    // date range as one condition. Without them, an OR match would bypass the
                    // dates.
                    mssql += " AND (  ";
                                       // A row is kept when the search text appears in the product
                                       // name, the customer name or the product's KOD_5.
                                       mssql += " TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU from TBLSTSABIT WHERE  STOK_ADI LIKE '%"+arananGuvenli+"%')  ";
                                       // Customers are searched through the main account
                                       // CARI_KODU, not CARI_KOD2. With an empty search text, LIKE
                                       // '%%' matches every non-NULL value, so a row is kept
                                       // whenever its product name, customer name or KOD_5 is not
                                       // NULL.
                                       mssql += " OR TBLFATUIRS.CARI_KODU IN (SELECT CARI_KOD  FROM TBLCASABIT WHERE CARI_ISIM LIKE '%" + arananGuvenli + "%' )  ";
                                       // KOD_5 is compared as a code, not as the group name that
                                       // Kategori and Kod 5 show.
                                       mssql += " OR TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU from TBLSTSABIT WHERE  KOD_5 LIKE '%" + arananGuvenli + "%')  ";
                        mssql += " )";
                }


                // The customer list applies whenever the box is checked, even when filtrevar is
                // false.
                if (checkBoxCariHesapFiltre.Checked == true)
                {
                    // The match uses the header's CARI_KODU, so rows whose main account is listed
                    // are kept even when CARI_KOD2 holds another account.
                    mssql = mssql + " AND TBLFATUIRS.CARI_KODU IN (" + tekTirnak + ") ";
                }
                // The GROUP BY list decides row granularity. Dropping a column that a subquery
                // above reads from TBLFATUIRS or TBLSTHAR makes the query invalid.
                mssql += " GROUP BY TBLFATUIRS.TARIH,TBLSTHAR.STOK_KODU,TBLFATUIRS.CARI_KODU,CARI_KOD2,TBLFATUIRS.PLA_KODU " +
                " ,TBLFATUIRS.SUBE_KODU,TBLSTHAR.DEPO_KODU,TBLSTHAR.STHAR_GCKOD,TBLFATUIRS.FTIRSIP,TBLFATUIRS.TIPI,TBLFATUIRS.FATIRS_NO,TBLFATUIRS.ACIKLAMA " +
                " ORDER BY TBLFATUIRS.TARIH " +
                " " +
                " ";


                // Both branches fill the same kaynak_tablo, and the grid is bound to it next.
                Datatable_islem.data_tablo_doldur_sql_d_source_met(kaynak_tablo, mssql);
               
                pivotGridControl1.DataSource = kaynak_tablo;
                // Clearing first removes the other branch's fields, some of whose names, such as
                // IskTut, are not among this query's columns.
                pivotGridControl1.Fields.Clear();
                // The SummaryType lines below address fields by index, so the order of this array
                // matters. Positions 7 to 17 run from Field_Tarih to Field_StokCarPlasiy, and
                // positions 28 and 29 are the next two lines' targets. Inserting or moving an
                // entry shifts all of them.
                pivotGridControl1.Fields.AddRange(new[] {Field_Sube, Field_Tür, Field_StokTurü, Field_Depo, Field_Yon, Field_Quarter, Field_Ay, Field_Tarih,
                Field_Fisno, Field_Il, Field_CariGrup, Field_Ilce, Field_Cari, Field_CariAna, Field_Kategori, Field_Grup, Field_Urun, Field_StokCarPlasiy,
                 Field_Miktar, Field_KoliMiktar, Field_Brut, Field_IskTutar, Field_Net, Field_KdvTutar, Field_GenelTutar, Field_CariAdres, Field_CariTel, Field_3Brm,
                 Field_AlisFiyat, Field_SatisFiyat, Field_Stokkod, Field_AlimSatim, Field_Aciklama, Field_CariPlasiyer, Field_CariAcik, Field_Kod1, Field_Kod2,
                 Field_Saticihesabi, Field_StokCarPlasiyGrup, Field_Bedelsiz, Field_CariKodu, Field_MFMiktari, Field_MFTutari, Field_Hafta, Field_kdvoran,
                 Field_Kod3, Field_Kod4, Field_Kod5, Field_CariKod1, Field_CariKod2, Field_CariKod3, Field_CariKod4, Field_CariKod5,
                Field_EK_Acik1,Field_EK_Acik2,Field_EK_Acik3,Field_EK_Acik4,Field_EK_Acik5,Field_EK_Acik6,Field_EK_Acik7,Field_EK_Acik8,Field_EK_Acik9
                });

                // The chart is pointed at the grid again after each rebuild, with the same data
                // members as in the other branch.
                chartControl1.DataSource = pivotGridControl1;
                chartControl1.SeriesDataMember = "Series";
                chartControl1.SeriesTemplate.ArgumentDataMember = "Arguments";
                chartControl1.SeriesTemplate.ValueDataMembers.AddRange(new string[] { "Values" });
                chartControl1.SeriesTemplate.LegendPointOptions.PointView = DevExpress.XtraCharts.PointView.ArgumentAndValues;
                pivotGridControl1.Cells.MultiSelection.SetSelection(CreateSelectedPoints());
                // Position 7 is Field_Tarih. Positions 0 to 6 (Şube, Tür, Stok Kart Türü, Depo,
                // Giriş/Çıkış, Quarter and Ay) keep their default summary.
                pivotGridControl1.Fields[7].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                // Position 8 is Field_Fisno, the document number.
                pivotGridControl1.Fields[8].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                // Positions 9 to 11 are İl, Cari Grubu and İlçe.
                pivotGridControl1.Fields[9].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                pivotGridControl1.Fields[10].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                pivotGridControl1.Fields[11].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                // Positions 12 and 13 are Cari Şb and Cari Hesap.
                pivotGridControl1.Fields[12].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                pivotGridControl1.Fields[13].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                // Positions 14 and 15 are Kategori and Grup.
                pivotGridControl1.Fields[14].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                pivotGridControl1.Fields[15].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                // Position 16 is Field_Urun, and position 17 is Field_StokCarPlasiy, the last
                // field set to Custom.
                pivotGridControl1.Fields[16].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                pivotGridControl1.Fields[17].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                // These two positions use Average instead of Sum.
                pivotGridControl1.Fields[28].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Average;
                // Position 28 is Field_AlisFiyat and position 29 is Field_SatisFiyat. Because a
                // card price repeats on each row of an item, three rows at 10 show 10 under
                // Average, where Sum would show 30.
                pivotGridControl1.Fields[29].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Average;

            }

            // Opens the field list. Nearly every field starts in the filter area, so users pick
            // what to show from here.
            pivotGridControl1.ShowCustomization();
        }
    }
}
