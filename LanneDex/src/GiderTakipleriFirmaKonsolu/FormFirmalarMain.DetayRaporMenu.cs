/*
 * Builds a report menu for the firm focused in the layout view and opens the report behind a
 * clicked menu button. A change of row focus stores the row's Id in AktifMainId and fills the
 * captions of seven navigation buttons from that firm's FirmaKonsolDetay row. The handlers for
 * buttons 1 and 2 read AktifMainId again and load the same detail row. Each builds a SqlCommand
 * from the stored query text and binds a parameter for each named row of
 * FirmaKonsolMainSorguParametre. It then opens a grid or pivot report form chosen by that row's
 * report type. The handlers do nothing until the focus handler has stored an id above zero.
 */
using SeltaNo;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace LanneDex.GiderTakipleriFirmaKonsolu
{
    public partial class FormFirmalarMain : DevExpress.XtraEditors.XtraForm
    {
        //Main, Detay Raporun yüklenmesi
        void DetayRaporMenuDoldur(int MainId)
        {
            // Sets the captions of navButton1 to navButton7 for the given firm id. A new context
            // is opened for each call and disposed once the captions are set, so no entity is kept
            // between calls.
            using(OtomasyonSistemleriEntities Db = new OtomasyonSistemleriEntities())
            {
                // An id of zero or below skips the query and blanks all seven captions. The focus
                // handler sends 0 when it cannot read the Id cell.
                if (MainId > 0)
                {
                    // Only the first FirmaKonsolDetay row whose FirmaId matches is used. No
                    // ordering is given, so if several rows match, the database decides which one
                    // comes first.
                    var FirmaDetaylari = Db.FirmaKonsolDetay.Where(d => d.FirmaId == MainId).FirstOrDefault();
                    // The two empty branches below exist so that captions from the previously
                    // focused firm do not stay on the buttons.
                    if (FirmaDetaylari != null)
                    {

                        // Caption n comes from column Adi n. In the click handlers the same column
                        // names the report, with Sorgu n and RaporTuru n, so a button's label and
                        // its report come from one row.
                        navButton1.Caption = FirmaDetaylari.Adi1;
                        navButton2.Caption = FirmaDetaylari.Adi2;
                        navButton3.Caption = FirmaDetaylari.Adi3;
                        navButton4.Caption = FirmaDetaylari.Adi4;
                        navButton5.Caption = FirmaDetaylari.Adi5;
                        navButton6.Caption = FirmaDetaylari.Adi6;
                        navButton7.Caption = FirmaDetaylari.Adi7;

                    }
                    else
                    {
                        // A firm with no detail row gets seven blank captions.
                        navButton1.Caption = "";
                        navButton2.Caption = "";
                        navButton3.Caption = "";
                        navButton4.Caption = "";
                        navButton5.Caption = "";
                        navButton6.Caption = "";
                        navButton7.Caption = "";
                    }
                }
                else
                {
                    // Same clearing as above, for an id that is not a valid firm.
                    navButton1.Caption = "";
                    navButton2.Caption = "";
                    navButton3.Caption = "";
                    navButton4.Caption = "";
                    navButton5.Caption = "";
                    navButton6.Caption = "";
                    navButton7.Caption = "";

                }
            }
            
        }

        /// <summary>
        /// Runs each time the layout view moves focus to another row. It is the only code here that
        /// sets AktifMainId, which both click handlers read.
        /// </summary>
        private void layoutView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Zero is the value meaning "no firm"; it is kept if the cell cannot be read.
            int AktivId = 0;
            try
            {
                // The "Id" cell value is turned into text and then into an int, for example 42 to
                // "42" to 42. A null cell makes ToString throw, and non-numeric text makes Convert
                // throw. The empty catch swallows both, leaving AktivId at 0.
                AktivId = Convert.ToInt32(layoutView.GetRowCellValue(e.FocusedRowHandle, "Id").ToString());
            }
            catch
            {
            }
            // Stored before the captions are refreshed, so later clicks target the firm whose
            // captions are on screen.
            AktifMainId = AktivId;
            // Passing 0 here blanks the menu, so a row without a readable Id shows no report
            // names.
            DetayRaporMenuDoldur(AktivId);
        }

        /// <summary>
        /// Opens report 1 for AktifMainId. It builds a SqlCommand from Sorgu1, binds the parameter
        /// table and shows the result in a grid or pivot form.
        /// </summary>
        private void navButton1_ElementClick(object sender, DevExpress.XtraBars.Navigation.NavElementEventArgs e)
        {
            using(OtomasyonSistemleriEntities Db = new OtomasyonSistemleriEntities())
            {
                // While AktifMainId is 0 the click does nothing and shows no message.
                if(AktifMainId > 0)
                {
                    // Same lookup as DetayRaporMenuDoldur, so the query belongs to the caption the
                    // user sees, unless the row changed in the database in between.
                    var FirmaDetaylari = Db.FirmaKonsolDetay.Where(d => d.FirmaId == AktifMainId).FirstOrDefault();
                    if (FirmaDetaylari != null)
                    {
                        // A deferred query over the whole FirmaKonsolMainSorguParametre table with
                        // no firm filter, so each report of each firm gets the same parameter set.
                        // It runs only at the ToList in the loop below.
                        var SorguMainOzelliklerKolon = (from Ozellik in Db.FirmaKonsolMainSorguParametre
                                                        select Ozellik);
                        // The focused Id is matched against Firmalar.Id here, and against
                        // FirmaKonsolDetay.FirmaId above. Firma is first dereferenced inside the
                        // try below, so a missing firm row ends in the error box.
                        var Firma = Db.Firmalar.Where(d => d.Id == AktifMainId).FirstOrDefault();
                        //Rapor 1.
                        try
                        {
                            // A null or empty Sorgu1 ends the click silently, and the parameter
                            // table is never queried.
                            if (FirmaDetaylari.Sorgu1 != null && FirmaDetaylari.Sorgu1 != "")
                            {
                                SqlCommand sql1 = new SqlCommand();
                                // Each "###" in the stored query text is replaced as plain text by
                                // the firm's StokKodSorgusu. For example, "... IN (###)" with
                                // "'A','B'" becomes "... IN ('A','B')". If StokKodSorgusu is null,
                                // string.Replace removes the markers.
                                sql1.CommandText = FirmaDetaylari.Sorgu1.Replace("###", Firma.StokKodSorgusu);
                                // A timeout of 0 means no limit for SqlCommand, so long reports
                                // are not cut off at the 30-second default.
                                sql1.CommandTimeout = 0;
                                // One parameter is added for each named row, whether or not the
                                // query text uses it.
                                foreach (var item in SorguMainOzelliklerKolon.ToList())
                                {
                                    string Adi;
                                    string Adi2;
                                    string Tipi;
                                    string Deger;
                                    Adi = item.Name;
                                    Adi2 = item.Caption;
                                    Tipi = item.Type;
                                    Deger = item.Deger;
                                    // Rows with an empty Name add no parameter. Name becomes the
                                    // parameter name after "@", for example Name "Bas" gives
                                    // "@Bas".
                                    if (Adi != "")
                                    {
                                        // Type is compared with exact .NET type name strings. Any
                                        // other text, including different casing, falls through to
                                        // the VarChar branch.
                                        if (Tipi == "System.DateTime")
                                        {
                                            // For DateTime rows, Deger is first checked against
                                            // fixed keywords computed from the current day. Only
                                            // when none matches is it parsed as a literal date.
                                            if (Deger == "B") //Bugün
                                            {
                                                // DateTime.Today is already at midnight, so the
                                                // value is today at 00:00. Keywords are evaluated at
                                                // click time, so a menu left open past midnight
                                                // gives the new day's values on the next click; "Y"
                                                // then means the new day plus one day.
                                                sql1.Parameters.Add("@" + Adi, System.Data.SqlDbType.DateTime).Value = System.DateTime.Today.Date;
                                            }
                                            else if (Deger == "Y")
                                            {
                                                //Yarın
                                                sql1.Parameters.Add("@" + Adi, System.Data.SqlDbType.DateTime).Value = System.DateTime.Today.Date.AddDays(1);
                                            }
                                            else if (Deger == "D")
                                            {
                                                //Dün
                                                sql1.Parameters.Add("@" + Adi, System.Data.SqlDbType.DateTime).Value = System.DateTime.Today.Date.AddDays(-1);
                                            }
                                            else if (Deger == "H1")
                                            {
                                                //Haftanın Başı
                                                sql1.Parameters.Add("@" + Adi, System.Data.SqlDbType.DateTime).Value = Kutuphanem.tarihsaatisle.belirli_tarihin_haftabasi_ptesi_tarihi(System.DateTime.Today);
                                            }
                                            else if (Deger == "H2")
                                            {
                                                //Haftanın Sonu
                                                sql1.Parameters.Add("@" + Adi, System.Data.SqlDbType.DateTime).Value = Kutuphanem.tarihsaatisle.belirli_tarihin_haftasonu_pazar_tarihi(System.DateTime.Today);
                                            }
                                            else if (Deger == "A1")
                                            {
                                                //Ayın Başı                                            
                                                sql1.Parameters.Add("@" + Adi, System.Data.SqlDbType.DateTime).Value = Kutuphanem.tarihsaatisle.belirli_tarihin_aybas_tarihi(System.DateTime.Today);
                                            }
                                            else if (Deger == "A2")
                                            {
                                                //Ayın Sonu
                                                sql1.Parameters.Add("@" + Adi, System.Data.SqlDbType.DateTime).Value = Kutuphanem.tarihsaatisle.belirli_tarihin_aybitis_tarihi(System.DateTime.Today);
                                            }
                                            else if (Deger == "Q1")
                                            {
                                                //Çeyreğin Başı
                                                sql1.Parameters.Add("@" + Adi, System.Data.SqlDbType.DateTime).Value = Kutuphanem.tarihsaatisle.belirli_tarihin_quarter_bas_tarihi(System.DateTime.Today);
                                            }
                                            else if (Deger == "Q2")
                                            {
                                                //Çeyreğin Sonu
                                                sql1.Parameters.Add("@" + Adi, System.Data.SqlDbType.DateTime).Value = Kutuphanem.tarihsaatisle.belirli_tarihin_quarter_bitis_tarihi(System.DateTime.Today);
                                            }
                                            else if (Deger == "Y1")
                                            {
                                                //Yılın Başı                                                                                     
                                                sql1.Parameters.Add("@" + Adi, System.Data.SqlDbType.DateTime).Value = Kutuphanem.tarihsaatisle.belirli_YilinYilBasi_tarihi(System.DateTime.Today.Year);
                                            }
                                            else if (Deger == "Y2")
                                            {
                                                //Yılın Sonu
                                                sql1.Parameters.Add("@" + Adi, System.Data.SqlDbType.DateTime).Value = Kutuphanem.tarihsaatisle.belirli_YilinYilSonu_tarihi(System.DateTime.Today.Year);
                                            }
                                            else if (Deger == "BA1")
                                            {
                                                //SeçiliAyBaşı
                                                sql1.Parameters.Add("@" + Adi, System.Data.SqlDbType.DateTime).Value = Kutuphanem.tarihsaatisle.belirli_tarihin_gecenaybas_tarihi(System.DateTime.Today.Month, System.DateTime.Now.Year);
                                            }
                                            else if (Deger == "BA2")
                                            {
                                                //SeçiliAyBaşıSonu
                                                sql1.Parameters.Add("@" + Adi, System.Data.SqlDbType.DateTime).Value = Kutuphanem.tarihsaatisle.belirli_tarihin_gecenaybitis_tarihi(System.DateTime.Today.Month, System.DateTime.Now.Year);
                                            }

                                            else
                                            {
                                                // A literal date is parsed with the current culture.
                                                // Unparseable text throws a FormatException, which
                                                // the catch below turns into the error box, and no
                                                // report opens.
                                                sql1.Parameters.Add("@" + Adi, System.Data.SqlDbType.DateTime).Value = Convert.ToDateTime(Deger);
                                            }
                                        }
                                        else if (Tipi == "System.Int32")
                                        {
                                            // Convert.ToInt32 gives 0 for a null Deger and 12 for
                                            // "12". Text such as "1.5" or "abc" throws.
                                            sql1.Parameters.Add("@" + Adi, System.Data.SqlDbType.Int).Value = Convert.ToInt32(Deger);
                                        }
                                        else if (Tipi == "System.Decimal")
                                        {
                                            // Parsing uses the current culture, so whether "1,5"
                                            // or "1.5" reads as one and a half depends on the
                                            // machine's settings.
                                            sql1.Parameters.Add("@" + Adi, System.Data.SqlDbType.Decimal).Value = Convert.ToDecimal(Deger);
                                        }
                                        else if (Tipi == "System.Double")
                                        {
                                            // System.Double maps to SqlDbType.Float, the 8-byte
                                            // floating type of SQL Server.
                                            sql1.Parameters.Add("@" + Adi, System.Data.SqlDbType.Float).Value = Convert.ToDouble(Deger);
                                        }
                                        else
                                        {
                                            // Every other Type string, System.String included,
                                            // sends Deger unchanged as VarChar.
                                            sql1.Parameters.Add("@" + Adi, System.Data.SqlDbType.VarChar).Value = Deger;
                                        }

                                    }
                                }
                                // RaporTuru1 0 opens the flat grid form and 1 opens the pivot
                                // form. Any other value opens nothing and shows no message, even
                                // though the command was built.
                                if (FirmaDetaylari.RaporTuru1 == 0)
                                {
                                    // A new non-modal form is created on each click, so several
                                    // reports can be open at once, and the handler returns right
                                    // after Show.
                                    RaporlamaSistemi.FormReporDataView FormReporDataView = new RaporlamaSistemi.FormReporDataView();
                                    // Adi1 serves as the report title, matching the caption on
                                    // navButton1.
                                    FormReporDataView.GelenRaporAdi = FirmaDetaylari.Adi1;
                                    // No connection is attached to the command here. The form
                                    // receives the query text, the timeout and the parameters
                                    // through GelenKomut.
                                    FormReporDataView.GelenKomut = sql1;
                                    FormReporDataView.StartPosition = FormStartPosition.CenterScreen;
                                    FormReporDataView.WindowState = FormWindowState.Maximized;
                                    FormReporDataView.Show();
                                }
                                else if (FirmaDetaylari.RaporTuru1 == 1)
                                {
                                    // Pivot variant of the same hand-over: same title, same
                                    // command, same window placement.
                                    Raporlama_Sistemi.Konsollar.FormReportDataPivotGridView FormReportDataPivotGridView = new Raporlama_Sistemi.Konsollar.FormReportDataPivotGridView();
                                    FormReportDataPivotGridView.GelenRaporAdi = FirmaDetaylari.Adi1;
                                    FormReportDataPivotGridView.GelenKomut = sql1;
                                    FormReportDataPivotGridView.StartPosition = FormStartPosition.CenterScreen;
                                    FormReportDataPivotGridView.WindowState = FormWindowState.Maximized;
                                    FormReportDataPivotGridView.Show();
                                }
                                
                            }
                        }
                        catch (Exception Ex)
                        {
                            // Any exception inside the try, from parameter conversion or from
                            // creating and showing a form, is shown as full exception text in a
                            // FormMesaj error box. Failures in the context lookups above the try
                            // are not caught here.
                            FormMesaj.ShowBox(Ex.ToString(), "Hata!", 999, FormMesaj.MesajTuru.Hata);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens report 2 for AktifMainId. It follows the same steps as navButton1 but reads
        /// Sorgu2, RaporTuru2 and Adi2, so it matches the caption on navButton2.
        /// </summary>
        private void navButton2_ElementClick(object sender, DevExpress.XtraBars.Navigation.NavElementEventArgs e)
        {
            using (OtomasyonSistemleriEntities Db = new OtomasyonSistemleriEntities())
            {
                // A click before any valid row has been focused does nothing.
                if (AktifMainId > 0)
                {
                    var FirmaDetaylari = Db.FirmaKonsolDetay.Where(d => d.FirmaId == AktifMainId).FirstOrDefault();
                    if (FirmaDetaylari != null)
                    {
                        // The same unfiltered parameter table as report 1, read only if Sorgu2 has
                        // text.
                        var SorguMainOzelliklerKolon = (from Ozellik in Db.FirmaKonsolMainSorguParametre
                                                        select Ozellik);
                        var Firma = Db.Firmalar.Where(d => d.Id == AktifMainId).FirstOrDefault();
                        //Rapor 2.

                        try
                        {
                            // A null or empty Sorgu2 ends the click silently.
                            if (FirmaDetaylari.Sorgu2 != null && FirmaDetaylari.Sorgu2 != "")
                            {
                                SqlCommand sql2 = new SqlCommand();
                                // Same "###" substitution as report 1, using the same firm's
                                // StokKodSorgusu.
                                sql2.CommandText = FirmaDetaylari.Sorgu2.Replace("###", Firma.StokKodSorgusu);
                                sql2.CommandTimeout = 0;
                                // Parameters are rebuilt from the database on each click, so edits
                                // to the parameter table take effect on the next click without
                                // reopening this form.
                                foreach (var item in SorguMainOzelliklerKolon.ToList())
                                {
                                    string Adi;
                                    string Adi2;
                                    string Tipi;
                                    string Deger;
                                    Adi = item.Name;
                                    Adi2 = item.Caption;
                                    Tipi = item.Type;
                                    Deger = item.Deger;
                                    // Named rows only; the same typed mapping as report 1 follows.
                                    if (Adi != "")
                                    {
                                        if (Tipi == "System.DateTime")
                                        {
                                            if (Deger == "B") //Bugün
                                            {
                                                sql2.Parameters.Add("@" + Adi, System.Data.SqlDbType.DateTime).Value = System.DateTime.Today.Date;
                                            }
                                            else if (Deger == "Y")
                                            {
                                                //Yarın
                                                sql2.Parameters.Add("@" + Adi, System.Data.SqlDbType.DateTime).Value = System.DateTime.Today.Date.AddDays(1);
                                            }
                                            else if (Deger == "D")
                                            {
                                                //Dün
                                                sql2.Parameters.Add("@" + Adi, System.Data.SqlDbType.DateTime).Value = System.DateTime.Today.Date.AddDays(-1);
                                            }
                                            else if (Deger == "H1")
                                            {
                                                //Haftanın Başı
                                                sql2.Parameters.Add("@" + Adi, System.Data.SqlDbType.DateTime).Value = Kutuphanem.tarihsaatisle.belirli_tarihin_haftabasi_ptesi_tarihi(System.DateTime.Today);
                                            }
                                            else if (Deger == "H2")
                                            {
                                                //Haftanın Sonu
                                                sql2.Parameters.Add("@" + Adi, System.Data.SqlDbType.DateTime).Value = Kutuphanem.tarihsaatisle.belirli_tarihin_haftasonu_pazar_tarihi(System.DateTime.Today);
                                            }
                                            else if (Deger == "A1")
                                            {
                                                //Ayın Başı                                            
                                                sql2.Parameters.Add("@" + Adi, System.Data.SqlDbType.DateTime).Value = Kutuphanem.tarihsaatisle.belirli_tarihin_aybas_tarihi(System.DateTime.Today);
                                            }
                                            else if (Deger == "A2")
                                            {
                                                //Ayın Sonu
                                                sql2.Parameters.Add("@" + Adi, System.Data.SqlDbType.DateTime).Value = Kutuphanem.tarihsaatisle.belirli_tarihin_aybitis_tarihi(System.DateTime.Today);
                                            }
                                            else if (Deger == "Q1")
                                            {
                                                //Çeyreğin Başı
                                                sql2.Parameters.Add("@" + Adi, System.Data.SqlDbType.DateTime).Value = Kutuphanem.tarihsaatisle.belirli_tarihin_quarter_bas_tarihi(System.DateTime.Today);
                                            }
                                            else if (Deger == "Q2")
                                            {
                                                //Çeyreğin Sonu
                                                sql2.Parameters.Add("@" + Adi, System.Data.SqlDbType.DateTime).Value = Kutuphanem.tarihsaatisle.belirli_tarihin_quarter_bitis_tarihi(System.DateTime.Today);
                                            }
                                            else if (Deger == "Y1")
                                            {
                                                //Yılın Başı                                                                                     
                                                sql2.Parameters.Add("@" + Adi, System.Data.SqlDbType.DateTime).Value = Kutuphanem.tarihsaatisle.belirli_YilinYilBasi_tarihi(System.DateTime.Today.Year);
                                            }
                                            else if (Deger == "Y2")
                                            {
                                                //Yılın Sonu
                                                sql2.Parameters.Add("@" + Adi, System.Data.SqlDbType.DateTime).Value = Kutuphanem.tarihsaatisle.belirli_YilinYilSonu_tarihi(System.DateTime.Today.Year);
                                            }
                                            else if (Deger == "BA1")
                                            {
                                                //SeçiliAyBaşı
                                                sql2.Parameters.Add("@" + Adi, System.Data.SqlDbType.DateTime).Value = Kutuphanem.tarihsaatisle.belirli_tarihin_gecenaybas_tarihi(System.DateTime.Today.Month, System.DateTime.Now.Year);
                                            }
                                            else if (Deger == "BA2")
                                            {
                                                //SeçiliAyBaşıSonu
                                                sql2.Parameters.Add("@" + Adi, System.Data.SqlDbType.DateTime).Value = Kutuphanem.tarihsaatisle.belirli_tarihin_gecenaybitis_tarihi(System.DateTime.Today.Month, System.DateTime.Now.Year);
                                            }

                                            else
                                            {
                                                // Same culture-dependent literal date parsing as
                                                // report 1. A failure shows the error box and opens
                                                // no form.
                                                sql2.Parameters.Add("@" + Adi, System.Data.SqlDbType.DateTime).Value = Convert.ToDateTime(Deger);
                                            }
                                        }
                                        else if (Tipi == "System.Int32")
                                        {
                                            sql2.Parameters.Add("@" + Adi, System.Data.SqlDbType.Int).Value = Convert.ToInt32(Deger);
                                        }
                                        else if (Tipi == "System.Decimal")
                                        {
                                            sql2.Parameters.Add("@" + Adi, System.Data.SqlDbType.Decimal).Value = Convert.ToDecimal(Deger);
                                        }
                                        else if (Tipi == "System.Double")
                                        {
                                            sql2.Parameters.Add("@" + Adi, System.Data.SqlDbType.Float).Value = Convert.ToDouble(Deger);
                                        }
                                        else
                                        {
                                            sql2.Parameters.Add("@" + Adi, System.Data.SqlDbType.VarChar).Value = Deger;
                                        }

                                    }
                                }
                                // RaporTuru2 chooses the form, grid for 0 and pivot for 1. Other
                                // values open nothing.
                                if (FirmaDetaylari.RaporTuru2 == 0)
                                {
                                    RaporlamaSistemi.FormReporDataView FormReporDataView = new RaporlamaSistemi.FormReporDataView();
                                    FormReporDataView.GelenRaporAdi = FirmaDetaylari.Adi2;
                                    FormReporDataView.GelenKomut = sql2;
                                    FormReporDataView.StartPosition = FormStartPosition.CenterScreen;
                                    FormReporDataView.WindowState = FormWindowState.Maximized;
                                    FormReporDataView.Show();
                                }
                                else if (FirmaDetaylari.RaporTuru2 == 1)
                                {
                                    Raporlama_Sistemi.Konsollar.FormReportDataPivotGridView FormReportDataPivotGridView = new Raporlama_Sistemi.Konsollar.FormReportDataPivotGridView();
                                    FormReportDataPivotGridView.GelenRaporAdi = FirmaDetaylari.Adi2;
                                    FormReportDataPivotGridView.GelenKomut = sql2;
                                    FormReportDataPivotGridView.StartPosition = FormStartPosition.CenterScreen;
                                    FormReportDataPivotGridView.WindowState = FormWindowState.Maximized;
                                    FormReportDataPivotGridView.Show();
                                }

                            }
                        }
                        catch (Exception Ex)
                        {
                            // Report 2's failures are shown the same way as report 1's, with the
                            // full exception text.
                            FormMesaj.ShowBox(Ex.ToString(), "Hata!", 999, FormMesaj.MesajTuru.Hata);
                        }
                    }
                }
            }
        }
    }
}
