/*
 * Two menu handlers turn the current row of a grid into an aging report. Each reads a key from a
 * fixed cell, escapes its quotes, and builds one T-SQL string that sums amounts into day ranges
 * counted back from the date in dateTimePicker1. The result is loaded into a DataTable and opened
 * in a new FormRaporlamaYoneticiDetayGoster. The first handler sums TUTAR from TBLMSEN for each
 * TBLCASABIT account of a PLASIYER_KODU, filtered by CariPlasiyerBazli and the buyer/seller
 * checkboxes. The second sums open debit from TBLCAHAR for each TBLOZELKOD1 group of an account
 * matched by name, plus one extra row for entries tied to no TBLFATUIRS record.
 */
using System;
using System.Windows.Forms;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaYoneticiKonsoluFinans : Form
    {
        /// <summary>
        /// Builds the per-account overdue breakdown for the PLASIYER_KODU in column 10 of the
        /// selected dataGridViewSenet row and shows it in a detail window with gelentur "4".
        /// </summary>
        private void detaylarıGösterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the date part is used, and it is read once, so every bucket counts days from
            // this chosen date rather than from today.
            System.DateTime dtime = dateTimePicker1.Value;
            string cplasiyer;
            try
            {
                // With no current row or a null cell this line throws, and the handler returns
                // silently without opening anything.
                cplasiyer = dataGridViewSenet.CurrentRow.Cells[10].Value.ToString();
            }
            catch
            {
                return;
            }
            // Doubling single quotes keeps the value inside its SQL string literal; the unescaped
            // cplasiyer is still used for the window title.
            string cplasiyerSql = cplasiyer.Replace("'", "''");


            string gelenstringSQLquery;
            string alicisaticiTipSorgulama = "";
            string alicisaticiTipSorgulama1 = "";

            // With only sellers checked, CARI_TIP IN('S','D') is added. With only buyers checked,
            // CARI_TIP IN('A') is added. With both or neither checked no type filter is added, so
            // all account types are listed.
            if (checkBoxAlicilar.Checked == false)
            {
                if (checkBoxSaticilar.Checked)
                {
                    alicisaticiTipSorgulama += " AND CARI_TIP IN('S','D') ";
                    alicisaticiTipSorgulama1 += " AND SC_VERENK IN(SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_TIP IN('S','D') )";
                }
            }
            // The two branches exclude each other, because each requires the other box to be
            // unchecked, so at most one filter is appended.
            if (checkBoxSaticilar.Checked == false)
            {
                if (checkBoxAlicilar.Checked)
                {
                    alicisaticiTipSorgulama += " AND CARI_TIP IN('A') ";
                    alicisaticiTipSorgulama1 += " AND SC_VERENK IN(SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_TIP IN('A') )";
                }
            }

            // Kodu and Adı come from the outer TBLCASABIT row aliased CARI, and each column below
            // is a correlated subquery on CARI.CARI_KOD. An account with no qualifying rows gets
            // NULL rather than 0, because SUM over no rows is NULL.
            gelenstringSQLquery = " SELECT [Kodu]=CARI_KOD,[Adı]=DBO.TRK(CARI_ISIM) , ";
            // When CariPlasiyerBazli is true, the salesperson code is matched on the account
            // itself (TBLCASABIT.PLASIYER_KODU) and every qualifying TBLMSEN row of that account
            // counts. Otherwise the code is matched on each TBLMSEN row, so only rows carrying
            // that code are summed.
            if (CariPlasiyerBazli)
            {
                gelenstringSQLquery += " [0-10 Gün Geç Sen]=(SELECT SUM(TUTAR)  FROM TBLMSEN WHERE SC_VERENK=CARI.CARI_KOD  ";
                // DATEDIFF(dd, VADETRH, chosen date) is positive when the due date lies before the
                // chosen date. The literal is built as day-month-year and parsed with style 103,
                // so day and month are read in that order. A VADETRH five days earlier gives 5 and
                // lands in 0-10; a due date equal to the chosen date gives 0 and falls in no
                // bucket.
                gelenstringSQLquery += @" AND SC_SONDUR='B' AND  SC_YERI<>'I'  AND  DATEDIFF(dd,VADETRH,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))>0  AND   DATEDIFF(dd,VADETRH,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))<11),";
                gelenstringSQLquery += " [11-20 Gün  Geç Sen]=(SELECT SUM(TUTAR)  FROM TBLMSEN WHERE SC_VERENK=CARI.CARI_KOD  ";
                // The bounds >0/<11, >10/<21 and >20/<31 give 1-10, 11-20 and 21-30 days, so no
                // row is counted in two buckets.
                gelenstringSQLquery += @" AND SC_SONDUR='B' AND  SC_YERI<>'I'  AND  DATEDIFF(dd,VADETRH,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))>10 AND   DATEDIFF(dd,VADETRH,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))<21),";
                gelenstringSQLquery += " [21-30 Gün  Geç Sen]=(SELECT SUM(TUTAR)  FROM TBLMSEN WHERE SC_VERENK=CARI.CARI_KOD  ";
                gelenstringSQLquery += @" AND SC_SONDUR='B' AND  SC_YERI<>'I'  AND  DATEDIFF(dd,VADETRH,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))>20 AND   DATEDIFF(dd,VADETRH,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))<31),";
                gelenstringSQLquery += " [31 Ve Yukarısı]=(SELECT SUM(TUTAR)  FROM TBLMSEN WHERE SC_VERENK=CARI.CARI_KOD  ";
                // The last bucket has no upper bound and takes everything more than 30 days past
                // due.
                gelenstringSQLquery += @" AND SC_SONDUR='B' AND  SC_YERI<>'I' AND  DATEDIFF(dd,VADETRH,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))>30 ) ,";
                // Total has no date condition, so it also includes rows not yet due or due on the
                // chosen date. It can therefore exceed the sum of the four buckets.
                gelenstringSQLquery += " [Total]=(SELECT SUM(TUTAR)  FROM TBLMSEN WHERE SC_SONDUR='B' AND  SC_YERI<>'I'  AND SC_VERENK=CARI.CARI_KOD ) ";
                // The escaped code is compared with LIKE, so any % or _ inside it acts as a
                // pattern. The checkbox type filter is appended to this outer WHERE.
                gelenstringSQLquery += @" from TBLCASABIT CARI WHERE PLASIYER_KODU LIKE'" + cplasiyerSql + @"' "+ alicisaticiTipSorgulama;
            }
            else
            {
                // Same four buckets and Total as above, but each subquery also requires
                // PLASIYER_KODU on the TBLMSEN row itself.
                gelenstringSQLquery += " [0-10 Gün Geç Sen]=(SELECT SUM(TUTAR)  FROM TBLMSEN WHERE PLASIYER_KODU LIKE'" + cplasiyerSql + @"'  AND SC_VERENK=CARI.CARI_KOD ";
                gelenstringSQLquery += @" AND SC_SONDUR='B'  AND  SC_YERI<>'I' AND  DATEDIFF(dd,VADETRH,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))>0  AND   DATEDIFF(dd,VADETRH,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))<11),";
                gelenstringSQLquery += " [11-20 Gün  Geç Sen]=(SELECT SUM(TUTAR)  FROM TBLMSEN WHERE PLASIYER_KODU LIKE'" + cplasiyerSql + @"'  AND SC_VERENK=CARI.CARI_KOD ";
                gelenstringSQLquery += @" AND SC_SONDUR='B' AND  SC_YERI<>'I'  AND  DATEDIFF(dd,VADETRH,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))>10 AND   DATEDIFF(dd,VADETRH,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))<21),";
                gelenstringSQLquery += " [21-30 Gün  Geç Sen]=(SELECT SUM(TUTAR)  FROM TBLMSEN WHERE PLASIYER_KODU LIKE'" + cplasiyerSql + @"'  AND SC_VERENK=CARI.CARI_KOD ";
                gelenstringSQLquery += @" AND SC_SONDUR='B' AND  SC_YERI<>'I'  AND  DATEDIFF(dd,VADETRH,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))>20 AND   DATEDIFF(dd,VADETRH,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))<31),";
                gelenstringSQLquery += " [31 Ve Yukarısı]=(SELECT SUM(TUTAR)  FROM TBLMSEN WHERE  PLASIYER_KODU LIKE'" + cplasiyerSql + @"'  AND SC_VERENK=CARI.CARI_KOD ";
                gelenstringSQLquery += @" AND SC_SONDUR='B' AND  SC_YERI<>'I' AND  DATEDIFF(dd,VADETRH,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))>30 ) ,";
                gelenstringSQLquery += " [Total]=(SELECT SUM(TUTAR)  FROM TBLMSEN WHERE SC_SONDUR='B' AND  SC_YERI<>'I' AND PLASIYER_KODU LIKE'" + cplasiyerSql + @"' AND SC_VERENK=CARI.CARI_KOD ) ";
                // Lists only accounts that appear as SC_VERENK on at least one TBLMSEN row with
                // this code, whatever its SC_SONDUR or SC_YERI. Such an account can still show
                // all-NULL columns.
                gelenstringSQLquery += @" from TBLCASABIT CARI WHERE CARI_KOD IN(SELECT SC_VERENK FROM TBLMSEN WHERE PLASIYER_KODU LIKE'" + cplasiyerSql + @"')  "+ alicisaticiTipSorgulama + @" ";
            }
            // Sorting uses the raw CARI_ISIM, not the DBO.TRK result shown in Adı.
            gelenstringSQLquery += @" ORDER BY CARI_ISIM";
            var d = new System.Data.DataTable();

            // This method has no enclosing try here, so an exception from running the query
            // propagates out of the click handler.
            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(d, gelenstringSQLquery);


            // The detail form gets the filled table and a title built from the unescaped code.
            var R = new FormRaporlamaYoneticiDetayGoster();
            R.GelenTablo = d;
            R.gelenformadi = cplasiyer + " Kodlu Plasiyer Ödenmemiş Senetler Detayları";
            // gelentur is "4" here and "5" in the product-group handler below.
            R.gelentur = "4";

            try
            {
                // Form.ActiveForm is the application's active form, or null. Assigning a form that
                // is not an MDI container throws, and the empty catch then leaves R as a separate
                // top-level window.
                R.MdiParent = ActiveForm;
            }
            catch
            {

            }
            // Show is non-modal, so the console stays usable and each click opens another window.
            R.Show();

        }
        /// <summary>
        /// Builds the per-product-group open-debit aging for the account name in column 13 of the
        /// selected dataGridViewGunuGecCariTop100 row, shown with gelentur "5".
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Everything, including running the query and opening the window, sits inside this try
            // with an empty catch. Any failure therefore leaves the click with no visible effect.
            try
            {
                System.DateTime dtime = dateTimePicker1.Value;
                string carimadi = "";
                string carikodu = "";

                try
                {
                    // Both variables read column 13. Only carimadi feeds the query, where it is
                    // matched against CARI_ISIM, so the value acts as an account name.
                    carimadi = dataGridViewGunuGecCariTop100.CurrentRow.Cells[13].Value.ToString();
                    carikodu = dataGridViewGunuGecCariTop100.CurrentRow.Cells[13].Value.ToString();

                }
                catch
                {
                    return;

                }
                // The escaped copy goes into every LIKE literal; the title below uses the
                // unescaped name.
                string carimadiSql = carimadi.Replace("'", "''");

                string gelenstringSQLquery;

                // One output row is produced per TBLOZELKOD1 entry with RAPORLAMA='1', labelled
                // DBO.TRK(ACIKLAMA). Each amount column is a correlated subquery on OZKOD.OZELKOD.
                gelenstringSQLquery = " SELECT  [Ürün Grubu]=DBO.TRK(ACIKLAMA) , ";
                // A TBLCAHAR entry counts for a group when its CARI_KOD+BELGE_NO string equals
                // CARI_KODU+FATIRS_NO of a TBLFATUIRS record with KOD1 equal to the group code,
                // and its account's CARI_ISIM matches the selected name. BORC-KAPATILMIS_TUTAR is
                // the part of the debit not yet closed.
                gelenstringSQLquery += " [0-10 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD+BELGE_NO IN(SELECT CARI_KODU+FATIRS_NO FROM TBLFATUIRS WHERE KOD1=OZKOD.OZELKOD AND CARI_KOD IN (SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_ISIM LIKE'" + carimadiSql + @"' )) AND CARI_KOD IN (SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_ISIM LIKE'" + carimadiSql + @"' ) ";
                // BORC>0 keeps the buckets to debit entries. Days past due are computed from
                // VADE_TARIHI exactly as in the first handler, here for 1-10 days.
                gelenstringSQLquery += @" AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))>0  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))<11),";
                gelenstringSQLquery += " [11-20 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD+BELGE_NO IN(SELECT CARI_KODU+FATIRS_NO FROM TBLFATUIRS WHERE KOD1=OZKOD.OZELKOD AND CARI_KOD IN (SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_ISIM LIKE'" + carimadiSql + @"' ) ) AND CARI_KOD IN (SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_ISIM LIKE'" + carimadiSql + @"' ) ";
                gelenstringSQLquery += @" AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))>10  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))<21),";
                gelenstringSQLquery += " [21-30 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD+BELGE_NO IN(SELECT CARI_KODU+FATIRS_NO FROM TBLFATUIRS WHERE KOD1=OZKOD.OZELKOD AND CARI_KOD IN (SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_ISIM LIKE'" + carimadiSql + @"' ) ) AND CARI_KOD IN (SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_ISIM LIKE'" + carimadiSql + @"' )  ";
                gelenstringSQLquery += @" AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))>20  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))<31),";
                gelenstringSQLquery += " [31-60 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD+BELGE_NO IN(SELECT CARI_KODU+FATIRS_NO FROM TBLFATUIRS WHERE KOD1=OZKOD.OZELKOD AND CARI_KOD IN (SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_ISIM LIKE'" + carimadiSql + @"' ) ) AND CARI_KOD IN (SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_ISIM LIKE'" + carimadiSql + @"' )  ";
                // From here the ranges widen to 30 days: >30/<61, >60/<91 and >90/<121 give 31-60,
                // 61-90 and 91-120.
                gelenstringSQLquery += @" AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))>30  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))<61),";
                gelenstringSQLquery += " [61-90 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD+BELGE_NO IN(SELECT CARI_KODU+FATIRS_NO FROM TBLFATUIRS WHERE KOD1=OZKOD.OZELKOD AND CARI_KOD IN (SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_ISIM LIKE'" + carimadiSql + @"' ) ) AND CARI_KOD IN (SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_ISIM LIKE'" + carimadiSql + @"' )  ";
                gelenstringSQLquery += @" AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))>60  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))<91),";
                gelenstringSQLquery += " [91-120 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD+BELGE_NO IN(SELECT CARI_KODU+FATIRS_NO FROM TBLFATUIRS WHERE KOD1=OZKOD.OZELKOD AND CARI_KOD IN (SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_ISIM LIKE'" + carimadiSql + @"' ) ) AND CARI_KOD IN (SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_ISIM LIKE'" + carimadiSql + @"' )  ";
                gelenstringSQLquery += @" AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))>90  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))<121),";
                gelenstringSQLquery += @" [121 Ve Yukarısı]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD+BELGE_NO IN(SELECT CARI_KODU+FATIRS_NO FROM TBLFATUIRS WHERE KOD1=OZKOD.OZELKOD AND CARI_KOD IN (SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_ISIM LIKE'" + carimadiSql + @"' ) ) AND CARI_KOD IN (SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_ISIM LIKE'" + carimadiSql + @"' )  ";
                // The last range is open-ended above 120. Entries due on or after the chosen date
                // fall in no bucket.
                gelenstringSQLquery += @" AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))>120 ) ,";
                // Total sums BORC-ALACAK over all matched entries, with no BORC>0 or date
                // condition. For example, a 100 debit with 40 closed and 20 days overdue adds 60
                // to 11-20 but 100 to Total. A matched 30 credit then lowers Total to 70 and
                // touches no bucket.
                gelenstringSQLquery += @" [Total]=(SELECT SUM(BORC-ALACAK)  FROM TBLCAHAR WHERE CARI_KOD+BELGE_NO IN(SELECT CARI_KODU+FATIRS_NO FROM TBLFATUIRS WHERE KOD1=OZKOD.OZELKOD AND CARI_KOD IN (SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_ISIM LIKE'" + carimadiSql + @"' ) ) AND CARI_KOD IN (SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_ISIM LIKE'" + carimadiSql + @"' )  )  ";
                // Only groups flagged RAPORLAMA='1' get a row. A flagged group with no matching
                // entries still appears, with NULL cells.
                gelenstringSQLquery += @"  FROM TBLOZELKOD1 OZKOD WHERE RAPORLAMA='1'   ";

                // UNION ALL appends one fixed row for entries of the account that match no
                // TBLFATUIRS record of it under any KOD1, using NOT IN with the same buckets.
                // Entries tied to a group whose RAPORLAMA is not '1' appear in neither part. No
                // ORDER BY is given, so row order is left to the server.
                gelenstringSQLquery += @" UNION ALL SELECT  [Ürün Grubu]='Devirden Gelenler Ve Diğer' , ";
                gelenstringSQLquery += " [0-10 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD+BELGE_NO NOT IN(SELECT CARI_KODU+FATIRS_NO FROM TBLFATUIRS WHERE   CARI_KOD IN (SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_ISIM LIKE'" + carimadiSql + @"' )) AND CARI_KOD IN (SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_ISIM LIKE'" + carimadiSql + @"' ) ";
                gelenstringSQLquery += @" AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))>0  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))<11),";
                gelenstringSQLquery += " [11-20 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD+BELGE_NO NOT IN(SELECT CARI_KODU+FATIRS_NO FROM TBLFATUIRS WHERE   CARI_KOD IN (SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_ISIM LIKE'" + carimadiSql + @"' ) ) AND CARI_KOD IN (SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_ISIM LIKE'" + carimadiSql + @"' ) ";
                gelenstringSQLquery += @" AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))>10  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))<21),";
                gelenstringSQLquery += " [21-30 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD+BELGE_NO NOT IN(SELECT CARI_KODU+FATIRS_NO FROM TBLFATUIRS WHERE CARI_KOD IN (SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_ISIM LIKE'" + carimadiSql + @"' ) ) AND CARI_KOD IN (SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_ISIM LIKE'" + carimadiSql + @"' )  ";
                gelenstringSQLquery += @" AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))>20  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))<31),";
                gelenstringSQLquery += " [31-60 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD+BELGE_NO NOT IN(SELECT CARI_KODU+FATIRS_NO FROM TBLFATUIRS WHERE  CARI_KOD IN (SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_ISIM LIKE'" + carimadiSql + @"' ) ) AND CARI_KOD IN (SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_ISIM LIKE'" + carimadiSql + @"' )  ";
                gelenstringSQLquery += @" AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))>30  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))<61),";
                gelenstringSQLquery += " [61-90 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD+BELGE_NO NOT IN(SELECT CARI_KODU+FATIRS_NO FROM TBLFATUIRS WHERE  CARI_KOD IN (SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_ISIM LIKE'" + carimadiSql + @"' ) ) AND CARI_KOD IN (SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_ISIM LIKE'" + carimadiSql + @"' )  ";
                gelenstringSQLquery += @" AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))>60  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))<91),";
                gelenstringSQLquery += " [91-120 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD+BELGE_NO NOT IN(SELECT CARI_KODU+FATIRS_NO FROM TBLFATUIRS WHERE   CARI_KOD IN (SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_ISIM LIKE'" + carimadiSql + @"' ) ) AND CARI_KOD IN (SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_ISIM LIKE'" + carimadiSql + @"' )  ";
                gelenstringSQLquery += @" AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))>90  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))<121),";
                gelenstringSQLquery += @" [121 Ve Yukarısı]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD+BELGE_NO NOT IN(SELECT CARI_KODU+FATIRS_NO FROM TBLFATUIRS WHERE  CARI_KOD IN (SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_ISIM LIKE'" + carimadiSql + @"' ) ) AND CARI_KOD IN (SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_ISIM LIKE'" + carimadiSql + @"' )  ";
                gelenstringSQLquery += @" AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtime.Date.Day.ToString() + "-" + dtime.Date.Month.ToString() + "-" + dtime.Date.Year.ToString() + "',103))>120 ) ,";
                // Same BORC-ALACAK Total as the group rows, restricted to the unmatched entries.
                gelenstringSQLquery += @" [Total]=(SELECT SUM(BORC-ALACAK)  FROM TBLCAHAR WHERE CARI_KOD+BELGE_NO NOT IN(SELECT CARI_KODU+FATIRS_NO FROM TBLFATUIRS WHERE  CARI_KOD IN (SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_ISIM LIKE'" + carimadiSql + @"' ) ) AND CARI_KOD IN (SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_ISIM LIKE'" + carimadiSql + @"' )  )  ";

                var d = new System.Data.DataTable();

                // The query text is executed into d; an error here is swallowed by the outer
                // catch.
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(d, gelenstringSQLquery);


                var R = new FormRaporlamaYoneticiDetayGoster();
                R.GelenTablo = d;
                // The title is built from the unescaped name.
                R.gelenformadi = carimadi + " Kodlu Cari Hesap Ürünlere Göre Kapanmayan Hesap Detayları";
                // The value "5" tells this report apart from the "4" set by the senet handler
                // above.
                R.gelentur = "5";
                try
                {
                    // As in the first handler, a failed MDI assignment is ignored and the window
                    // opens on its own.
                    R.MdiParent = ActiveForm;
                }
                catch
                {

                }
                // Non-modal, so repeated clicks open separate windows.
                R.Show();
            }
            catch
            {

            }
        }
    }
}
