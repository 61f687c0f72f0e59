/*
 * Runs one of two sales-line queries, chosen by FormMenu.TicariProgramTuru, loads the result into
 * kaynak_tablo and lays it out as fields of pivotGridControl1, with chartControl1 drawing from the
 * grid. The LG_ branch unions the current company's period lines with those of a second company
 * and period typed into textEditDigerSirket and textEditDigerDonem. The TBL branch joins document
 * headers to stock lines and groups them. Both branches follow the same order: build the SQL, fill
 * the table, bind it, replace the fields, bind the chart, select cells, then set summary types by
 * index. Field names and index positions must match the same branch's query aliases and array
 * order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraCharts;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using System.Data.OleDb;
using System.Data.SqlClient;
using PivotSummaryType = DevExpress.Data.PivotGrid.PivotSummaryType;
namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaDinamikReport2Firma : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Builds one SQL statement for the schema chosen by FormMenu.TicariProgramTuru, fills
        /// kaynak_tablo with its result, and rebuilds the pivot fields and the chart binding.
        /// baslangic and bitis bound the current company's rows; dbaslangic and dbitis bound the
        /// second company's rows in the LG_ branch.
        /// </summary>
        private void raporla(DateTime baslangic, DateTime bitis, DateTime dbaslangic, DateTime dbitis, bool filtrevar)
        {


            // Values 1 and 2 read the LG_-prefixed tables and add a second company and period.
            // Every other value reads the TBL-prefixed tables.
            if (FormMenu.TicariProgramTuru==1 || FormMenu.TicariProgramTuru == 2)
            {

                // Every field except Kategori starts in the filter area, so the first view shows
                // only Kategori rows until the user moves fields.
                PivotGridField fieldTarih = new PivotGridField("Tarih", PivotArea.FilterArea);
                // The caption is only display text in the field list and headers. Binding goes by
                // the field name "Tarih", so changing the caption does not change which column is
                // read.
                fieldTarih.Caption = "Tarih";
                // CellFormat is used when the date is summarised in a cell. ValueFormat sets the
                // dd-MM-yyyy text of the row and column headers.
                fieldTarih.CellFormat.FormatString = "d";
                fieldTarih.ValueFormat.FormatString = "dd-MM-yyyy";

                // Ay holds text such as '03-Mart' from the query, so it is grouped and sorted as
                // text. The zero-padded prefix keeps that text order in calendar order.
                PivotGridField fieldAy = new PivotGridField("Ay", PivotArea.FilterArea);
                fieldAy.Caption = "Ay";

                // Stokkod is the item CODE looked up by STOCKREF. A line whose item has no ITEMS
                // row gets NULL.
                PivotGridField fieldStokkod = new PivotGridField("Stokkod", PivotArea.FilterArea);
                fieldStokkod.Caption = "Stok Kodu";

                // The field name uses the Turkish 'Ü' and must keep it to match the [Ürün] alias.
                PivotGridField fieldUrun = new PivotGridField("Ürün", PivotArea.FilterArea);
                fieldUrun.Caption = "Malzeme Adı";

                // Kategori is the only field this branch places in the row area. Its values are
                // the SPECODES descriptions found through the item's first special code.
                PivotGridField fieldKategori = new PivotGridField("Kategori", PivotArea.RowArea);
                fieldKategori.Caption = "Malz ÖzelKod Açıklama (Kategori)";

                // AltKategori uses the same lookup as Kategori, but through the item's SPECODE2
                // and the SPETYP2 flag.
                PivotGridField fieldAltKategori = new PivotGridField("AltKategori", PivotArea.FilterArea);
                fieldAltKategori.Caption = "Malz ÖzelKod2 Açıklama (Alt Kategori )";

                // Fisno is the invoice FICHENO reached through INVOICEREF. Rows from the other
                // half of the union read it from the second company's period table.
                PivotGridField fieldFisno = new PivotGridField("Fisno", PivotArea.FilterArea);
                fieldFisno.Caption = "Fatura No";

                // The WHERE clause admits only TRCODE 8, 3 and 7, so this field can show only
                // 'Toptan Satış', 'Top.Satış İade' and 'Perakende Satış Fişi'.
                PivotGridField fieldTur = new PivotGridField("Tür", PivotArea.FilterArea);
                fieldTur.Caption = "Tür";

                // CariKodu and CariAna come from the same CLCARD row found by CLIENTREF: its CODE
                // and its DEFINITION_.
                PivotGridField fieldCariKodu = new PivotGridField("CariKodu", PivotArea.FilterArea);
                fieldCariKodu.Caption = "Cari Kodu";

                PivotGridField fieldCariAna = new PivotGridField("CariAna", PivotArea.FilterArea);
                fieldCariAna.Caption = "Cari Hesap";

                // Adet is numeric, so in the data area it uses the pivot field's default Sum
                // summary. Because the quantities are signed, returns reduce the total.
                PivotGridField fieldAdet = new PivotGridField("Adet", PivotArea.FilterArea);
                fieldAdet.Caption = "Miktar Ana Brm(Adet)";
                // The format only changes the display. Fractional quantities are still summed at
                // full precision.
                fieldAdet.CellFormat.FormatType = FormatType.Numeric;
                // N0 rounds the shown value to a whole number. A summed quantity of 2.6 appears as
                // 3, with the culture's group separators.
                fieldAdet.CellFormat.FormatString = "N0";
                
                PivotGridField fieldKoli = new PivotGridField("Koli", PivotArea.FilterArea);
                fieldKoli.Caption = "Miktar 2.Brm";
                fieldKoli.CellFormat.FormatType = FormatType.Numeric;
                // N1 shows one decimal. Ten units over a conversion factor of 3 appear as 3.3,
                // although 3.333… is stored.
                fieldKoli.CellFormat.FormatString = "N1";

                // İlçe and İl are the customer card's TOWN and CITY. Both field names carry the
                // Turkish 'İ' and must keep it to match the aliases.
                PivotGridField fieldIlce = new PivotGridField("İlçe", PivotArea.FilterArea);
                fieldIlce.Caption = "İlçe";

                PivotGridField fieldIl = new PivotGridField("İl", PivotArea.FilterArea);
                fieldIl.Caption = "İl";

                // Fatura Açıklaması is the four invoice description lines joined by spaces.
                PivotGridField fieldAciklama = new PivotGridField("Aciklama", PivotArea.FilterArea);
                fieldAciklama.Caption = "Fatura Açıklaması";

                // Stems is the salesman DEFINITION_ read by SALESMANREF from LG_SLSMAN in the
                // database named by FormMenu.TicariSqlDatabaseNameSystem.
                PivotGridField fieldStems = new PivotGridField("Stems", PivotArea.FilterArea);
                fieldStems.Caption = "Satış Temsilcisi";

                // VDaire, VNo and Tckno are the customer card's tax office, tax number and
                // identity number. Each is read by its own subquery.
                PivotGridField fieldVDaire = new PivotGridField("VDaire", PivotArea.FilterArea);
                fieldVDaire.Caption = "Vergi Dairesi";

                PivotGridField fieldVNo = new PivotGridField("VNo", PivotArea.FilterArea);
                fieldVNo.Caption = "Vergi No";

                PivotGridField fieldTckno = new PivotGridField("Tckno", PivotArea.FilterArea);
                fieldTckno.Caption = "Tc Kimlik No";

                // Brüt has no Caption set here. Its cells use format 'C', which takes the currency
                // symbol and decimals from the current culture.
                PivotGridField fieldBrut = new PivotGridField("Brüt", PivotArea.FilterArea);
                fieldBrut.CellFormat.FormatType = FormatType.Numeric;
                fieldBrut.CellFormat.FormatString = "C";

                PivotGridField fieldNet = new PivotGridField("Net", PivotArea.FilterArea);
                // Net is the line's VAT base VATMATRAH, negated for TRCODE 2, 3 and 6.
                fieldNet.Caption = "Net (Kdv Hariç)Tutarı";
                fieldNet.CellFormat.FormatType = FormatType.Numeric;
                fieldNet.CellFormat.FormatString = "C";
                
                // KdvTut is VATAMNT with the same sign rule as Net.
                PivotGridField fieldKdvTut = new PivotGridField("KdvTut", PivotArea.FilterArea);
                fieldKdvTut.Caption = "Kdv Tutarı";
                fieldKdvTut.CellFormat.FormatType = FormatType.Numeric;
                fieldKdvTut.CellFormat.FormatString = "C";

                // GenelTut adds Net and KdvTut per line in SQL. Where both are present, its grid
                // sum equals the sum of those two fields over the same cells.
                PivotGridField fieldGenelTut = new PivotGridField("GenelTut", PivotArea.FilterArea);
                fieldGenelTut.Caption = "Genel(Kdv Dahil) Tutarı";
                fieldGenelTut.CellFormat.FormatType = FormatType.Numeric;
                fieldGenelTut.CellFormat.FormatString = "C";

                // IskTut is TOTAL minus VATMATRAH per line. Here the field name has no dotted İ,
                // which matches this branch's [IskTut] alias.
                PivotGridField fieldIskTut = new PivotGridField("IskTut", PivotArea.FilterArea);
                fieldIskTut.CellFormat.FormatType = FormatType.Numeric;
                fieldIskTut.CellFormat.FormatString = "C";
                fieldIskTut.Caption = "İskonto Tutarı";


                // TürGenel maps TRCODE 8, 3 and 7 all to 'Satış'. With this branch's filter, every
                // row carries that one value.
                PivotGridField fieldTurGenel = new PivotGridField("TürGenel", PivotArea.FilterArea);
                fieldTurGenel.Caption = "Genel Kanal Türü";

                // Ticari İşlem Grubu is the customer card's TRADINGGRP.
                PivotGridField fieldTicariIslem = new PivotGridField("TicariIslem", PivotArea.FilterArea);
                fieldTicariIslem.Caption = "Ticari İşlem Grubu";

                // CariOzelkod to CariOzelkod5 are the customer card's raw SPECODE to SPECODE5
                // values, not their descriptions.
                PivotGridField fieldCariOzelkod = new PivotGridField("CariOzelkod", PivotArea.FilterArea);
                fieldCariOzelkod.Caption = "Cari Özelkod 1";

                PivotGridField fieldCariOzelkod2 = new PivotGridField("CariOzelkod2", PivotArea.FilterArea);
                fieldCariOzelkod2.Caption = "Cari Özelkod 2";

                PivotGridField fieldCariOzelkod3 = new PivotGridField("CariOzelkod3", PivotArea.FilterArea);
                fieldCariOzelkod3.Caption = "Cari Özelkod 3";

                PivotGridField fieldCariOzelkod4 = new PivotGridField("CariOzelkod4", PivotArea.FilterArea);
                fieldCariOzelkod4.Caption = "Cari Özelkod 4";

                PivotGridField fieldCariOzelkod5 = new PivotGridField("CariOzelkod5", PivotArea.FilterArea);
                fieldCariOzelkod5.Caption = "Cari Özelkod 5";

                // CariYetki is the customer card's CYPHCODE.
                PivotGridField fieldCariYetki = new PivotGridField("CariYetki", PivotArea.FilterArea);
                fieldCariYetki.Caption = "Cari Yetki Kodu";

                // The three Aciklama fields give SPECODES descriptions for the item's SPECODE3 to
                // SPECODE5. Each is matched with its own SPETYP flag.
                PivotGridField fieldMalzOzelKod3Aciklama = new PivotGridField("MalzOzelKod3Aciklama", PivotArea.FilterArea);
                fieldMalzOzelKod3Aciklama.Caption = "Malzeme OzelKod3 Aciklama";

                PivotGridField fieldMalzOzelKod4Aciklama = new PivotGridField("MalzOzelKod4Aciklama", PivotArea.FilterArea);
                fieldMalzOzelKod4Aciklama.Caption = "Malzeme OzelKod4 Aciklama";

                PivotGridField fieldMalzOzelKod5Aciklama = new PivotGridField("MalzOzelKod5Aciklama", PivotArea.FilterArea);
                fieldMalzOzelKod5Aciklama.Caption = "Malzeme OzelKod5 Aciklama";

                // IrsNo is the FICHENO of the STFICHE row that STFICHEREF points to. A line with
                // no matching slip shows NULL.
                PivotGridField fieldIrsNo = new PivotGridField("IrsNo", PivotArea.FilterArea);
                fieldIrsNo.Caption = "İrsaliye No";

                // FaturalanmaDurumu has two values: 'Faturalandı' for BILLED=1, and 'İrsaliyede
                // Bekliyor' for anything else, including NULL.
                PivotGridField fieldFaturalanmaDurumu = new PivotGridField("FaturalanmaDurumu", PivotArea.FilterArea);
                fieldFaturalanmaDurumu.Caption = "Faturalanma Durumu";

                // Quarter is text such as '2.Quarter', derived from the month of DATE_.
                PivotGridField fieldQuarter = new PivotGridField("Quarter", PivotArea.FilterArea);
                fieldQuarter.Caption = "Quarter (Çeyrek Yıl)";

                // Yil is the integer year from DATEPART, so as a column field it groups rows by
                // calendar year.
                PivotGridField fieldYil = new PivotGridField("Yil", PivotArea.FilterArea);
                fieldYil.Caption = "Yıl";

                // Ambar joins the warehouse number and name of the L_CAPIWHOUSE row that
                // SOURCEINDEX points to.
                PivotGridField fieldAmbar = new PivotGridField("Ambar", PivotArea.FilterArea);
                fieldAmbar.Caption = "Ambar(Depo)";

                // This field shows the parent account names that the GrupSirketi subquery builds
                // from PARENTCLREF.
                PivotGridField fieldGrupSirketi = new PivotGridField("GrupSirketi", PivotArea.FilterArea);
                fieldGrupSirketi.Caption = "Grup Şirketi(Depo)";
                

                // MalzOzelKod1 to MalzOzelKod5 are the item's raw SPECODE to SPECODE5 codes, shown
                // beside the descriptions above.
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

                // MalGrupKodu is the item's STGRPCODE. MalGrupAdi below turns it into a
                // description through SPECODES rows with CODETYPE 4 and SPECODETYPE 0.
                PivotGridField fieldMalGrupKodu = new PivotGridField("MalGrupKodu", PivotArea.FilterArea);
                fieldMalGrupKodu.Caption = "Malzeme Grup Kodu";

                PivotGridField fieldMalGrupAdi = new PivotGridField("MalGrupAdi", PivotArea.FilterArea);
                fieldMalGrupAdi.Caption = "Malzeme Grup Adı";


                // MalKdvsi is the VAT rate stored on the item card, not the rate on the line.
                PivotGridField fieldMalKdvsi = new PivotGridField("MalKdvsi", PivotArea.FilterArea);
                fieldMalKdvsi.Caption = "Malzeme Kdv Oranı";

                // Agirlik is the unit weight times the signed main-unit quantity, shown with two
                // decimals.
                PivotGridField fieldAgirlik = new PivotGridField("Agirlik", PivotArea.FilterArea);
                fieldAgirlik.Caption = "Ağırlık";
                fieldAgirlik.CellFormat.FormatType = FormatType.Numeric;
                fieldAgirlik.CellFormat.FormatString = "N2";


                // BrutAgirlik is the same product, using GROSSWEIGHT.
                PivotGridField fieldBrutAgirlik = new PivotGridField("BrutAgirlik", PivotArea.FilterArea);
                fieldBrutAgirlik.Caption = "Brüt Ağırlık";
                fieldBrutAgirlik.CellFormat.FormatType = FormatType.Numeric;
                fieldBrutAgirlik.CellFormat.FormatString = "N2";
                


                // UreticiKodu is the item's PRODUCERCODE.
                PivotGridField fieldUreticiKodu = new PivotGridField("UreticiKodu", PivotArea.FilterArea);
                fieldUreticiKodu.Caption = "Malzeme Üretici Kodu";




                // sorgu collects one SELECT list. Every column fragment ends in a comma except
                // UreticiKodu, the last one before FROM. Any column added later must keep that
                // rule.
                string sorgu = "";

                // T1 is the STLINE alias declared in the FROM clause further down. Every column
                // reads the line through it.
                sorgu = "select  [Tarih]=T1.DATE_, ";
                // Month names carry a zero-padded number, so sorting the text follows calendar
                // order: '02-Şubat' sorts before '10-Ekim'. DATEPART always returns 1–12, so the
                // ELSE never applies.
                sorgu += "[Ay]=(Select CASE DATEPART(month, T1.DATE_) WHEN 1 THEN '01-Ocak' WHEN 2 THEN '02-Şubat' ";
                sorgu += "WHEN 3 THEN '03-Mart'WHEN 4 THEN '04-Nisan' WHEN 5 THEN '05-Mayıs' WHEN 6 THEN '06-Haziran'";
                sorgu += "WHEN 7 THEN '07-Temmuz' WHEN 8 THEN '08-Ağustos' WHEN 9 THEN '09-Eylül' ";
                sorgu += "WHEN 10 THEN'10-Ekim'WHEN 11 THEN'11-Kasım'WHEN 12 THEN '12-Aralık' ELSE DATENAME(month,T1.DATE_)  End ),";
                // Table names are built from FormMenu.SirketNo, e.g. "LG_" + "001" + "_ITEMS".
                // FormMenu.BolumNo is added as a second part for period tables such as STLINE and
                // INVOICE.
                sorgu += "[Stokkod]= (SELECT CODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";
                // The ITEMS lookups by LOGICALREF have no TOP 1, so each relies on LOGICALREF
                // matching at most one item row. A missing item gives NULL, not an error.
                sorgu += "[MalKdvsi]= (SELECT VAT FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";

                sorgu += "[Ürün]= (SELECT NAME  FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";
                // TOP 1 keeps the scalar subquery to one value when several SPECODES rows match.
                // Without it, a second match makes SQL Server raise an error for the whole query.
                sorgu += "[Kategori]=  (SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE CODETYPE=1 AND SPECODETYPE =1 AND SPETYP1 =1 AND SPECODE =(SELECT SPECODE   FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )),";
                // AltKategori repeats the Kategori lookup with SPECODE2 and SPETYP2, again limited
                // to one row by TOP 1.
                sorgu += "[AltKategori]=  (SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE CODETYPE=1 AND SPECODETYPE =1 AND SPETYP2 =1 AND SPECODE =(SELECT SPECODE2    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )),";

                // Descriptions for SPECODE3 to SPECODE5 use the matching SPETYP3 to SPETYP5 flag.
                // Each special code is therefore looked up only among definitions for its own
                // position.
                sorgu += "[MalzOzelKod3Aciklama]=  (SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE CODETYPE=1 AND SPECODETYPE =1 AND SPETYP3 =1 AND SPECODE =(SELECT SPECODE3    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )),";
                sorgu += "[MalzOzelKod4Aciklama]=  (SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE CODETYPE=1 AND SPECODETYPE =1 AND SPETYP4 =1 AND SPECODE =(SELECT SPECODE4    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )),";
                sorgu += "[MalzOzelKod5Aciklama]=  (SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE CODETYPE=1 AND SPECODETYPE =1 AND SPETYP5 =1 AND SPECODE =(SELECT SPECODE5    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )),";
                

                // INVOICE and STFICHE are period tables, so their names take both
                // FormMenu.SirketNo and FormMenu.BolumNo, e.g. LG_001_01_INVOICE.
                sorgu += "[Fisno]=(SELECT FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),";
                sorgu += "[IrsNo]=(SELECT FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF),";


                // Any BILLED value other than 1 counts as waiting on a delivery note.
                sorgu += "[FaturalanmaDurumu]=CASE WHEN T1.BILLED=1 THEN 'Faturalandı' Else 'İrsaliyede Bekliyor' End,";

                // Codes missing from this CASE show as 'Diğer'.
                sorgu += "[Tür]=case T1.TRCODE WHEN 8 THEN 'Toptan Satış' WHEN 3 THEN 'Top.Satış İade'  WHEN 1 THEN 'Mal Alım' WHEN 6 THEN 'Alım İade' When 7 THEN 'Perakende Satış Fişi' ELSE 'Diğer' END ,";
                // TürGenel uses the same TRCODE values as Tür, but folds sales, returns and retail
                // into 'Satış' and purchases into 'Alım'.
                sorgu += "[TürGenel]=case T1.TRCODE WHEN 8 THEN 'Satış' WHEN 3 THEN 'Satış'  WHEN 1 THEN 'Alım' WHEN 6 THEN 'Alım' When 7 THEN 'Satış' ELSE 'Diğer' END ,";
                // Each CLCARD column below is its own subquery by CLIENTREF. A line whose
                // CLIENTREF has no card gets NULL in all of them.
                sorgu += "[CariKodu]=(SELECT CODE FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                sorgu += "[CariAna]=(SELECT DEFINITION_  FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                sorgu += "[VDaire]=(SELECT TAXOFFICE  FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                sorgu += "[VNo]=(SELECT TAXNR  FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                sorgu += "[Tckno]=(SELECT TCKNO  FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                // LG_SLSMAN is read from a database named in brackets. The company tables have no
                // database prefix, so they resolve in the connection's current database.
                sorgu += "[Stems]=(SELECT DEFINITION_ FROM ["+FormMenu.TicariSqlDatabaseNameSystem+"].[dbo].LG_SLSMAN WHERE LOGICALREF=T1.SALESMANREF),";
                sorgu += "[İlçe]=(SELECT TOWN   FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                sorgu += "[İl]=(SELECT CITY   FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                sorgu += "[TicariIslem]=(SELECT TRADINGGRP   FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                sorgu += "[CariOzelkod]=(SELECT SPECODE   FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                sorgu += "[CariOzelkod2]=(SELECT SPECODE2   FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                sorgu += "[CariOzelkod3]=(SELECT SPECODE3   FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                sorgu += "[CariOzelkod4]=(SELECT SPECODE4   FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                sorgu += "[CariOzelkod5]=(SELECT SPECODE5   FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                sorgu += "[CariYetki]=(SELECT CYPHCODE   FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";


                // FormMenu.BirimSetiTersMalzemeOzelKodlari is pasted in as SQL list text and must
                // hold at least one value, since IN () is not valid SQL. Items whose first special
                // code is in that list use the second unit line's CONVFACT1. With UINFO1=1, AMOUNT
                // 3 and CONVFACT1 12 give 36; otherwise AMOUNT is used as is. Other items give
                // AMOUNT*UINFO1*UINFO2, e.g. 5*2*1 = 10. TRCODE 2, 3 and 6 negate the result.
                sorgu += "[Adet]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3,6) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3,6) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END,";
                // Quantity in the second unit, with the same branches as Adet. Listed items give
                // AMOUNT when UINFO1=1 and AMOUNT/CONVFACT1 otherwise. Other items give
                // AMOUNT*UINFO1*UINFO2/CONVFACT2, e.g. 36/12 = 3. A factor of 0 is read as 1, so
                // the division never divides by zero.
                sorgu += "[Koli]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3,6) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK) WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3,6) THEN (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CASE WHEN CONVFACT2=0 THEN 1 ELSE CONVFACT2 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CASE WHEN CONVFACT2=0 THEN 1 ELSE CONVFACT2 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)*-1 END) END,";


                // TRCODE 2, 3 and 6 are negated. The filter below lets only 3 of these through, so
                // sales returns subtract: a return line with TOTAL 100 shows -100.
                sorgu += "[Brüt]= CASE WHEN TRCODE NOT IN (2,3,6) THEN TOTAL ELSE TOTAL*-1 END,";
                // Discount is the gross total minus the VAT base: TOTAL 100 and VATMATRAH 90 give
                // 10.
                sorgu += "[IskTut]= CASE WHEN TRCODE NOT IN (2,3,6) THEN TOTAL-VATMATRAH ELSE (TOTAL-VATMATRAH)*-1 END,";
                // Net is the line's VAT base VATMATRAH, under the same sign rule as Brüt.
                sorgu += "[Net]= CASE WHEN TRCODE NOT IN (2,3,6) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                // KdvTut is the line's VATAMNT, signed the same way.
                sorgu += "[KdvTut]= CASE WHEN TRCODE NOT IN (2,3,6) THEN VATAMNT ELSE VATAMNT*-1 END,";

                // Recomputes Net plus KdvTut with the same sign rule, e.g. 90 + 18 = 108. Any
                // change to the sign rule in Net or KdvTut must be repeated here.
                sorgu += " [GenelTut]= CASE WHEN TRCODE NOT IN (2,3,6) THEN VATMATRAH ELSE VATMATRAH*-1 END+CASE WHEN TRCODE NOT IN (2,3,6) THEN VATAMNT ELSE VATAMNT*-1 END  ,";

                // The four lines are joined with spaces. Under SQL Server's default null handling,
                // a NULL in any of them makes the whole description NULL.
                sorgu += " [Aciklama]=(SELECT GENEXP1 +' '+GENEXP2 +' '+GENEXP3 +' '+GENEXP4  FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF), ";

                // Months 1–3 map to '1.Quarter', 4–6 to '2.Quarter', and so on.
                sorgu += "[Quarter]=(Select CASE DATEPART(month, T1.DATE_) WHEN 1 THEN '1.Quarter' WHEN 2 THEN '1.Quarter' ";
                sorgu += "WHEN 3 THEN '1.Quarter' WHEN 4 THEN '2.Quarter' WHEN 5 THEN '2.Quarter' WHEN 6 THEN '2.Quarter'";
                sorgu += "WHEN 7 THEN '3.Quarter' WHEN 8 THEN '3.Quarter' WHEN 9 THEN '3.Quarter' ";
                sorgu += "WHEN 10 THEN'4.Quarter'WHEN 11 THEN '4.Quarter' WHEN 12 THEN '4.Quarter' ELSE DATENAME(month,T1.DATE_)  End ), ";

                // Yil is numeric, unlike Ay and Quarter, which are text.
                sorgu += "[Yil]= DATEPART(year, T1.DATE_), ";


                // The warehouse is shown as number, dash and name, e.g. NR 3 gives '3-' followed
                // by the name.
                sorgu += "[Ambar]=(SELECT CONVERT(VARCHAR,NR)+'-'+NAME  FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].L_CAPIWHOUSE WHERE LOGICALREF=T1.SOURCEINDEX ), ";
                // Name of the customer's parent account through PARENTCLREF. A customer with no
                // parent, or a parent with no row, gives NULL.
                sorgu += "[GrupSirketi]=(SELECT DEFINITION_  FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE  LOGICALREF=(SELECT PARENTCLREF  FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE  LOGICALREF=T1.CLIENTREF  )), ";


                // The raw special codes are read separately from the description columns. A code
                // with no SPECODES definition therefore still shows here.
                sorgu += "[MalzOzelKod1]=  (SELECT SPECODE    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";
                sorgu += "[MalzOzelKod2]=  (SELECT SPECODE2    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";
                sorgu += "[MalzOzelKod3]=  (SELECT SPECODE3    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";
                sorgu += "[MalzOzelKod4]=  (SELECT SPECODE4    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";
                sorgu += "[MalzOzelKod5]=  (SELECT SPECODE5    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ), ";
                // MalGrupKodu is the item's STGRPCODE.
                sorgu += "[MalGrupKodu]= (SELECT STGRPCODE    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ), ";
                // MalGrupAdi matches the group code against SPECODES rows with CODETYPE 4 and
                // SPECODETYPE 0, and takes the first match.
                sorgu += "[MalGrupAdi]=(SELECT TOP 1 DEFINITION_ FROM  LG_" + FormMenu.SirketNo + "_SPECODES WHERE   (CODETYPE = 4) AND (SPECODETYPE = 0) AND SPECODE=(SELECT STGRPCODE    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )), ";


                sorgu += "[Agirlik]= (CASE WHEN  (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  then  (SELECT TOP 1  WEIGHT FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)  else (SELECT TOP 1  WEIGHT FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF)  end )* (CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3,6) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3,6) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END )     ,";
                // BrutAgirlik uses the same formula with GROSSWEIGHT. When the unit line has no
                // row, the weight subquery gives NULL, and so does the product.
                sorgu += "[BrutAgirlik]= (CASE WHEN  (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  then  (SELECT TOP 1  GROSSWEIGHT FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)  else (SELECT TOP 1  GROSSWEIGHT FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF)  end )* (CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3,6) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3,6) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END ) ,    ";
                // UreticiKodu is the last select item, so it has no trailing comma and the string
                // continues straight into FROM.
                sorgu += "[UreticiKodu]=(SELECT  PRODUCERCODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF)  ";
                // The line table is a period table named from both FormMenu.SirketNo and
                // FormMenu.BolumNo. WITH(NOLOCK) reads without waiting on shared locks, so the
                // report can see rows of transactions that are still open.
                sorgu += " FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE T1 WITH(NOLOCK) where ";
                // Only TRCODE 8, 3 and 7 lines pass, with cancelled lines and LINETYPE 4 and 2
                // left out.
                sorgu += " T1.TRCODE IN(8,3,7) AND CANCELLED=0   AND  TRCODE NOT IN(11,12,13,14,25,50,51)  AND T1.LINETYPE  NOT IN(4,2)";
                // Lines whose invoice has DEVIR=3 are left out.
                sorgu += " AND INVOICEREF NOT IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE DEVIR=3 )";
                // The bounds are written as day-month-year text with no zero padding, and style
                // 103 reads them day first. Day 7 of month 11 becomes '7-11-' plus the year and is
                // read as the 7th of November, not July 11th. .Date drops the time, so both bounds
                // are compared as midnight and both ends are inclusive.
                sorgu += " AND T1.DATE_>=CONVERT(datetime,'" + baslangic.Date.Day.ToString() + "-" + baslangic.Date.Month.ToString() + "-" + baslangic.Date.Year.ToString() + "',103)  AND T1.DATE_<=CONVERT(datetime,'" + bitis.Date.Day.ToString() + "-" + bitis.Date.Month.ToString() + "-" + bitis.Date.Year.ToString() + "',103)  ";

                // Only letters and digits survive. Spaces, dots, brackets and quotes typed into
                // the two boxes never reach the table names built below.
                string digerSirket = new string((textEditDigerSirket.Text ?? "").Where(char.IsLetterOrDigit).ToArray());
                // digerDonem is filtered the same way. Both values are used only in table names in
                // the second SELECT.
                string digerDonem = new string((textEditDigerDonem.Text ?? "").Where(char.IsLetterOrDigit).ToArray());

                // UNION ALL matches columns by position, not by alias. This second SELECT must
                // list the same columns, in the same order and with compatible types, as the
                // first. Rows are not de-duplicated, so the same company and period entered in
                // both places shows every line twice.
                sorgu += " UNION ALL select  [Tarih]=T1.DATE_, ";
                // The second half repeats every column expression. A change to a column in the
                // first half must be made here too, or the two halves disagree.
                sorgu += "[Ay]=(Select CASE DATEPART(month, T1.DATE_) WHEN 1 THEN '01-Ocak' WHEN 2 THEN '02-Şubat' ";
                sorgu += "WHEN 3 THEN '03-Mart'WHEN 4 THEN '04-Nisan' WHEN 5 THEN '05-Mayıs' WHEN 6 THEN '06-Haziran'";
                sorgu += "WHEN 7 THEN '07-Temmuz' WHEN 8 THEN '08-Ağustos' WHEN 9 THEN '09-Eylül' ";
                sorgu += "WHEN 10 THEN'10-Ekim'WHEN 11 THEN'11-Kasım'WHEN 12 THEN '12-Aralık' ELSE DATENAME(month,T1.DATE_)  End ),";
                // This half builds the same columns as the first, with digerSirket in place of
                // FormMenu.SirketNo and digerDonem in place of FormMenu.BolumNo.
                sorgu += "[Stokkod]= (SELECT CODE FROM LG_" + digerSirket + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";
                sorgu += "[MalKdvsi]= (SELECT VAT FROM LG_" + digerSirket + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";

                sorgu += "[Ürün]= (SELECT NAME  FROM LG_" + digerSirket + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";
                sorgu += "[Kategori]=  (SELECT TOP 1 DEFINITION_ FROM LG_" + digerSirket + "_SPECODES WHERE CODETYPE=1 AND SPECODETYPE =1 AND SPETYP1 =1 AND SPECODE =(SELECT SPECODE   FROM LG_" + digerSirket + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )),";
                sorgu += "[AltKategori]=  (SELECT TOP 1 DEFINITION_ FROM LG_" + digerSirket + "_SPECODES WHERE CODETYPE=1 AND SPECODETYPE =1 AND SPETYP2 =1 AND SPECODE =(SELECT SPECODE2    FROM LG_" + digerSirket + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )),";

                sorgu += "[MalzOzelKod3Aciklama]=  (SELECT TOP 1 DEFINITION_ FROM LG_" + digerSirket + "_SPECODES WHERE CODETYPE=1 AND SPECODETYPE =1 AND SPETYP3 =1 AND SPECODE =(SELECT SPECODE3    FROM LG_" + digerSirket + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )),";
                sorgu += "[MalzOzelKod4Aciklama]=  (SELECT TOP 1 DEFINITION_ FROM LG_" + digerSirket + "_SPECODES WHERE CODETYPE=1 AND SPECODETYPE =1 AND SPETYP4 =1 AND SPECODE =(SELECT SPECODE4    FROM LG_" + digerSirket + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )),";
                sorgu += "[MalzOzelKod5Aciklama]=  (SELECT TOP 1 DEFINITION_ FROM LG_" + digerSirket + "_SPECODES WHERE CODETYPE=1 AND SPECODETYPE =1 AND SPETYP5 =1 AND SPECODE =(SELECT SPECODE5    FROM LG_" + digerSirket + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )),";

                // The second company's INVOICE, STFICHE and STLINE names combine digerSirket and
                // digerDonem, e.g. LG_002_01_INVOICE.
                sorgu += "[Fisno]=(SELECT FICHENO FROM LG_" + digerSirket + "_" + digerDonem + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),";
                sorgu += "[IrsNo]=(SELECT FICHENO FROM LG_" + digerSirket + "_" + digerDonem + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF),";

                sorgu += "[FaturalanmaDurumu]=CASE WHEN T1.BILLED=1 THEN 'Faturalandı' Else 'İrsaliyede Bekliyor' End,";
                sorgu += "[Tür]=case T1.TRCODE WHEN 8 THEN 'Toptan Satış' WHEN 3 THEN 'Top.Satış İade'  WHEN 1 THEN 'Mal Alım' WHEN 6 THEN 'Alım İade' When 7 THEN 'Perakende Satış Fişi' ELSE 'Diğer' END ,";
                sorgu += "[TürGenel]=case T1.TRCODE WHEN 8 THEN 'Satış' WHEN 3 THEN 'Satış'  WHEN 1 THEN 'Alım' WHEN 6 THEN 'Alım' When 7 THEN 'Satış' ELSE 'Diğer' END ,";
                sorgu += "[CariKodu]=(SELECT CODE FROM LG_" + digerSirket + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                sorgu += "[CariAna]=(SELECT DEFINITION_  FROM LG_" + digerSirket + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                sorgu += "[VDaire]=(SELECT TAXOFFICE  FROM LG_" + digerSirket + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                sorgu += "[VNo]=(SELECT TAXNR  FROM LG_" + digerSirket + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                sorgu += "[Tckno]=(SELECT TCKNO  FROM LG_" + digerSirket + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                // Salesman and warehouse names for the other company are still read from the
                // FormMenu.TicariSqlDatabaseNameSystem database, the same one the first half uses.
                sorgu += "[Stems]=(SELECT DEFINITION_ FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WHERE LOGICALREF=T1.SALESMANREF),";
                sorgu += "[İlçe]=(SELECT TOWN   FROM LG_" + digerSirket + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                sorgu += "[İl]=(SELECT CITY   FROM LG_" + digerSirket + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                sorgu += "[TicariIslem]=(SELECT TRADINGGRP   FROM LG_" + digerSirket + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                sorgu += "[CariOzelkod]=(SELECT SPECODE   FROM LG_" + digerSirket + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                sorgu += "[CariOzelkod2]=(SELECT SPECODE2   FROM LG_" + digerSirket + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                sorgu += "[CariOzelkod3]=(SELECT SPECODE3   FROM LG_" + digerSirket + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                sorgu += "[CariOzelkod4]=(SELECT SPECODE4   FROM LG_" + digerSirket + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                sorgu += "[CariOzelkod5]=(SELECT SPECODE5   FROM LG_" + digerSirket + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                sorgu += "[CariYetki]=(SELECT CYPHCODE   FROM LG_" + digerSirket + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";

                // Adet here reads the second company's ITEMS and ITMUNITA but tests the same
                // FormMenu.BirimSetiTersMalzemeOzelKodlari list. One list of special codes
                // therefore applies to both companies.
                sorgu += "[Adet]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + digerSirket + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3,6) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + digerSirket + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + digerSirket + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3,6) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END,";
                // Koli takes its conversion factors from the second company's ITMUNITA, with the
                // same zero-to-one guard as the first half.
                sorgu += "[Koli]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + digerSirket + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3,6) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + digerSirket + "_ITMUNITA WITH(NOLOCK) WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + digerSirket + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3,6) THEN (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CASE WHEN CONVFACT2=0 THEN 1 ELSE CONVFACT2 END FROM LG_" + digerSirket + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CASE WHEN CONVFACT2=0 THEN 1 ELSE CONVFACT2 END FROM LG_" + digerSirket + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)*-1 END) END,";

                // The amount columns read only T1, so they need no table-name change between the
                // halves.
                sorgu += "[Brüt]= CASE WHEN TRCODE NOT IN (2,3,6) THEN TOTAL ELSE TOTAL*-1 END,";
                sorgu += "[IskTut]= CASE WHEN TRCODE NOT IN (2,3,6) THEN TOTAL-VATMATRAH ELSE (TOTAL-VATMATRAH)*-1 END,";
                sorgu += "[Net]= CASE WHEN TRCODE NOT IN (2,3,6) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                sorgu += "[KdvTut]= CASE WHEN TRCODE NOT IN (2,3,6) THEN VATAMNT ELSE VATAMNT*-1 END,";
                sorgu += " [GenelTut]= CASE WHEN TRCODE NOT IN (2,3,6) THEN VATMATRAH ELSE VATMATRAH*-1 END+CASE WHEN TRCODE NOT IN (2,3,6) THEN VATAMNT ELSE VATAMNT*-1 END  ,";
                // Aciklama reads the second company's period INVOICE through digerDonem.
                sorgu += " [Aciklama]=(SELECT GENEXP1 +' '+GENEXP2 +' '+GENEXP3 +' '+GENEXP4  FROM LG_" + digerSirket + "_" + digerDonem + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF), ";

                sorgu += "[Quarter]=(Select CASE DATEPART(month, T1.DATE_) WHEN 1 THEN '1.Quarter' WHEN 2 THEN '1.Quarter' ";
                sorgu += "WHEN 3 THEN '1.Quarter' WHEN 4 THEN '2.Quarter' WHEN 5 THEN '2.Quarter' WHEN 6 THEN '2.Quarter'";
                sorgu += "WHEN 7 THEN '3.Quarter' WHEN 8 THEN '3.Quarter' WHEN 9 THEN '3.Quarter' ";
                sorgu += "WHEN 10 THEN'4.Quarter'WHEN 11 THEN '4.Quarter' WHEN 12 THEN '4.Quarter' ELSE DATENAME(month,T1.DATE_)  End ), ";

                sorgu += "[Yil]= DATEPART(year, T1.DATE_), ";

                // Ambar for the second company also reads L_CAPIWHOUSE from the system database.
                sorgu += "[Ambar]=(SELECT CONVERT(VARCHAR,NR)+'-'+NAME  FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].L_CAPIWHOUSE WHERE LOGICALREF=T1.SOURCEINDEX ), ";
                // GrupSirketi follows PARENTCLREF inside the second company's CLCARD.
                sorgu += "[GrupSirketi]=(SELECT DEFINITION_  FROM LG_" + digerSirket + "_CLCARD  WITH(NOLOCK) WHERE  LOGICALREF=(SELECT PARENTCLREF  FROM LG_" + digerSirket + "_CLCARD  WITH(NOLOCK) WHERE  LOGICALREF=T1.CLIENTREF  )), ";


                sorgu += "[MalzOzelKod1]=  (SELECT SPECODE    FROM LG_" + digerSirket + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";
                sorgu += "[MalzOzelKod2]=  (SELECT SPECODE2    FROM LG_" + digerSirket + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";
                sorgu += "[MalzOzelKod3]=  (SELECT SPECODE3    FROM LG_" + digerSirket + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";
                sorgu += "[MalzOzelKod4]=  (SELECT SPECODE4    FROM LG_" + digerSirket + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ),";
                sorgu += "[MalzOzelKod5]=  (SELECT SPECODE5    FROM LG_" + digerSirket + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ), ";
                sorgu += "[MalGrupKodu]= (SELECT STGRPCODE    FROM LG_" + digerSirket + "_ITEMS WHERE LOGICALREF=T1.STOCKREF ), ";
                sorgu += "[MalGrupAdi]=(SELECT TOP 1 DEFINITION_ FROM  LG_" + digerSirket + "_SPECODES WHERE   (CODETYPE = 4) AND (SPECODETYPE = 0) AND SPECODE=(SELECT STGRPCODE    FROM LG_" + digerSirket + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )), ";



                // Agirlik and BrutAgirlik repeat the first half's formulas against the digerSirket
                // tables. They must keep the same shape so that the column types stay compatible
                // across UNION ALL.
                sorgu += "[Agirlik]= (CASE WHEN  (SELECT TOP 1 SPECODE FROM LG_" + digerSirket + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  then  (SELECT TOP 1  WEIGHT FROM LG_" + digerSirket + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)  else (SELECT TOP 1  WEIGHT FROM LG_" + digerSirket + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF)  end )* (CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + digerSirket + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3,6) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + digerSirket + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + digerSirket + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3,6) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END )     ,";
                sorgu += "[BrutAgirlik]= (CASE WHEN  (SELECT TOP 1 SPECODE FROM LG_" + digerSirket + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  then  (SELECT TOP 1  GROSSWEIGHT FROM LG_" + digerSirket + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)  else (SELECT TOP 1  GROSSWEIGHT FROM LG_" + digerSirket + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF)  end )* (CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + digerSirket + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3,6) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + digerSirket + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + digerSirket + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3,6) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END ) ,    ";
                // This is the last select item of the second half, again with no trailing comma.
                sorgu += "[UreticiKodu]=(SELECT  PRODUCERCODE FROM LG_" + digerSirket + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF)  ";

                // FROM names the second company's period line table.
                sorgu += " FROM LG_" + digerSirket + "_" + digerDonem + "_STLINE T1 WITH(NOLOCK) where ";
                // The TRCODE, CANCELLED and LINETYPE filter matches the first half, so both
                // companies contribute the same kinds of lines.
                sorgu += " T1.TRCODE IN(8,3,7) AND CANCELLED=0  AND  TRCODE NOT IN(11,12,13,14,25,50,51)  AND T1.LINETYPE  NOT IN(4,2)";
                // Invoices with DEVIR=3 are excluded using the second company's own INVOICE table.
                sorgu += " AND INVOICEREF NOT IN (SELECT LOGICALREF FROM LG_" + digerSirket + "_" + digerDonem + "_INVOICE WHERE DEVIR=3 )";
                // Same bound format as the first half, but taken from dbaslangic and dbitis, so
                // the second company can cover a different period.
                sorgu += " AND T1.DATE_>=CONVERT(datetime,'" + dbaslangic.Date.Day.ToString() + "-" + dbaslangic.Date.Month.ToString() + "-" + dbaslangic.Date.Year.ToString() + "',103)  AND T1.DATE_<=CONVERT(datetime,'" + dbitis.Date.Day.ToString() + "-" + dbitis.Date.Month.ToString() + "-" + dbitis.Date.Year.ToString() + "',103)  ";

                // The query must complete before the grid is bound; the grid then reads the
                // columns kaynak_tablo holds after this call.
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(kaynak_tablo, sorgu);
                // Setting DataSource after the fill lets the grid read the new rows. The old
                // fields are still attached at this point and are replaced just below.
                pivotGridControl1.DataSource = kaynak_tablo;

                // Clearing first stops a second run from adding a second copy of every field.
                pivotGridControl1.Fields.Clear();
                // Each field's name must equal a column alias in the query, including the Turkish
                // letters. A field whose name matches no column stays empty. This branch uses
                // IskTut, while the other branch uses İskTut.
                pivotGridControl1.Fields.AddRange(new PivotGridField[] { fieldTur, fieldAy, fieldTarih, fieldFisno, fieldIl, fieldIlce, fieldCariKodu, fieldCariAna,
                fieldKategori, fieldAltKategori, fieldUrun, fieldStems, fieldVDaire, fieldVNo, fieldTckno, fieldStokkod, fieldTurGenel,fieldTicariIslem,fieldCariOzelkod,fieldCariOzelkod2,fieldCariOzelkod3,fieldCariOzelkod4,fieldCariOzelkod5,fieldCariYetki,fieldMalzOzelKod3Aciklama,fieldMalzOzelKod4Aciklama,fieldMalzOzelKod5Aciklama,
                fieldFaturalanmaDurumu,fieldIrsNo,fieldQuarter,fieldYil,fieldAmbar,fieldGrupSirketi,fieldMalzOzelKod1,fieldMalzOzelKod2,fieldMalzOzelKod3,fieldMalzOzelKod4,fieldMalzOzelKod5,fieldMalGrupKodu,fieldMalGrupAdi,fieldMalKdvsi,fieldUreticiKodu,fieldAdet,fieldKoli,
                fieldBrut,fieldNet,fieldKdvTut,fieldIskTut,fieldGenelTut,fieldAgirlik,fieldBrutAgirlik});

                // The chart is bound to the grid, not to kaynak_tablo, so it follows the grid's
                // current layout. "Series", "Arguments" and "Values" are the member names the
                // pivot grid exposes to a chart.
                chartControl1.DataSource = pivotGridControl1;
                chartControl1.SeriesDataMember = "Series";
                chartControl1.SeriesTemplate.ArgumentDataMember = "Arguments";
                chartControl1.SeriesTemplate.ValueDataMembers.AddRange(new string[] { "Values" });
                // Legend entries show each point's argument together with its value.
                chartControl1.SeriesTemplate.LegendPointOptions.PointView = DevExpress.XtraCharts.PointView.ArgumentAndValues;
                // The selection is set after the new fields are added, so it applies to the layout
                // this call has just built.
                pivotGridControl1.Cells.MultiSelection.SetSelection(CreateSelectedPoints());

                // These indexes follow the AddRange order above. 0–14 are Tür, Ay, Tarih, Fisno,
                // İl, İlçe, CariKodu, CariAna, Kategori, AltKategori, Ürün, Stems, VDaire, VNo and
                // Tckno. Reordering the array moves Custom onto other fields.
                pivotGridControl1.Fields[0].SummaryType = PivotSummaryType.Custom;
                // PivotSummaryType.Custom makes the grid raise its CustomSummary event for these
                // fields' data cells instead of computing a built-in total.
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

                // Indexes 15 to 50 keep the default Sum summary. These include Adet at 42 through
                // BrutAgirlik at 50.
                pivotGridControl1.Fields[14].SummaryType = PivotSummaryType.Custom;

            }
            else
            {


                // This branch reads a different schema: TBLFATUIRS document headers joined to
                // TBLSTHAR lines, one row per GROUP BY key.
                PivotGridField fieldSube = new PivotGridField("Şube", PivotArea.FilterArea);
                fieldSube.Caption = "Şube";

                // İl, İlçe and several other names below also appear in the first branch, but each
                // is a new field object bound to this branch's aliases.
                PivotGridField fieldIlceNetsis = new PivotGridField("İlçe", PivotArea.FilterArea);
                fieldIlceNetsis.Caption = "İlçe";

                PivotGridField fieldIlNetsis = new PivotGridField("İl", PivotArea.FilterArea);
                fieldIlNetsis.Caption = "İl";

                // CariGrup is the group name for the main customer's GRUP_KODU.
                PivotGridField fieldCariGrup = new PivotGridField("CariGrup", PivotArea.FilterArea);
                fieldCariGrup.Caption = "Cari Grubu";

                PivotGridField fieldUrunNetsis = new PivotGridField("Ürün", PivotArea.FilterArea);
                fieldUrunNetsis.Caption = "Ürün";

                // Depo is the warehouse name for the line's DEPO_KODU.
                PivotGridField fieldDepoNetsis = new PivotGridField("Depo", PivotArea.FilterArea);
                fieldDepoNetsis.Caption = "Depo";

                PivotGridField fieldAyNetsis = new PivotGridField("Ay", PivotArea.FilterArea);
                fieldAyNetsis.Caption = "Ay";

                // Quarter here falls back to 'Diğer' in its ELSE arm, which DATEPART month values
                // 1 to 12 never reach.
                PivotGridField fieldQuarterNetsis = new PivotGridField("Quarter", PivotArea.FilterArea);
                fieldQuarterNetsis.Caption = "Quarter";

                // Hafta holds an integer week number, so it groups rows by week within a year but
                // not across years.
                PivotGridField fieldHafta = new PivotGridField("Hafta", PivotArea.FilterArea);
                fieldHafta.Caption = "Hafta";


                // Tür here is a document label built from FTIRSIP, TIPI and the stock group, not
                // the TRCODE labels of the other branch.
                PivotGridField fieldTurNetsis = new PivotGridField("Tür", PivotArea.FilterArea);
                fieldTurNetsis.Caption = "Tür";

                // StokTürü splits lines into service, expense and goods by the stock card's
                // GRUP_KODU.
                PivotGridField fieldStokTuru = new PivotGridField("StokTürü", PivotArea.FilterArea);
                fieldStokTuru.Caption = "Stok Kart Türü";

                // Yön shows 'Giriş', 'Çıkış' or 'Diğer', based on STHAR_GCKOD.
                PivotGridField fieldYon = new PivotGridField("Yön", PivotArea.FilterArea);
                fieldYon.Caption = "Giriş/Çıkış";

                // Fisno is the header's document number, FATIRS_NO.
                PivotGridField fieldFisnoNetsis = new PivotGridField("Fisno", PivotArea.FilterArea);
                fieldFisnoNetsis.Caption = "Fiş No";

                PivotGridField fieldTarihNetsis = new PivotGridField("Tarih", PivotArea.FilterArea);
                fieldTarihNetsis.Caption = "Tarih";
                fieldTarihNetsis.CellFormat.FormatString = "d";
                fieldTarihNetsis.ValueFormat.FormatString = "dd-MM-yyyy";

                // Kategori again starts in the row area. Here it is the TBLSTOKKOD5 group name for
                // the stock card's KOD_5.
                PivotGridField fieldKategoriNetsis = new PivotGridField("Kategori", PivotArea.RowArea);
                fieldKategoriNetsis.Caption = "Kategori";

                // AltKategori, captioned 'Grup', is the TBLSTGRUP name for the stock card's
                // GRUP_KODU.
                PivotGridField fieldAltKategoriNetsis = new PivotGridField("AltKategori", PivotArea.FilterArea);
                fieldAltKategoriNetsis.Caption = "Grup";

                // Kod1 and Kod2 are the TBLSTOKKOD1 and TBLSTOKKOD2 names for the card's KOD_1 and
                // KOD_2.
                PivotGridField fieldKod1 = new PivotGridField("Kod1", PivotArea.FilterArea);
                fieldKod1.Caption = "Kod 1";

                PivotGridField fieldKod2 = new PivotGridField("Kod2", PivotArea.FilterArea);
                fieldKod2.Caption = "Kod 2";

                PivotGridField fieldStemsNetsis = new PivotGridField("Stems", PivotArea.FilterArea);
                fieldStemsNetsis.Caption = "Satış Temsilcisi";

                // Cari names the account in the header's CARI_KOD2, while CariAna names the
                // account in CARI_KODU.
                PivotGridField fieldCari = new PivotGridField("Cari", PivotArea.FilterArea);
                fieldCari.Caption = "Cari Şb";

                PivotGridField fieldCariAnaNetsis = new PivotGridField("CariAna", PivotArea.FilterArea);
                fieldCariAnaNetsis.Caption = "Cari Hesap";

                // Address and phone both come from the main customer card.
                PivotGridField fieldCariAdres = new PivotGridField("CariAdres", PivotArea.FilterArea);
                fieldCariAdres.Caption = "Cari Adres";

                PivotGridField fieldCariTel = new PivotGridField("CariTel", PivotArea.FilterArea);
                fieldCariTel.Caption = "Cari Tel";

                PivotGridField fieldCariKoduNetsis = new PivotGridField("CariKodu", PivotArea.FilterArea);
                fieldCariKoduNetsis.Caption = "Cari Kodu";

                // Adet here is a SUM over the grouped lines, already signed by document type and
                // TIPI.
                PivotGridField fieldAdetNetsis = new PivotGridField("Adet", PivotArea.FilterArea);
                fieldAdetNetsis.Caption = "Miktar Ana Brm (Adet)";
                fieldAdetNetsis.CellFormat.FormatType = FormatType.Numeric;
                fieldAdetNetsis.CellFormat.FormatString = "N0";
                
                // Koli divides the summed quantity by the stock card's PAYDA_1/PAY_1 ratio.
                PivotGridField fieldKoliNetsis = new PivotGridField("Koli", PivotArea.FilterArea);
                fieldKoliNetsis.Caption = "Miktar 2.Brm";
                fieldKoliNetsis.CellFormat.FormatType = FormatType.Numeric;
                fieldKoliNetsis.CellFormat.FormatString = "N1";

                // 3Brm divides by the PAYDA2/PAY2 ratio and shows two decimals.
                PivotGridField field3Brm = new PivotGridField("3Brm", PivotArea.FilterArea);
                field3Brm.CellFormat.FormatType = FormatType.Numeric;
                field3Brm.CellFormat.FormatString = "N2";
                field3Brm.Caption = "Miktar 3.Brm";

                // Brüt is the gross unit price times the signed quantity. Like Net and KdvTut in
                // this branch, it has no Caption.
                PivotGridField fieldBrutNetsis = new PivotGridField("Brüt", PivotArea.FilterArea);
                fieldBrutNetsis.CellFormat.FormatType = FormatType.Numeric;
                fieldBrutNetsis.CellFormat.FormatString = "C";

                PivotGridField fieldNetNetsis = new PivotGridField("Net", PivotArea.FilterArea);
                fieldNetNetsis.CellFormat.FormatType = FormatType.Numeric;
                fieldNetNetsis.CellFormat.FormatString = "C";

                // The name İskTut starts with a dotted capital İ, matching this branch's alias.
                // The first branch's IskTut would not bind here.
                PivotGridField fieldIskTutNetsis = new PivotGridField("İskTut", PivotArea.FilterArea);
                fieldIskTutNetsis.CellFormat.FormatType = FormatType.Numeric;
                fieldIskTutNetsis.CellFormat.FormatString = "C";
                fieldIskTutNetsis.Caption = "İskonto Tutarı";

                PivotGridField fieldKdvTutNetsis = new PivotGridField("KdvTut", PivotArea.FilterArea);
                fieldKdvTutNetsis.CellFormat.FormatType = FormatType.Numeric;
                fieldKdvTutNetsis.CellFormat.FormatString = "C";

                // GenelTut is net plus VAT, computed per line in SQL before summing.
                PivotGridField fieldGenelTutNetsis = new PivotGridField("GenelTut", PivotArea.FilterArea);
                fieldGenelTutNetsis.CellFormat.FormatType = FormatType.Numeric;
                fieldGenelTutNetsis.CellFormat.FormatString = "C";
                

                PivotGridField fieldAcikTutar = new PivotGridField("AcikTutar", PivotArea.FilterArea);
                fieldAcikTutar.CellFormat.FormatType = FormatType.Numeric;
                fieldAcikTutar.CellFormat.FormatString = "C";

                // Alisfiyat1 and Satisfiyat1 are stock card prices, repeated unchanged on every
                // row for the same stock. They are switched to Average at indexes 28 and 29.
                PivotGridField fieldAlisfiyat1 = new PivotGridField("Alisfiyat1", PivotArea.FilterArea);
                fieldAlisfiyat1.Caption = "Alış Fiyatı 1";

                PivotGridField fieldSatisfiyat1 = new PivotGridField("Satisfiyat1", PivotArea.FilterArea);
                fieldSatisfiyat1.Caption = "Satış Fiyatı 1";

                PivotGridField fieldAlimSatis= new PivotGridField("AlimSatis", PivotArea.FilterArea);
                fieldAlimSatis.CellFormat.FormatType = FormatType.Numeric;
                fieldAlimSatis.CellFormat.FormatString = "C";
                fieldAlimSatis.Caption = "Alış/Satış";

                // Stokkod is the line's STOK_KODU, one of the GROUP BY keys.
                PivotGridField fieldStokkodNetsis = new PivotGridField("Stokkod", PivotArea.FilterArea);
                fieldStokkodNetsis.Caption = "Stok Kodu";

                // Aciklama is the header description, also a grouping key.
                PivotGridField fieldAciklamaNetsis = new PivotGridField("Aciklama", PivotArea.FilterArea);
                fieldAciklamaNetsis.Caption = "Fatura Açıklaması";

                // CariPlasiyer is the salesman assigned on the main customer card. It can differ
                // from the salesman on the document, which feeds Stems.
                PivotGridField fieldCariPlasiyer = new PivotGridField("CariPlasiyer", PivotArea.FilterArea);
                fieldCariPlasiyer.Caption = "Cari Hesap Plasiyeri";

                PivotGridField fieldCariAciklama1 = new PivotGridField("CariAciklama1", PivotArea.FilterArea);
                fieldCariAciklama1.Caption = "Cari Hesap Aciklama1";

                // CariSaticiHesabı is the account name for the stock card's SATICI_KODU.
                PivotGridField fieldCariSaticiHesabi = new PivotGridField("CariSaticiHesabı", PivotArea.FilterArea);
                fieldCariSaticiHesabi.Caption = "Ürün Satıcı Hesabı";

                // StemsGrup is GRUPKODU of the document's salesman.
                PivotGridField fieldStemsGrup = new PivotGridField("StemsGrup", PivotArea.FilterArea);
                fieldStemsGrup.Caption = "Plasiyer Grubu";

                // MFMiktar is the signed free-goods quantity.
                PivotGridField fieldMFMiktar = new PivotGridField("MFMiktar", PivotArea.FilterArea);
                fieldMFMiktar.CellFormat.FormatType = FormatType.Numeric;
                fieldMFMiktar.CellFormat.FormatString = "N2";
                fieldMFMiktar.Caption = "Mal Fazlası Miktarı";

                PivotGridField fieldMFTutar = new PivotGridField("MFTutar", PivotArea.FilterArea);
                fieldMFTutar.CellFormat.FormatType = FormatType.Numeric;
                fieldMFTutar.CellFormat.FormatString = "C";

                // BedelsizDurumu is computed per grouped row, so it labels the whole row, not
                // single lines.
                PivotGridField fieldBedelsizDurumu = new PivotGridField("BedelsizDurumu", PivotArea.FilterArea);
                fieldBedelsizDurumu.Caption = "Bedelsiz / Normal Satış";

                // Kdvoran is the VAT rate on the stock card.
                PivotGridField fieldKdvoran = new PivotGridField("Kdvoran", PivotArea.FilterArea);
                fieldKdvoran.Caption = "Ürün Kdv Oranı";


                // sorgu builds a single grouped SELECT. Unlike the first branch, it has no second
                // half.
                string sorgu = "";

                // Tarih and Fisno come from TBLFATUIRS, the document header, and both are GROUP BY
                // keys.
                sorgu = " SELECT [Tarih]=TBLFATUIRS.TARIH,[Fisno]=TBLFATUIRS.FATIRS_NO,";
                // GRUP_KODU is compared with FormMenu.NetsisHizmetKartKod5leri as one quoted
                // value. A comma list stored there would be matched as a single string.
                sorgu += " [StokTürü]=CASE (SELECT GRUP_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "'   ";
                // Group code '99991' reads 'Gider'. Any other code that does not match the
                // configured service code reads 'Malzeme'.
                sorgu += " THEN 'F.Farkı/Hizmet Bed.' WHEN '99991' THEN 'Gider' ELSE 'Malzeme' END , ";
                // Ay and Quarter read the month of the header date TARIH. TARIH is a grouping key,
                // so these columns are valid outside SUM.
                sorgu += " [Ay]=(Select CASE DATEPART(month, TBLFATUIRS.TARIH) WHEN 1 THEN '01-Ocak' WHEN 2 THEN '02-Şubat'  ";
                sorgu += " WHEN 3 THEN '03-Mart'WHEN 4 THEN '04-Nisan' WHEN 5 THEN '05-Mayıs' WHEN 6 THEN '06-Haziran'  ";
                sorgu += " WHEN 7 THEN '07-Temmuz' WHEN 8 THEN '08-Ağustos' WHEN 9 THEN '09-Eylül' ";
                sorgu += " WHEN 10 THEN'10-Ekim'WHEN 11 THEN'11-Kasım'WHEN 12 THEN '12-Aralık' ELSE DATENAME(month,TBLFATUIRS.TARIH)  End ), ";
                sorgu += " [Quarter]=(Select CASE DATEPART(month, TBLFATUIRS.TARIH) WHEN 1 THEN '1.Quarter' WHEN 2 THEN '1.Quarter'  ";
                sorgu += " WHEN 3 THEN '1.Quarter'WHEN 4 THEN '2.Quarter' WHEN 5 THEN '2.Quarter' WHEN 6 THEN '2.Quarter'  ";
                sorgu += " WHEN 7 THEN '3.Quarter' WHEN 8 THEN '3.Quarter' WHEN 9 THEN '3.Quarter'  ";
                sorgu += " WHEN 10 THEN'4.Quarter'WHEN 11 THEN'4.Quarter'WHEN 12 THEN '4.Quarter' ELSE  'Diğer' End ), ";

                // Week numbers from DATEPART(wk) depend on the server's DATEFIRST setting.
                sorgu += " [Hafta]=DATEPART(wk,TBLFATUIRS.TARIH),";

                // Text read from the TBL tables passes through dbo.TRK before it reaches the grid.
                sorgu += " [Cari]=(SELECT dbo.TRK(CARI_ISIM) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KOD2), ";
                // CariGrup takes two steps: the customer's GRUP_KODU from TBLCASABIT, then its
                // name in TBLCAGRUP. A missing step gives NULL.
                sorgu += " [CariGrup]=(SELECT  dbo.TRK(GRUP_ISIM) FROM  TBLCAGRUP WHERE GRUP_KOD=(SELECT GRUP_KODU FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU)), ";
                sorgu += " [CariAna]=(SELECT dbo.TRK(CARI_ISIM) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU), ";
                sorgu += " [CariAdres]=(SELECT dbo.TRK(CARI_ADRES) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU), ";
                // CariKodu is the header column itself. It is allowed outside SUM because
                // CARI_KODU is grouped.
                sorgu += " [CariKodu]=(TBLFATUIRS.CARI_KODU), ";
                sorgu += " [CariTel]=(SELECT dbo.TRK(CARI_TEL) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU), ";
                sorgu += " [İl]=(SELECT dbo.TRK(CARI_IL) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU ), ";
                sorgu += " [İlçe]=(SELECT dbo.TRK(CARI_ILCE) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU ), ";
                // NULLIF turns an empty description into NULL, which makes the whole
                // code-dash-description text NULL under default settings.
                sorgu += " [Stems]=(select dbo.TRK(PLASIYER_KODU)+'-'+NULLIF(dbo.TRK(PLASIYER_ACIKLAMA),'') from  TBLCARIPLASIYER WHERE PLASIYER_KODU=TBLFATUIRS.PLA_KODU ), ";
                // StemsGrup reads GRUPKODU from the same TBLCARIPLASIYER row as Stems.
                sorgu += " [StemsGrup]=(select dbo.TRK(GRUPKODU) from  TBLCARIPLASIYER WHERE PLASIYER_KODU=TBLFATUIRS.PLA_KODU ), ";

                // Şube converts the numeric branch code to text with CONVERT before adding the
                // dash and the name.
                sorgu += " [Şube]=( SELECT CONVERT(VARCHAR,SUBE_KODU)+'-'+DBO.TRK(UNVAN)  FROM  TBLSUBELER WHERE [SUBE_KODU]=TBLFATUIRS.SUBE_KODU ) , ";
                // Depo uses the line's DEPO_KODU, which is in GROUP BY. Lines from different
                // warehouses therefore stay in separate rows.
                sorgu += " [Depo]=(SELECT DBO.TRK(DEPO_ISMI) FROM  [TBLSTOKDP] WHERE [DEPO_KODU]=TBLSTHAR.DEPO_KODU ), ";
                // CariSaticiHesabı goes from the stock card's SATICI_KODU to that account's name.
                sorgu += "[CariSaticiHesabı]=(SELECT dbo.TRK(CARI_ISIM) FROM TBLCASABIT WHERE CARI_KOD=( SELECT SATICI_KODU  from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU)  ),";
                // Stock lookups by TBLSTHAR.STOK_KODU are allowed in the grouped SELECT because
                // STOK_KODU is a grouping key.
                sorgu += " [Ürün]=(SELECT dbo.TRK(STOK_ADI) from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
                sorgu += "[Kdvoran]=(SELECT KDV_ORANI from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ),";

                // Kategori goes through the stock card's KOD_5 into TBLSTOKKOD5.
                sorgu += " [Kategori]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD5 WHERE GRUP_KOD=(SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";
                sorgu += " [AltKategori]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTGRUP WHERE GRUP_KOD=(SELECT GRUP_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";
                sorgu += " [Kod1]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD1 WHERE GRUP_KOD=(SELECT KOD_1 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";
                sorgu += " [Kod2]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD2 WHERE GRUP_KOD=(SELECT KOD_2 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";

                // Lines coded 'G' show as 'Giriş', 'C' as 'Çıkış', and anything else as 'Diğer'.
                sorgu += " [Yön]=CASE TBLSTHAR.STHAR_GCKOD WHEN 'G' THEN 'Giriş' WHEN 'C' THEN 'Çıkış' ELSE 'Diğer' End, ";

                // Norm Tür names the document type from FTIRSIP alone. Values '1' to '4' get
                // invoice and delivery-note names, and '8' and '9' both read 'Ambar Giriş Fişi'.
                sorgu += " [Norm Tür]=CASE TBLFATUIRS.FTIRSIP WHEN '1' THEN 'Satış Faturası' when '2' THEN 'Alış Faturası' WHEN '3' THEN 'Satış İrsaliyesi' WHEN '4' THEN 'Alış İrsaliyesi' When '9' THEN 'Ambar Giriş Fişi' when '8' THEN 'Ambar Giriş Fişi' ELSE 'Diğer' end, ";

                // Document type 1 and 2 lines are split into service, expense and goods by the
                // stock's group code. TIPI 4 or 5 turns them into returns. Types 3 and 4 use only
                // TIPI.
                sorgu += " [Tür]=CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE (SELECT GRUP_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "'  THEN 'Verilen Hizmet' WHEN '99991' THEN 'Gider Farkı Faturası' ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Alıştan İade Faturası' ELSE 'Satış Faturası' END) END  )  ";
                sorgu += " WHEN TBLFATUIRS.FTIRSIP='2' THEN (CASE (SELECT GRUP_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "'  THEN 'Alınan Hizmet'  WHEN '99991' THEN 'Gider Faturası' ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Satıştan İade Faturası' ELSE 'Mal Alım Faturası' END) END  )  ";

                // Delivery notes of types 3 and 4 are labelled from TIPI alone, without the
                // group-code split used for invoices.
                sorgu += " WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Alıştan İade İrsaliyesi' ELSE 'Satış İrsaliyesi' END)  ";
                sorgu += " WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Satıştan İade İrsaliyesi' ELSE 'Mal Alım İrsaliyesi' END)  ";

                // Any FTIRSIP other than 1 to 4 gives 'Diğer'.
                sorgu += " ELSE 'Diğer'END , ";

                // Sign rule shared by every SUM below. Types 1 and 3 with TIPI 4 or 5 give -1,
                // other types 1 and 3 give +1, types 2 and 4 without TIPI 4 or 5 give +1, and
                // everything else gives -1.
                sorgu += "  [Adet]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                // A line of type 'E' with zero quantity counts as quantity 1, so its price still
                // reaches the sums. With STHAR_NF 50, a zero-quantity 'E' line adds 50 to Net,
                // where a normal line of 4 adds 200.
                sorgu += "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";

                // Koli first sums the group's signed quantity, then divides the total once by the
                // stock's unit ratio. For example, 24 units with PAYDA_1 12 and PAY_1 1 give 2.
                sorgu += "  [Koli]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                sorgu += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                // The second-unit divisor is PAYDA_1/PAY_1 of the stock card, with NULL or 0 read
                // as 1. PAYDA_1 12 and PAY_1 1 turn 24 units into 2.
                sorgu += " (SELECT case  when ISNULL(PAYDA_1,1)=0  THEN 1 ELSE ISNULL(PAYDA_1,1) END / case when ISNULL(PAY_1,1)=0  THEN 1 ELSE ISNULL(PAY_1,1) END  FROM TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";

                // 3Brm writes the sign rule with three WHEN arms, but every line still gets the
                // same +1 or -1 as in the other sums.
                sorgu += " [3Brm]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                sorgu += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                // Same divisor scheme using PAYDA2 and PAY2.
                sorgu += " (SELECT case  when ISNULL(PAYDA2,1)=0  THEN 1 ELSE ISNULL(PAYDA2,1) END / case when ISNULL(PAY2,1)=0  THEN 1 ELSE ISNULL(PAY2,1) END  FROM TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";


                // ABS on the unit price leaves the sign to the shared rule alone. A negative
                // stored price therefore does not flip a line twice.
                sorgu += "  [Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                sorgu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                // Discount per unit is the gross price minus the net price: BF 60 and NF 50 give
                // 10 per unit.
                sorgu += " [İskTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                sorgu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF)- ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                // Brüt is the absolute gross price times the signed quantity. BF 60 on 4 units
                // gives 240 for a sale and -240 for a return.
                sorgu += " [Brüt]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                sorgu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                // KdvTut applies the line's own STHAR_KDV rate to the absolute net price.
                sorgu += " [KdvTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                // VAT per unit is the net price times the rate over 100: NF 50 at rate 18 gives 9.
                sorgu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                sorgu += " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                // Net plus VAT per unit, 50 + 9 = 59, times the signed quantity. Keep this in step
                // with Net and KdvTut.
                sorgu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";

                sorgu += "  [MFMiktar]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                // Free-goods quantity is signed like the rest, but it is not multiplied by the
                // line quantity.
                sorgu += "  ELSE -1 END* (TBLSTHAR.STHAR_MALFISK )), ";
                // MFTutar values free goods at the gross price BF, so the line's discount does not
                // lower it.
                sorgu += "  [MFTutar]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                // Free-goods value is the free quantity times the absolute gross price.
                sorgu += "  ELSE -1 END* (TBLSTHAR.STHAR_MALFISK )*( ABS(TBLSTHAR.STHAR_BF) )), ";

                sorgu += " [AcikTutar]=0,";
                // Alisfiyat1 and Satisfiyat1 are read from the stock card, so they show card
                // prices rather than the line's prices.
                sorgu += " [Alisfiyat1]=(SELECT ALIS_FIAT1 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ),";
                sorgu += " [Satisfiyat1]=(SELECT SATIS_FIAT1 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ),";
                // Stokkod is the grouped STOK_KODU itself.
                sorgu += " [Stokkod]= TBLSTHAR.STOK_KODU,  ";
                // AlimSatis classifies invoices by direction. FTIRSIP 1 is 'Satış' and 2 is
                // 'Alış', swapped when TIPI is 4 or 5. Stock cards with DEPO_KODU '20' or '21'
                // give 'Diğer'.
                sorgu += " [AlimSatis]=CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE (SELECT DEPO_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '20' THEN 'Diğer' WHEN '21' THEN 'Diğer' ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Alış' ELSE 'Satış' END) END  )  ";
                sorgu += " WHEN TBLFATUIRS.FTIRSIP='2' THEN (CASE (SELECT DEPO_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '20' THEN 'Diğer'  WHEN '21' THEN 'Diğer' ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Satış' ELSE 'Alış' END) END  )  ";
                // Types 3 and 4 use the same direction rule by TIPI, with no stock-card check.
                sorgu += " WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Alış' ELSE 'Satış' END)  ";
                sorgu += " WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Satış' ELSE 'Alış' END)  ";
                sorgu += " ELSE 'Diğer'END  ,";
                // The header description is a grouping key, so two documents with different
                // descriptions never merge into one row.
                sorgu += "[Aciklama]=dbo.TRK(TBLFATUIRS.ACIKLAMA) ,";
                // CariPlasiyer looks up the customer card's own PLASIYER_KODU. Unlike Stems, it
                // has no NULLIF on the description.
                sorgu += "[CariPlasiyer]=(select dbo.TRK(PLASIYER_KODU)+'-'+dbo.TRK(PLASIYER_ACIKLAMA) from  TBLCARIPLASIYER WHERE PLASIYER_KODU=(SELECT PLASIYER_KODU FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU)), ";
                sorgu += "[CariAciklama1]=(SELECT dbo.TRK(ACIK1) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU),  ";
                // A group whose net prices add up to exactly 0 is labelled 'Bedelsiz'.
                sorgu += "  [BedelsizDurumu]=(case when  SUM(TBLSTHAR.STHAR_NF)=0 then 'Bedelsiz' Else 'Normal Satış' End)";
                // The two tables are listed with a comma, so the WHERE conditions are what join
                // each line to its header.
                sorgu += " FROM TBLSTHAR  WITH (NOLOCK)  , TBLFATUIRS  WITH (NOLOCK)  ";
                // Lines are matched to their document by type, customer code, branch and document
                // number. A line missing any of these matches is left out.
                sorgu += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                // The branch must match too, so a document number used in two branches pairs each
                // line only with its own branch's header.
                sorgu += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                sorgu += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                // The line's FISNO must equal the header's FATIRS_NO.
                sorgu += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) ";
                // Lines with STHAR_HTUR 'N' are left out.
                sorgu += " AND (TBLSTHAR.STHAR_HTUR <> 'N') ";
                // FormMenu.BolumNo is pasted into IN (...), so here it must be a comma-separated
                // list of branch codes.
                sorgu += " AND (TBLSTHAR.SUBE_KODU IN (" + FormMenu.BolumNo + ")) ";

                // Lines that share date, stock, customers, salesman, branch, warehouse, direction,
                // type, TIPI, document number and description collapse into one row. Any new
                // column outside SUM may use only these grouped columns, or SQL Server rejects the
                // query.
                sorgu += " GROUP BY TBLFATUIRS.TARIH,TBLSTHAR.STOK_KODU,TBLFATUIRS.CARI_KODU,CARI_KOD2,TBLFATUIRS.PLA_KODU ";
                // FTIRSIP and TIPI are grouped, so Tür, AlimSatis and Norm Tür can use them
                // outside SUM.
                sorgu += " ,TBLFATUIRS.SUBE_KODU,TBLSTHAR.DEPO_KODU,TBLSTHAR.STHAR_GCKOD,TBLFATUIRS.FTIRSIP,TBLFATUIRS.TIPI,TBLFATUIRS.FATIRS_NO,TBLFATUIRS.ACIKLAMA ";
                // Rows reach the table in date order.
                sorgu += " ORDER BY TBLFATUIRS.TARIH ";

                sorgu += "  ";
                sorgu += "  ";
                // The same helper as in the first branch fills kaynak_tablo, here with this
                // branch's columns.
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(kaynak_tablo, sorgu);
                // The grid is rebound to kaynak_tablo after the fill.
                pivotGridControl1.DataSource = kaynak_tablo;

                // Removing the previous fields drops any layout the user built, so each run starts
                // with the fields in their constructed areas.
                pivotGridControl1.Fields.Clear();
                // Field names here must equal this branch's aliases, including İskTut and 3Brm.
                pivotGridControl1.Fields.AddRange(new PivotGridField[] { fieldSube, fieldTurNetsis, fieldStokTuru, fieldDepoNetsis, fieldYon, fieldQuarterNetsis, fieldAyNetsis, fieldTarihNetsis, fieldFisnoNetsis, fieldIlNetsis, fieldCariGrup, fieldIlceNetsis, fieldCari, fieldCariAnaNetsis,
                    fieldKategoriNetsis, fieldAltKategoriNetsis, fieldUrunNetsis, fieldStemsNetsis, fieldAdetNetsis, fieldKoliNetsis, fieldBrutNetsis,fieldIskTutNetsis,fieldNetNetsis,fieldKdvTutNetsis,fieldGenelTutNetsis,fieldCariAdres,fieldCariTel,field3Brm,
                fieldAlisfiyat1,fieldSatisfiyat1,fieldStokkodNetsis,fieldAlimSatis,fieldAciklamaNetsis,fieldCariPlasiyer,fieldCariAciklama1,fieldKod1,fieldKod2,fieldCariSaticiHesabi,fieldStemsGrup,fieldBedelsizDurumu,fieldCariKoduNetsis,fieldMFMiktar,fieldMFTutar,fieldHafta,fieldKdvoran});

                // The chart setup here matches the first branch.
                chartControl1.DataSource = pivotGridControl1;
                chartControl1.SeriesDataMember = "Series";
                chartControl1.SeriesTemplate.ArgumentDataMember = "Arguments";
                chartControl1.SeriesTemplate.ValueDataMembers.AddRange(new string[] { "Values" });
                chartControl1.SeriesTemplate.LegendPointOptions.PointView = DevExpress.XtraCharts.PointView.ArgumentAndValues;
                pivotGridControl1.Cells.MultiSelection.SetSelection(CreateSelectedPoints());

                // Indexes follow the array above: 7–17 are Tarih, Fisno, İl, CariGrup, İlçe, Cari,
                // CariAna, Kategori, AltKategori, Ürün and Stems.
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

                // Field 28 is Alisfiyat1. Average shows the mean price per cell, so rows priced 10
                // and 12 show 11, where Sum would show 22.
                pivotGridControl1.Fields[28].SummaryType = PivotSummaryType.Average;

                // Field 29 is Satisfiyat1, averaged the same way.
                pivotGridControl1.Fields[29].SummaryType = PivotSummaryType.Average;
            }


            // Both branches open the field list, since nearly every field starts in the filter
            // area and must be dragged out to be analysed.
            pivotGridControl1.ShowCustomization();
            
        }
    }
}
