/*
 * Builds a stock-status report for one company and period: it reads filter values from the
 * property grid, asks once whether net value should come from FIFO cost, and assembles one SQL
 * query with a correlated subquery per output column. The query fills a raw table with one row per
 * item. A loop then turns each raw row into a 40-column report row, computing net stock, values
 * with and without VAT, the price markup and total net and gross kilograms. The finished table is
 * passed to FormRaporlamaRaporGoster, which is shown as an MDI child.
 */
using DevExpress.XtraEditors;
using Kutuphanem;
using SellaRix;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaFiltre : XtraForm
    {
        /// <summary>
        /// Reads every filter, runs the query and fills the report row by row. Blank filters add no
        /// condition. The one exception is the warehouse list: when it is empty, the stock and
        /// average-value subqueries are limited to warehouse 0. The method shows a modal question
        /// before querying, so it must run on the UI thread.
        /// </summary>
        private void StokDurumRAporla()
        {
            // Each text filter follows the same pattern. It starts as "" and is overwritten only
            // if the cell read succeeds. An empty or null cell makes ToString or the read throw,
            // the empty catch swallows it, and "" then means "no filter" in the WHERE section
            // below.
            string MalzemeKoduBaslangic = "";
            try
            {
                // The code-range row holds two cells. Index 0 is the start code and index 1 is the
                // end code. Single quotes are doubled so the value can sit inside a quoted SQL
                // literal.
                MalzemeKoduBaslangic = vGridControl1.GetCellValue(rowMalzemeKodAraligi, 0, 0).ToString().Replace("'", "''");
            }
            catch
            {

            }
            string MalzemeKoduBitis = "";
            try
            {
                MalzemeKoduBitis = vGridControl1.GetCellValue(rowMalzemeKodAraligi, 0, 1).ToString().Replace("'", "''");
            }
            catch
            {

            }
            string MalzemeOzelKodu = "";
            try
            {
                // The special-code filters below are later used as LIKE patterns, so any % or _
                // typed by the user acts as a wildcard.
                MalzemeOzelKodu = vGridControl1.GetCellValue(rowMalzemeOzelKodu, 0).ToString().Replace("'", "''");
            }
            catch
            {

            }
            string MalzemeOzelKodu2 = "";
            try
            {
                MalzemeOzelKodu2 = vGridControl1.GetCellValue(rowMalzemeOzelkod2, 0).ToString().Replace("'", "''");
            }
            catch
            {

            }
            string MalzemeOzelKodu3 = "";
            try
            {
                MalzemeOzelKodu3 = vGridControl1.GetCellValue(rowMalzemeOzelKod3, 0).ToString().Replace("'", "''");
            }
            catch
            {

            }
            string MalzemeOzelKodu4 = "";
            try
            {
                MalzemeOzelKodu4 = vGridControl1.GetCellValue(rowMalzemeOzelKod4, 0).ToString().Replace("'", "''");
            }
            catch
            {

            }
            string MalzemeOzelKodu5 = "";
            try
            {
                MalzemeOzelKodu5 = vGridControl1.GetCellValue(rowMalzemeOzelKod5, 0).ToString().Replace("'", "''");
            }
            catch
            {

            }
            string MalzemeGrubu = "";
            try
            {
                MalzemeGrubu = vGridControl1.GetCellValue(rowMalzemeGrubu, 0).ToString().Replace("'", "''");
            }
            catch
            {

            }
            // Joins the Value of every checked status item into a comma list, for example "0,1".
            // That list goes straight into ACTIVE IN (...). An empty result adds no status filter.
            string MalzemeDurumu = "";
            DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit checkedComboBoxMalzemeDurumu = rowMalzemeDurumu.Properties.RowEdit as DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit;
            // The cast with "as" assumes the row editor is a checked combo box. The loop
            // dereferences it without a null check.
            for (int i = 0; i < checkedComboBoxMalzemeDurumu.Items.Count; i++)
            {
                if (checkedComboBoxMalzemeDurumu.Items[i].CheckState == CheckState.Checked)
                {
                    if (MalzemeDurumu == "")
                    {
                        MalzemeDurumu = checkedComboBoxMalzemeDurumu.Items[i].Value.ToString();
                    }
                    else
                    {
                        MalzemeDurumu = MalzemeDurumu + "," + checkedComboBoxMalzemeDurumu.Items[i].Value.ToString();
                    }
                }
            }

            // Builds the warehouse list the same way, for example "1,3". It is reused unquoted in
            // several IN clauses, so every checked Value must be numeric.
            string yerler = "";
            DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit checkedComboBoxAmbarlar = rowAmbarlar.Properties.RowEdit as DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit;
            for (int i = 0; i < checkedComboBoxAmbarlar.Items.Count; i++)
            {
                if (checkedComboBoxAmbarlar.Items[i].CheckState == CheckState.Checked)
                {
                    if (yerler == "")
                    {
                        yerler = checkedComboBoxAmbarlar.Items[i].Value.ToString();
                    }
                    else
                    {
                        yerler = yerler + "," + checkedComboBoxAmbarlar.Items[i].Value.ToString();
                    }
                }
            }
            // The date limit defaults to today when the cell is empty or cannot be parsed. Only
            // its Date part is used below.
            DateTime TarihSiniri = DateTime.Now;
            try
            {
                TarihSiniri = Convert.ToDateTime(vGridControl1.GetCellValue(rowTekTarih, 0).ToString());
            }
            catch
            {

            }
            bool FifoMaliyetBulunsun = false;
            // The answer is read as a string. Only "1" switches on FIFO. Any other result keeps
            // the weighted average computed by the ORTDEGER subquery.
            string sicaklik = FormMesaj.ShowBox("Net Değer Fifo Maliyetden Mi Bulunsun?", "Dikkat", 9999, Color.Red, "Fifo Maliyet", "Net Ortalama", FormMesaj.MesajTuru.Soru);
            if (sicaklik == "1")
            {
                FifoMaliyetBulunsun = true;
            }


            // The query is one string built step by step. Each [NAME]=(SELECT ...) fragment
            // becomes a named column that the loop below reads by that exact name, so renaming an
            // alias here needs the matching change in the loop.
            string sorgu = @" SELECT  IT.CODE, IT.NAME,  ";

            //ANABRM ORT DEĞER
            sorgu = sorgu + "[ORTDEGER]=(SELECT  SUM((STITOTS.TRANSFERRED+STITOTS.PURAMNT+STITOTS.ACTPRODIN+STITOTS.ACTOTHERIN+STITOTS.ACTWHOUSEIN)*STITOTS.AVGVALUE)";
            // ORTDEGER is an average of AVGVALUE weighted by the inflow quantity. Example: inflow
            // 10 at 5 and inflow 30 at 9 gives (50+270)/40 = 8. Only rows with positive inflow are
            // included, so the divisor is never zero inside a matched group. An item with no such
            // rows gets NULL.
            sorgu = sorgu + "/SUM((STITOTS.TRANSFERRED+STITOTS.PURAMNT+STITOTS.ACTPRODIN+STITOTS.ACTOTHERIN+STITOTS.ACTWHOUSEIN)) ";
            // Table and view names carry the company number and, for the view, the period number
            // from FormMenu. The view prefix is LV_ here and may be rewritten to LG_ further down.
            sorgu = sorgu + " FROM LG_" + FormMenu.SirketNo + "_ITEMS ITMSC WITH(NOLOCK) , LV_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STINVTOT STITOTS";
            sorgu = sorgu + " WITH(NOLOCK)  WHERE (ITMSC.CODE=IT.CODE) AND";
            sorgu = sorgu + " ((STITOTS.TRANSFERRED+STITOTS.PURAMNT+STITOTS.ACTPRODIN+STITOTS.ACTOTHERIN+STITOTS.ACTWHOUSEIN) > 0) ";
            sorgu = sorgu + " AND (STITOTS.STOCKREF = ITMSC.LOGICALREF) ";
            sorgu = sorgu + " AND (STITOTS.DATE_ >= CONVERT(dateTime, '5-19-1919', 101)) ";
            // An empty warehouse list becomes IN (0), not "all warehouses". An empty selection
            // therefore limits these figures to warehouse 0.
            if (yerler != "")
            {
                sorgu = sorgu + " AND (STITOTS.INVENNO IN (" + yerler + " ))  ";
            }
            else
            {
                sorgu = sorgu + " AND (STITOTS.INVENNO IN (0)) ";
            }

            // The date is written as day-month-year from its parts and parsed with CONVERT style
            // 103, which reads day first. This keeps the literal independent of the client
            // culture. Example: 5 March 2024 becomes '5-3-2024'.
            sorgu = sorgu + "AND DATE_<=CONVERT(DATETIME,'" + TarihSiniri.Date.Day.ToString() + "-" + TarihSiniri.Date.Month.ToString() + "-" + TarihSiniri.Date.Year.ToString() + "',103)";
            sorgu = sorgu + " ),";



            //STOKGİRİŞ
            sorgu = sorgu + " [STOKGIRIS1]=(SELECT TOP 1 SUM(NULLIF(((2.5-STRNS.IOCODE)/ABS(2.5-STRNS.IOCODE)),0) * NULLIF(STRNS.AMOUNT,0)* ";
            // The sign factor (2.5-IOCODE)/ABS(2.5-IOCODE) gives +1 for IOCODE 1 and 2 (1.5/1.5,
            // 0.5/0.5) and -1 for 3 and 4. Inflows are therefore positive and outflows negative.
            // Amounts are scaled by UINFO2/UINFO1, and NULLIF turns a zero divisor into NULL so
            // that line drops out of the SUM instead of raising an error.
            sorgu = sorgu + " (NULLIF(STRNS.UINFO2,0)/NULLIF(STRNS.UINFO1,0))) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE STRNS WHERE LINETYPE<>2 AND ";

            if (yerler != "")
            {
                sorgu = sorgu + "SOURCEINDEX IN (" + yerler + ")  ";
            }
            else
            {
                sorgu = sorgu + "SOURCEINDEX IN (0)  ";
            }
            sorgu = sorgu + "AND DATE_<=CONVERT(DATETIME,'" + TarihSiniri.Date.Day.ToString() + "-" + TarihSiniri.Date.Month.ToString() + "-" + TarihSiniri.Date.Year.ToString() + "',103)";


            // Only uncancelled lines with IOCODE 1 or 2 count here, so STOKGIRIS1 is the signed
            // inflow total up to the date limit.
            sorgu = sorgu + "   AND CANCELLED=0 AND IOCODE IN (1,2) AND STOCKREF=IT.LOGICALREF  ),";
            //STOKÇIKIŞ
            sorgu = sorgu + "[STOKCIKIS1]=(SELECT TOP 1 SUM(NULLIF(((2.5-STRNS.IOCODE)/ABS(2.5-STRNS.IOCODE)),0) * NULLIF(STRNS.AMOUNT,0)* ";
            // Same expression as the inflow total, but restricted to IOCODE 3 and 4, so STOKCIKIS1
            // comes back negative or NULL.
            sorgu = sorgu + "(NULLIF(STRNS.UINFO2,0)/NULLIF(STRNS.UINFO1,0))) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE STRNS WHERE LINETYPE<>2 AND ";

            if (yerler != "")
            {
                sorgu = sorgu + "SOURCEINDEX IN (" + yerler + ")  ";
            }
            else
            {
                sorgu = sorgu + "SOURCEINDEX IN (0)  ";
            }
            sorgu = sorgu + "AND DATE_<=CONVERT(DATETIME,'" + TarihSiniri.Date.Day.ToString() + "-" + TarihSiniri.Date.Month.ToString() + "-" + TarihSiniri.Date.Year.ToString() + "',103)";

            // Outflow lines are filtered exactly like inflows, apart from the IOCODE set.
            sorgu = sorgu + "  AND CANCELLED=0 AND IOCODE IN (3,4) AND STOCKREF=IT.LOGICALREF   ),";
            //SATIŞ FİYATI
            sorgu = sorgu + "[SFIYAT]=(SELECT TOP 1 (CASE WHEN INCVAT=1 THEN  ((PRICE/ (CASE IT.VAT WHEN 1 THEN 1.01 WHEN 8 THEN 1.08 WHEN 18 THEN 1.18 ELSE 1 END))) ELSE PRICE END) FROM LG_" + FormMenu.SirketNo + "_PRCLIST  WITH(NOLOCK) WHERE (CARDREF=IT.LOGICALREF) AND PTYPE=2 AND ACTIVE=0),";
            //ALIŞ FİYATI
            sorgu = sorgu + "[AFIYAT]=(SELECT TOP 1 (CASE WHEN INCVAT=1 THEN  ((PRICE/ (CASE IT.VAT WHEN 1 THEN 1.01 WHEN 8 THEN 1.08 WHEN 18 THEN 1.18 ELSE 1 END))) ELSE PRICE END) FROM LG_" + FormMenu.SirketNo + "_PRCLIST  WITH(NOLOCK) WHERE (CARDREF=IT.LOGICALREF) AND PTYPE=1 AND ACTIVE=0),";
            //SPECODE
            sorgu = sorgu + "IT.SPECODE, IT.SPECODE2, IT.SPECODE3, IT.STGRPCODE ,IT.VAT,";
            //ÖZEL KOD 1 AÇIKLAMASI
            sorgu = sorgu + "[OZELKOD ACIKLAMA1]=(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=IT.SPECODE AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP1 =1 ),";
            //ÖZEL KOD 2 AÇIKLAMASI
            sorgu = sorgu + "[OZELKOD ACIKLAMA2]=(SELECT TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=IT.SPECODE2 AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP2 =1 ),";
            //ÖZEL KOD 3 AÇIKLAMASI
            sorgu = sorgu + "[OZELKOD ACIKLAMA3]=(SELECT TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=IT.SPECODE3 AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP3 =1 ),";

            //ÖZEL KOD-BİRİMSETININ TERSİNE UYMASI GEREKEN ÖZEL KODLAR
            sorgu = sorgu + "[BIRIMSETITERS]=CASE WHEN IT.SPECODE IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN 1 ELSE 0 END,";

            //ÇARPANI
            sorgu = sorgu + "[CARPANI]=(SELECT TOP 1 (CONVFACT1*CONVFACT2) FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=2 AND ITEMREF=ıt.LOGICALREF ORDER BY RECSTATUS DESC),";


            //BRM1
            sorgu = sorgu + "[BRM1]=( SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF=(SELECT TOP 1 UNITLINEREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=1 AND ITEMREF=IT.LOGICALREF ORDER BY RECSTATUS DESC)),";
            //BRM2
            sorgu = sorgu + "[BRM2]=( SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF=(SELECT TOP 1 UNITLINEREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=2 AND ITEMREF=IT.LOGICALREF ORDER BY RECSTATUS DESC)), ";
            //SON ALIŞ FİYAT
            sorgu = sorgu + "[SONALISFIYAT]=(SELECT TOP 1  [FIYAT]=(VATMATRAH /CASE WHEN AMOUNT=0 THEN 1 ELSE AMOUNT END /CASE WHEN (UINFO1 *UINFO2 )=0 THEN 1 ELSE (UINFO1 *UINFO2 ) END ) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE TRCODE=1 AND LINETYPE=0 AND STOCKREF=IT.LOGICALREF    ";

            // The last-purchase price, unlike the stock subqueries, gets no warehouse condition
            // when the list is empty, so it then searches every warehouse. It takes the newest
            // TRCODE 1 line by LOGICALREF and computes VATMATRAH/AMOUNT/(UINFO1*UINFO2), with each
            // zero divisor replaced by 1. Example: 500/10/1 = 50.
            if (yerler != "")
            {
                sorgu = sorgu + " AND SOURCEINDEX IN (" + yerler + ")  ";
            }

            // ORDER BY LOGICALREF DESC with TOP 1 picks the highest-reference line as the "last"
            // one.
            sorgu = sorgu + " ORDER BY LOGICALREF DESC ), ";


            //SON SATIŞ FİYAT
            sorgu = sorgu + "[SONSATISFIYAT]=(SELECT TOP 1  [FIYAT]=(VATMATRAH /CASE WHEN AMOUNT=0 THEN 1 ELSE AMOUNT END /CASE WHEN (UINFO1 *UINFO2 )=0 THEN 1 ELSE (UINFO1 *UINFO2 ) END ) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE TRCODE IN(7,8) AND LINETYPE=0 AND STOCKREF=IT.LOGICALREF  ";

            // The last-sale price uses the same rule over TRCODE 7 and 8 lines.
            if (yerler != "")
            {
                sorgu = sorgu + " AND SOURCEINDEX IN (" + yerler + ")  ";
            }

            // Closes the last-sale subquery. The barcode, unit and weight columns that follow are
            // taken per unit line number (1, 2 or 3) of the item.
            sorgu = sorgu + " ORDER BY LOGICALREF DESC ),  ";

            //BARKOD1
            sorgu = sorgu + "[BARKOD1]=(SELECT TOP 1 BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITEMREF IN(IT.LOGICALREF) ),";
            //BARKOD2
            sorgu = sorgu + "[BARKOD2]=(SELECT TOP 1 BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=2 AND ITEMREF IN(IT.LOGICALREF) ), ";

            //ÖZEL KOD 4 AÇIKLAMASI
            sorgu = sorgu + "[OZELKOD ACIKLAMA4]=(SELECT TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=IT.SPECODE4 AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP4 =1 ),";
            //ÖZEL KOD 5 AÇIKLAMASI
            sorgu = sorgu + "[OZELKOD ACIKLAMA5]=(SELECT TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=IT.SPECODE5 AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP5 =1 ), ";


            //ÇARPANI3
            sorgu = sorgu + "[CARPANI3]=(SELECT TOP 1 (CONVFACT1*CONVFACT2) FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=3 AND ITEMREF=ıt.LOGICALREF ORDER BY RECSTATUS DESC),";
            //BRM1-KG(Net)
            sorgu = sorgu + "[BRM1KGNET]=(SELECT TOP 1 WEIGHT FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=1 AND ITEMREF=ıt.LOGICALREF ),";
            //BRM1 BRİM CİNSİ
            sorgu = sorgu + "[BRM1KGNETBRM]=(SELECT TOP 1 (SELECT CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF=MUN.WEIGHTREF ) FROM LG_" + FormMenu.SirketNo + "_ITMUNITA MUN WHERE LINENR=1 AND ITEMREF=ıt.LOGICALREF ),";
            //BRM2-KG(Net)
            sorgu = sorgu + "[BRM2KGNET]=(SELECT TOP 1 WEIGHT FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=2 AND ITEMREF=ıt.LOGICALREF ),";
            //BRM2 BRİM CİNSİ
            sorgu = sorgu + "[BRM2KGNETBRM]=(SELECT TOP 1 (SELECT CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF=MUN.WEIGHTREF ) FROM LG_" + FormMenu.SirketNo + "_ITMUNITA MUN WHERE LINENR=2 AND ITEMREF=ıt.LOGICALREF ),";

            //BRM3-KG(Net)
            sorgu = sorgu + "[BRM3KGNET]=(SELECT TOP 1 WEIGHT FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=3 AND ITEMREF=ıt.LOGICALREF ),";
            //BRM3 BRİM CİNSİ
            sorgu = sorgu + "[BRM3KGNETBRM]=(SELECT TOP 1 (SELECT CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF=MUN.WEIGHTREF ) FROM LG_" + FormMenu.SirketNo + "_ITMUNITA MUN WHERE LINENR=3 AND ITEMREF=ıt.LOGICALREF ),";

            //BRM1-KG(Brum)
            sorgu = sorgu + "[BRM1KGBRUT]=(SELECT TOP 1 GROSSWEIGHT FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=1 AND ITEMREF=ıt.LOGICALREF ),";
            //BRM1 BRİM CİNSİ
            sorgu = sorgu + "[BRM1KGBRUTBRM]=(SELECT TOP 1 (SELECT CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF=MUN.GROSSWGHTREF ) FROM LG_" + FormMenu.SirketNo + "_ITMUNITA MUN WHERE LINENR=1 AND ITEMREF=ıt.LOGICALREF ),";
            //BRM2-KG(Brum)
            sorgu = sorgu + "[BRM2KGBRUT]=(SELECT TOP 1 GROSSWEIGHT FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=2 AND ITEMREF=ıt.LOGICALREF ),";
            //BRM2 BRİM CİNSİ
            sorgu = sorgu + "[BRM2KGBRUTBRM]=(SELECT TOP 1 (SELECT CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF=MUN.GROSSWGHTREF ) FROM LG_" + FormMenu.SirketNo + "_ITMUNITA MUN WHERE LINENR=2 AND ITEMREF=ıt.LOGICALREF ),";
            //BRM3-KG(Brum)
            sorgu = sorgu + "[BRM3KGBRUT]=(SELECT TOP 1 GROSSWEIGHT FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=3 AND ITEMREF=ıt.LOGICALREF ),";
            //BRM3 BRİM CİNSİ
            sorgu = sorgu + "[BRM3KGBRUTBRM]=(SELECT TOP 1 (SELECT CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF=MUN.GROSSWGHTREF ) FROM LG_" + FormMenu.SirketNo + "_ITMUNITA MUN WHERE LINENR=3 AND ITEMREF=ıt.LOGICALREF ), ";

            //SELLVAT
            sorgu = sorgu + "IT.SELLVAT, ";


            //ÖDEME PLANI
            sorgu = sorgu + "[ODEMEKODU]=(SELECT CODE FROM LG_" + FormMenu.SirketNo + "_PAYPLANS WHERE LOGICALREF=IT.PAYMENTREF  ), ";
            //ÜRETİCİ KODU
            sorgu = sorgu + "[URETICIKODU]=PRODUCERCODE ";

            // Items with CARDTYPE 20 are excluded. The code-range and card-field filters below are
            // all ANDed onto this base condition.
            sorgu = sorgu + " FROM LG_" + FormMenu.SirketNo + "_ITEMS IT   WHERE CARDTYPE NOT IN (20) ";

            //MALZEMENİN BAŞLANGIÇ VE BİTİŞ KODLARI
            if (MalzemeKoduBaslangic != "")
            {
                // A start code alone gives CODE >= start. When an end code is also given, the
                // BETWEEN is added on top. An end code without a start code is ignored. Example:
                // start 'A100', end 'A200' returns codes from A100 to A200 inclusive.
                sorgu = sorgu + " AND CODE >='" + MalzemeKoduBaslangic + "' ";
                if (MalzemeKoduBitis != "")
                {
                    sorgu = sorgu + " AND (CODE BETWEEN '" + MalzemeKoduBaslangic + "' AND '" + MalzemeKoduBitis + "') ";
                }
            }
            //MALZEMENİN ÖZEL KODU1
            if (MalzemeOzelKodu != "")
            {
                // Each special-code filter is matched with LIKE against its own column, one
                // condition per filled cell.
                sorgu = sorgu + " AND SPECODE LIKE '" + MalzemeOzelKodu + "' ";
            }
            //MALZEMENİN ÖZEL KODU2
            if (MalzemeOzelKodu2 != "")
            {
                sorgu = sorgu + " AND SPECODE2 LIKE '" + MalzemeOzelKodu2 + "' ";
            }
            //MALZEMENİN ÖZEL KODU3
            if (MalzemeOzelKodu3 != "")
            {
                sorgu = sorgu + " AND SPECODE3 LIKE '" + MalzemeOzelKodu3 + "' ";
            }
            if (MalzemeOzelKodu4 != "")
            {
                sorgu = sorgu + " AND SPECODE4 LIKE '" + MalzemeOzelKodu4 + "' ";
            }
            if (MalzemeOzelKodu5 != "")
            {
                sorgu = sorgu + " AND SPECODE5 LIKE '" + MalzemeOzelKodu5 + "' ";
            }

            // The group filter works the same way against STGRPCODE.
            if (MalzemeGrubu != "")
            {
                sorgu = sorgu + " AND STGRPCODE LIKE '" + MalzemeGrubu + "' ";
            }

            // The comma list built earlier is inserted unquoted, so the status values must be
            // numeric.
            if (MalzemeDurumu != "")
            {
                sorgu = sorgu + " AND ACTIVE IN (" + MalzemeDurumu + ")";
            }

            sorgu = sorgu + " ORDER BY IT.CODE ";
            DataTable tablo = new DataTable();

            // For this program type, every "LV_" in the whole query text becomes "LG_". This turns
            // the STINVTOT view reference into the table name and must run after the query text is
            // complete.
            if (FormMenu.TicariProgramLogoTuru == 1)
            {
                sorgu = sorgu.Replace("LV_", "LG_");
            }

            // Runs the query and fills tablo. Every later read depends on the aliases defined
            // above being present in its columns.
            Datatable_islem.data_tablo_doldur_sql_d_source_met(tablo, sorgu, true);

            // The report columns are added in a fixed order. The loop writes them by position 0 to
            // 39, so inserting or moving a column here shifts every later index.
            DataTable EXCELL = new DataTable();
            EXCELL.Columns.Add("Malzeme Kodu");
            EXCELL.Columns.Add("Malzeme Açıklaması");
            EXCELL.Columns.Add("Özel Kod");
            EXCELL.Columns.Add("Özel Kod Açıklaması");
            EXCELL.Columns.Add("Özel Kod2");
            EXCELL.Columns.Add("Özel Kod2 Açıklaması");
            EXCELL.Columns.Add("Özel Kod3");
            EXCELL.Columns.Add("Özel Kod3 Açıklaması");
            EXCELL.Columns.Add("Grup Kodu");
            EXCELL.Columns.Add("Birim1");
            EXCELL.Columns.Add("Birim2");
            // The numeric columns are typed as Double so the report view can sort and total them.
            // Text columns keep the default string type.
            EXCELL.Columns.Add("Çarpan", System.Type.GetType("System.Double"));
            EXCELL.Columns.Add("Alış Fiyatı", System.Type.GetType("System.Double"));
            EXCELL.Columns.Add("Satış Fiyatı", System.Type.GetType("System.Double"));

            EXCELL.Columns.Add("StokAnaBrm", System.Type.GetType("System.Double"));
            EXCELL.Columns.Add("StokBrm2", System.Type.GetType("System.Double"));


            EXCELL.Columns.Add("Brüt(Satış Fiyatı) Stok", System.Type.GetType("System.Double"));
            EXCELL.Columns.Add("Brüt(Alış Fiyatı) Stok", System.Type.GetType("System.Double"));
            EXCELL.Columns.Add("Net (Ort.Değer) Stok", System.Type.GetType("System.Double"));
            EXCELL.Columns.Add("Kdv Dahil (Ort.Değer) Stok", System.Type.GetType("System.Double"));
            EXCELL.Columns.Add("Kdv Dahil Brüt(Alış Fiyatı) Stok", System.Type.GetType("System.Double"));
            EXCELL.Columns.Add("Kdv Dahil Brüt(Satış Fiyatı) Stok", System.Type.GetType("System.Double"));
            EXCELL.Columns.Add("Kdv Oranı-(Genel Alım)", System.Type.GetType("System.Double"));

            EXCELL.Columns.Add("Son Alış Fiyatı", System.Type.GetType("System.Double"));
            EXCELL.Columns.Add("Son Satış Fiyatı", System.Type.GetType("System.Double"));
            EXCELL.Columns.Add("Barkod1");
            EXCELL.Columns.Add("Barkod2");
            EXCELL.Columns.Add("Son Alış Fiyatlı Stok", System.Type.GetType("System.Double"));
            EXCELL.Columns.Add("Son Satış Fiyatlı Stok", System.Type.GetType("System.Double"));

            EXCELL.Columns.Add("Özel Kod4 Açıklaması");
            EXCELL.Columns.Add("Özel Kod5 Açıklaması");
            EXCELL.Columns.Add("Alış Satış Farkı");

            EXCELL.Columns.Add("ToplamGirisAnaBrm", System.Type.GetType("System.Double"));
            EXCELL.Columns.Add("ToplamCikisAnaBrm", System.Type.GetType("System.Double"));
            EXCELL.Columns.Add("StokBrm3", System.Type.GetType("System.Double"));
            EXCELL.Columns.Add("ToplamKgNet", System.Type.GetType("System.Double"));
            EXCELL.Columns.Add("ToplamKgBrut", System.Type.GetType("System.Double"));
            EXCELL.Columns.Add("Kdv Oranı Satış", System.Type.GetType("System.Double"));
            EXCELL.Columns.Add("Ödeme Kodu");
            EXCELL.Columns.Add("Üretici Kodu");




            // One report row is produced for each query row, in ORDER BY IT.CODE order.
            for (int i = 0; i < tablo.Rows.Count; i++)
            {
                double StokGiris = 0;
                double StokCikis = 0;
                double ToplamStok = 0;
                // The multipliers start at 1, not 0. A NULL conversion factor therefore leaves
                // quantities unchanged, and the divisions by the factor further down stay finite.
                double CarpanToplamStok = 1;
                double Carpan3ToplamStok = 1;

                double SfiyatTemp = 0;
                double AfiyatTemp = 0;

                double DevirliAlisFiyatTemp = 0;
                double DevirlisatisFiyatTemp = 0;

                double StokOrtDegerTemp = 0;

                double VatTemp = 0;
                double SellVatTemp = 0;

                // The new row is added first and then addressed as Rows[i]. This works only
                // because exactly one row is added per iteration.
                EXCELL.Rows.Add();

                EXCELL.Rows[i][0] = tablo.Rows[i]["CODE"].ToString();
                EXCELL.Rows[i][1] = tablo.Rows[i]["NAME"].ToString();
                EXCELL.Rows[i][2] = tablo.Rows[i]["SPECODE"].ToString();
                EXCELL.Rows[i][3] = tablo.Rows[i]["OZELKOD ACIKLAMA1"].ToString();
                EXCELL.Rows[i][4] = tablo.Rows[i]["SPECODE2"].ToString();
                EXCELL.Rows[i][5] = tablo.Rows[i]["OZELKOD ACIKLAMA2"].ToString();
                EXCELL.Rows[i][6] = tablo.Rows[i]["SPECODE3"].ToString();
                EXCELL.Rows[i][7] = tablo.Rows[i]["OZELKOD ACIKLAMA3"].ToString();
                EXCELL.Rows[i][8] = tablo.Rows[i]["STGRPCODE"].ToString();
                EXCELL.Rows[i][9] = tablo.Rows[i]["BRM1"].ToString();
                EXCELL.Rows[i][10] = tablo.Rows[i]["BRM2"].ToString();



                try
                {
                    StokGiris = Convert.ToDouble(tablo.Rows[i]["STOKGIRIS1"].ToString());
                }
                catch
                {

                }

                try
                {
                    VatTemp = Convert.ToDouble(tablo.Rows[i]["VAT"].ToString());
                }
                catch
                {

                }

                try
                {
                    SellVatTemp = Convert.ToDouble(tablo.Rows[i]["SELLVAT"].ToString());
                }
                catch
                {

                }
                try
                {
                    StokCikis = Convert.ToDouble(tablo.Rows[i]["STOKCIKIS1"].ToString());
                }
                catch
                {

                }

                try
                {
                    CarpanToplamStok = Convert.ToDouble(tablo.Rows[i]["CARPANI"].ToString());
                }
                catch
                {

                }
                try
                {
                    Carpan3ToplamStok = Convert.ToDouble(tablo.Rows[i]["CARPANI3"].ToString());
                }
                catch
                {

                }

                try
                {
                    StokOrtDegerTemp = Convert.ToDouble(tablo.Rows[i]["ORTDEGER"].ToString());
                }
                catch
                {

                }
                // With FIFO chosen, the query's weighted average is discarded for every row and
                // replaced by a separate FIFO lookup for the item. That lookup uses the same
                // warehouse list and date limit, so each item makes one extra call.
                if (FifoMaliyetBulunsun == true)
                {
                    mytype_logo.Sirketno = FormMenu.SirketNo;
                    mytype_logo.Donemno = FormMenu.BolumNo;
                    // The company and period numbers are copied onto mytype_logo just before each
                    // lookup.
                    StokOrtDegerTemp = logo_rapor.MaliyetBulAnabrm_Fifo(yerler, TarihSiniri, true, tablo.Rows[i]["CODE"].ToString(), false);
                }


                try
                {
                    AfiyatTemp = Convert.ToDouble(tablo.Rows[i]["AFIYAT"].ToString());
                }
                catch
                {

                }

                try
                {
                    SfiyatTemp = Convert.ToDouble(tablo.Rows[i]["SFIYAT"].ToString());
                }
                catch
                {

                }

                // Outflows are already negative, so adding gives the net stock. Example: inflow 10
                // and outflow -4 gives 6.
                ToplamStok = StokGiris + StokCikis;

                double SonAlisFiyat = 0;
                double SonSatisFiyat = 0;

                try
                {
                    SonAlisFiyat = Convert.ToDouble(tablo.Rows[i]["SONALISFIYAT"].ToString());
                }
                catch
                {

                }

                try
                {
                    SonSatisFiyat = Convert.ToDouble(tablo.Rows[i]["SONSATISFIYAT"].ToString());
                }
                catch
                {

                }




                try
                {
                    // Flips the outflow to positive for display only, after ToplamStok is
                    // computed. Example: -4 becomes 4.
                    StokCikis = StokCikis * (-1);
                }
                catch
                {

                }



                // For items whose special code is in the configured reverse-unit list, the two
                // unit names are swapped. Quantities are multiplied by the unit-2 factor and the
                // average value is divided by it, so the total value stays the same. Example:
                // factor 12, stock 6 at 24 becomes 72 at 2, and both give 144.
                if (tablo.Rows[i]["BIRIMSETITERS"].ToString() == "1")
                {
                    EXCELL.Rows[i][9] = tablo.Rows[i]["BRM2"].ToString();
                    EXCELL.Rows[i][10] = tablo.Rows[i]["BRM1"].ToString();

                    ToplamStok = ToplamStok * CarpanToplamStok;
                    StokGiris = StokGiris * CarpanToplamStok;
                    StokCikis = StokCikis * CarpanToplamStok;

                    StokOrtDegerTemp = StokOrtDegerTemp / CarpanToplamStok;

                }

                // Position 14 holds stock in the main unit and position 15 the same stock divided
                // by the unit-2 factor. Example: 72 with factor 12 gives 6.
                EXCELL.Rows[i][11] = CarpanToplamStok;
                EXCELL.Rows[i][12] = AfiyatTemp;
                EXCELL.Rows[i][13] = SfiyatTemp;
                EXCELL.Rows[i][14] = ToplamStok;

                EXCELL.Rows[i][15] = (ToplamStok / CarpanToplamStok);
                EXCELL.Rows[i][16] = (ToplamStok * SfiyatTemp);
                EXCELL.Rows[i][17] = (ToplamStok * AfiyatTemp);
                EXCELL.Rows[i][18] = (ToplamStok * StokOrtDegerTemp);
                // The VAT-inclusive value per unit is value + value/100*rate. Example: value 50 at
                // rate 18 gives 59. This is multiplied by the stock, and the three inclusive
                // columns all use the item's VAT field.
                EXCELL.Rows[i][19] = (ToplamStok * (StokOrtDegerTemp + ((StokOrtDegerTemp / 100) * VatTemp)));
                EXCELL.Rows[i][20] = (ToplamStok * (AfiyatTemp + ((AfiyatTemp / 100) * VatTemp)));
                EXCELL.Rows[i][21] = (ToplamStok * (SfiyatTemp + ((SfiyatTemp / 100) * VatTemp)));
                EXCELL.Rows[i][22] = VatTemp;
                EXCELL.Rows[i][23] = SonAlisFiyat;
                EXCELL.Rows[i][24] = SonSatisFiyat;
                EXCELL.Rows[i][25] = tablo.Rows[i]["BARKOD1"].ToString();
                EXCELL.Rows[i][26] = tablo.Rows[i]["BARKOD2"].ToString();
                EXCELL.Rows[i][27] = (SonAlisFiyat * ToplamStok);
                EXCELL.Rows[i][28] = (SonSatisFiyat * ToplamStok);

                EXCELL.Rows[i][29] = tablo.Rows[i]["OZELKOD ACIKLAMA4"].ToString();
                EXCELL.Rows[i][30] = tablo.Rows[i]["OZELKOD ACIKLAMA5"].ToString();
                // Markup is sale/purchase*100-100, formatted with two decimals in the current
                // culture. Example: sale 120, purchase 100 gives "% 20.00".
                EXCELL.Rows[i][31] = "% " + ((SfiyatTemp / AfiyatTemp * 100) - 100).ToString("N2");

                // The inflow and outflow totals are written after any reverse-unit scaling, so
                // they match the units shown in the swapped columns.
                EXCELL.Rows[i][32] = StokGiris;
                EXCELL.Rows[i][33] = StokCikis;
                // Stock in unit 3 uses the unit-3 factor, which defaults to 1 when that unit is
                // missing.
                EXCELL.Rows[i][34] = (ToplamStok / Carpan3ToplamStok);



                //KG TOPLAM STOK
                string TumKgBrmNet = "KG";
                // The net weight for each unit line is read with its own weight unit and converted
                // to kilograms: GR /1000, OZ /35.27, TON *1000, LB /2.205. Any other code,
                // including KG or "", is left unchanged.
                double TumKgStokMiktarNet = 0;
                try
                {
                    TumKgStokMiktarNet = Convert.ToDouble(tablo.Rows[i]["BRM1KGNET"].ToString());
                }
                catch
                {

                }
                try
                {
                    TumKgBrmNet = tablo.Rows[i]["BRM1KGNETBRM"].ToString();
                }
                catch
                {

                }

                // Example: a unit-1 net weight of 250 with unit GR becomes 0.25 kg.
                if (TumKgBrmNet == "GR")
                {
                    TumKgStokMiktarNet = TumKgStokMiktarNet / 1000;
                }
                else if (TumKgBrmNet == "OZ")
                {
                    TumKgStokMiktarNet = TumKgStokMiktarNet / 35.27;
                }
                else if (TumKgBrmNet == "TON")
                {
                    TumKgStokMiktarNet = TumKgStokMiktarNet * 1000;
                }
                else if (TumKgBrmNet == "LB")
                {
                    TumKgStokMiktarNet = TumKgStokMiktarNet / 2.205;
                }

                // Unit 2 reuses the unit variable from unit 1. A DBNull unit reads as "" and does
                // not throw, so the value does not carry over in that case.
                double TumKgStokMiktarNetBRM2 = 0;
                try
                {
                    TumKgStokMiktarNetBRM2 = Convert.ToDouble(tablo.Rows[i]["BRM2KGNET"].ToString());
                }
                catch
                {

                }
                try
                {
                    TumKgBrmNet = tablo.Rows[i]["BRM2KGNETBRM"].ToString();
                }
                catch
                {

                }
                if (TumKgBrmNet == "GR")
                {
                    TumKgStokMiktarNetBRM2 = TumKgStokMiktarNetBRM2 / 1000;
                }
                else if (TumKgBrmNet == "OZ")
                {
                    TumKgStokMiktarNetBRM2 = TumKgStokMiktarNetBRM2 / 35.27;
                }
                else if (TumKgBrmNet == "TON")
                {
                    TumKgStokMiktarNetBRM2 = TumKgStokMiktarNetBRM2 * 1000;
                }
                else if (TumKgBrmNet == "LB")
                {
                    TumKgStokMiktarNetBRM2 = TumKgStokMiktarNetBRM2 / 2.205;
                }

                double TumKgStokMiktarNetBRM3 = 0;
                try
                {
                    TumKgStokMiktarNetBRM3 = Convert.ToDouble(tablo.Rows[i]["BRM3KGNET"].ToString());
                }
                catch
                {

                }
                try
                {
                    TumKgBrmNet = tablo.Rows[i]["BRM3KGNETBRM"].ToString();
                }
                catch
                {

                }
                if (TumKgBrmNet == "GR")
                {
                    TumKgStokMiktarNetBRM3 = TumKgStokMiktarNetBRM3 / 1000;
                }
                else if (TumKgBrmNet == "OZ")
                {
                    TumKgStokMiktarNetBRM3 = TumKgStokMiktarNetBRM3 / 35.27;
                }
                else if (TumKgBrmNet == "TON")
                {
                    TumKgStokMiktarNetBRM3 = TumKgStokMiktarNetBRM3 * 1000;
                }
                else if (TumKgBrmNet == "LB")
                {
                    TumKgStokMiktarNetBRM3 = TumKgStokMiktarNetBRM3 / 2.205;
                }

                // Total net kilograms start as unit-1 weight times stock. The three checks below
                // can replace it with a heavier unit line, divided by that unit's factor.
                EXCELL.Rows[i][35] = (TumKgStokMiktarNet * ToplamStok);

                // The checks run in order: unit 3 over unit 1, then unit 2 over unit 1, then unit
                // 3 over unit 2. The last one that applies wins. Example: weights 1, 12 and 0 with
                // factor 12 and stock 72 give 12*72/12 = 72 kg.
                if (TumKgStokMiktarNetBRM3 > TumKgStokMiktarNet)
                {
                    EXCELL.Rows[i][35] = (TumKgStokMiktarNetBRM3 * ToplamStok) / Carpan3ToplamStok;
                }

                if (TumKgStokMiktarNetBRM2 > TumKgStokMiktarNet)
                {
                    EXCELL.Rows[i][35] = (TumKgStokMiktarNetBRM2 * ToplamStok) / CarpanToplamStok;
                }

                // This final check lets unit 3 override a unit-2 result whenever it is heavier
                // than unit 2.
                if (TumKgStokMiktarNetBRM3 > TumKgStokMiktarNetBRM2)
                {
                    EXCELL.Rows[i][35] = (TumKgStokMiktarNetBRM3 * ToplamStok) / Carpan3ToplamStok;
                }


                // Gross weights follow the same conversion and selection rules as net weights, but
                // read the gross columns and gross unit codes.
                string TumKgBrmBrut = "KG";
                double TumKgStokMiktarBrut = 0;
                try
                {
                    TumKgStokMiktarBrut = Convert.ToDouble(tablo.Rows[i]["BRM1KGBRUT"].ToString());
                }
                catch
                {

                }
                try
                {
                    TumKgBrmBrut = tablo.Rows[i]["BRM1KGBRUTBRM"].ToString();
                }
                catch
                {

                }

                if (TumKgBrmBrut == "GR")
                {
                    TumKgStokMiktarBrut = TumKgStokMiktarBrut / 1000;
                }
                else if (TumKgBrmBrut == "OZ")
                {
                    TumKgStokMiktarBrut = TumKgStokMiktarBrut / 35.27;
                }
                else if (TumKgBrmBrut == "TON")
                {
                    TumKgStokMiktarBrut = TumKgStokMiktarBrut * 1000;
                }
                else if (TumKgBrmBrut == "LB")
                {
                    TumKgStokMiktarBrut = TumKgStokMiktarBrut / 2.205;
                }



                double TumKgStokMiktarBrut2 = 0;
                // The unit code is reset to KG before each gross unit line is read.
                TumKgBrmBrut = "KG";
                try
                {
                    TumKgStokMiktarBrut2 = Convert.ToDouble(tablo.Rows[i]["BRM2KGBRUT"].ToString());
                }
                catch
                {

                }
                try
                {
                    TumKgBrmBrut = tablo.Rows[i]["BRM2KGBRUTBRM"].ToString();
                }
                catch
                {

                }
                if (TumKgBrmBrut == "GR")
                {
                    TumKgStokMiktarBrut2 = TumKgStokMiktarBrut2 / 1000;
                }
                else if (TumKgBrmBrut == "OZ")
                {
                    TumKgStokMiktarBrut2 = TumKgStokMiktarBrut2 / 35.27;
                }
                else if (TumKgBrmBrut == "TON")
                {
                    TumKgStokMiktarBrut2 = TumKgStokMiktarBrut2 * 1000;
                }
                else if (TumKgBrmBrut == "LB")
                {
                    TumKgStokMiktarBrut2 = TumKgStokMiktarBrut2 / 2.205;
                }


                double TumKgStokMiktarBrut3 = 0;
                TumKgBrmBrut = "KG";
                try
                {
                    TumKgStokMiktarBrut3 = Convert.ToDouble(tablo.Rows[i]["BRM3KGBRUT"].ToString());
                }
                catch
                {

                }
                try
                {
                    TumKgBrmBrut = tablo.Rows[i]["BRM3KGBRUTBRM"].ToString();
                }
                catch
                {

                }
                if (TumKgBrmBrut == "GR")
                {
                    TumKgStokMiktarBrut3 = TumKgStokMiktarBrut3 / 1000;
                }
                else if (TumKgBrmBrut == "OZ")
                {
                    TumKgStokMiktarBrut3 = TumKgStokMiktarBrut3 / 35.27;
                }
                else if (TumKgBrmBrut == "TON")
                {
                    TumKgStokMiktarBrut3 = TumKgStokMiktarBrut3 * 1000;
                }
                else if (TumKgBrmBrut == "LB")
                {
                    TumKgStokMiktarBrut3 = TumKgStokMiktarBrut3 / 2.205;
                }

                // Total gross kilograms are chosen by the same three ordered checks as the net
                // total above.
                EXCELL.Rows[i][36] = (TumKgStokMiktarBrut * ToplamStok);

                if (TumKgStokMiktarBrut3 > TumKgStokMiktarBrut)
                {
                    EXCELL.Rows[i][36] = (TumKgStokMiktarBrut3 * ToplamStok) / Carpan3ToplamStok;
                }

                if (TumKgStokMiktarBrut2 > TumKgStokMiktarBrut)
                {
                    EXCELL.Rows[i][36] = (TumKgStokMiktarBrut2 * ToplamStok) / CarpanToplamStok;
                }

                if (TumKgStokMiktarBrut3 > TumKgStokMiktarBrut2)
                {
                    EXCELL.Rows[i][36] = (TumKgStokMiktarBrut3 * ToplamStok) / Carpan3ToplamStok;
                }

                // The last three positions take the sale VAT rate, payment plan code and producer
                // code straight from the query row.
                EXCELL.Rows[i][37] = SellVatTemp;
                EXCELL.Rows[i][38] = tablo.Rows[i]["ODEMEKODU"].ToString();

                EXCELL.Rows[i][39] = tablo.Rows[i]["URETICIKODU"].ToString();

            }

            // The finished table and the report type held by this form are handed to the viewer
            // form before it is shown.
            FormRaporlamaRaporGoster FormRaporAc = new FormRaporlamaRaporGoster();
            FormRaporAc.gelentablo = EXCELL;
            FormRaporAc.GelenRaporturu = GelenRaporTuru;
            // The viewer becomes a child of whichever form is active at this moment.
            FormRaporAc.MdiParent = Form.ActiveForm;
            FormRaporAc.Show();
        }
    }
}
