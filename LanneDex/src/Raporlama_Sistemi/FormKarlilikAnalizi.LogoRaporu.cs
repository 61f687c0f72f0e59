/*
 * Raporla builds a per-line profitability table for sales stock lines in a date range. It first
 * validates the comma-separated warehouse list. It then loads the lines with one SQL query full of
 * correlated subqueries and, row by row, computes a cost by the method chosen in
 * comboBoxEditMaliyetTuru, followed by profit and margin. In the first method, purchase layers are
 * kept per user and material code in TBL_RAPOR_FIFOTEMP through an Entity Framework context; they
 * are built the first time a material is met and drawn down by each later row, so the row order of
 * the main query decides which layers each sale consumes. Progress goes out through
 * backgroundWorker1, and the finished table is bound to the detail grid and two pivot grids
 * through Invoke.
 */
using DevExpress.Data.PivotGrid;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using Kutuphanem;
using SellaRix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormKarlilikAnalizi : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Returns the filled table, or null when the warehouse text is empty or invalid or when
        /// any exception reaches the outer catch. Both dates are cut to their date part and both
        /// ends are inclusive. EkstokSorgu is inserted as-is as the WHERE body of a subquery over
        /// the items table, so it must be a complete SQL predicate or empty/null.
        /// </summary>
        public System.Data.DataTable Raporla(System.DateTime tarihbas, System.DateTime tarihbit, string EkstokSorgu)
        {
            // Any exception below is shown in a message box; the button is enabled again and the
            // method falls through to return null.
            try
            {
                // Start time for the elapsed-time label written inside the Invoke block at the
                // end.
                System.DateTime raporlamabaslangici = System.DateTime.Now;
                // An empty warehouse field stops the report before any query runs.
                if (this.textEditAmbarNo.Text == "")
                {
                    Kutuphanem.FormMesaj.ShowBox("Ambar kodu Seçilmemiş!", "Dikkat!", 99, FormMesaj.MesajTuru.Hata);
                    return null;
                }
                List<string> ambarNumaralari = new List<string>();
                // Each comma-separated part is trimmed and parsed as an invariant integer, then
                // written back out. For example, " 1, 3" becomes "1,3". "1,,3" has an empty part,
                // fails the parse and ends the report with an error message. Only re-formatted
                // numbers therefore reach the SQL IN lists.
                foreach (string ambarParcasi in this.textEditAmbarNo.Text.Split(','))
                {
                    int ambarNr;
                    if (!int.TryParse(ambarParcasi.Trim(), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out ambarNr))
                    {
                        Kutuphanem.FormMesaj.ShowBox("Ambar kodu hatalı!", "Dikkat!", 99, FormMesaj.MesajTuru.Hata);
                        return null;
                    }
                    ambarNumaralari.Add(ambarNr.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
                // This list feeds every SOURCEINDEX IN (...) filter: the main query, the
                // purchase-entry query, both purchase-price queries and the stock-balance call.
                string ambarListesi = string.Join(",", ambarNumaralari);
                // The column order here must match the object array passed to Rows.Add at the end
                // of the loop: 26 columns, 26 values. Columns given no type hold strings.
                System.Data.DataTable yeniTablo = new System.Data.DataTable();
                yeniTablo.Columns.Add("Cari Kodu");
                yeniTablo.Columns.Add("Cari Ünvanı");
                yeniTablo.Columns.Add("Satış Temsilcisi");
                yeniTablo.Columns.Add("Belge Tarihi", System.Type.GetType("System.DateTime"));
                yeniTablo.Columns.Add("Belge No");
                yeniTablo.Columns.Add("Malzeme Kodu");
                yeniTablo.Columns.Add("Malzeme Açıklaması");
                yeniTablo.Columns.Add("MiktarAnaBrm", System.Type.GetType("System.Double"));
                yeniTablo.Columns.Add("Brüt Tutar", System.Type.GetType("System.Double"));
                yeniTablo.Columns.Add("Net Tutar", System.Type.GetType("System.Double"));
                yeniTablo.Columns.Add("İsk Tutar", System.Type.GetType("System.Double"));
                yeniTablo.Columns.Add("Kdv Tutar", System.Type.GetType("System.Double"));
                yeniTablo.Columns.Add("Genel Tutar", System.Type.GetType("System.Double"));
                yeniTablo.Columns.Add("Maliyet", System.Type.GetType("System.Double"));
                yeniTablo.Columns.Add("Kar", System.Type.GetType("System.Double"));
                yeniTablo.Columns.Add("Karlılık", System.Type.GetType("System.Double"));
                yeniTablo.Columns.Add("Adet Maliyet", System.Type.GetType("System.Double"));
                yeniTablo.Columns.Add("Faturadaki Net Fiyat", System.Type.GetType("System.Double"));
                yeniTablo.Columns.Add("RaporAciklamasi");
                yeniTablo.Columns.Add("Malzeme ÖzelKod1");
                yeniTablo.Columns.Add("Malzeme ÖzelKod2");
                yeniTablo.Columns.Add("Malzeme ÖzelKod3");
                yeniTablo.Columns.Add("Malzeme ÖzelKod4");
                yeniTablo.Columns.Add("Malzeme ÖzelKod5");
                yeniTablo.Columns.Add("Adet Masraf", System.Type.GetType("System.Double"));
                yeniTablo.Columns.Add("Adet Maliyet MasrafHaric", System.Type.GetType("System.Double"));
                // This fixed value limits the main query to TRCODE 8 and 7. Because it is never
                // empty, the TRCODE filter further down is always added.
                string islemTurleri = "8,7";
                string sorgu = "";
                // The main query returns one row per stock line of table alias T1. Every
                // descriptive column is filled by a TOP 1 subquery keyed on a reference from T1.
                // The table names are built from FormMenu.SirketNo and FormMenu.BolumNo.
                sorgu = "select T1.STOCKREF,";
                sorgu = sorgu + "[CARIKODU]=(SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                sorgu = sorgu + "[CARIISMI] =(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                sorgu = sorgu + "[TICARIISLEMGRUBU]=(SELECT TOP 1 TRADINGGRP FROM LG_" + FormMenu.SirketNo + "_CLCARD WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF),";
                sorgu = sorgu + "[SATICI]=(SELECT TOP 1 DEFINITION_ FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WITH(NOLOCK) WHERE LOGICALREF=T1.SALESMANREF),";
                sorgu += "[FATURATURU]=CASE WHEN TRCODE IN(8) THEN 'Satış Belgesi' WHEN  TRCODE IN(3) THEN 'Satış İade Belgesi' WHEN TRCODE IN (7) THEN 'Perakende Satış Fişi' ELSE 'DİĞER' END,";
                sorgu = sorgu + " [FATURATARIHI]=(SELECT TOP 1 DATE_ FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),";
                sorgu += " [TARIH]=(T1.DATE_),";
                sorgu = sorgu + "[FATURANO]=(SELECT TOP 1 FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),";
                sorgu = sorgu + "[MALZEMEKODU]= (SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF),";
                sorgu = sorgu + "[MALZEMEACIKLAMASI] = (SELECT TOP 1 NAME FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF),";
                sorgu = sorgu + "[MIKTARANABRM]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END,";
                // Amounts for TRCODE 2 and 3 are negated. ISKTUTARI is TOTAL minus VATMATRAH, and
                // GENELTOPLAM is VATMATRAH plus VATAMNT. Example: TOTAL 100, VATMATRAH 90 and
                // VATAMNT 16.2 give a discount of 10 and a total of 106.2.
                sorgu += "[BRUT]= CASE WHEN TRCODE NOT IN (2,3) THEN TOTAL ELSE TOTAL*-1 END,";
                sorgu += "[ISKTUTARI] =CASE WHEN TRCODE NOT IN (2,3) THEN TOTAL ELSE TOTAL*-1 END-CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                sorgu += "[NET]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                sorgu += "[KDV]= CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END,";
                sorgu += "[GENELTOPLAM]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END+CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END, ";
                // The four general explanation fields are joined with spaces.
                sorgu = sorgu + "[ACIKLAMA]=(SELECT TOP 1 GENEXP1+' '+GENEXP2+' '+GENEXP3+' '+GENEXP4 FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),";
                // The five OZELKOD ACIKLAMA columns look up the definition of the item's
                // SPECODE..SPECODE5 in the special-codes table; the SPETYPn flag matches the slot
                // number.
                sorgu = sorgu + "[OZELKOD ACIKLAMA1]=(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=(SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP1 =1 ), ";
                sorgu = sorgu + "[IRSALIYETARIHI]=(SELECT TOP 1 DATE_ FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF),";
                sorgu = sorgu + "[IRSALIYENO]=(SELECT TOP 1 FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF), ";
                sorgu = sorgu + "[AMBAR]=(SELECT TOP 1 NAME FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].L_CAPIWHOUSE WITH (NOLOCK) WHERE NR=T1.SOURCEINDEX AND FIRMNR=" + System.Convert.ToInt16(FormMenu.SirketNo).ToString() + "), ";
                sorgu = sorgu + "[IRSALIYEACIKLAMA]=(SELECT TOP 1  GENEXP1+' '+GENEXP2+' '+GENEXP3+' '+GENEXP4 FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF), ";
                sorgu = sorgu + "[MALGRUPADI]=(SELECT TOP 1 DEFINITION_ FROM  LG_" + FormMenu.SirketNo + "_SPECODES WHERE   (CODETYPE = 4) AND (SPECODETYPE = 0) AND SPECODE=(SELECT STGRPCODE    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )), ";
                sorgu = sorgu + "[OZELKOD ACIKLAMA2]=(SELECT  TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=(SELECT TOP 1 SPECODE2 FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP2 =1 ), ";
                sorgu = sorgu + "[OZELKOD ACIKLAMA3]=(SELECT  TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=(SELECT TOP 1 SPECODE3 FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP3 =1 ), ";
                sorgu = sorgu + "[OZELKOD ACIKLAMA4]=(SELECT  TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=(SELECT TOP 1 SPECODE4 FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP4 =1 ), ";
                sorgu = sorgu + "[OZELKOD ACIKLAMA5]=(SELECT  TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=(SELECT TOP 1 SPECODE5 FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP5 =1 ), ";
                sorgu = sorgu + "[CARPANI3]=(SELECT TOP 1 (CONVFACT2 /( CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END ) ) FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=3 AND ITEMREF=T1.STOCKREF  ORDER BY RECSTATUS DESC),";
                sorgu = sorgu + "[BIRIMSETITERS]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN 1 ELSE 0 END ,";
                sorgu = sorgu + "[BARKOD1]=(SELECT TOP 1 BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITEMREF IN(T1.STOCKREF) ),";
                sorgu = sorgu + "[BARKOD2]=(SELECT TOP 1 BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=2 AND ITEMREF IN(T1.STOCKREF) ), ";
                // SFIYAT and AFIYAT read the price list with PTYPE 2 and PTYPE 1 respectively. A
                // VAT-inclusive price is divided by 1.01, 1.08 or 1.18 for item VAT 1, 8 or 18,
                // and left unchanged for any other rate; for example, 118 at VAT 18 becomes 100.
                // AFIYAT is the cost basis of the third cost method.
                sorgu = sorgu + "[SFIYAT]=(SELECT TOP 1 (CASE WHEN INCVAT=1 THEN  ((PRICE/ (CASE  (SELECT VAT FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF )  WHEN 1 THEN 1.01 WHEN 8 THEN 1.08 WHEN 18 THEN 1.18 ELSE 1 END))) ELSE PRICE END) FROM LG_" + FormMenu.SirketNo + "_PRCLIST  WITH(NOLOCK) WHERE (CARDREF=T1.STOCKREF) AND PTYPE=2 AND ACTIVE=0),";
                sorgu = sorgu + "[AFIYAT]=(SELECT TOP 1 (CASE WHEN INCVAT=1 THEN  ((PRICE/ (CASE (SELECT VAT FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) WHEN 1 THEN 1.01 WHEN 8 THEN 1.08 WHEN 18 THEN 1.18 ELSE 1 END))) ELSE PRICE END) FROM LG_" + FormMenu.SirketNo + "_PRCLIST  WITH(NOLOCK) WHERE (CARDREF=T1.STOCKREF) AND PTYPE=1 AND ACTIVE=0),";
                // SONALISFIYAT is the unit price of the TRCODE 1 line for this stock with the
                // highest LOGICALREF: VATMATRAH / AMOUNT / (UINFO1*UINFO2), with zeros replaced by
                // 1. Example: 240 / 2 / 12 = 10. The subquery stays open here so the warehouse
                // filter can be added, and is closed by the ORDER BY below.
                sorgu = sorgu + "[SONALISFIYAT]=(SELECT TOP 1  [FIYAT]=(VATMATRAH /CASE WHEN AMOUNT=0 THEN 1 ELSE AMOUNT END /CASE WHEN (UINFO1 *UINFO2 )=0 THEN 1 ELSE (UINFO1 *UINFO2 ) END ) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE TRCODE IN(1) AND LINETYPE=0  AND STOCKREF=T1.STOCKREF  ";
                if (this.textEditAmbarNo.Text != "")
                {
                    sorgu = sorgu + " AND SOURCEINDEX IN (" + ambarListesi + ")  ";
                }
                sorgu += " ORDER BY LOGICALREF DESC )   ";
                // Dates are written as day-month-year strings, such as '5-3-' followed by the
                // year, and read back with style 103 (dd/mm/yyyy). This keeps the comparison
                // independent of the server's language setting.
                sorgu = sorgu + " FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE T1 WITH(NOLOCK) where DATE_>=CONVERT(datetime, '" + tarihbas.Date.Day.ToString() + "-" + tarihbas.Date.Month.ToString() + "-" + tarihbas.Date.Year.ToString() + "',103)  AND DATE_<=CONVERT(datetime, '" + tarihbit.Date.Day.ToString() + "-" + tarihbit.Date.Month.ToString() + "-" + tarihbit.Date.Year.ToString() + "',103) ";
                if (islemTurleri != "")
                {
                    sorgu = sorgu + " AND T1.TRCODE IN(" + islemTurleri + ")  ";
                }
                if (this.textEditAmbarNo.Text != "")
                {
                    sorgu = sorgu + " AND SOURCEINDEX IN(" + ambarListesi + ")  ";
                }
                // The extra filter applies only when the caller passed a non-empty string.
                if (EkstokSorgu != "" && EkstokSorgu != null)
                {
                    sorgu = sorgu + " AND T1.STOCKREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE " + EkstokSorgu + " )";
                }
                // Newest dates come first. Because FIFO layers for a material are built when the
                // material is first met, they are built from that material's latest sale date.
                sorgu += " AND CANCELLED=0   AND TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND LINETYPE <>2  ";
                sorgu += "  ORDER BY DATE_ DESC , STFICHEREF DESC ";
                System.Data.DataTable satirTablosu = new System.Data.DataTable();
                // satirTablosu receives the raw rows that the loop below turns into report rows.
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(satirTablosu, sorgu, true);
                // The progress bar maximum is the row count, and ReportProgress receives the
                // current row index.
                this.progressBarControl1.Properties.Maximum = satirTablosu.Rows.Count;
                // One context serves the whole loop. The FIFO layers it tracks and saves are
                // shared by every row of the same material in this run.
                using (SeltaNo.OtomasyonSistemleriEntities context = new SeltaNo.OtomasyonSistemleriEntities())
                {
                    // The current user's leftover layers are removed before any row is processed,
                    // so every run starts with no layers. Quotes in the user name are doubled, and
                    // a null name becomes an empty string in the raw SQL.
                    Kutuphanem.sqlsorgularım.sqlkomutcalistir("DELETE FROM TBL_RAPOR_FIFOTEMP WHERE KULLANICI='" + (FormMenu.AktifKullanici.KullaniciAdi ?? "").Replace("'", "''") + "'");
                    System.Linq.IOrderedQueryable<SeltaNo.TBL_RAPOR_FIFOTEMP> eskiKayitlar = from gir in context.TBL_RAPOR_FIFOTEMP
                                                                                                                 where gir.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi
                                                                                                                 orderby gir.TARIH
                                                                                                                 select gir;
                    context.TBL_RAPOR_FIFOTEMP.RemoveRange(eskiKayitlar.ToList<SeltaNo.TBL_RAPOR_FIFOTEMP>());
                    context.SaveChanges();
                    // Rows are handled strictly in query order, and each FIFO row changes the
                    // layers that later rows of the same material see.
                    for (int i = 0; i < satirTablosu.Rows.Count; i++)
                    {
                        this.backgroundWorker1.ReportProgress(i);
                        string stokref = satirTablosu.Rows[i]["STOCKREF"].ToString();
                        string stokkodu = satirTablosu.Rows[i]["MALZEMEKODU"].ToString();
                        string malzemeAcik = satirTablosu.Rows[i]["MALZEMEACIKLAMASI"].ToString();
                        string carikodu = satirTablosu.Rows[i]["CARIKODU"].ToString();
                        string cariIsmi = satirTablosu.Rows[i]["CARIISMI"].ToString();
                        string faturano = satirTablosu.Rows[i]["FATURANO"].ToString();
                        string ozelAcik = satirTablosu.Rows[i]["OZELKOD ACIKLAMA1"].ToString();
                        string ozelAcik2 = satirTablosu.Rows[i]["OZELKOD ACIKLAMA2"].ToString();
                        string ozelAcik3 = satirTablosu.Rows[i]["OZELKOD ACIKLAMA3"].ToString();
                        string ozelAcik4 = satirTablosu.Rows[i]["OZELKOD ACIKLAMA4"].ToString();
                        string ozelAcik5 = satirTablosu.Rows[i]["OZELKOD ACIKLAMA5"].ToString();
                        string satici = satirTablosu.Rows[i]["SATICI"].ToString();
                        // Each field is converted in its own try/catch. A DBNull value turns into
                        // "" through ToString, Convert throws FormatException, and the field keeps
                        // its default of MinValue or 0 instead of stopping the report.
                        System.DateTime belgeTarihi = System.DateTime.MinValue;
                        try
                        {
                            belgeTarihi = System.Convert.ToDateTime(satirTablosu.Rows[i]["TARIH"].ToString());
                        }
                        catch
                        {
                        }
                        decimal netTutar = 0m;
                        try
                        {
                            netTutar = System.Convert.ToDecimal(satirTablosu.Rows[i]["NET"].ToString());
                        }
                        catch
                        {
                        }
                        decimal bruttutar = 0m;
                        try
                        {
                            bruttutar = System.Convert.ToDecimal(satirTablosu.Rows[i]["BRUT"].ToString());
                        }
                        catch
                        {
                        }
                        decimal isktutar = 0m;
                        try
                        {
                            isktutar = System.Convert.ToDecimal(satirTablosu.Rows[i]["ISKTUTARI"].ToString());
                        }
                        catch
                        {
                        }
                        decimal kdvtutar = 0m;
                        try
                        {
                            kdvtutar = System.Convert.ToDecimal(satirTablosu.Rows[i]["KDV"].ToString());
                        }
                        catch
                        {
                        }
                        decimal geneltutar = 0m;
                        try
                        {
                            geneltutar = System.Convert.ToDecimal(satirTablosu.Rows[i]["GENELTOPLAM"].ToString());
                        }
                        catch
                        {
                        }
                        decimal miktaranabrm = 0m;
                        try
                        {
                            miktaranabrm = System.Convert.ToDecimal(satirTablosu.Rows[i]["MIKTARANABRM"].ToString());
                        }
                        catch
                        {
                        }
                        // raporaciklamasi collects notes describing how the cost of this row was
                        // reached; it ends up in the RaporAciklamasi column.
                        string raporaciklamasi = "";
                        decimal maliyet = 0m;
                        decimal kar = 0m;
                        decimal adetMasraf = 0m;
                        decimal karlilik;
                        // Index 0 is FIFO costing, index 1 is last purchase price, and index 2 is
                        // the defined purchase price. Any other index leaves the cost at 0.
                        if (this.comboBoxEditMaliyetTuru.SelectedIndex == 0)
                        {
                            // If layers already exist for this user and material, they are reused
                            // as they stand. Layers are built only when none exist, even when
                            // every existing layer has KALAN 0.
                            System.Linq.IOrderedQueryable<SeltaNo.TBL_RAPOR_FIFOTEMP> fifoKayitlari = from gir in context.TBL_RAPOR_FIFOTEMP
                                                                                                                          where gir.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi && gir.STOKKODU == stokkodu
                                                                                                                          orderby gir.TARIH
                                                                                                                          select gir;
                            if (System.Linq.Queryable.Count<SeltaNo.TBL_RAPOR_FIFOTEMP>(fifoKayitlari) <= 0)
                            {
                                // The entry query reads this stock's lines with TRCODE 1, 14, 13
                                // or 50 that are not cancelled and have LINETYPE other than 4 or
                                // 2, dated up to this sale's date and limited to the chosen
                                // warehouses. Their quantity and amount columns are computed the
                                // same way as in the main query, except that here TRCODE 6 is the
                                // sign switch for the money columns.
                                string cmdText = "select [CARIKODU]=(SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                                cmdText = cmdText + "[CARIISMI] =(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                                cmdText = cmdText + "[SATICI]=(SELECT TOP 1 DEFINITION_ FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WITH(NOLOCK) WHERE LOGICALREF=T1.SALESMANREF),";
                                cmdText += "[FATURATURU]=CASE WHEN TRCODE IN(1) THEN 'Alım Belgesi' WHEN  TRCODE IN(6) THEN 'Alım İade Belgesi' Else 'DİĞER' END,";
                                cmdText += "[FATURATARIHI]=(T1.DATE_),";
                                cmdText = cmdText + "[FATURANO]=(SELECT TOP 1 FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),";
                                cmdText = cmdText + "[MIKTARANABRM]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END,";
                                cmdText += "[BRUT]= CASE WHEN TRCODE NOT IN (6) THEN TOTAL ELSE TOTAL*-1 END,";
                                cmdText = cmdText + "[MALZEMEADI]=(SELECT TOP 1 NAME FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ),";
                                cmdText += "[ISKTUTARI] =CASE WHEN TRCODE NOT IN (6) THEN TOTAL ELSE TOTAL*-1 END-CASE WHEN TRCODE NOT IN (6) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                                cmdText += "[NET]= CASE WHEN TRCODE NOT IN (6) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                                cmdText += "[KDV]= CASE WHEN TRCODE NOT IN (6) THEN VATAMNT ELSE VATAMNT*-1 END,";
                                cmdText = cmdText + "[IRSALIYETARIHI]=(SELECT TOP 1 DATE_ FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF),";
                                cmdText = cmdText + "[IRSALIYENO]=(SELECT TOP 1 FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF) ";
                                cmdText = cmdText + "FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE T1 WITH(NOLOCK) where ";
                                cmdText = cmdText + " T1.TRCODE IN(1,14,13,50) AND CANCELLED=0  AND T1.LINETYPE  NOT IN(4,2) AND T1.STOCKREF IN (" + stokref + ") ";
                                cmdText = cmdText + " AND T1.DATE_<= CONVERT(DATETIME,'" + belgeTarihi.Day.ToString() + "-" + belgeTarihi.Month.ToString() + "-" + belgeTarihi.Year.ToString() + "',103) ";
                                if (this.textEditAmbarNo.Text != "")
                                {
                                    cmdText = cmdText + " AND SOURCEINDEX IN(" + ambarListesi + ")  ";
                                }
                                cmdText += " ORDER BY DATE_ DESC ";
                                System.Data.DataTable girisTablosu = new System.Data.DataTable();
                                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(girisTablosu, cmdText, false);
                                // Each entry row becomes one layer. Its unit price is NET divided
                                // by quantity; a zero quantity throws DivideByZeroException, which
                                // is caught and leaves the price at 0. Example: NET 500 for 50
                                // units gives 10.
                                for (int j = 0; j < girisTablosu.Rows.Count; j++)
                                {
                                    decimal girisMiktari = 0m;
                                    try
                                    {
                                        girisMiktari = System.Convert.ToDecimal(girisTablosu.Rows[j]["MIKTARANABRM"].ToString());
                                    }
                                    catch
                                    {
                                    }
                                    decimal girisNet = 0m;
                                    try
                                    {
                                        girisNet = System.Convert.ToDecimal(girisTablosu.Rows[j]["NET"].ToString());
                                    }
                                    catch
                                    {
                                    }
                                    decimal birimFiyat = 0m;
                                    try
                                    {
                                        birimFiyat = girisNet / girisMiktari;
                                    }
                                    catch
                                    {
                                    }
                                    decimal birimMasraf = 0m;
                                    // When the import-expense option is ticked, every
                                    // MasrafDagilimTablosu row for the same company, invoice
                                    // number and material adds Masraf divided by the entry
                                    // quantity. Example: 30 + 20 over 50 units adds 1 per unit. A
                                    // zero quantity adds nothing.
                                    if (this.checkEditIthalatMasrafiDusulsun.Checked)
                                    {
                                        string girisfaturano = girisTablosu.Rows[j]["FATURANO"].ToString();
                                        System.Linq.IQueryable<SeltaNo.MasrafDagilimTablosu> masraflar = from mas in context.MasrafDagilimTablosu
                                                                                                                             where mas.Sirket == FormMenu.SirketNo && mas.FaturaNo == girisfaturano && mas.MalzemeKodu == stokkodu
                                                                                                                             select mas;
                                        foreach (SeltaNo.MasrafDagilimTablosu masraf in masraflar.ToList<SeltaNo.MasrafDagilimTablosu>())
                                        {
                                            birimMasraf += girisMiktari != decimal.Zero ? masraf.Masraf.Value / girisMiktari : 0m;
                                        }
                                    }
                                    // This fallback date is used when the entry date cannot be
                                    // converted.
                                    System.DateTime girisTarihi = System.Convert.ToDateTime("01-01-1990");
                                    try
                                    {
                                        girisTarihi = System.Convert.ToDateTime(girisTablosu.Rows[j]["FATURATARIHI"].ToString());
                                    }
                                    catch
                                    {
                                    }
                                    string fisno = girisTablosu.Rows[j]["FATURANO"].ToString();
                                    SeltaNo.TBL_RAPOR_FIFOTEMP fifoKaydi;
                                    // A zero-priced entry is merged into an existing layer with
                                    // the same material, document number, user and date. The
                                    // existing price is scaled by old/(old+new) quantity; for
                                    // example, 50 units at 10 plus 25 free units give 75 units at
                                    // 6.67, and KALAN grows by 25. The lookup runs against the
                                    // database, so it only finds layers that have already been
                                    // saved.
                                    if (birimFiyat == decimal.Zero)
                                    {
                                        fifoKaydi = (from f in context.TBL_RAPOR_FIFOTEMP
                                                     where f.STOKKODU == stokkodu && f.FISNO == fisno && f.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi && f.TARIH == girisTarihi
                                                     select f).FirstOrDefault<SeltaNo.TBL_RAPOR_FIFOTEMP>();
                                        if (fifoKaydi != null)
                                        {
                                            fifoKaydi.NETFIYAT = fifoKaydi.NETFIYAT * fifoKaydi.GIRIS / (fifoKaydi.GIRIS + girisMiktari);
                                            fifoKaydi.GIRIS = fifoKaydi.GIRIS + girisMiktari;
                                            fifoKaydi.KALAN = fifoKaydi.KALAN + girisMiktari;
                                            context.SaveChanges();
                                        }
                                        else
                                        {
                                            // With no matching saved layer, the zero-priced entry
                                            // gets a layer of its own, priced at birimMasraf
                                            // alone. This layer is only added here and is written
                                            // by the SaveChanges after the loop.
                                            fifoKaydi = new SeltaNo.TBL_RAPOR_FIFOTEMP();
                                            fifoKaydi.STOKKODU = stokkodu;
                                            fifoKaydi.FISNO = fisno;
                                            fifoKaydi.GIRIS = new decimal?(girisMiktari);
                                            fifoKaydi.KALAN = new decimal?(girisMiktari);
                                            fifoKaydi.KULLANICI = FormMenu.AktifKullanici.KullaniciAdi;
                                            fifoKaydi.NETFIYAT = new decimal?(birimFiyat + birimMasraf);
                                            fifoKaydi.MASRAF = new decimal?(birimMasraf);
                                            fifoKaydi.MASRAFHARICNET = new decimal?(birimFiyat);
                                            fifoKaydi.STOKADI = girisTablosu.Rows[j]["MALZEMEADI"].ToString();
                                            fifoKaydi.TARIH = new System.DateTime?(girisTarihi);
                                            context.TBL_RAPOR_FIFOTEMP.Add(fifoKaydi);
                                        }
                                    }
                                    else
                                    {
                                        // Priced entries are saved at once, so a later zero-priced
                                        // entry with the same keys can find them and merge into
                                        // them.
                                        fifoKaydi = new SeltaNo.TBL_RAPOR_FIFOTEMP();
                                        fifoKaydi.STOKKODU = stokkodu;
                                        fifoKaydi.FISNO = fisno;
                                        fifoKaydi.GIRIS = new decimal?(girisMiktari);
                                        fifoKaydi.KALAN = new decimal?(girisMiktari);
                                        fifoKaydi.KULLANICI = FormMenu.AktifKullanici.KullaniciAdi;
                                        fifoKaydi.NETFIYAT = new decimal?(birimFiyat + birimMasraf);
                                        fifoKaydi.MASRAF = new decimal?(birimMasraf);
                                        fifoKaydi.MASRAFHARICNET = new decimal?(birimFiyat);
                                        fifoKaydi.STOKADI = girisTablosu.Rows[j]["MALZEMEADI"].ToString();
                                        fifoKaydi.TARIH = new System.DateTime?(girisTarihi);
                                        context.TBL_RAPOR_FIFOTEMP.Add(fifoKaydi);
                                        context.SaveChanges();
                                    }
                                }
                                // This writes any zero-priced layers that were added but not yet
                                // saved.
                                context.SaveChanges();
                                fifoKayitlari = from gir in context.TBL_RAPOR_FIFOTEMP
                                                where gir.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi && gir.STOKKODU == stokkodu
                                                orderby gir.TARIH descending
                                                select gir;
                                mytype_logo.Sirketno = FormMenu.SirketNo;
                                mytype_logo.Donemno = FormMenu.BolumNo;
                                // The opening date is the day before 1 January of the start year.
                                // Because day and month are both 1, the conversion does not depend
                                // on date-format order.
                                System.DateTime devirTarihi = System.Convert.ToDateTime("01-01-" + tarihbas.Date.Year.ToString()).AddDays(-1.0);
                                // stokMiktari is the main-unit stock that
                                // logo_rapor.stok_getir_anabrm returns for this material,
                                // warehouses and date span. It is treated as quantity still on
                                // hand and is taken off the newest layers first.
                                decimal stokMiktari = System.Convert.ToDecimal(logo_rapor.stok_getir_anabrm(stokkodu, ambarListesi, devirTarihi, tarihbit, false));
                                if (stokMiktari > decimal.Zero)
                                {
                                    // Layers run newest date first. Example: KALAN 30 then 50 with
                                    // stock 40 leaves the first at 0 and the second at 40, and
                                    // only those remainders are available to sales.
                                    foreach (SeltaNo.TBL_RAPOR_FIFOTEMP kayit in fifoKayitlari.ToList<SeltaNo.TBL_RAPOR_FIFOTEMP>())
                                    {
                                        if (stokMiktari > decimal.Zero)
                                        {
                                            // The condition is false when KALAN is null or not
                                            // larger than the remaining quantity. In that case the
                                            // whole layer is used and the remaining quantity
                                            // shrinks by its KALAN.
                                            if (kayit.KALAN.GetValueOrDefault() > stokMiktari & kayit.KALAN.HasValue)
                                            {
                                                kayit.KALAN = kayit.KALAN - stokMiktari;
                                                stokMiktari = 0m;
                                            }
                                            else
                                            {
                                                stokMiktari = stokMiktari - kayit.KALAN.Value;
                                                kayit.KALAN = new decimal?(0m);
                                            }
                                        }
                                    }
                                }
                                context.SaveChanges();
                            }
                            // The layers are read again from the database, newest date first, so
                            // changes saved above for this material are included.
                            fifoKayitlari = from gir in context.TBL_RAPOR_FIFOTEMP
                                            where gir.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi && gir.STOKKODU == stokkodu
                                            orderby gir.TARIH descending
                                            select gir;
                            // The sale quantity is consumed layer by layer. Example: sale 60 with
                            // KALAN 40 at 10 and 30 at 12 gives 400 + 240 = 640, the second layer
                            // keeps 10, and fifoMiktari is 60. Layers with KALAN 0 still pass
                            // through the else branch, so adetMasraf ends as the MASRAF of the
                            // last layer visited while quantity remained.
                            decimal kalanMiktar = miktaranabrm;
                            decimal fifoMiktari = 0m;
                            foreach (SeltaNo.TBL_RAPOR_FIFOTEMP kayit in fifoKayitlari.ToList<SeltaNo.TBL_RAPOR_FIFOTEMP>())
                            {
                                if (kalanMiktar > decimal.Zero)
                                {
                                    if (kayit.KALAN.GetValueOrDefault() > kalanMiktar & kayit.KALAN.HasValue)
                                    {
                                        kayit.KALAN = kayit.KALAN - kalanMiktar;
                                        maliyet += kalanMiktar * kayit.NETFIYAT.Value;
                                        fifoMiktari += kalanMiktar;
                                        adetMasraf = kayit.MASRAF.Value;
                                        kalanMiktar = 0m;
                                    }
                                    else
                                    {
                                        kalanMiktar -= kayit.KALAN.Value;
                                        maliyet += kayit.KALAN.Value * kayit.NETFIYAT.Value;
                                        fifoMiktari += kayit.KALAN.Value;
                                        adetMasraf = kayit.MASRAF.Value;
                                        kayit.KALAN = new decimal?(0m);
                                    }
                                }
                            }
                            // When the layers cover only part of the sale, their average cost is
                            // scaled up to the full quantity; for example, 400 for 40 units on a
                            // sale of 60 gives 600, with a note. When no layer quantity was found
                            // at all, the cost equals the net amount. A zero sale quantity takes
                            // the full-FIFO branch with cost 0.
                            if (fifoMiktari < miktaranabrm)
                            {
                                if (fifoMiktari > decimal.Zero)
                                {
                                    try
                                    {
                                        maliyet = maliyet / fifoMiktari * miktaranabrm;
                                    }
                                    catch
                                    {
                                    }
                                    raporaciklamasi += "Ağırlıklı Fifo Hesaplaması Gerçekleşti.(Fifo:";
                                    raporaciklamasi = raporaciklamasi + fifoMiktari.ToString("n0") + " , Toplam: ";
                                    raporaciklamasi = raporaciklamasi + miktaranabrm.ToString("n0") + ")  ";
                                }
                                else
                                {
                                    raporaciklamasi += "Giriş Bulunamadı! Karlılık Hesaplanmayacak! ";
                                    maliyet = netTutar;
                                }
                            }
                            else
                            {
                                raporaciklamasi += "Tam Fifo Hesaplaması Gerçekleşti. ";
                            }
                            // The reduced KALAN values are saved so the next row of the same
                            // material starts from what is left.
                            context.SaveChanges();
                        }
                        else
                        {
                            // The last purchase price is the TRCODE 1 lines up to this sale's date
                            // grouped by day, taking the newest day: total net divided by total
                            // main-unit quantity. Example: 100 for 10 units and 60 for 5 units on
                            // the same day give 160/15 = 10.67. The material is matched by code
                            // with quotes doubled.
                            if (this.comboBoxEditMaliyetTuru.SelectedIndex == 1)
                            {
                                decimal sonAlisFiyati = 0m;
                                bool sonAlisYok = false;
                                try
                                {
                                    System.DateTime fiyatTarihi = System.Convert.ToDateTime("01-01-1990");
                                    try
                                    {
                                        fiyatTarihi = System.Convert.ToDateTime(satirTablosu.Rows[i]["TARIH"].ToString());
                                    }
                                    catch
                                    {
                                    }
                                    string fiyatSorgusu = "SELECT TOP 1  [FIYAT]=SUM(VATMATRAH) / SUM( CASE WHEN AMOUNT=0 THEN 1 ELSE AMOUNT END *CASE WHEN (UINFO1 *UINFO2 )=0 THEN 1 ELSE (UINFO1 *UINFO2 ) END )   ";
                                    fiyatSorgusu = fiyatSorgusu + " FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE TRCODE IN(1) AND LINETYPE=0  ";
                                    fiyatSorgusu = fiyatSorgusu + "  AND STOCKREF=(SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE CODE='" + stokkodu.Replace("'", "''") + "') AND DATE_<=CONVERT (datetime,'" + fiyatTarihi.Day.ToString() + "-" + fiyatTarihi.Month.ToString() + "-" + fiyatTarihi.Year.ToString() + "',103)  ";
                                    if (this.textEditAmbarNo.Text != "")
                                    {
                                        fiyatSorgusu = fiyatSorgusu + " AND SOURCEINDEX IN (" + ambarListesi + ")  ";
                                    }
                                    fiyatSorgusu += "  GROUP BY DATE_     ";
                                    fiyatSorgusu += " ORDER BY DATE_ DESC   ";
                                    System.Data.DataTable fiyatTablosu = new System.Data.DataTable();
                                    // When no purchase exists, Rows[0] throws, the catch swallows
                                    // it, and the price stays 0 with no note added.
                                    Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(fiyatTablosu, fiyatSorgusu, false);
                                    sonAlisFiyati = System.Convert.ToDecimal(fiyatTablosu.Rows[0]["FIYAT"].ToString());
                                    raporaciklamasi += "Son Alış Fiyatlı Maliyet Hesaplaması Gerçekleşti. ";
                                }
                                catch
                                {
                                }
                                // The fallback is the row's SONALISFIYAT. DBNull makes the
                                // conversion throw and sets sonAlisYok. A stored value of 0 does
                                // not throw, so the cost becomes 0 and the whole net amount shows
                                // as profit.
                                if (sonAlisFiyati == decimal.Zero)
                                {
                                    try
                                    {
                                        sonAlisFiyati = System.Convert.ToDecimal(satirTablosu.Rows[i]["SONALISFIYAT"].ToString());
                                        raporaciklamasi += "En Son Alış Fiyatlı Maliyet Hesaplaması Gerçekleşti. ";
                                    }
                                    catch
                                    {
                                        sonAlisYok = true;
                                        raporaciklamasi += "Giriş Bulunamadı! Karlılık Hesaplanmayacak! ";
                                    }
                                }
                                // If both lookups fail, the cost is set to the net amount, so
                                // profit comes out as zero rather than the whole sale.
                                maliyet = sonAlisFiyati * miktaranabrm;
                                // The product computed just above is 0 in this case, because
                                // sonAlisFiyati stayed 0; it is replaced by the net amount.
                                if (sonAlisYok)
                                {
                                    maliyet = netTutar;
                                }
                            }
                            else
                            {
                                // A missing AFIYAT leaves the price at 0 without a note, so the
                                // cost is 0 and profit equals the net amount.
                                if (this.comboBoxEditMaliyetTuru.SelectedIndex == 2)
                                {
                                    decimal alisFiyati = 0m;
                                    try
                                    {
                                        alisFiyati = System.Convert.ToDecimal(satirTablosu.Rows[i]["AFIYAT"].ToString());
                                        raporaciklamasi += "Tanımlı Alış Fiyatlı Maliyet Hesaplaması Gerçekleşti. ";
                                    }
                                    catch
                                    {
                                    }
                                    maliyet = alisFiyati * miktaranabrm;
                                }
                            }
                        }
                        // The margin is profit as a percentage of cost, not of sales. Example: net
                        // 120 and cost 100 give profit 20 and margin 20. A zero cost throws
                        // DivideByZeroException, which is caught and leaves the margin at 0.
                        kar = netTutar - maliyet;
                        karlilik = 0m;
                        try
                        {
                            karlilik = kar / (maliyet / 100m);
                        }
                        catch
                        {
                        }
                        // The values follow the column order set up at the start. Unit cost and
                        // invoice net price fall back to 0 when the quantity is 0. The last value
                        // is unit cost minus adetMasraf, which only the FIFO method sets, so under
                        // the other two methods it equals unit cost.
                        yeniTablo.Rows.Add(new object[]
						{
							carikodu,
							cariIsmi,
							satici,
							belgeTarihi,
							faturano,
							stokkodu,
							malzemeAcik,
							miktaranabrm,
							bruttutar,
							netTutar,
							isktutar,
							kdvtutar,
							geneltutar,
							maliyet,
							kar,
							karlilik,
							miktaranabrm != decimal.Zero ? maliyet / miktaranabrm : 0m,
							miktaranabrm != decimal.Zero ? netTutar / miktaranabrm : 0m,
							raporaciklamasi,
							ozelAcik,
							ozelAcik2,
							ozelAcik3,
							ozelAcik4,
							ozelAcik5,
							adetMasraf,
							(miktaranabrm != decimal.Zero ? maliyet / miktaranabrm : 0m) - adetMasraf
						});
                    }
                }
                // Invoke runs the block on the control's thread and waits for it, so the table is
                // bound before the method returns. The same table feeds the detail grid and both
                // pivot grids, and each pivot gets its own display-text handler.
                this.Invoke(new FormKarlilikAnalizi.EmptyDelegate(delegate
                {
                    this.gridControlDetay.DataSource = yeniTablo;
                    this.pivotGridControlCariozet.CustomCellDisplayText += new PivotCellDisplayTextEventHandler(this.pivotGridControl1_CustomCellDisplayText);
                    this.pivotGridControlCariozet.DataSource = yeniTablo;
                    this.pivotGridControlMalzemeOzet.CustomCellDisplayText += new PivotCellDisplayTextEventHandler(this.pivotGridControl1_CustomCellDisplayText2);
                    this.pivotGridControlMalzemeOzet.DataSource = yeniTablo;
                    // The label shows the Hours, Minutes, Seconds and Milliseconds parts of the
                    // elapsed time since the start time was taken.
                    System.TimeSpan timeSpan = System.DateTime.Now - raporlamabaslangici;
                    this.labelControlRaporlamaZamani.Text = string.Concat(new string[]
					{
						"Raporlama Zamanı : ",
						timeSpan.Hours.ToString(),
						"Saat, ",
						timeSpan.Minutes.ToString(),
						" Dakika, ",
						timeSpan.Seconds.ToString(),
						" Saniye, ",
						timeSpan.Milliseconds.ToString(),
						" Milisaniyedir."
					});
                    // The report button is turned on again here on success and in the catch block
                    // on failure.
                    this.simpleButtonRaporla.Enabled = true;
                }));
                // The same table object that was bound to the grids is also returned to the
                // caller.
                return yeniTablo;
            }
            catch (System.Exception ex)
            {
                // The message shows the full exception text, with the exception message as the
                // title.
                Kutuphanem.FormMesaj.ShowBox("Hata : " + ex.ToString(), ex.Message, 999, FormMesaj.MesajTuru.Hata);
                this.simpleButtonRaporla.Enabled = true;
            }
            return null;
        }
    }
}
