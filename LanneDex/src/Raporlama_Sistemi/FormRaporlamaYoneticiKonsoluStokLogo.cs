/*
 * Builds a stock status report from the accounting database for the warehouses and date the user
 * chose, and fills the form's tables, grids and charts with it. StokDurumhesaplaLogo builds one
 * large SQL query with per-item subqueries, runs it into a DataTable and walks the rows in order
 * of the chosen category field. While walking, it keeps running subtotals per category and grand
 * totals. Each cell it touches is marshalled back to the form through Invoke or BeginInvoke.
 * AmbarListesiTemizle reduces the typed warehouse list to plain integers before any of it reaches
 * the SQL text. grafikyap_datatabledenpasta turns a two-column table into a pie chart.
 */
using DevExpress.XtraCharts;
using Kutuphanem;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaYoneticiKonsoluStokLogo : Form
    {

        /// <summary>
        /// Fills tablotumgrup with one row per active item: quantity, value at sales price and at
        /// average cost, last sale date, and days of stock. Along the way it adds a grid row for
        /// each category, the no-movement list, the charts and the totals. Any exception stops the
        /// marquee, restarts the timers and shows the message.
        /// </summary>
        void StokDurumhesaplaLogo()
        {

            // Both result tables get the same nine columns in the same order; the object array
            // added at the end of the loop has to match this order. StokGunu receives the computed
            // days-of-stock value okd.
            tablotumgrup.Columns.Clear();
            tablotumgrup.Columns.Add("Malzeme Grubu");
            tablotumgrup.Columns.Add("Malzeme Kodu");
            tablotumgrup.Columns.Add("Malzeme Adı");
            tablotumgrup.Columns.Add("Miktar", typeof(System.Double));
            tablotumgrup.Columns.Add("Birim");
            tablotumgrup.Columns.Add("BrutTutar", typeof(System.Double));
            tablotumgrup.Columns.Add("NetTutar", typeof(System.Double));
            tablotumgrup.Columns.Add("SonSatisTarihi", typeof(System.DateTime));

            tablotumgrup.Columns.Add("StokGunu", typeof(System.Double));

            tablofiltreligrup.Columns.Clear();
            tablofiltreligrup.Columns.Add("Malzeme Grubu");
            tablofiltreligrup.Columns.Add("Malzeme Kodu");
            tablofiltreligrup.Columns.Add("Malzeme Adı");
            tablofiltreligrup.Columns.Add("Miktar", typeof(System.Double));
            tablofiltreligrup.Columns.Add("Birim");
            tablofiltreligrup.Columns.Add("BrutTutar", typeof(System.Double));
            tablofiltreligrup.Columns.Add("NetTutar", typeof(System.Double));
            tablofiltreligrup.Columns.Add("SonSatisTarihi", typeof(System.DateTime));
            tablofiltreligrup.Columns.Add("StokGunu", typeof(System.Double));

            // The marquee is started here; the catch block is where it is stopped again on
            // failure.
            marqueeProgressBarControl1.Properties.Stopped = false;
            dataGridViewhareketgormeyenler.Rows.Clear();
            try
            {

                // This end date is the upper bound for every movement subquery below, and its year
                // sets the start of the yearly outflow window.
                System.DateTime dateEndf = dateEdit2.DateTime;

                tablografikurungrubu.Columns.Clear();
                tablografikurungrubu.Columns.Add("Urun Grubu");
                tablografikurungrubu.Columns.Add("Tutar", typeof(System.Double));



                // Only integer warehouse numbers survive cleaning, so the text that is spliced
                // into the IN lists is digits and commas. An empty result makes the stock
                // subqueries use IN (0) instead.
                string ambarlar = AmbarListesiTemizle(textEditambarlar.Text);
                string sorgu = " SELECT  IT.CODE, IT.NAME,  ";

                // Each branch inserts a code column and a description column right after CODE and
                // NAME, so they sit at positions 2 and 3. The loop reads them by those positions.
                // The ORDER BY further down uses the same field, which keeps a category's rows
                // adjacent.
                if (FormMenu.Anakatagorituru == "0")
                {
                    sorgu = sorgu + "[GrupKodu]=IT.STGRPCODE, ";
                    sorgu = sorgu + "[GrupAdi]=(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=IT.STGRPCODE AND  CODETYPE=4 AND SPECODETYPE =0 ),";
                }
                else if (FormMenu.Anakatagorituru == "1")
                {
                    sorgu = sorgu + "[OzelKod]=IT.SPECODE,  ";
                    sorgu = sorgu + "[OzelKod Aciklama]=(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=IT.SPECODE AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP1 =1 ),";
                }
                else if (FormMenu.Anakatagorituru == "2")
                {
                    sorgu = sorgu + "[OzelKod2]=IT.SPECODE2, ";
                    sorgu = sorgu + "[OzelKod Aciklama2]=(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=IT.SPECODE2 AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP2 =1 ),";
                }
                else if (FormMenu.Anakatagorituru == "3")
                {
                    sorgu = sorgu + "[OzelKod3]=IT.SPECODE3, ";
                    sorgu = sorgu + "[OzelKod Aciklama3]=(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=IT.SPECODE3 AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP3 =1 ),";
                }
                else if (FormMenu.Anakatagorituru == "4")
                {
                    sorgu = sorgu + "[OzelKod4]=IT.SPECODE4,  ";
                    sorgu = sorgu + "[OzelKod Aciklama4]=(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=IT.SPECODE4 AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP4 =1 ),";
                }
                else if (FormMenu.Anakatagorituru == "5")
                {
                    sorgu = sorgu + "[OzelKod5]=IT.SPECODE5, ";
                    sorgu = sorgu + "[OzelKod Aciklama5]=(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=IT.SPECODE5 AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP5 =1 ),";
                }


                // ORTDEGER is the average cost weighted by inbound quantity, where the five summed
                // fields form the weight. Example: 10 units at 5 and 30 units at 7 give
                // (50+210)/40 = 6.5. Rows whose inbound total is not positive are excluded, so the
                // divisor cannot be zero.
                sorgu = sorgu + "[ORTDEGER]=(SELECT  SUM((STITOTS.TRANSFERRED+STITOTS.PURAMNT+STITOTS.ACTPRODIN+STITOTS.ACTOTHERIN+STITOTS.ACTWHOUSEIN)*STITOTS.AVGVALUE)";

                sorgu = sorgu + "/SUM((STITOTS.TRANSFERRED+STITOTS.PURAMNT+STITOTS.ACTPRODIN+STITOTS.ACTOTHERIN+STITOTS.ACTWHOUSEIN)) ";

                sorgu = sorgu + " FROM LG_" + FormMenu.SirketNo + "_ITEMS ITMSC WITH(NOLOCK) , LV_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STINVTOT STITOTS";

                sorgu = sorgu + " WITH(NOLOCK)  WHERE (ITMSC.CODE=IT.CODE) AND";

                sorgu = sorgu + " ((STITOTS.TRANSFERRED+STITOTS.PURAMNT+STITOTS.ACTPRODIN+STITOTS.ACTOTHERIN+STITOTS.ACTWHOUSEIN) > 0) ";



                sorgu = sorgu + " AND (STITOTS.STOCKREF = ITMSC.LOGICALREF) ";
                sorgu = sorgu + " AND (STITOTS.DATE_ >= CONVERT(dateTime, '5-19-1919', 101)) ";

                // An empty warehouse list becomes IN (0), which limits the sum to warehouse 0
                // rather than dropping the filter.
                if (ambarlar != "")
                {
                    sorgu = sorgu + " AND (STITOTS.INVENNO IN (" + ambarlar + " ))  ";
                }
                else
                {
                    sorgu = sorgu + " AND (STITOTS.INVENNO IN (0)) ";

                }
                // The date is written as day-month-year to match CONVERT style 103, so 5 March
                // 2024 becomes '5-3-2024'.
                sorgu = sorgu + "AND DATE_<=CONVERT(DATETIME,'" + (dateEndf.Date.Day).ToString() + "-" + (dateEndf.Date.Month).ToString() + "-" + (dateEndf.Date.Year).ToString() + "',103)";

                sorgu = sorgu + " ),";




                // (2.5-IOCODE)/ABS(2.5-IOCODE) is +1 for IOCODE 1 and 2 and -1 for 3 and 4.
                // Inflows are therefore positive and outflows negative. AMOUNT is scaled by
                // UINFO2/UINFO1, and NULLIF turns zeros into NULL, which SUM skips instead of
                // dividing by zero.
                sorgu = sorgu + " [STOKGIRIS1]=(SELECT TOP 1 SUM(NULLIF(((2.5-STRNS.IOCODE)/ABS(2.5-STRNS.IOCODE)),0) * NULLIF(STRNS.AMOUNT,0)* ";

                sorgu = sorgu + " (NULLIF(STRNS.UINFO2,0)/NULLIF(STRNS.UINFO1,0))) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE STRNS WHERE LINETYPE<>2 AND ";

                if (ambarlar != "")
                {
                    sorgu = sorgu + "SOURCEINDEX IN (" + ambarlar + ")  ";

                }
                else
                {
                    sorgu = sorgu + "SOURCEINDEX IN (0)  ";

                }

                sorgu = sorgu + "AND DATE_<=CONVERT(DATETIME,'" + (dateEndf.Date.Day).ToString() + "-" + (dateEndf.Date.Month).ToString() + "-" + (dateEndf.Date.Year).ToString() + "',103)";

                sorgu = sorgu + "   AND CANCELLED=0 AND IOCODE IN (1,2) AND STOCKREF=IT.LOGICALREF    ),";

                // Same signed sum restricted to IOCODE 3 and 4, so STOKCIKIS1 comes back negative
                // or NULL. Adding it to STOKGIRIS1 gives the net quantity.
                sorgu = sorgu + "[STOKCIKIS1]=(SELECT TOP 1 SUM(NULLIF(((2.5-STRNS.IOCODE)/ABS(2.5-STRNS.IOCODE)),0) * NULLIF(STRNS.AMOUNT,0)* ";

                sorgu = sorgu + "(NULLIF(STRNS.UINFO2,0)/NULLIF(STRNS.UINFO1,0))) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE STRNS WHERE LINETYPE<>2 AND ";

                if (ambarlar != "")
                {
                    sorgu = sorgu + "SOURCEINDEX IN (" + ambarlar + ")  ";

                }
                else
                {
                    sorgu = sorgu + "SOURCEINDEX IN (0)  ";

                }

                sorgu = sorgu + "AND DATE_<=CONVERT(DATETIME,'" + (dateEndf.Date.Day).ToString() + "-" + (dateEndf.Date.Month).ToString() + "-" + (dateEndf.Date.Year).ToString() + "',103)";

                sorgu = sorgu + "  AND CANCELLED=0 AND IOCODE IN (3,4) AND STOCKREF=IT.LOGICALREF  ),";

                // This yearly outflow runs from 1 January of the end date's year up to the end
                // date. It is the basis for the daily sales average.
                sorgu = sorgu + "[STOKCIKISYIL]=(SELECT TOP 1 SUM(NULLIF(((2.5-STRNS.IOCODE)/ABS(2.5-STRNS.IOCODE)),0) * NULLIF(STRNS.AMOUNT,0)* ";
                sorgu = sorgu + "(NULLIF(STRNS.UINFO2,0)/NULLIF(STRNS.UINFO1,0))) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE STRNS WHERE LINETYPE<>2 AND SOURCEINDEX IN (" + (ambarlar != "" ? ambarlar : "0") + ")  ";
                sorgu = sorgu + "AND DATE_>=CONVERT(DATETIME,'1-1-" + (dateEndf.Date.Year).ToString() + "',103) AND DATE_<=CONVERT(DATETIME,'" + (dateEndf.Date.Day).ToString() + "-" + (dateEndf.Date.Month).ToString() + "-" + (dateEndf.Date.Year).ToString() + "',103)";
                sorgu = sorgu + "  AND CANCELLED=0 AND IOCODE IN (3,4) AND STOCKREF=IT.LOGICALREF  ),";

                // When INCVAT is 1, the price is divided by the item's VAT factor. Example: a
                // price of 118 with VAT 18 gives 118/1.18 = 100. Any other VAT rate leaves the
                // price unchanged.
                sorgu = sorgu + "[SFIYAT]=(SELECT TOP 1 (CASE WHEN INCVAT=1 THEN  ((PRICE/ (CASE IT.VAT WHEN 1 THEN 1.01 WHEN 8 THEN 1.08 WHEN 18 THEN 1.18 ELSE 1 END))) ELSE PRICE END) FROM LG_" + FormMenu.SirketNo + "_PRCLIST  WITH(NOLOCK) WHERE (CARDREF=IT.LOGICALREF) AND PTYPE=2 AND ACTIVE=0),";

                sorgu = sorgu + "[AFIYAT]=(SELECT TOP 1 (CASE WHEN INCVAT=1 THEN  ((PRICE/ (CASE IT.VAT WHEN 1 THEN 1.01 WHEN 8 THEN 1.08 WHEN 18 THEN 1.18 ELSE 1 END))) ELSE PRICE END) FROM LG_" + FormMenu.SirketNo + "_PRCLIST  WITH(NOLOCK) WHERE (CARDREF=IT.LOGICALREF) AND PTYPE=1 AND ACTIVE=0),";

                sorgu = sorgu + "IT.SPECODE, IT.SPECODE2, IT.SPECODE3, IT.STGRPCODE ,IT.VAT,";


                sorgu = sorgu + "[OZELKOD ACIKLAMA1]=(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=IT.SPECODE AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP1 =1 ),";

                // The configured special-code list is inserted into the IN clause as is. Items
                // whose SPECODE is in it get BIRIMSETITERS = 1, which triggers the unit swap in
                // the loop.
                sorgu = sorgu + "[BIRIMSETITERS]=CASE WHEN IT.SPECODE IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  THEN 1 ELSE 0 END,";
                // CARPANI is the product of both conversion factors on the item's second unit
                // line. ORDER BY RECSTATUS DESC picks the row with the highest status when there
                // are several.
                sorgu = sorgu + "[CARPANI]=(SELECT TOP 1 (CONVFACT1*CONVFACT2) FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=2 AND ITEMREF=IT.LOGICALREF ORDER BY RECSTATUS DESC),";
                sorgu = sorgu + "[BRM1]=( SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF=(SELECT TOP 1 UNITLINEREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=1 AND ITEMREF=IT.LOGICALREF ORDER BY RECSTATUS DESC)),";
                sorgu = sorgu + "[BRM2]=( SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF=(SELECT TOP 1 UNITLINEREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=2 AND ITEMREF=IT.LOGICALREF ORDER BY RECSTATUS DESC)), ";

                // Takes the line with the highest LOGICALREF among TRCODE 1 lines and divides
                // VATMATRAH by the amount and by UINFO1*UINFO2, with a zero in either divisor
                // replaced by 1. Unlike the stock sums, an empty warehouse list adds no filter
                // here.
                sorgu = sorgu + "[SONALISFIYAT]=(SELECT  (VATMATRAH /CASE WHEN AMOUNT=0 THEN 1 ELSE AMOUNT END /CASE WHEN (UINFO1 *UINFO2 )=0 THEN 1 ELSE (UINFO1 *UINFO2 )  END ) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE " +
 " LOGICALREF =(SELECT MAX(LOGICALREF) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE  TRCODE=1 AND LINETYPE=0 AND STOCKREF=IT.LOGICALREF     ";
                if (ambarlar != "")
                {
                    sorgu = sorgu + " AND SOURCEINDEX IN (" + ambarlar + ")  ";
                }

                sorgu = sorgu + " )), ";

                // Same calculation for the newest line with TRCODE 7 or 8.
                sorgu = sorgu + "[SONSATISFIYAT]=(SELECT (VATMATRAH /CASE WHEN AMOUNT=0 THEN 1 ELSE AMOUNT END /CASE WHEN (UINFO1 *UINFO2 )=0 THEN 1 ELSE (UINFO1 *UINFO2 )    END )  FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE " +
 "LOGICALREF =(SELECT MAX(LOGICALREF) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE TRCODE IN(7,8) AND LINETYPE=0 AND STOCKREF=IT.LOGICALREF     ";
                if (ambarlar != "")
                {
                    sorgu = sorgu + " AND SOURCEINDEX IN (" + ambarlar + ")  ";
                }

                sorgu = sorgu + " )),  ";
                sorgu = sorgu + "[BARKOD1]=(SELECT TOP 1 BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITEMREF IN(IT.LOGICALREF) ),";
                sorgu = sorgu + "[BARKOD2]=(SELECT TOP 1 BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=2 AND ITEMREF IN(IT.LOGICALREF) ), ";
                sorgu = sorgu + "[KARTACILISTARIHI]=IT.CAPIBLOCK_CREADEDDATE, ";

                // SONSATISTARIHI is the latest DATE_ of TRCODE 7 or 8 lines, or NULL when there is
                // none. The loop then falls back to 1 January.
                sorgu = sorgu + "[SONSATISTARIHI]=(SELECT MAX(DATE_) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE " +
"TRCODE IN(7,8) AND LINETYPE=0 AND STOCKREF=IT.LOGICALREF     ";
                if (ambarlar != "")
                {
                    sorgu = sorgu + " AND SOURCEINDEX IN (" + ambarlar + ")  ";
                }
                sorgu = sorgu + "   )  ";


                // Card type 20 and items whose ACTIVE is not 0 are left out of the whole report.
                sorgu = sorgu + " FROM LG_" + FormMenu.SirketNo + "_ITEMS IT   WHERE CARDTYPE NOT IN (20) ";
                // The code range applies only when both boxes are filled. Single quotes are
                // doubled so the typed text stays inside the SQL string literal.
                if (textEditKodbaslangici.Text != "" && textEditkodbitisi.Text != "")
                {
                    sorgu = sorgu + " AND  (CODE  BETWEEN '" + textEditKodbaslangici.Text.Replace("'", "''") + "' AND '" + textEditkodbitisi.Text.Replace("'", "''") + "' )";

                }
                sorgu = sorgu + " AND ACTIVE IN (0)";
                if (FormMenu.Anakatagorituru == "0")
                {
                    sorgu = sorgu + " ORDER BY IT.STGRPCODE ";

                }
                else if (FormMenu.Anakatagorituru == "1")
                {
                    sorgu = sorgu + " ORDER BY  IT.SPECODE  ";

                }
                else if (FormMenu.Anakatagorituru == "2")
                {
                    sorgu = sorgu + " ORDER BY IT.SPECODE2 ";
                }
                else if (FormMenu.Anakatagorituru == "3")
                {
                    sorgu = sorgu + "ORDER BY  IT.SPECODE3 ";
                }
                else if (FormMenu.Anakatagorituru == "4")
                {
                    sorgu = sorgu + "ORDER BY IT.SPECODE4  ";
                }
                else if (FormMenu.Anakatagorituru == "5")
                {
                    sorgu = sorgu + "ORDER BY IT.SPECODE5 ";
                }

                DataTable tablo = new DataTable();
                // When this setting equals 1, every "LV_" in the query, including the stock totals
                // view name, is rewritten to "LG_".
                if (FormMenu.TicariProgramLogoTuru == 1)
                {
                    sorgu = sorgu.Replace("LV_", "LG_");
                }
                // The "fetching data" state is shown before the query, which blocks until the
                // table is filled.
                this.Invoke(new EmptyDelegate(delegate()
                {
                    VeriAliniyorGoster();

                }));

                Datatable_islem.data_tablo_doldur_sql_d_source_met(tablo, sorgu);


                dataGridViewUrunStogu.Rows.Clear();

                // toplamnet, toplambrut and hesapguntoplamlari are per-category subtotals that get
                // reset at each category change. The geneltoplam... values and
                // hesapguntoplamlariGENEL run across all rows.
                double toplamnet = 0;
                double toplambrut = 0;
                string grupkodu = "";
                string grupadi = "";
                double geneltoplamstoknet = 0;
                double geneltoplamstokbrut = 0;
                int urunsayisi = 0;
                double toplamcikis = 0;
                // Day and month are both 1, so the current culture's day/month order cannot change
                // the parsed date.
                DateTime yilbasitarih = Convert.ToDateTime("01-01-" + dateEdit2.DateTime.Date.Year.ToString());
                double hesapguntoplamlari = 0;
                double hesapguntoplamlariGENEL = 0;



                for (int i = 0; i < tablo.Rows.Count; i++)
                {


                    try
                    {

                        this.Invoke(new EmptyDelegate(delegate()
                        {

                        }));
                    }
                    catch { }

                    double stokgiris = 0;
                    double stokcikis = 0;
                    double stokcikisyil = 0;
                    double stokanabrm = 0;

                    // The multiplier defaults to 1, so a missing CARPANI leaves quantities and
                    // values unchanged in the swap branch.
                    double apt = 1;
                    double afiyat = 0;
                    double satisfiyat = 0;

                    double ortdeger = 0;

                    string kod = tablo.Rows[i]["CODE"].ToString();
                    string adi = tablo.Rows[i]["NAME"].ToString();

                    double vat = 0;

                    // Rows come sorted by category, so a change in column 2 means the previous
                    // category is complete. Its subtotal row is written before the new row is
                    // counted. The first row is skipped because grupkodu is still empty.
                    if (grupkodu != "" && grupkodu != tablo.Rows[i][2].ToString())
                    {

                        this.Invoke(new EmptyDelegate(delegate()
                        {
                            // The reset can happen inside the delegate because Invoke waits for it
                            // to finish, so the next row always adds to zeroed subtotals.
                            UrunGrubuSatiriEkle(grupadi, toplambrut, toplamnet, hesapguntoplamlari); toplamnet = toplambrut = hesapguntoplamlari = 0;



                        }));


                    }
                    urunsayisi = urunsayisi + 1;
                    grupkodu = tablo.Rows[i][2].ToString();
                    grupadi = tablo.Rows[i][3].ToString();

                    string birim1 = tablo.Rows[i]["BRM1"].ToString();
                    string birim2 = tablo.Rows[i]["BRM2"].ToString();

                    try
                    {
                        stokgiris = Convert.ToDouble(tablo.Rows[i]["STOKGIRIS1"].ToString());
                    }
                    catch { }

                    try
                    {
                        vat = Convert.ToDouble(tablo.Rows[i]["VAT"].ToString());
                    }
                    catch { }
                    try
                    {
                        stokcikis = Convert.ToDouble(tablo.Rows[i]["STOKCIKIS1"].ToString());
                    }
                    catch { }
                    try
                    {
                        stokcikisyil = Convert.ToDouble(tablo.Rows[i]["STOKCIKISYIL"].ToString());
                    }
                    catch { }


                    try
                    {
                        apt = Convert.ToDouble(tablo.Rows[i]["CARPANI"].ToString());
                    }
                    catch { }
                    try
                    {
                        ortdeger = Convert.ToDouble(tablo.Rows[i]["ORTDEGER"].ToString());
                    }
                    catch { }
                    try
                    {
                        afiyat = Convert.ToDouble(tablo.Rows[i]["AFIYAT"].ToString());
                    }
                    catch { }
                    try
                    {
                        satisfiyat = Convert.ToDouble(tablo.Rows[i]["SFIYAT"].ToString());
                    }
                    catch { }

                    // Outflows are negative, so adding gives the net quantity. Example: 100 in and
                    // -30 out give 70.
                    stokanabrm = stokgiris + stokcikis;



                    // The card date is clamped to 1 January of the report year, so farkgun counts
                    // days since the later of card creation and year start. A missing or
                    // unparsable date also falls back to 1 January.
                    DateTime kartacilisitarih = System.DateTime.Today;
                    try
                    {
                        kartacilisitarih = Convert.ToDateTime(tablo.Rows[i]["KARTACILISTARIHI"].ToString());
                    }
                    catch
                    {
                        kartacilisitarih = yilbasitarih;
                    }
                    if (kartacilisitarih < yilbasitarih)
                    {
                        kartacilisitarih = yilbasitarih;
                    }
                    TimeSpan ts = System.DateTime.Today - kartacilisitarih;
                    double farkgun = ts.TotalDays;


                    double btn = 0;
                    double cek = 0;
                    try
                    {
                        btn = Convert.ToDouble(tablo.Rows[i]["SONALISFIYAT"].ToString());
                    }
                    catch { }
                    try
                    {
                        cek = Convert.ToDouble(tablo.Rows[i]["SONSATISFIYAT"].ToString());
                    }
                    catch { }
                    // With no recorded sale, the last sale date stays at 1 January of the report
                    // year.
                    DateTime sonsatistarihi = yilbasitarih;
                    try
                    {
                        sonsatistarihi = Convert.ToDateTime(tablo.Rows[i]["SONSATISTARIHI"].ToString());
                    }
                    catch { }

                    TimeSpan ts2 = System.DateTime.Today.Date - sonsatistarihi;
                    // Items unsold for more than 15 days with positive stock go to the no-movement
                    // list, valued at average cost. This runs before the unit swap below, so it
                    // always uses the first unit and the unconverted quantity.
                    if (ts2.TotalDays > 15)
                    {
                      

                        if (stokanabrm > 0)
                        {
                         
                            this.Invoke(new EmptyDelegate(delegate()
                            {
                                HareketGormeyenEkle(kod, adi, stokanabrm, stokanabrm * ortdeger, birim1, sonsatistarihi, grupadi);


                            }));
                        }

                    }
                    double gunlukort = 0;
                    // For swapped items the two units trade places, the quantity is multiplied by
                    // CARPANI and the average cost divided by it. Example: 70 with CARPANI 12
                    // becomes 840, and a cost of 24 becomes 2.
                    if (tablo.Rows[i]["BIRIMSETITERS"].ToString() == "1")
                    {
                        birim1 = tablo.Rows[i]["BRM2"].ToString();
                        birim2 = tablo.Rows[i]["BRM1"].ToString();

                        stokanabrm = stokanabrm * apt;
                        ortdeger = ortdeger / apt;

                        // stokcikisyil, this year's outflow, is negative, and the -1 turns it into a
                        // positive sales value. Example: -30 × -1 × 10 = 300.
                        double cikis = (stokcikisyil * -1 * apt * satisfiyat);
                        if (cikis != double.NaN)
                        {
                            toplamcikis = toplamcikis + cikis;
                            if (farkgun != double.NaN && farkgun != 0)
                            {

                                // Daily sales value is the yearly outflow value divided by the
                                // days elapsed. Example: 300 over 60 days gives 5. It is added to
                                // both the category and overall daily totals.
                                gunlukort = (cikis / farkgun);
                                hesapguntoplamlari = hesapguntoplamlari + (cikis / farkgun);
                                hesapguntoplamlariGENEL = hesapguntoplamlariGENEL + (cikis / farkgun);
                            }
                        }
                    }
                    else
                    {
                        // Same calculation without the CARPANI factor for items whose units are
                        // not swapped.
                        double cikis = (stokcikisyil * -1 * satisfiyat);
                        if (cikis != double.NaN)
                        {
                            toplamcikis = toplamcikis + cikis;
                            if (farkgun != double.NaN && farkgun != 0)
                            {

                                gunlukort = (cikis / farkgun);
                                hesapguntoplamlari = hesapguntoplamlari + (cikis / farkgun);
                                hesapguntoplamlariGENEL = hesapguntoplamlariGENEL + (cikis / farkgun);
                            }

                        }
                    }






                    // Net values use the weighted average cost, and gross values use the
                    // VAT-excluded sales price.
                    toplamnet = toplamnet + (stokanabrm * ortdeger);
                    toplambrut = toplambrut + (stokanabrm * satisfiyat);

                    geneltoplamstoknet = geneltoplamstoknet + (stokanabrm * ortdeger);
                    geneltoplamstokbrut = geneltoplamstokbrut + (stokanabrm * satisfiyat);



                    // Days of stock equal stock value at sales price divided by daily sales value.
                    // Example: 70 × 10 / 5 = 140. Double division does not throw, so gunlukort = 0
                    // stores Infinity or NaN rather than reaching the catch.
                    double okd = 0;
                    try
                    {
                        okd = stokanabrm * satisfiyat / gunlukort;
                    }
                    catch { }
                    tablotumgrup.Rows.Add(new object[]{grupadi,
                                         kod,
                                         adi,
                                         stokanabrm,
                                         birim1,
                                         stokanabrm*satisfiyat,
                                         stokanabrm*ortdeger,sonsatistarihi,okd});



                }




                // The loop only writes a category row when the next category starts, so the last
                // category's subtotal is written here. After that the pie chart is drawn from
                // tablografikurungrubu.
                this.Invoke(new EmptyDelegate(delegate()
                {
                    UrunGrubuSatiriEkle(grupadi, toplambrut, toplamnet, hesapguntoplamlari);
                    grafikyap_datatabledenpasta(chartControl1, tablografikurungrubu);

                }));



                // Top100Doldur runs only after every item row has been added to tablotumgrup.
                this.Invoke(new EmptyDelegate(delegate()
                {
                    Top100Doldur();


                }));


                // These three chart and total updates are queued with BeginInvoke, so this thread
                // does not wait for them to finish.
                this.BeginInvoke(new EmptyDelegate(delegate()
                {
                    UrunGrubuGrafikCiz();

                }));






                this.BeginInvoke(new EmptyDelegate(delegate()
                {
                    StokPayiGrafikCiz();


                }));
                this.BeginInvoke(new EmptyDelegate(delegate()
                {
                    HareketGormeyenlerToplamEkle();
                 
                }));



                // The grand totals shown are the whole-report sums and the item count gathered
                // across all rows.
                this.Invoke(new EmptyDelegate(delegate()
                {
                    ToplamlariYaz(geneltoplamstoknet, geneltoplamstokbrut, urunsayisi, hesapguntoplamlariGENEL);


                }));

                this.Invoke(new EmptyDelegate(delegate()
                {
                    ZamanlayicilariBaslat();


                }));

                this.Invoke(new EmptyDelegate(delegate()
                {
                    TamamlandiGoster();


                }));



                this.Invoke(new EmptyDelegate(delegate()
                {



                }));


            }
            catch (Exception ex)
            {
             
                // On failure the timers are restarted, then the marquee is stopped and the
                // exception message is shown on the form's thread.
                this.Invoke(new EmptyDelegate(delegate()
                {
                    ZamanlayicilariYenidenBaslat();

                }));

                this.Invoke(new EmptyDelegate(delegate()
                {
                    marqueeProgressBarControl1.Properties.Stopped = true;
                    MessageBox.Show(ex.Message);


                }));
            }






        }

        /// <summary>
        /// Splits the text on commas, trims spaces and single quotes from each piece and keeps only
        /// pieces that parse as integers. Example: "1, '2', x" gives "1,2". Null or wholly invalid
        /// input gives "".
        /// </summary>
        private string AmbarListesiTemizle(string metin)
        {
            List<string> ambarlar = new List<string>();
            if (metin != null)
            {
                foreach (string parca in metin.Split(','))
                {
                    int ambarno;
                    if (int.TryParse(parca.Trim().Trim('\''), out ambarno))
                    {
                        ambarlar.Add(ambarno.ToString());
                    }
                }
            }
            return string.Join(",", ambarlar);
        }

        /// <summary>
        /// Replaces any existing series with one pie series bound to the table. Column 0 supplies
        /// the slice labels and column 1 the slice values.
        /// </summary>
        private void grafikyap_datatabledenpasta(DevExpress.XtraCharts.ChartControl grafik, DataTable tablo)
        {

            grafik.Series.Clear();
            DevExpress.XtraCharts.Series serieskasalar = new DevExpress.XtraCharts.Series();
            serieskasalar.DataSource = tablo;
            serieskasalar.ArgumentDataMember = tablo.Columns[0].ColumnName;
            serieskasalar.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Auto;
            serieskasalar.View = new DevExpress.XtraCharts.PieSeriesView();
            // {A} is the slice label, {V:n1} the value with one decimal and {VP:0%} the slice's
            // share of the whole as a percentage.
            serieskasalar.Label.TextPattern = "{A} - Tutar: {V:n1} - Pay: {VP:0%}";
            serieskasalar.ValueDataMembers.AddRange(new string[] { tablo.Columns[1].ColumnName });

            grafik.Series.Add(serieskasalar);

        }




    }
}
