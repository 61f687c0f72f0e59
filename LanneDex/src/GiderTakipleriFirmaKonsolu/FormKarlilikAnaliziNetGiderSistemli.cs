/*
 * Builds a per-document, per-stock profitability report from Netsis sales data for one firm and
 * period. Each sale is costed from stock receipt layers held in a per-user temp table.
 * RaporlaNetsis first runs one aggregated SQL query over sales invoices and dispatches. For each
 * result row it loads, once per stock code, all receipts up to the end date into
 * TBL_RAPOR_FIFOTEMP, reserves the on-hand quantity against the newest layers, then consumes the
 * rest newest-first to price the sold quantity. Running totals, together with expense and
 * price-difference figures typed into the form, give gross and net profit; these are upserted into
 * FirmaKarlilikTablosu and the row table is bound to the pivot grid.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPivotGrid;
using SeltaNo;
using Kutuphanem;
using Netsis_Kutuphanesi;
using Datatable_islem = Kutuphanem.Datatable_islem;
using sqlsorgularım = Kutuphanem.sqlsorgularım;
using System;
using System.Data;
using System.Linq;
using Microsoft.Win32;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Security.Cryptography;
using LanneDex;


namespace LanneDex.GiderTakipleriFirmaKonsolu
{
    public partial class FormKarlilikAnaliziNetGiderSistemli :DevExpress.XtraEditors.XtraForm
    {
        
         
        /// <summary>
        /// Returns the filled report table, or null after showing the error if anything throws.
        /// tarihbas and tarihbit bound the sales query by date only. SubeKodu and depokodu are
        /// pasted verbatim into SQL IN lists and skipped when empty. EkstokSorgu is a raw condition
        /// on TBLSTSABIT, skipped when empty or null. As side effects it writes form controls, the
        /// current user's temp layers and the firm's profitability record.
        /// </summary>
        public System.Data.DataTable RaporlaNetsis(DateTime tarihbas, DateTime tarihbit, string EkstokSorgu, string DatabaseName, string SubeKodu, string depokodu)
        {
            try
            {
            // Index 2 is shown while the report runs. The success path sets 3 at the end, and the
            // error path leaves it as it is.
            stateIndicatorComponent1.StateIndex = 2;
            // Start time for the elapsed-time label written after the pivot grid is bound.
            DateTime baslangic = DateTime.Now;
            // Rows are added positionally at the end of the loop, so the column order here must
            // match that object array exactly.
            DataTable dt = new DataTable();
            dt.Columns.Add("Cari Kodu");
            dt.Columns.Add("Cari Ünvanı");
            dt.Columns.Add("Satış Temsilcisi");
            dt.Columns.Add("Belge Tarihi", Type.GetType("System.DateTime"));
            dt.Columns.Add("Belge No");
            dt.Columns.Add("Malzeme Kodu");
            dt.Columns.Add("Malzeme Açıklaması");
            dt.Columns.Add("MiktarAnaBrm", Type.GetType("System.Double"));
            dt.Columns.Add("Brüt Tutar", Type.GetType("System.Double"));
            dt.Columns.Add("Net Tutar", Type.GetType("System.Double"));
            dt.Columns.Add("İsk Tutar", Type.GetType("System.Double"));
            dt.Columns.Add("Kdv Tutar", Type.GetType("System.Double"));
            dt.Columns.Add("Genel Tutar", Type.GetType("System.Double"));
            dt.Columns.Add("Maliyet", Type.GetType("System.Double"));
            dt.Columns.Add("Kar", Type.GetType("System.Double"));
            dt.Columns.Add("Karlılık", Type.GetType("System.Double"));
            dt.Columns.Add("Adet Maliyet", Type.GetType("System.Double"));
            dt.Columns.Add("Faturadaki Net Fiyat", Type.GetType("System.Double"));
            // RaporAciklamasi receives the FIFO status text collected in cek for each row.
            dt.Columns.Add("RaporAciklamasi");
            dt.Columns.Add("Malzeme ÖzelKod1");
            dt.Columns.Add("Malzeme ÖzelKod2");
            dt.Columns.Add("Malzeme ÖzelKod3");
            dt.Columns.Add("Malzeme ÖzelKod4");
            dt.Columns.Add("Malzeme ÖzelKod5");
            dt.Columns.Add("Şube");
            string sql = "";

            // STOCKREF and MALZEMEKODU both carry TBLSTHAR.STOK_KODU. The loop uses STOCKREF in
            // the receipts query, and MALZEMEKODU as the temp-table key and output value.
            sql = " SELECT [STOCKREF]=TBLSTHAR.STOK_KODU ,";
            sql = sql + " [CARIKODU]=(TBLFATUIRS.CARI_KODU), ";
            // Names, groups and descriptions are correlated subqueries qualified with
            // DatabaseName, so every returned row runs its own lookups. Text columns are passed
            // through dbo.TRK.
            sql = sql + " [CARIISMI]=(SELECT dbo.TRK(CARI_ISIM) FROM " + DatabaseName + ".DBO.TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU), ";
            sql = sql + " [CariGrup]=(SELECT  dbo.TRK(GRUP_ISIM) FROM  " + DatabaseName + ".DBO.TBLCAGRUP WHERE GRUP_KOD=(SELECT GRUP_KODU FROM " + DatabaseName + ".DBO.TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU)), ";
            // The salesperson text is code, a dash and the description. NULLIF turns an empty
            // description into NULL, which under SQL Server's default null concatenation makes the
            // whole value NULL.
            sql = sql + " [SATICI]=(select dbo.TRK(PLASIYER_KODU)+'-'+NULLIF(dbo.TRK(PLASIYER_ACIKLAMA),'') from  " + DatabaseName + ".DBO.TBLCARIPLASIYER WHERE PLASIYER_KODU=TBLFATUIRS.PLA_KODU ), ";
            // FATURATURU labels the document kind from FTIRSIP, TIPI and the stock card's KOD_5.
            // Under the filter added near the end of the WHERE clause, only the FTIRSIP 1 and 3
            // branches can be reached.
            sql = sql + " [FATURATURU]=CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE (SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "' THEN 'Verilen Hizmet' WHEN '91' THEN 'Gider Farkı Faturası' ELSE (CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 'Alıştan İade Faturası' ELSE 'Satış Faturası' END) END  )  ";
            sql = sql + " WHEN TBLFATUIRS.FTIRSIP='2' THEN (CASE (SELECT KOD_5 from " + DatabaseName + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "' THEN 'Alınan Hizmet'  WHEN '91' THEN 'Gider Faturası' ELSE (CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 'Satıştan İade Faturası' ELSE 'Mal Alım Faturası' END) END  )  ";
            sql = sql + " WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 'Alıştan İade İrsaliyesi' ELSE 'Satış İrsaliyesi' END)  ";
            sql = sql + " WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 'Satıştan İade İrsaliyesi' ELSE 'Mal Alım İrsaliyesi' END)  ";
            sql = sql + " ELSE 'Diğer'END , ";
            sql = sql + " [TARIH]=TBLFATUIRS.TARIH,";
            sql = sql + " [Tarih2]=TBLFATUIRS.TARIH,";
            sql = sql + " [FATURANO]=TBLFATUIRS.FATIRS_NO,";
            sql = sql + " [MALZEMEKODU]= TBLSTHAR.STOK_KODU,  ";
            sql = sql + " [MALZEMEACIKLAMASI]=(SELECT dbo.TRK(STOK_ADI) from " + DatabaseName + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
            // Each amount column is SUM(sign * value * quantity). The sign CASE gives -1 for
            // sales-side returns and 1 otherwise, but the WHERE clause keeps only FTIRSIP 1 or 3
            // with TIPI outside 4 and 5, so the sign is always 1 here. Quantity falls back to 1
            // when STHAR_GCMIK is 0 and STHAR_HTUR is 'E', so such a line still counts its price
            // once.
            sql = sql + "  [MIKTARANABRM]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN('4','5') THEN -1  ";
            sql = sql + "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
            sql = sql + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
            sql = sql + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN -1    ";
            sql = sql + "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
            // Gross is the absolute gross unit price times quantity: BF 12.50 with quantity 4
            // gives 50.
            sql = sql + " [BRUT]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN('4','5') THEN -1  ";
            sql = sql + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
            sql = sql + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1   ";
            sql = sql + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN -1  ";
            sql = sql + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
            // Discount is the gap between absolute gross and net unit prices times quantity: BF
            // 12.50, NF 10 and quantity 4 give 10.
            sql = sql + " [ISKTUTARI]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN('4','5') THEN -1  ";
            sql = sql + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
            sql = sql + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
            sql = sql + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN -1    ";
            sql = sql + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF)- ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
            sql = sql + "  [NET]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN('4','5') THEN -1  ";
            sql = sql + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
            sql = sql + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1   ";
            sql = sql + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN -1  ";
            sql = sql + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
            // STHAR_KDV is applied as a percent of net: NF 10, rate 18 and quantity 4 give
            // 10/100*18*4 = 7.2.
            sql = sql + " [KDV]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN('4','5') THEN -1  ";
            sql = sql + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
            sql = sql + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
            sql = sql + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN -1    ";
            sql = sql + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
            // The grand total is net plus that VAT: 40 + 7.2 = 47.2 in the same example.
            sql = sql + " [GENELTOPLAM]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN('4','5') THEN -1  ";
            sql = sql + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
            sql = sql + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1   ";
            sql = sql + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN -1  ";
            sql = sql + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
            sql = sql + "[ACIKLAMA]=dbo.TRK(TBLFATUIRS.ACIKLAMA),  ";
            sql = sql + " [OZELKOD ACIKLAMA1]=(SELECT dbo.TRK(GRUP_ISIM) FROM " + DatabaseName + ".DBO.TBLSTOKKOD1 WHERE GRUP_KOD=(SELECT KOD_1 from " + DatabaseName + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";
            sql = sql + " [IRSALIYETARIHI]=TBLFATUIRS.TARIH,";
            sql = sql + " [IRSALIYENO]=TBLFATUIRS.FATIRS_NO,";
            sql = sql + " [AMBAR]=(SELECT DBO.TRK(DEPO_ISMI) FROM  " + DatabaseName + ".DBO.[TBLSTOKDP] WHERE [DEPO_KODU]=TBLSTHAR.DEPO_KODU ), ";
            sql = sql + "'',";
            sql = sql + "[MALGRUPADI]=(SELECT GRUP_KODU from " + DatabaseName + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ),";
            sql = sql + " [OZELKOD ACIKLAMA2]=(SELECT dbo.TRK(GRUP_ISIM) FROM " + DatabaseName + ".DBO.TBLSTOKKOD2 WHERE GRUP_KOD=(SELECT KOD_2 from " + DatabaseName + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";
            sql = sql + " [OZELKOD ACIKLAMA3]=(SELECT dbo.TRK(GRUP_ISIM) FROM " + DatabaseName + ".DBO.TBLSTOKKOD3 WHERE GRUP_KOD=(SELECT KOD_3 from " + DatabaseName + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";
            sql = sql + " [OZELKOD ACIKLAMA4]=(SELECT dbo.TRK(GRUP_ISIM) FROM " + DatabaseName + ".DBO.TBLSTOKKOD4 WHERE GRUP_KOD=(SELECT KOD_4 from " + DatabaseName + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";
            // The five special-code descriptions reach the Malzeme ÖzelKod1 to ÖzelKod5 output
            // columns through pt, rb, rd, sp and vd.
            sql = sql + " [OZELKOD ACIKLAMA5]=(SELECT dbo.TRK(GRUP_ISIM) FROM " + DatabaseName + ".DBO.TBLSTOKKOD5 WHERE GRUP_KOD=(SELECT KOD_5 from " + DatabaseName + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";
            sql = sql + "[BARKOD1]=(SELECT BARKOD1 from " + DatabaseName + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ),";
            sql = sql + "[BARKOD2]=(SELECT BARKOD2 from " + DatabaseName + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
            sql = sql + "[SUBEKODU]=(TBLFATUIRS.SUBE_KODU) ";
            // A comma join of stock movements and document headers with NOLOCK hints. The join
            // conditions sit in the WHERE clause below.
            sql = sql + " FROM " + DatabaseName + ".DBO.TBLSTHAR  WITH (NOLOCK)  , " + DatabaseName + ".DBO.TBLFATUIRS  WITH (NOLOCK)  ";
            // A movement belongs to a header when document kind, customer (held in
            // STHAR_ACIKLAMA), branch and document number all match.
            sql = sql + " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
            sql = sql + " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
            sql = sql + " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
            sql = sql + " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) ";
            // Movements whose STHAR_HTUR is 'N' are left out.
            sql = sql + " AND (TBLSTHAR.STHAR_HTUR <> 'N') ";
            // SubeKodu must already be a comma-separated SQL list, with quotes if the codes are
            // text. An empty string means no branch filter.
            if (SubeKodu != "")
            {
                sql = sql + " AND (TBLSTHAR.SUBE_KODU IN (" + SubeKodu + ")) ";
            }
            // Same rule for depokodu, which is reused unchanged in the receipts query and in the
            // on-hand call below.
            if (depokodu!="")
            {
                sql = sql + " AND (TBLSTHAR.DEPO_KODU IN (" + depokodu + ")) ";
            }
            

            // Stock cards whose KOD_5 equals FormMenu.NetsisHizmetKartKod5leri are excluded. The
            // value is wrapped in a single pair of quotes.
            sql = sql + " AND (TBLSTHAR.STOK_KODU NOT IN (SELECT STOK_KODU FROM " + DatabaseName + ".DBO.TBLSTSABIT WHERE KOD_5 IN('" + FormMenu.NetsisHizmetKartKod5leri + "') )) ";
            // Both the empty and the null value skip the extra stock condition; anything else is
            // inserted as raw SQL.
            if (EkstokSorgu != "")
            {
                if (EkstokSorgu != null)
                {
                    sql = sql + " AND (TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM " + DatabaseName + ".DBO.TBLSTSABIT WHERE " + EkstokSorgu + " ) ) ";
                }
            }
            // This CASE is 1 only for FTIRSIP 1 or 3 with TIPI not 4 or 5. The report therefore
            // covers non-return sales invoices and sales dispatches only; purchases and all
            // returns evaluate to 0 and drop out.
            sql = sql + " AND (CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 0 ELSE 1 END)  ";
            sql = sql + " WHEN TBLFATUIRS.FTIRSIP='2' THEN  (CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 0 ELSE 0 END)  ";
            sql = sql + " WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 0 ELSE 1 END) ";
            sql = sql + " WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 0 ELSE 0 END)  ELSE 0 END  )=1";
            // Both bounds are built as day-month-year strings parsed with style 103, using only
            // the date part of each parameter, and both ends are inclusive.
            sql = sql + " AND (TBLFATUIRS.TARIH>=CONVERT(DATETIME,'" + tarihbas.Date.Day.ToString() + "-" + tarihbas.Date.Month.ToString() + "-" + tarihbas.Date.Year.ToString() + "',103)  AND TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + tarihbit.Date.Day.ToString() + "-" + tarihbit.Date.Month.ToString() + "-" + tarihbit.Date.Year.ToString() + "',103)) ";
            
            // Grouping by date, stock, customer, salesperson, branch, depot, direction, kind,
            // type, number and description gives one row per such combination, with its line
            // amounts summed.
            sql = sql + " GROUP BY TBLFATUIRS.TARIH,TBLSTHAR.STOK_KODU,TBLFATUIRS.CARI_KODU,CARI_KOD2,TBLFATUIRS.PLA_KODU ";
            sql = sql + " ,TBLFATUIRS.SUBE_KODU,TBLSTHAR.DEPO_KODU,TBLSTHAR.STHAR_GCKOD,TBLFATUIRS.FTIRSIP,TBLFATUIRS.TIPI,TBLFATUIRS.FATIRS_NO,TBLFATUIRS.ACIKLAMA ";
            // Newest documents come first, so within one stock code the later sales are costed
            // first and take the newest remaining layers.
            sql = sql + "  ORDER BY TBLFATUIRS.TARIH DESC , TBLFATUIRS.FATIRS_NO DESC ";

            DataTable sa = new DataTable();
            // Fills sa with the aggregated sales rows. Its row count becomes the progress bar
            // maximum.
            Datatable_islem.data_tablo_doldur_sql_d_source_met(sa, sql, true);

           progressBarControl1.Properties.Maximum = sa.Rows.Count;

            // BrutKatTotal sums row profit, NetCiroTotal sums net sales and SatilanMalinMaliyeti
            // sums FIFO cost over all rows.
            decimal BrutKatTotal = 0;
            decimal NetCiroTotal = 0;
            decimal SatilanMalinMaliyeti = 0;



            // One context spans the whole loop. Layers loaded or consumed for a stock stay tracked
            // and are reused by later rows of the same stock.
            using (OtomasyonSistemleriEntities es = new OtomasyonSistemleriEntities())
            {
                // Deletes all of the current user's temp rows first, so layers from an earlier run
                // never carry into this one. The ordering has no effect on the delete.
                var silek = es.TBL_RAPOR_FIFOTEMP.Where(gir => gir.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi).OrderBy(gir => gir.TARIH).ToList();
                es.TBL_RAPOR_FIFOTEMP.RemoveRange(silek);
                es.SaveChanges();

                for (int i = 0; i < sa.Rows.Count; i++)
                {
                    // Progress is reported as the zero-based row index through backgroundWorker1.
                    backgroundWorker1.ReportProgress(i);
                 
                    string malkod = sa.Rows[i]["STOCKREF"].ToString();
                    string stokkodu = sa.Rows[i]["MALZEMEKODU"].ToString();
                    string malack = sa.Rows[i]["MALZEMEACIKLAMASI"].ToString();
                    string carikod = sa.Rows[i]["CARIKODU"].ToString();
                    string cariisim = sa.Rows[i]["CARIISMI"].ToString();
                    string faturano = sa.Rows[i]["FATURANO"].ToString();
                    string pt = sa.Rows[i]["OZELKOD ACIKLAMA1"].ToString();
                    string rb = sa.Rows[i]["OZELKOD ACIKLAMA2"].ToString();
                    string rd = sa.Rows[i]["OZELKOD ACIKLAMA3"].ToString();
                    string sp = sa.Rows[i]["OZELKOD ACIKLAMA4"].ToString();
                    string vd = sa.Rows[i]["OZELKOD ACIKLAMA5"].ToString();
                    string cariplasiyer = sa.Rows[i]["SATICI"].ToString();
                    string subekodu = sa.Rows[i]["SUBEKODU"].ToString();
                    // A date that fails to convert stays DateTime.MinValue, and each amount below
                    // stays 0 when conversion fails, so one bad cell does not stop the report.
                    DateTime belgetarihi = DateTime.MinValue;
                    try
                    {
                        belgetarihi = Convert.ToDateTime(sa.Rows[i]["TARIH"].ToString());
                    }
                    catch { }

                    decimal NetTutar = 0;
                    try
                    {
                        NetTutar = Convert.ToDecimal(sa.Rows[i]["NET"].ToString());
                    }
                    catch { }


                    decimal BrutTutar = 0;
                    try
                    {
                        BrutTutar = Convert.ToDecimal(sa.Rows[i]["BRUT"].ToString());

                    }
                    catch { }
                    decimal IskTutar = 0;
                    try
                    {
                        IskTutar = Convert.ToDecimal(sa.Rows[i]["ISKTUTARI"].ToString());
                    }
                    catch { }
                    decimal KdvTutar = 0;
                    try
                    {
                        KdvTutar = Convert.ToDecimal(sa.Rows[i]["KDV"].ToString());
                    }
                    catch { }
                    decimal GenelToplam = 0;
                    try
                    {
                        GenelToplam = Convert.ToDecimal(sa.Rows[i]["GENELTOPLAM"].ToString());
                    }
                    catch { }
                    decimal MiktarAnaBrmx = 0;
                    try
                    {
                        MiktarAnaBrmx = Convert.ToDecimal(sa.Rows[i]["MIKTARANABRM"].ToString());
                    }
                    catch { }
                    // cek accumulates the FIFO status text for this row.
                    string cek = "";

              
                  // The count tells whether this stock already has layers for the user in this
                  // run. It relies on the delete made at the start.
                  var cmd = es.TBL_RAPOR_FIFOTEMP.Where(gir=> gir.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi && gir.STOKKODU==stokkodu).OrderBy(gir => gir.TARIH);

                    // Layers are loaded only the first time a stock appears. A stock with no
                    // receipts adds nothing, so it comes back into this branch on each of its
                    // rows.
                    if(cmd.Count()<=0)
                    {
                     
                        // Loads every incoming movement (STHAR_GCKOD 'G') of the stock in branch
                        // FormMenu.BolumNo up to the end date, one row per movement and with no
                        // lower date bound.
                        string sql2 = " SELECT   [CARIKODU]=(TBLSTHAR.STHAR_ACIKLAMA), ";
                    sql2 = sql2 + " [CARIISMI]=(SELECT dbo.TRK(CARI_ISIM) FROM TBLCASABIT WHERE CARI_KOD=TBLSTHAR.STHAR_ACIKLAMA), ";
                    sql2 = sql2 + " [FATURATURU]=CASE WHEN TBLSTHAR.STHAR_FTIRSIP='1' THEN (CASE (SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "' THEN 'Verilen Hizmet' WHEN '91' THEN 'Gider Farkı Faturası' ELSE (CASE  WHEN (SELECT ACIKLAMA FROM TBLFATUIRS WHERE FATIRS_NO=TBLSTHAR.FISNO AND CARI_KODU=TBLSTHAR.STHAR_ACIKLAMA AND TARIH=TBLSTHAR.STHAR_TARIH AND FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) IN('4','5')  THEN 'Alıştan İade Faturası' ELSE 'Satış Faturası' END) END  )  ";
                    sql2 = sql2 + " WHEN TBLSTHAR.STHAR_FTIRSIP='2' THEN (CASE (SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "' THEN 'Alınan Hizmet'  WHEN '91' THEN 'Gider Faturası' ELSE (CASE  WHEN (SELECT ACIKLAMA FROM TBLFATUIRS WHERE FATIRS_NO=TBLSTHAR.FISNO AND CARI_KODU=TBLSTHAR.STHAR_ACIKLAMA AND TARIH=TBLSTHAR.STHAR_TARIH AND FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) IN('4','5')  THEN 'Satıştan İade Faturası' ELSE 'Mal Alım Faturası' END) END  )  ";
                    sql2 = sql2 + " WHEN TBLSTHAR.STHAR_FTIRSIP='3' THEN ( CASE  WHEN (SELECT ACIKLAMA FROM TBLFATUIRS WHERE FATIRS_NO=TBLSTHAR.FISNO AND CARI_KODU=TBLSTHAR.STHAR_ACIKLAMA AND TARIH=TBLSTHAR.STHAR_TARIH AND FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) IN('4','5')  THEN 'Alıştan İade İrsaliyesi' ELSE 'Satış İrsaliyesi' END)  ";
                    sql2 = sql2 + " WHEN TBLSTHAR.STHAR_FTIRSIP='4' THEN ( CASE  WHEN (SELECT ACIKLAMA FROM TBLFATUIRS WHERE FATIRS_NO=TBLSTHAR.FISNO AND CARI_KODU=TBLSTHAR.STHAR_ACIKLAMA AND TARIH=TBLSTHAR.STHAR_TARIH AND FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) IN('4','5')  THEN 'Satıştan İade İrsaliyesi' ELSE 'Mal Alım İrsaliyesi' END)  ";
                    sql2 = sql2 + " ELSE 'Diğer'END , ";
                    sql2 = sql2 + " [FATURATARIHI]=TBLSTHAR.STHAR_TARIH,";
                    sql2 = sql2 + " [FATURANO]=TBLSTHAR.FISNO,";
                    // Quantities and amounts here are per movement, unsigned and unsummed. The
                    // zero-quantity 'E' line again counts as 1.
                    sql2 = sql2 + "  [MIKTARANABRM]=(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END), ";
                    sql2 = sql2 + " [BRUT]=( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END) , ";
                    sql2 = sql2 + " [MALZEMEKODU]= TBLSTHAR.STOK_KODU,  ";
                    sql2 = sql2 + " [MALZEMEADI]=(SELECT dbo.TRK(STOK_ADI) from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
                    sql2 = sql2 + " [ISKTUTARI]= ( ABS(TBLSTHAR.STHAR_BF)- ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END), ";
                    sql2 = sql2 + " [NET]=( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END), ";
                    sql2 = sql2 + " [KDV]=  ( ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END) , ";
                    sql2 = sql2 + "[ACIKLAMA]=(SELECT dbo.TRK(ACIKLAMA) FROM TBLFATUIRS WHERE FATIRS_NO=TBLSTHAR.FISNO AND CARI_KODU=TBLSTHAR.STHAR_ACIKLAMA AND TARIH=TBLSTHAR.STHAR_TARIH AND FTIRSIP=TBLSTHAR.STHAR_FTIRSIP),  ";
                    sql2 = sql2 + " [OZELKOD ACIKLAMA1]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD1 WHERE GRUP_KOD=(SELECT KOD_1 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )) ";
                    sql2 = sql2 + " FROM TBLSTHAR  WHERE    ";
                    sql2 = sql2 + " (TBLSTHAR.STHAR_GCKOD ='G') ";
                    // The branch list comes from FormMenu.BolumNo rather than SubeKodu.
                    sql2 = sql2 + " AND (TBLSTHAR.SUBE_KODU IN (" + FormMenu.BolumNo + ")) ";
                    // The stock code is the one value here escaped by doubling single quotes.
                    sql2 = sql2 + " AND (TBLSTHAR.STOK_KODU IN ('" + malkod.Replace("'", "''") + "')) ";

                    if (depokodu != "")
                    {
                        sql2 = sql2 + " AND (TBLSTHAR.DEPO_KODU IN (" + depokodu + ")) ";
                    }
                        // Only the end date limits receipts, so layers can come from before the
                        // report period.
                        sql2 = sql2 + " AND ( TBLSTHAR.STHAR_TARIH<=CONVERT(DATETIME,'" + tarihbit.Date.Day.ToString() + "-" + tarihbit.Date.Month.ToString() + "-" + tarihbit.Date.Year.ToString() + "',103)) ";

                    sql2 = sql2 + "  ORDER BY TBLSTHAR.STHAR_TARIH DESC   ";

                    DataTable dataistenir = new DataTable();
                        Datatable_islem.data_tablo_doldur_sql_d_source_met(dataistenir, sql2, false);


                        for (int j = 0; j < dataistenir.Rows.Count; j++)
                        {
                            // Each receipt becomes one layer: GIRIS and KALAN start at its
                            // quantity, and NETFIYAT is its net amount per unit.
                            decimal FaturaMiktarAnaBrm = 0;
                            try
                            {
                                FaturaMiktarAnaBrm = Convert.ToDecimal(dataistenir.Rows[j]["MIKTARANABRM"].ToString());
                            }
                            catch { }
                            decimal NetFatura = 0;
                            try
                            {
                                NetFatura = Convert.ToDecimal(dataistenir.Rows[j]["NET"].ToString());
                            }
                            catch { }

                            decimal GirisFiyati = 0;
                            try
                            {
                                // Unit cost is net over quantity, so 250 over 10 gives 25. A zero
                                // quantity throws DivideByZeroException for decimals, leaving the
                                // price at 0.
                                GirisFiyati = NetFatura / FaturaMiktarAnaBrm;
                            }
                            catch { }
                            // Layers whose date cannot be read keep this fixed early date and sort
                            // as the oldest.
                            DateTime FaturaTarihi = Convert.ToDateTime("01-01-1990");
                            try
                            {
                                FaturaTarihi = Convert.ToDateTime(dataistenir.Rows[j]["FATURATARIHI"].ToString());
                            }
                            catch { }

                            TBL_RAPOR_FIFOTEMP gg = new TBL_RAPOR_FIFOTEMP();
                            gg.STOKKODU = stokkodu;
                            gg.FISNO = dataistenir.Rows[j]["FATURANO"].ToString();
                            gg.GIRIS = FaturaMiktarAnaBrm;
                            gg.KALAN = FaturaMiktarAnaBrm;
                            gg.KULLANICI = FormMenu.AktifKullanici.KullaniciAdi;
                            gg.NETFIYAT = GirisFiyati;
                            gg.STOKADI = dataistenir.Rows[j]["MALZEMEADI"].ToString();
                            gg.TARIH = FaturaTarihi;
                            es.TBL_RAPOR_FIFOTEMP.Add(gg);
                        }
                        // Saves the new layers so the database queries that follow return them.
                        es.SaveChanges();
                        // From here the layers are walked newest first.
                        cmd = es.TBL_RAPOR_FIFOTEMP.Where(gir => gir.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi && gir.STOKKODU == stokkodu).OrderByDescending(gir => gir.TARIH);

                        // The value from NetsisRaporlari.StokDurumuGetirMiktarAnaBrm for this
                        // stock, branch and depot at the end date is reserved against the newest
                        // layers. That quantity never reaches the cost calculation.
                        decimal devircemik = Convert.ToDecimal(Netsis_Kutuphanesi.NetsisRaporlari.StokDurumuGetirMiktarAnaBrm(FormMenu.BolumNo, depokodu, tarihbit, false, stokkodu));

                    // Reservation example, newest first: layer C holds 4 and B holds 6, and 7 is
                    // reserved. C drops to 0 with 3 left to reserve, B drops to 3, and older
                    // layers stay whole. A reserve of zero or less leaves all layers untouched.
                    if (devircemik>0)
                        {
                            foreach (TBL_RAPOR_FIFOTEMP veri in cmd.ToList())
                            {
                                if (devircemik > 0)
                                {
                                    if (veri.KALAN > devircemik)
                                    {
                                        veri.KALAN = veri.KALAN - devircemik;
                                        devircemik = 0;
                                    }
                                    else
                                    {
                                        devircemik = devircemik - veri.KALAN.Value;
                                        veri.KALAN = 0;
                                    }
                                }
                            }
                        }
                        // Persists the reserved KALAN values.
                        es.SaveChanges();
                    }
                        // Runs for every row, whether or not layers were just loaded. It returns
                        // the current layers newest first, including what earlier rows of this
                        // stock consumed.
                        cmd = es.TBL_RAPOR_FIFOTEMP.Where(gir => gir.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi && gir.STOKKODU == stokkodu).OrderByDescending(gir => gir.TARIH);

                    // AnaBrmFiyat holds the sold quantity still to be costed, starting at the
                    // row's quantity.
                    decimal AnaBrmFiyat = MiktarAnaBrmx;
                   
                    decimal SonMiktar = 0;
                    decimal Sonuc2 = 0;
                    // Sold quantity comes from the newest remaining layers first. Sonuc2 adds
                    // quantity times layer price, and SonMiktar adds the quantity covered.
                    // Example: A holds 5 at 12 and B holds 10 at 10, and 8 are sold. A gives 5 for
                    // 60, B gives 3 for 30 and keeps 7, so the cost is 90 for 8 units.
                    foreach (TBL_RAPOR_FIFOTEMP veri2 in cmd.ToList())
                    {
                        if (AnaBrmFiyat > 0)
                        {
                            // A larger layer covers the rest of the need and keeps the difference.
                            // An equal or smaller layer is emptied, and an already empty layer
                            // adds nothing.
                            if  ( veri2.KALAN > AnaBrmFiyat)
                            {
                                veri2.KALAN = veri2.KALAN - AnaBrmFiyat;
                                Sonuc2 = Sonuc2 + (AnaBrmFiyat * veri2.NETFIYAT.Value);
                                SonMiktar = SonMiktar + AnaBrmFiyat;
                                AnaBrmFiyat = 0;
                            }
                            else
                            {
                                AnaBrmFiyat = AnaBrmFiyat - veri2.KALAN.Value;
                                Sonuc2 = Sonuc2 + (veri2.KALAN.Value * veri2.NETFIYAT.Value);
                                SonMiktar = SonMiktar + veri2.KALAN.Value;
                                veri2.KALAN = 0;
                            }
                        }

                    }

                    // When layers cover less than the sold quantity, cost is scaled by the average
                    // price found: 6 units costing 60 against 10 sold gives 60/6*10 = 100. A sold
                    // quantity of zero or less never enters this branch and is reported as full
                    // FIFO with cost 0.
                    if (SonMiktar < MiktarAnaBrmx )
                    {
                        if(SonMiktar>0)
                        {
                            try
                            {
                                Sonuc2 = Sonuc2 / SonMiktar * MiktarAnaBrmx;
                            }
                            catch { }

                            cek = cek + "Ağırlıklı Fifo Hesaplaması Gerçekleşti."
                            + "(Fifo:" + SonMiktar.ToString("n0") + " , Toplam: " +  MiktarAnaBrmx.ToString("n0") + ")  ";

                        }
                        else
                        {
                            // With no layer quantity at all, cost is set equal to net sales, so
                            // the row adds zero profit.
                            cek = cek + "Giriş Bulunamadı! Karlılık Hesaplanmayacak! ";
                            Sonuc2 = NetTutar;


                        }
                       
                       
                    }
                    else
                    {
                        cek = cek + "Tam Fifo Hesaplaması Gerçekleşti. ";
                       
                    }

                    // Persists the consumed KALAN values so later rows of this stock start from
                    // them.
                    es.SaveChanges();

                    // Profit is net sales minus FIFO cost.
                    decimal karapor = NetTutar - Sonuc2;
                    decimal karlilikoran = 0;
                    // The ratio is profit as a percent of cost: net 120 and cost 90 give 30/0.9 =
                    // 33.33. A zero cost makes the decimal division throw, leaving the ratio at 0.
                    try { karlilikoran = karapor / (Sonuc2 / 100); }
                    catch { }

                    

                    BrutKatTotal = BrutKatTotal + karapor;
                    NetCiroTotal = NetCiroTotal + NetTutar;
                    SatilanMalinMaliyeti= SatilanMalinMaliyeti + Sonuc2;

                  

                    // Unit cost and invoice unit net price are divided by quantity only when it is
                    // non-zero; otherwise they are 0.
                    dt.Rows.Add(new object[] {carikod,cariisim,cariplasiyer,belgetarihi, faturano, stokkodu, malack,MiktarAnaBrmx,BrutTutar,NetTutar,IskTutar,KdvTutar,GenelToplam, Sonuc2, karapor, karlilikoran, MiktarAnaBrmx != 0 ? Sonuc2 / MiktarAnaBrmx : 0m, MiktarAnaBrmx != 0 ? NetTutar / MiktarAnaBrmx : 0m, cek, pt, rb, rd, sp, vd, subekodu });
                }

            }

            textEditBrutKar.Text = BrutKatTotal.ToString("N2");
            decimal BrutCiroOran = 0;
           // The gross ratio is total profit as a percent of total cost of sales, and stays 0 when
           // that cost totals zero.
           try { BrutCiroOran = BrutKatTotal / (SatilanMalinMaliyeti/100); }
            catch { }
            textEditBrutkarlilikoran.Text =BrutCiroOran.ToString("N2");

           

            // Expense, issued and received price-difference totals are read from the form's text
            // boxes. Empty or unparsable text counts as 0.
            decimal gider = 0;
            try
            {
                gider = Convert.ToDecimal(textEditGiderToplami.Text);
            }
            catch { }


            decimal KesilenFatura = 0;
            try
            {
                KesilenFatura = Convert.ToDecimal(textEditKesilenFiyatFarki.Text);
            }
            catch { }

            decimal AlinanHizmetFaturasi = 0;
            try
            {
                AlinanHizmetFaturasi = Convert.ToDecimal(textEditAlinanFiyatFarki.Text);
            }
            catch { }

            // Net profit subtracts expenses and received invoices and adds issued ones: gross
            // 1000, expense 300, received 50 and issued 20 give 670.
            decimal NetKar = BrutKatTotal - gider - AlinanHizmetFaturasi + KesilenFatura;


          
            textEditNetKar.Text = (NetKar).ToString("N2");
            decimal NetKarlilikOran = 0;
            try 
            {
                // The net ratio uses the same cost-of-sales base as the gross ratio, and stays 0
                // when that base is zero.
                NetKarlilikOran = NetKar / (SatilanMalinMaliyeti / 100);
                }
            catch { }
            textEditNetKarlilikOrani.Text = NetKarlilikOran.ToString("N2");

            
            // A second, separate context writes one summary record per firm and period.
            using (OtomasyonSistemleriEntities es = new OtomasyonSistemleriEntities())
            {
         
            // The record is keyed by GelenFirmaId and the dates in dateEdit1 and dateEdit2, not by
            // the tarihbas and tarihbit parameters. An existing record is overwritten; otherwise a
            // new one is added.
            FirmaKarlilikTablosu fk = es.FirmaKarlilikTablosu.Where(k => k.FirmaId == GelenFirmaId && k.Baslangic == dateEdit1.DateTime.Date && k.Bitis ==dateEdit2.DateTime.Date).FirstOrDefault();
                if (fk !=null)
                {
                        fk.BrutKar = BrutKatTotal;
                        fk.NetCiro = NetCiroTotal;
                        fk.SatilanMalinMaliyeti = SatilanMalinMaliyeti;
                        fk.BrutKarlilik =  BrutCiroOran;
                        fk.KesilenFatura = KesilenFatura;
                        fk.NetKar = NetKar;
                        fk.NetKarlilik = NetKarlilikOran;
                        fk.AlinanHizmetFatura = AlinanHizmetFaturasi;
                        fk.GuncellemeTarihi = DateTime.Now;
                        fk.Gider = gider;

                    }
                else
                {
                    fk = new FirmaKarlilikTablosu();
                        fk.Baslangic = dateEdit1.DateTime.Date;
                        fk.Bitis = dateEdit2.DateTime.Date;
                        fk.FirmaId = GelenFirmaId;
                        fk.NetCiro = NetCiroTotal;
                        fk.SatilanMalinMaliyeti = SatilanMalinMaliyeti;
                        fk.BrutKar = BrutKatTotal;
                        fk.BrutKarlilik = BrutCiroOran;
                        fk.KesilenFatura = KesilenFatura;
                        fk.NetKar = NetKar;
                        fk.Gider = gider;
                        fk.NetKarlilik = NetKarlilikOran;
                        fk.AlinanHizmetFatura = AlinanHizmetFaturasi;
                        fk.GuncellemeTarihi = DateTime.Now;
                    es.FirmaKarlilikTablosu.Add(fk);
                }
                es.SaveChanges();
               
             }
            
          // Binds the row table to the pivot grid, with pivotGridControl1_CustomCellDisplayText2
          // attached to its CustomCellDisplayText event.
          pivotGridControlMalzemeOzet.CustomCellDisplayText += pivotGridControl1_CustomCellDisplayText2;
            pivotGridControlMalzemeOzet.DataSource = dt;
            TimeSpan son;
             son = DateTime.Now - baslangic;
            // Shows the Hours, Minutes, Seconds and Milliseconds components of the elapsed
            // TimeSpan.
            labelControlRaporlamaZamani.Text = "Raporlama Zamanı : " + son.Hours.ToString() + "Saat, " + son.Minutes.ToString() + " Dakika, " + son.Seconds.ToString() + " Saniye, " + son.Milliseconds.ToString() + " Milisaniyedir.";
            simpleButtonRaporla.Enabled = true;
            stateIndicatorComponent1.StateIndex = 3;
           // Fills the progress bar to its maximum on success.
           progressBarControl1.EditValue = progressBarControl1.Properties.Maximum;
            return dt;
            }
            catch (Exception Hata)
            {
                // Any exception, including SQL and database errors, is shown with full details.
                // The button is re-enabled and null is returned, while the state indicator and any
                // temp rows already saved stay as they were.
                FormMesaj.ShowBox("Hata : " + Hata.ToString(), Hata.Message, 999, FormMesaj.MesajTuru.Hata);
                simpleButtonRaporla.Enabled = true;
                return null;
            }

        }
    }
}
