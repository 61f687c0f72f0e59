/*
 * Builds the Netsis profitability report. One query sums the period's sales invoice and dispatch
 * lines per document, stock and warehouse. Each summed line is then costed by the method chosen in
 * comboBoxEditMaliyetTuru (FIFO layers, last purchase price or the stock card's purchase price),
 * and profit and margin are derived from its net amount. FIFO layers are kept per user in
 * TBL_RAPOR_FIFOTEMP through one Entity Framework context, so what one line consumes is carried to
 * the next line of the same stock. The result table is bound to a grid and two pivots, then
 * returned.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data.SqlClient;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraNavBar;
using Kutuphanem;
using System.Linq;
using DevExpress.XtraTab;
using SeltaNo;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormKarlilikAnalizi : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// tarihbas and tarihbit bound the sales lines, and tarihbit also caps the entry movements
        /// and the on-hand quantity used by FIFO. EkstokSorgu, when neither null nor empty, is a
        /// condition on TBLSTSABIT columns that narrows the stocks.
        /// </summary>
        public DataTable RaporlaNetsis(DateTime tarihbas,DateTime tarihbit, string EkstokSorgu)
        {
            string sqlkomut;
            DataTable stokhareketleri = new DataTable();

            EmptyDelegate donustur;
            try
            {
                // Start time for the elapsed-time label written at the end.
                DateTime Raporlamabaslangici = DateTime.Now;

                

                // A warehouse is required; with an empty field the method returns null before
                // running any query.
                if (textEditAmbarNo.Text == "")
                {
                    FormMesaj.ShowBox("Ambar kodu Seçilmemiş!", "Dikkat!", 99, FormMesaj.MesajTuru.Hata);
                    return null;
                }

                // Parsed once and reused by every query below. A non-integer item throws, and the
                // outer catch handles it.
                string ambarListesi = AmbarListesi(textEditAmbarNo.Text);


                // Rows are added positionally at the end of the loop, so a column added or moved
                // here must be matched at the same position in that Rows.Add call.
                DataTable YeniTablo = new DataTable();
                YeniTablo.Columns.Add("Cari Kodu");   
                YeniTablo.Columns.Add("Cari Ünvanı");
                YeniTablo.Columns.Add("Satış Temsilcisi");
                // Typed columns let the grid and pivots sort by date and sum numerically. The
                // loop's decimal values are stored into these Double columns.
                YeniTablo.Columns.Add("Belge Tarihi",System.Type.GetType("System.DateTime"));
                YeniTablo.Columns.Add("Belge No");
                YeniTablo.Columns.Add("Malzeme Kodu");
                YeniTablo.Columns.Add("Malzeme Açıklaması");
                YeniTablo.Columns.Add("MiktarAnaBrm",System.Type.GetType("System.Double"));
                YeniTablo.Columns.Add("Brüt Tutar",System.Type.GetType("System.Double"));
                YeniTablo.Columns.Add("Net Tutar",System.Type.GetType("System.Double"));
                YeniTablo.Columns.Add("İsk Tutar",System.Type.GetType("System.Double"));
                YeniTablo.Columns.Add("Kdv Tutar",System.Type.GetType("System.Double"));
                YeniTablo.Columns.Add("Genel Tutar",System.Type.GetType("System.Double"));
                YeniTablo.Columns.Add("Maliyet",System.Type.GetType("System.Double"));
                YeniTablo.Columns.Add("Kar",System.Type.GetType("System.Double"));
                YeniTablo.Columns.Add("Karlılık",System.Type.GetType("System.Double"));
                YeniTablo.Columns.Add("Adet Maliyet",System.Type.GetType("System.Double"));
                YeniTablo.Columns.Add("Faturadaki Net Fiyat",System.Type.GetType("System.Double"));
                YeniTablo.Columns.Add("RaporAciklamasi");
                YeniTablo.Columns.Add("Malzeme ÖzelKod1");
                YeniTablo.Columns.Add("Malzeme ÖzelKod2");
                YeniTablo.Columns.Add("Malzeme ÖzelKod3");
                YeniTablo.Columns.Add("Malzeme ÖzelKod4");
                YeniTablo.Columns.Add("Malzeme ÖzelKod5");
                YeniTablo.Columns.Add("Adet Masraf",System.Type.GetType("System.Double"));
                YeniTablo.Columns.Add("Adet Maliyet MasrafHaric",System.Type.GetType("System.Double"));
                YeniTablo.Columns.Add("Malzeme Grubu");
                




                sqlkomut = "";
                // STOCKREF and MALZEMEKODU both hold STOK_KODU. STOCKREF is placed into the
                // follow-up SQL, and MALZEMEKODU keys the FIFO layers.
                sqlkomut = " SELECT [STOCKREF]=TBLSTHAR.STOK_KODU ,";
                sqlkomut += " [CARIKODU]=(TBLFATUIRS.CARI_KODU), ";
                sqlkomut += " [CARIISMI]=(SELECT dbo.TRK(CARI_ISIM) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU), ";
                sqlkomut += " [CariGrup]=(SELECT  dbo.TRK(GRUP_ISIM) FROM  TBLCAGRUP WHERE GRUP_KOD=(SELECT GRUP_KODU FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU)), ";
                // NULLIF turns an empty salesperson description into NULL. Under default settings,
                // concatenating with NULL yields NULL, so such a salesperson shows no text.
                sqlkomut += " [SATICI]=(select dbo.TRK(PLASIYER_KODU)+'-'+NULLIF(dbo.TRK(PLASIYER_ACIKLAMA),'') from  TBLCARIPLASIYER WHERE PLASIYER_KODU=TBLFATUIRS.PLA_KODU ), ";
                // The line is labelled from FTIRSIP and TIPI. A stock whose KOD_5 equals
                // FormMenu.NetsisHizmetKartKod5leri is labelled as a service.
                sqlkomut += " [FATURATURU]=CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE (SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" +FormMenu.NetsisHizmetKartKod5leri + "' THEN 'Verilen Hizmet' WHEN '91' THEN 'Gider Farkı Faturası' ELSE (CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 'Alıştan İade Faturası' ELSE 'Satış Faturası' END) END  )  ";
                sqlkomut += " WHEN TBLFATUIRS.FTIRSIP='2' THEN (CASE (SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" +FormMenu.NetsisHizmetKartKod5leri + "' THEN 'Alınan Hizmet'  WHEN '91' THEN 'Gider Faturası' ELSE (CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 'Satıştan İade Faturası' ELSE 'Mal Alım Faturası' END) END  )  ";
                sqlkomut += " WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 'Alıştan İade İrsaliyesi' ELSE 'Satış İrsaliyesi' END)  ";
                sqlkomut += " WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 'Satıştan İade İrsaliyesi' ELSE 'Mal Alım İrsaliyesi' END)  ";
                sqlkomut += " ELSE 'Diğer'END , ";
                sqlkomut += " [TARIH]=TBLFATUIRS.TARIH,";
                sqlkomut += " [Tarih2]=TBLFATUIRS.TARIH,";
                sqlkomut += " [FATURANO]=TBLFATUIRS.FATIRS_NO,";
                sqlkomut += " [MALZEMEKODU]= TBLSTHAR.STOK_KODU,  ";
                sqlkomut += " [MALZEMEACIKLAMASI]=(SELECT dbo.TRK(STOK_ADI) from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
                // A sign CASE is multiplied by the quantity, and an 'E' line with zero quantity
                // counts as 1. A sales invoice or dispatch whose TIPI is not 4 or 5 gets factor 1.
                sqlkomut += "  [MIKTARANABRM]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN('4','5') THEN -1  ";
                sqlkomut += "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
                sqlkomut += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
                sqlkomut += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN -1    ";
                sqlkomut += "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                // BRUT is |STHAR_BF| times quantity: a gross price of 12 on 5 units gives 60.
                sqlkomut += " [BRUT]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN('4','5') THEN -1  ";
                sqlkomut += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
                sqlkomut += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1   ";
                sqlkomut += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN -1  ";
                sqlkomut += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                // The discount is the gap between gross and net price times quantity: BF 12, NF
                // 10, 5 units gives 10.
                sqlkomut += " [ISKTUTARI]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN('4','5') THEN -1  ";
                sqlkomut += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
                sqlkomut += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
                sqlkomut += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN -1    ";
                sqlkomut += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF)- ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                // NET is |STHAR_NF| times quantity: NF 10 on 5 units gives 50. This amount is what
                // cost and profit are measured against.
                sqlkomut += "  [NET]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN('4','5') THEN -1  ";
                sqlkomut += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
                sqlkomut += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1   ";
                sqlkomut += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN -1  ";
                sqlkomut += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                // KDV is the net price divided by 100, times the VAT rate, times quantity: NF 10,
                // rate 20, 5 units gives 10.
                sqlkomut += " [KDV]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN('4','5') THEN -1  ";
                sqlkomut += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
                sqlkomut += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
                sqlkomut += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN -1    ";
                sqlkomut += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                // GENELTOPLAM is net plus VAT per unit, times quantity: (10 + 2) × 5 = 60, which
                // is NET 50 plus KDV 10.
                sqlkomut += " [GENELTOPLAM]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN('4','5') THEN -1  ";
                sqlkomut += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
                sqlkomut += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1   ";
                sqlkomut += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN -1  ";
                sqlkomut += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                sqlkomut += "[ACIKLAMA]=dbo.TRK(TBLFATUIRS.ACIKLAMA),  ";
                // Special-code descriptions are found through the stock card's KOD_1 to KOD_5 in
                // the matching TBLSTOKKODn tables. They fill the Malzeme ÖzelKod columns.
                sqlkomut += " [OZELKOD ACIKLAMA1]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD1 WHERE GRUP_KOD=(SELECT KOD_1 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";
                sqlkomut += " [IRSALIYETARIHI]=TBLFATUIRS.TARIH,";
                sqlkomut += " [IRSALIYENO]=TBLFATUIRS.FATIRS_NO,";
                sqlkomut += " [AMBAR]=(SELECT DBO.TRK(DEPO_ISMI) FROM  [TBLSTOKDP] WHERE [DEPO_KODU]=TBLSTHAR.DEPO_KODU ), ";
                sqlkomut += "'',";
                sqlkomut += "[MALGRUPADI]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTGRUP WHERE GRUP_KOD=(SELECT GRUP_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )),";
                sqlkomut += " [OZELKOD ACIKLAMA2]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD2 WHERE GRUP_KOD=(SELECT KOD_2 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";
                sqlkomut += " [OZELKOD ACIKLAMA3]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD3 WHERE GRUP_KOD=(SELECT KOD_3 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";
                sqlkomut += " [OZELKOD ACIKLAMA4]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD4 WHERE GRUP_KOD=(SELECT KOD_4 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";
                sqlkomut += " [OZELKOD ACIKLAMA5]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD5 WHERE GRUP_KOD=(SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";
                sqlkomut += "[BARKOD1]=(SELECT BARKOD1 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ),";
                sqlkomut += "[BARKOD2]=(SELECT BARKOD2 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
                // The stock card's ALIS_FIAT1, used only by costing option 2.
                sqlkomut += "[AFIYAT]=(SELECT ALIS_FIAT1 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) ";
                // The two tables are joined in the WHERE clause on type, customer code, branch and
                // document number.
                sqlkomut += " FROM TBLSTHAR  WITH (NOLOCK)  , TBLFATUIRS  WITH (NOLOCK)  ";
                sqlkomut += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                sqlkomut += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                sqlkomut += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                sqlkomut += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) ";
                // Lines with HTUR 'N' are left out.
                sqlkomut += " AND (TBLSTHAR.STHAR_HTUR <> 'N') ";
                sqlkomut += " AND (TBLSTHAR.SUBE_KODU IN ("+FormMenu.BolumNo+")) ";

                // Stocks whose KOD_5 is in the service code list are left out of the costing.
                sqlkomut += " AND (TBLSTHAR.STOK_KODU NOT IN (SELECT STOK_KODU FROM TBLSTSABIT WHERE KOD_5 IN('" +FormMenu.NetsisHizmetKartKod5leri + "') )) ";

                // EkstokSorgu is inserted as written into a subquery on TBLSTSABIT, and only the
                // stocks it matches remain.
                if (EkstokSorgu != "" && EkstokSorgu != null)
                {
                    sqlkomut += " AND (TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM TBLSTSABIT WHERE " + EkstokSorgu + " ) ) ";
                }

                if (textEditAmbarNo.Text != "")
                {
                    sqlkomut += " AND (TBLSTHAR.DEPO_KODU IN (" + ambarListesi + ")) ";
                }


                // This evaluates to 1 only for FTIRSIP '1' or '3' whose TIPI is not 4 or 5. Every
                // FTIRSIP '2' or '4' line and every return is therefore excluded.
                sqlkomut += " AND (CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 0 ELSE 1 END)  ";
                sqlkomut += " WHEN TBLFATUIRS.FTIRSIP='2' THEN  (CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 0 ELSE 0 END)  ";
                sqlkomut += " WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 0 ELSE 1 END) ";
                sqlkomut += " WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 0 ELSE 0 END)  ELSE 0 END  )=1";

                // Dates are written day first and CONVERT style 103 reads them day first. For
                // example, day 5 of month 3 is sent as "5-3-" plus the year. Both ends of the
                // range are inclusive.
                sqlkomut += " AND (TBLFATUIRS.TARIH>=CONVERT(DATETIME,'" + tarihbas.Date.Day.ToString() + "-" + tarihbas.Date.Month.ToString() + "-" + tarihbas.Date.Year.ToString() + "',103)  AND TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + tarihbit.Date.Day.ToString() + "-" + tarihbit.Date.Month.ToString() + "-" + tarihbit.Date.Year.ToString() + "',103)) ";


                // Grouping sums the lines of one document, stock, warehouse and customer into a
                // single row. Every non-aggregated column in the select must come from these
                // grouped columns or from subqueries on them.
                sqlkomut += " GROUP BY TBLFATUIRS.TARIH,TBLSTHAR.STOK_KODU,TBLFATUIRS.CARI_KODU,CARI_KOD2,TBLFATUIRS.PLA_KODU ";
                sqlkomut += " ,TBLFATUIRS.SUBE_KODU,TBLSTHAR.DEPO_KODU,TBLSTHAR.STHAR_GCKOD,TBLFATUIRS.FTIRSIP,TBLFATUIRS.TIPI,TBLFATUIRS.FATIRS_NO,TBLFATUIRS.ACIKLAMA ";
                // Newest documents come first, and the FIFO costing below takes layers in the same
                // newest-first order.
                sqlkomut += "  ORDER BY TBLFATUIRS.TARIH DESC , TBLFATUIRS.FATIRS_NO DESC ";
               
                stokhareketleri=new DataTable();
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(stokhareketleri, sqlkomut,true);
                // One progress step per grouped row; the loop reports the row index.
                progressBarControl1.Properties.Maximum = stokhareketleri.Rows.Count;



                // A single context serves the whole loop. The layer rows it tracks, with their
                // changed KALAN, carry over from one sales line to the next.
                using (SeltaNo.OtomasyonSistemleriEntities entities = new SeltaNo.OtomasyonSistemleriEntities())
                {
                    // This user's layers from an earlier run are removed before any are built, so
                    // each run starts from the current movements. Layers belong to a user through
                    // KULLANICI, and the name's quotes are doubled for the SQL text.
                    Kutuphanem.sqlsorgularım.sqlkomutcalistir("DELETE FROM TBL_RAPOR_FIFOTEMP WHERE KULLANICI='" + FormMenu.AktifKullanici.KullaniciAdi.Replace("'", "''") + "'");
                    var raporsil = entities.TBL_RAPOR_FIFOTEMP.Where(gir => gir.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi).OrderBy(gir => gir.TARIH);
                    entities.TBL_RAPOR_FIFOTEMP.RemoveRange(raporsil.ToList());
                    entities.SaveChanges();


                    for (int r = 0; r < stokhareketleri.Rows.Count; r++)
                    {
                        this.backgroundWorker1.ReportProgress(r);
                        // Values are read by the column aliases of the main query, so those
                        // aliases must stay as written there.
                        string STOCKREF = stokhareketleri.Rows[r]["STOCKREF"].ToString();
                        string MALZEMEKODU = stokhareketleri.Rows[r]["MALZEMEKODU"].ToString();
                        string MALZEMEACIKLAMASI = stokhareketleri.Rows[r]["MALZEMEACIKLAMASI"].ToString();
                        string CARIKODU = stokhareketleri.Rows[r]["CARIKODU"].ToString();
                        string CARIISMI = stokhareketleri.Rows[r]["CARIISMI"].ToString();
                        string FATURANO = stokhareketleri.Rows[r]["FATURANO"].ToString();
                        string OZELKODACIKLAMA1 = stokhareketleri.Rows[r]["OZELKOD ACIKLAMA1"].ToString();
                        string OZELKODACIKLAMA2 = stokhareketleri.Rows[r]["OZELKOD ACIKLAMA2"].ToString();
                        string OZELKODACIKLAMA3 = stokhareketleri.Rows[r]["OZELKOD ACIKLAMA3"].ToString();
                        string OZELKODACIKLAMA4 = stokhareketleri.Rows[r]["OZELKOD ACIKLAMA4"].ToString();
                        string OZELKODACIKLAMA5 = stokhareketleri.Rows[r]["OZELKOD ACIKLAMA5"].ToString();
                        string MALGRUPADI = stokhareketleri.Rows[r]["MALGRUPADI"].ToString();
                        string SATICI = stokhareketleri.Rows[r]["SATICI"].ToString();

                        // A null or unreadable date leaves DateTime.MinValue in Belge Tarihi.
                        DateTime TARIH = DateTime.MinValue;
                        try
                        {
                            TARIH = Convert.ToDateTime(stokhareketleri.Rows[r]["TARIH"].ToString());
                        }
                        catch { }


                        // Each amount is read through its string form. A NULL becomes an empty
                        // string, fails to convert, and leaves 0.
                        decimal NET = 0;
                        try
                        {
                            NET = Convert.ToDecimal(stokhareketleri.Rows[r]["NET"].ToString());
                        }
                        catch { }

                        decimal BRUT = 0;
                        try
                        {
                            BRUT = Convert.ToDecimal(stokhareketleri.Rows[r]["BRUT"].ToString());
                        }
                        catch { }

                        decimal ISKTUTARI = 0;
                        try
                        {
                            ISKTUTARI = Convert.ToDecimal(stokhareketleri.Rows[r]["ISKTUTARI"].ToString());
                        }
                        catch { }

                        decimal KDV = 0;
                        try
                        {
                            KDV = Convert.ToDecimal(stokhareketleri.Rows[r]["KDV"].ToString());
                        }
                        catch { }

                        decimal GENELTOPLAM = 0;
                        try
                        {
                            GENELTOPLAM = Convert.ToDecimal(stokhareketleri.Rows[r]["GENELTOPLAM"].ToString());
                        }
                        catch { }



                        decimal MIKTARANABRM = 0;
                        try
                        {
                            MIKTARANABRM = Convert.ToDecimal(stokhareketleri.Rows[r]["MIKTARANABRM"].ToString());
                        }
                        catch { }




                        // RaporAciklamasi gathers notes on which costing path ran; it is shown in
                        // the row.
                        string RaporAciklamasi = "";
                        decimal Maliyet = 0;
                        decimal Kar = 0;
                        decimal Karlilik = 0;


                        // Index 0 costs the line from FIFO entry layers.
                        if (this.comboBoxEditMaliyetTuru.SelectedIndex == 0)
                        {

                            // Layers for this user and stock. None exist the first time the stock
                            // is met in this run.
                            var dtfifo = entities.TBL_RAPOR_FIFOTEMP.Where(gir => gir.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi && gir.STOKKODU == MALZEMEKODU).OrderBy(gir => gir.TARIH);
                        
                            // A stock with no entry movements never gets layers, so this block
                            // runs again for each of its lines.
                            if (dtfifo.Count() == 0)
                            {

                                // Reads every entry ('G') movement of the stock in the chosen
                                // branches and warehouses up to tarihbit. There is no lower date
                                // bound, so purchases made before the period also form layers.
                                string CekistokkomutGiris = " SELECT   [CARIKODU]=(TBLSTHAR.STHAR_ACIKLAMA), ";
                                CekistokkomutGiris += " [CARIISMI]=(SELECT dbo.TRK(CARI_ISIM) FROM TBLCASABIT WHERE CARI_KOD=TBLSTHAR.STHAR_ACIKLAMA), ";
                                CekistokkomutGiris += " [FATURATURU]=CASE WHEN TBLSTHAR.STHAR_FTIRSIP='1' THEN (CASE (SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" +FormMenu.NetsisHizmetKartKod5leri  + "' THEN 'Verilen Hizmet' WHEN '91' THEN 'Gider Farkı Faturası' ELSE (CASE  WHEN (SELECT ACIKLAMA FROM TBLFATUIRS WHERE FATIRS_NO=TBLSTHAR.FISNO AND CARI_KODU=TBLSTHAR.STHAR_ACIKLAMA AND TARIH=TBLSTHAR.STHAR_TARIH AND FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) IN('4','5')  THEN 'Alıştan İade Faturası' ELSE 'Satış Faturası' END) END  )  ";
                                CekistokkomutGiris += " WHEN TBLSTHAR.STHAR_FTIRSIP='2' THEN (CASE (SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" +FormMenu.NetsisHizmetKartKod5leri   + "' THEN 'Alınan Hizmet'  WHEN '91' THEN 'Gider Faturası' ELSE (CASE  WHEN (SELECT ACIKLAMA FROM TBLFATUIRS WHERE FATIRS_NO=TBLSTHAR.FISNO AND CARI_KODU=TBLSTHAR.STHAR_ACIKLAMA AND TARIH=TBLSTHAR.STHAR_TARIH AND FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) IN('4','5')  THEN 'Satıştan İade Faturası' ELSE 'Mal Alım Faturası' END) END  )  ";
                                CekistokkomutGiris += " WHEN TBLSTHAR.STHAR_FTIRSIP='3' THEN ( CASE  WHEN (SELECT ACIKLAMA FROM TBLFATUIRS WHERE FATIRS_NO=TBLSTHAR.FISNO AND CARI_KODU=TBLSTHAR.STHAR_ACIKLAMA AND TARIH=TBLSTHAR.STHAR_TARIH AND FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) IN('4','5')  THEN 'Alıştan İade İrsaliyesi' ELSE 'Satış İrsaliyesi' END)  ";
                                CekistokkomutGiris += " WHEN TBLSTHAR.STHAR_FTIRSIP='4' THEN ( CASE  WHEN (SELECT ACIKLAMA FROM TBLFATUIRS WHERE FATIRS_NO=TBLSTHAR.FISNO AND CARI_KODU=TBLSTHAR.STHAR_ACIKLAMA AND TARIH=TBLSTHAR.STHAR_TARIH AND FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) IN('4','5')  THEN 'Satıştan İade İrsaliyesi' ELSE 'Mal Alım İrsaliyesi' END)  ";
                                CekistokkomutGiris += " ELSE 'Diğer'END , ";
                                CekistokkomutGiris += " [FATURATARIHI]=TBLSTHAR.STHAR_TARIH,";
                                CekistokkomutGiris += " [FATURANO]=TBLSTHAR.FISNO,";
                                // Uses the same rule as the main query: an 'E' line with zero
                                // quantity counts as 1.
                                CekistokkomutGiris += "  [MIKTARANABRM]=(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END), ";
                                CekistokkomutGiris += " [BRUT]=( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END) , ";
                                CekistokkomutGiris += " [MALZEMEKODU]= TBLSTHAR.STOK_KODU,  ";
                                CekistokkomutGiris += " [MALZEMEADI]=(SELECT dbo.TRK(STOK_ADI) from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
                                CekistokkomutGiris += " [ISKTUTARI]= ( ABS(TBLSTHAR.STHAR_BF)- ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END), ";
                                CekistokkomutGiris += " [NET]=( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END), ";
                                CekistokkomutGiris += " [KDV]=  ( ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END) , ";
                                CekistokkomutGiris += "[ACIKLAMA]=(SELECT dbo.TRK(ACIKLAMA) FROM TBLFATUIRS WHERE FATIRS_NO=TBLSTHAR.FISNO AND CARI_KODU=TBLSTHAR.STHAR_ACIKLAMA AND TARIH=TBLSTHAR.STHAR_TARIH AND FTIRSIP=TBLSTHAR.STHAR_FTIRSIP),  ";
                                CekistokkomutGiris += " [OZELKOD ACIKLAMA1]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD1 WHERE GRUP_KOD=(SELECT KOD_1 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )) ";
                                CekistokkomutGiris += " FROM TBLSTHAR  WHERE    ";
                                CekistokkomutGiris += " (TBLSTHAR.STHAR_GCKOD ='G') ";
                                CekistokkomutGiris += " AND (TBLSTHAR.SUBE_KODU IN ("+FormMenu.BolumNo+")) ";
                                CekistokkomutGiris += " AND (TBLSTHAR.STOK_KODU IN ('" + STOCKREF.Replace("'", "''") + "')) ";


                                if (textEditAmbarNo.Text != "")
                                {
                                    CekistokkomutGiris += " AND (TBLSTHAR.DEPO_KODU IN (" + ambarListesi + ")) ";
                                }

                                CekistokkomutGiris += " AND ( TBLSTHAR.STHAR_TARIH<=CONVERT(DATETIME,'" + tarihbit.Date.Day.ToString() + "-" + tarihbit.Date.Month.ToString() + "-" + tarihbit.Date.Year.ToString() + "',103)) ";

                                // This order only affects the order of insertion; layers are read
                                // back sorted by TARIH.
                                CekistokkomutGiris += "  ORDER BY TBLSTHAR.STHAR_TARIH DESC   ";
                                DataTable dtstokgiris = new DataTable();
                                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dtstokgiris, CekistokkomutGiris,false);
                                for (int sr = 0; sr < dtstokgiris.Rows.Count; sr++)
                                {
                                    decimal GirisMiktar = 0;
                                    try
                                    {
                                        GirisMiktar = Convert.ToDecimal(dtstokgiris.Rows[sr]["MIKTARANABRM"].ToString());
                                    }
                                    catch { }

                                    decimal NetTutar = 0;
                                    try
                                    {
                                        NetTutar = Convert.ToDecimal(dtstokgiris.Rows[sr]["NET"].ToString());

                                    }
                                    catch { }

                                    decimal GirisFiyat = 0;
                                    try
                                    {
                                        // Unit net price of the layer: NET 60 over 5 units gives
                                        // 12. A zero quantity throws DivideByZeroException, and
                                        // the price stays 0.
                                        GirisFiyat = NetTutar / GirisMiktar;
                                    }
                                    catch { }

                                    // Fallback date used when the entry date cannot be read.
                                    DateTime GirisTarih = Convert.ToDateTime("01-01-1990");
                                    try
                                    {
                                        GirisTarih = Convert.ToDateTime(dtstokgiris.Rows[sr]["FATURATARIHI"].ToString());
                                    }
                                    catch { }



                                    TBL_RAPOR_FIFOTEMP FifoEntity = new TBL_RAPOR_FIFOTEMP();
                                    FifoEntity.STOKKODU= MALZEMEKODU;
                                    try
                                    {
                                        FifoEntity.FISNO = dtstokgiris.Rows[sr]["FATURANO"].ToString();
                                    }
                                    catch { FifoEntity.FISNO = ""; }
                                    FifoEntity.GIRIS = Convert.ToDecimal( GirisMiktar);
                                    // KALAN starts at the full entry quantity. It is then reduced
                                    // by the on-hand stock and by each sale that is costed.
                                    FifoEntity.KALAN = Convert.ToDecimal(GirisMiktar);
                                    FifoEntity.KULLANICI= FormMenu.AktifKullanici.KullaniciAdi;
                                    FifoEntity.NETFIYAT = Convert.ToDecimal( GirisFiyat);
                                    FifoEntity.STOKADI = dtstokgiris.Rows[sr]["MALZEMEADI"].ToString();
                                    FifoEntity.TARIH =Convert.ToDateTime(  GirisTarih);

                                    entities.TBL_RAPOR_FIFOTEMP.Add(FifoEntity);

                                }

                                // The new layers are saved before being queried back, because
                                // DbSet queries run against the database and do not see unsaved
                                // additions.
                                entities.SaveChanges();

                                // Newest layer first.
                                dtfifo = entities.TBL_RAPOR_FIFOTEMP.Where(gir => gir.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi && gir.STOKKODU == MALZEMEKODU).OrderByDescending(gir => gir.TARIH);

                                
                                // Main-unit quantity of this stock still held at tarihbit in the
                                // chosen branches and warehouses.
                                decimal EldekiMiktarFifo = Convert.ToDecimal(Netsis_Kutuphanesi.NetsisRaporlari.StokDurumuGetirMiktarAnaBrm(FormMenu.BolumNo, ambarListesi, tarihbit, false, MALZEMEKODU));
                                             

                                // Stock still on hand is taken off the newest layers, since FIFO
                                // treats the oldest items as sold. What stays in KALAN is the
                                // quantity that left stock. Example: layers of 10 old and 10 new
                                // with 4 on hand leave the new layer at 6 and the old one at 10.
                                // Zero or negative stock changes no layer.
                                if (EldekiMiktarFifo > 0)
                                {
                                    foreach (TBL_RAPOR_FIFOTEMP itemfi in dtfifo.ToList())
                                    {

                                        if (EldekiMiktarFifo > 0)
                                        {

                                            // A layer larger than the remaining on-hand quantity
                                            // absorbs all of it and ends the reduction. Otherwise
                                            // the whole layer is zeroed and the rest moves on to
                                            // the next one.
                                            if (itemfi.KALAN > EldekiMiktarFifo)
                                            {
                                                itemfi.KALAN = itemfi.KALAN - EldekiMiktarFifo;
                                                EldekiMiktarFifo = 0;
                                            }
                                            else
                                            {
                                                EldekiMiktarFifo = EldekiMiktarFifo - Convert.ToDecimal(itemfi.KALAN);
                                                itemfi.KALAN = 0;
                                            }
                                        }
                                
                                    }                                    
                                }
                                // Persists the reduced KALAN values of the tracked layers.
                                entities.SaveChanges();
                          }

                            // Read again, newest first, to cost this sales line. This also runs
                            // when the layers were built for an earlier line of the same stock.
                            dtfifo = entities.TBL_RAPOR_FIFOTEMP.Where(gir => gir.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi && gir.STOKKODU == MALZEMEKODU).OrderByDescending(gir => gir.TARIH);

                            // The sale takes from the newest remaining layers, each at its own
                            // NETFIYAT. Example: 6 left at 6 and 10 left at 5, with a sale of 8:
                            // 6×6 = 36 plus 2×5 = 10, so Maliyet is 46, GirisMiktarK is 8, and the
                            // layers are left at 0 and 8.
                            decimal CikisMiktar = MIKTARANABRM;
                            decimal GirisMiktarK = 0;
                            foreach (TBL_RAPOR_FIFOTEMP itemfifo in dtfifo.ToList())
                            {
                                if (CikisMiktar > 0)
                                {

                                    // A layer larger than what is still to cover supplies it all
                                    // and keeps the difference. Otherwise the whole layer is used
                                    // and the rest is taken from the next one.
                                    if (itemfifo.KALAN > CikisMiktar)
                                    {
                                        itemfifo.KALAN = itemfifo.KALAN - CikisMiktar;

                                        Maliyet = Maliyet + (CikisMiktar * Convert.ToDecimal(itemfifo.NETFIYAT));
                                        GirisMiktarK = GirisMiktarK + CikisMiktar;
                                        CikisMiktar = 0;
                                    }
                                    else
                                    {
                                        CikisMiktar = CikisMiktar - Convert.ToDecimal(itemfifo.KALAN);

                                        Maliyet = Maliyet + (Convert.ToDecimal(itemfifo.KALAN) * Convert.ToDecimal(itemfifo.NETFIYAT));
                                        GirisMiktarK = GirisMiktarK + Convert.ToDecimal(itemfifo.KALAN);
                                        itemfifo.KALAN = 0;
                                    }

                                }
                            }

                            // The layers covered less than the sold quantity.
                            if (GirisMiktarK < MIKTARANABRM)
                            {
                                if (GirisMiktarK > 0)
                                {
                                    try
                                    {
                                        // The average cost of the covered part is applied to the
                                        // full quantity: 6 units covered for 36 on a sale of 8
                                        // gives 36 / 6 × 8 = 48.
                                        Maliyet = (Maliyet / GirisMiktarK) * MIKTARANABRM;
                                    }
                                    catch { }
                                    // The "n0" format prints both quantities as whole numbers with
                                    // group separators.
                                    RaporAciklamasi = RaporAciklamasi + "Ağırlıklı Fifo Hesaplaması Gerçekleşti.(Fifo:" + GirisMiktarK.ToString("n0") + " , Toplam: " + MIKTARANABRM.ToString("n0") + ")  ";

                                }
                                else
                                {
                                    // With no layer at all, cost is set to NET, so Kar and
                                    // Karlilik both end up 0.
                                    RaporAciklamasi += "Giriş Bulunamadı! Karlılık Hesaplanmayacak! ";
                                    Maliyet = NET;
                                }
                            }
                            else
                            {
                                // This branch is also reached for a zero or negative quantity,
                                // which takes nothing from the layers and leaves Maliyet at 0.
                                RaporAciklamasi += "Tam Fifo Hesaplaması Gerçekleşti. ";
                            }
                            // Saves the KALAN taken by this sale, so the next line of the same
                            // stock starts from what is left.
                            entities.SaveChanges();
                           
                            
                        }
                        else if (this.comboBoxEditMaliyetTuru.SelectedIndex == 1)
                        {
                            // Index 1 costs the line at the net price of the latest purchase line.
                            decimal BirimFiyat = 0;
                            bool sonAlisYok = false;
                            try
                            {

                                DateTime GirisTarih = Convert.ToDateTime("01-01-1990");
                                try
                                {
                                    // The sales line's own date limits which purchases count.
                                    GirisTarih = Convert.ToDateTime(stokhareketleri.Rows[r]["TARIH"].ToString());
                                }
                                catch { }


                                string SonAlisKomutu ="";
                                // Takes the latest purchase ('2') entry line of type J or H dated
                                // on or before that date, in the chosen warehouses.
                                SonAlisKomutu += " SELECT TOP 1  (STHAR_NF)   FROM TBLSTHAR WHERE STOK_KODU='" + STOCKREF.Replace("'", "''") + "' AND STHAR_FTIRSIP='2' AND STHAR_HTUR IN ('J','H') and STHAR_GCKOD='G' AND STHAR_TARIH<=CONVERT (datetime,'" + GirisTarih.Day.ToString() + "-" + GirisTarih.Month.ToString() + "-" + GirisTarih.Year.ToString() + "',103) ";

                                if (textEditAmbarNo.Text != "")
                                {
                                    SonAlisKomutu += " AND DEPO_KODU IN (" + ambarListesi + ")  ";
                                }

                                SonAlisKomutu += " ORDER BY STHAR_TARIH DESC  ";
                                  DataTable dtstokgiris = new DataTable();
                                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dtstokgiris, SonAlisKomutu, false);
                                // With no row, Rows[0] throws; a NULL price fails to convert.
                                // Either case goes to the catch.
                                BirimFiyat = Convert.ToDecimal(dtstokgiris.Rows[0][0].ToString());
                                RaporAciklamasi += "Son Alış Fiyatlı Maliyet Hesaplaması Gerçekleşti. ";
                            }
                            catch
                            {
                                // With no earlier purchase, cost is set to NET below, so the line
                                // shows no profit.
                                sonAlisYok = true;
                                RaporAciklamasi += "Giriş Bulunamadı! Karlılık Hesaplanmayacak! ";
                            }

                            Maliyet = BirimFiyat *MIKTARANABRM;
                            if (sonAlisYok)
                            {
                                Maliyet = NET;
                            }
                        }
                        else if (this.comboBoxEditMaliyetTuru.SelectedIndex == 2)
                        {
                            decimal BirimFiyat = 0;
                            try
                            {
                                // Index 2 uses the stock card's ALIS_FIAT1. A NULL price fails to
                                // convert and leaves BirimFiyat 0, which makes Maliyet 0.
                                BirimFiyat = Convert.ToDecimal(stokhareketleri.Rows[r]["AFIYAT"].ToString());
                                RaporAciklamasi += "Tanımlı Alış Fiyatlı Maliyet Hesaplaması Gerçekleşti. ";
                            }
                            catch
                            {

                            }
                            Maliyet =BirimFiyat* MIKTARANABRM ;
                        }

                        // Kar is net sales minus cost, and Karlilik is profit as a percentage of
                        // cost: NET 120 with Maliyet 100 gives Kar 20 and Karlilik 20. With
                        // Maliyet 0, Karlilik stays 0; this includes a costing index outside 0 to
                        // 2.
                        Kar = NET - Maliyet;
                        Karlilik = 0;
                        if (Maliyet != 0)
                        {
                            try
                            {
                                Karlilik = Kar / (Maliyet / 100);
                            }
                            catch { }
                        }

                        // Values go in by position against the columns created above. Unit cost
                        // and unit net price are 0 when the quantity is 0, and the two masraf
                        // columns are always 0.
                        YeniTablo.Rows.Add(CARIKODU, 
                                                  CARIISMI, 
                                                  SATICI, 
                                                  TARIH, 
                                                  FATURANO, 
                                                  MALZEMEKODU, 
                                                  MALZEMEACIKLAMASI, 
                                                  MIKTARANABRM, 
                                                  BRUT, 
                                                  NET, 
                                                  ISKTUTARI, 
                                                  KDV, 
                                                  GENELTOPLAM, 
                                                  Maliyet, 
                                                  Kar, 
                                                  Karlilik, 
                                                  (MIKTARANABRM != 0 ? Maliyet / MIKTARANABRM : 0), 
                                                  (MIKTARANABRM != 0 ? NET / MIKTARANABRM : 0), 
                                                  RaporAciklamasi, 
                                                  OZELKODACIKLAMA1, 
                                                  OZELKODACIKLAMA2, 
                                                  OZELKODACIKLAMA3, 
                                                  OZELKODACIKLAMA4, 
                                                  OZELKODACIKLAMA5,
                                                  0,
                                                  0,
                                                  MALGRUPADI);
                    }
                }



                 // The grid and pivots are bound inside Invoke, so the work runs on the thread
                 // that owns those controls.
                 donustur = () =>
                 {
                     gridControlDetay.DataSource = YeniTablo;

                     pivotGridControlCariozet.CustomCellDisplayText += new DevExpress.XtraPivotGrid.PivotCellDisplayTextEventHandler(pivotGridControl1_CustomCellDisplayText);
                     pivotGridControlCariozet.DataSource = YeniTablo;

                     pivotGridControlMalzemeOzet.CustomCellDisplayText += new DevExpress.XtraPivotGrid.PivotCellDisplayTextEventHandler(pivotGridControl1_CustomCellDisplayText2);
                     pivotGridControlMalzemeOzet.DataSource = YeniTablo;




                     // Hours, Minutes, Seconds and Milliseconds are components of the elapsed
                     // time: 75 seconds shows 0 hours, 1 minute, 15 seconds.
                     TimeSpan timeSpan = DateTime.Now - Raporlamabaslangici;
                     labelControlRaporlamaZamani.Text = "Raporlama Zamanı : " + timeSpan.Hours.ToString() + "Saat, " + timeSpan.Minutes.ToString() + " Dakika, " + timeSpan.Seconds.ToString() + " Saniye, " + timeSpan.Milliseconds.ToString() + " Milisaniyedir.";
                     // Re-enables the report button once the results are bound.
                     this.simpleButtonRaporla.Enabled = true;
                 };
                 this.Invoke(donustur);

                 // The same table bound to the controls is also returned to the caller.
                 return YeniTablo;


            }
            catch (Exception hata)
            {
                // Any failure, including a bad warehouse list, is shown with the full exception
                // text. The report button is then re-enabled and null returned.
                FormMesaj.ShowBox("Hata : " + hata.ToString(), hata.Message, 999, FormMesaj.MesajTuru.Hata);
                this.simpleButtonRaporla.Enabled = true;
                return null;
            }
        }

        private static string AmbarListesi(string ambarlar)
        {
            // Each comma-separated item is trimmed, parsed as an integer and written back in
            // invariant form, so only integers reach the IN (...) lists. For example, " 1, 03"
            // becomes "1,3"; an empty or non-numeric item throws FormatException.
            return string.Join(",", ambarlar.Split(',').Select(a => int.Parse(a.Trim(), System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
   


    }
}
