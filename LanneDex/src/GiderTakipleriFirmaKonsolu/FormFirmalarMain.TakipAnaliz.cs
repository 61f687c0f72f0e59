/*
 * Handles the clicks of navButton3, navButton4 and navButton5. Each click loads the active firm's
 * FirmaKonsolDetay row and turns one of its stored SQL texts (Sorgu3, Sorgu4 or Sorgu5) into a
 * SqlCommand. All three handlers follow the same path: check AktifMainId, open a new
 * OtomasyonSistemleriEntities context, put the firm's StokKodSorgusu in place of every "###", and
 * bind each row of FirmaKonsolMainSorguParametre as a typed "@" parameter. The command is then
 * handed, unexecuted, to a report form chosen by the matching RaporTuru value. Date parameters may
 * be literal dates or codes resolved against the click date. Any exception inside a handler's try
 * block is shown in a FormMesaj error box instead of propagating.
 */
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using SeltaNo;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using LanneDex.RaporlamaSistemi;
using LanneDex.Raporlama_Sistemi.Konsollar;

namespace LanneDex.GiderTakipleriFirmaKonsolu
{
    public partial class FormFirmalarMain : XtraForm
    {

        //3 - Takip Butonu Begin
        private void navButton3_ElementClick(object sender, NavElementEventArgs e)
        {
            // Each click creates its own entity context and disposes it when the handler returns.
            // The report form is shown non-modally, so the context is already disposed while that
            // form stays open. Only the plain SqlCommand, built from values read here, is passed
            // on to it.
            using (var Entity = new OtomasyonSistemleriEntities())
            {
                // AktifMainId is a form-level value used as a firm Id. When it is zero or negative
                // the click does nothing and shows no message.
                if (AktifMainId > 0)
                {

                    // Only one FirmaKonsolDetay row per firm is used. That row holds the SQL text,
                    // title and report type for buttons 3 to 5. FirstOrDefault returns null when
                    // the firm has no row, and the check below then ends the handler silently.
                    var x1 = Entity.FirmaKonsolDetay.Where(d => d.FirmaId == AktifMainId).FirstOrDefault();
                    if (x1 != null)
                    {

                        // Select(Ozellik => Ozellik) is an identity projection, so this is the
                        // whole parameter table with no filter by firm. The query is still
                        // deferred here. It runs only at the ToList call in the loop, which is
                        // inside the using block while the context is alive.
                        var Parametreler = Entity.FirmaKonsolMainSorguParametre.Select(Ozellik => Ozellik);
                        // This Firmalar row supplies StokKodSorgusu for the "###" substitution. It
                        // is fetched before the try block but first dereferenced inside it. If no
                        // row matches, the exception at the Replace call therefore ends in the
                        // error box and does not escape the handler.
                        var x2 = Entity.Firmalar.Where(d => d.Id == AktifMainId).FirstOrDefault();
                        try
                        {
                            //sorgu Çalıştırma 
                            if (x1.Sorgu3 != null && x1.Sorgu3 != "")
                            {
                                // The command is built only when Sorgu3 has text. With null or
                                // empty text nothing below runs, no form opens and no message
                                // appears.
                                SqlCommand cmdx = new SqlCommand();
                                // Every "###" in the stored SQL is replaced, so one saved query
                                // can carry the firm-specific StokKodSorgusu text wherever the
                                // marker appears. If StokKodSorgusu is null, string.Replace
                                // removes the markers and puts nothing in their place.
                                cmdx.CommandText = x1.Sorgu3.Replace("###", x2.StokKodSorgusu);
                                // A CommandTimeout of 0 means no time limit when the command is
                                // later executed. Long report queries are not cut off by the
                                // default 30 seconds.
                                cmdx.CommandTimeout = 0;




                                // ToList runs the parameter query once for this command. Each row
                                // becomes one SqlParameter named "@" plus its Name, in the order
                                // the rows come back, whether or not the SQL text uses that name.
                                foreach (var param in Parametreler.ToList())
                                {
                                    // Name, Type and Deger are all strings. Type picks the
                                    // SqlDbType branch below, and Deger is converted to match it.
                                    string ParamName = param.Name;
                                    string ParamCaption = param.Caption;
                                    string VeriTipi = param.Type;
                                    string Deger = param.Deger;

                                    // Rows whose Name is the empty string are skipped and add no
                                    // parameter.
                                    if (ParamName != "")
                                    {
                                        // Type is compared to CLR type names as exact,
                                        // case-sensitive strings. Any other value, such as
                                        // "DateTime" without the namespace, falls through to the
                                        // VarChar branch at the end.
                                        if (VeriTipi == "System.DateTime")
                                        {

                                            // Deger is either a relative code or a literal date.
                                            // "B" binds today at 00:00; the extra .Date changes
                                            // nothing because Today already has no time part.
                                            // Codes are matched case-sensitively, so "b" reaches
                                            // Convert.ToDateTime at the bottom and throws.
                                            if (Deger == "B")
                                            {
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value = DateTime.Today.Date;
                                            }
                                            else if (Deger == "Y")
                                            {
                                                // "Y" binds tomorrow at 00:00. For example, a click
                                                // on day 10 of a month binds day 11, and a click on
                                                // the last day of a month binds the first day of the
                                                // next month, since AddDays rolls across months.
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    DateTime.Today.Date.AddDays(1);
                                            }
                                            else if (Deger == "D")
                                            {
                                                // "D" binds yesterday at 00:00. On the first day of
                                                // a month it gives the last day of the previous
                                                // month.
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    DateTime.Today.Date.AddDays(-1);
                                            }
                                            else if (Deger == "H1")
                                            {
                                                // H1 and H2 pass today's date to
                                                // Kutuphanem.tarihsaatisle helpers and bind whatever
                                                // DateTime they return. The bound value changes only
                                                // with the click date, not with any stored data.
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    Kutuphanem.tarihsaatisle.belirli_tarihin_haftabasi_ptesi_tarihi(
                                                        DateTime.Today);
                                            }
                                            else if (Deger == "H2")
                                            {
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    Kutuphanem.tarihsaatisle.belirli_tarihin_haftasonu_pazar_tarihi(
                                                        DateTime.Today);
                                            }
                                            else if (Deger == "A1")
                                            {
                                                // A1 and A2 also pass today's date to their helpers,
                                                // so a saved query keeps following the click date
                                                // without being edited.
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    Kutuphanem.tarihsaatisle.belirli_tarihin_aybas_tarihi(
                                                        DateTime.Today);
                                            }
                                            else if (Deger == "A2")
                                            {
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    Kutuphanem.tarihsaatisle.belirli_tarihin_aybitis_tarihi(
                                                        DateTime.Today);
                                            }
                                            else if (Deger == "Q1")
                                            {
                                                // Q1 and Q2 use the same pattern with their own pair
                                                // of helpers, again fed with today's date.
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    Kutuphanem.tarihsaatisle.belirli_tarihin_quarter_bas_tarihi(
                                                        DateTime.Today);
                                            }
                                            else if (Deger == "Q2")
                                            {
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    Kutuphanem.tarihsaatisle.belirli_tarihin_quarter_bitis_tarihi(
                                                        DateTime.Today);
                                            }
                                            else if (Deger == "Y1")
                                            {
                                                // Y1 and Y2 pass only the current year as an
                                                // integer, so every click within the same year binds
                                                // the same value.
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    Kutuphanem.tarihsaatisle.belirli_YilinYilBasi_tarihi(
                                                        DateTime.Today.Year);
                                            }
                                            else if (Deger == "Y2")
                                            {
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    Kutuphanem.tarihsaatisle.belirli_YilinYilSonu_tarihi(
                                                        DateTime.Today.Year);
                                            }
                                            else if (Deger == "BA1")
                                            {
                                                // BA1 and BA2 pass the current month and year as two
                                                // separate integers instead of a date. They are the
                                                // only helpers here that take a month number.
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    Kutuphanem.tarihsaatisle.belirli_tarihin_gecenaybas_tarihi(
                                                        DateTime.Today.Month, DateTime.Now.Year);
                                            }
                                            else if (Deger == "BA2")
                                            {
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    Kutuphanem.tarihsaatisle.belirli_tarihin_gecenaybitis_tarihi(
                                                        DateTime.Today.Month, DateTime.Now.Year);
                                            }
                                            else
                                            {
                                                // Any other Deger is parsed with Convert.ToDateTime
                                                // under the current culture, so the accepted text
                                                // layout follows the machine's regional settings. An
                                                // unparsable string throws FormatException; the
                                                // catch shows it and no form opens. A null Deger
                                                // yields DateTime.MinValue.
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    Convert.ToDateTime(Deger);
                                            }




                                        }
                                        else if (VeriTipi == "System.Int32")
                                        {
                                            // Convert.ToInt32 turns a null Deger into 0. An empty
                                            // or non-numeric string throws FormatException, and a
                                            // value beyond the Int32 range throws
                                            // OverflowException; the catch below handles both.
                                            cmdx.Parameters.Add("@" + ParamName, SqlDbType.Int).Value = Convert.ToInt32(Deger);
                                        }
                                        else if (VeriTipi == "System.Decimal")
                                        {
                                            // Convert.ToDecimal parses with the current culture.
                                            // With a comma-decimal setting, "1,5" reads as one and
                                            // a half, while "1.5" is read differently or rejected.
                                            cmdx.Parameters.Add("@" + ParamName, SqlDbType.Decimal).Value = Convert.ToDecimal(Deger);
                                        }
                                        else if (VeriTipi == "System.Double")
                                        {
                                            // System.Double maps to SqlDbType.Float, SQL Server's
                                            // 8-byte floating-point type. Deger is parsed under
                                            // the same culture rules as the decimal branch.
                                            cmdx.Parameters.Add("@" + ParamName, SqlDbType.Float).Value = Convert.ToDouble(Deger);
                                        }
                                        else
                                        {
                                            // Fallback: the raw Deger string is bound as VarChar
                                            // with no conversion, so this branch cannot throw on
                                            // the value.
                                            cmdx.Parameters.Add("@" + ParamName, SqlDbType.VarChar).Value = Deger;
                                        }
                                    }


                                }



                                // RaporTuru3 selects the viewer. 0 opens the grid form and 1 opens
                                // the pivot form. Any other value opens nothing, and the built
                                // command is simply dropped.
                                if (x1.RaporTuru3 == 0)
                                {
                                    // The command is not executed in this handler. The viewer
                                    // receives it, unexecuted and with its parameters, through
                                    // GelenKomut, together with the title from Adi3.
                                    FormReporDataView frm1 = new FormReporDataView();
                                    frm1.GelenRaporAdi = x1.Adi3;
                                    frm1.GelenKomut = cmdx;
                                    frm1.StartPosition = FormStartPosition.CenterScreen;
                                    frm1.WindowState = FormWindowState.Maximized;
                                    // Show is non-modal. The handler returns at once, and each
                                    // click opens another independent report window.
                                    frm1.Show();

                                }
                                else if (x1.RaporTuru3 == 1)
                                {
                                    // Same hand-off as the grid branch; only the target form type
                                    // differs.
                                    FormReportDataPivotGridView frm1 = new FormReportDataPivotGridView();
                                    frm1.GelenRaporAdi = x1.Adi3;
                                    frm1.GelenKomut = cmdx;
                                    frm1.StartPosition = FormStartPosition.CenterScreen;
                                    frm1.WindowState = FormWindowState.Maximized;
                                    frm1.Show();
                                }




                            }



                        }
                        catch (Exception hata)
                        {
                            // Every exception from the try block is shown with its full ToString
                            // text, stack trace included, in a FormMesaj error box. This covers
                            // failed Deger conversions, a missing firm row and errors while
                            // creating the viewer form. No form opens after such an error.
                            FormMesaj.ShowBox(hata.ToString(), "Hata!", 999, FormMesaj.MesajTuru.Hata);
                        }





                    }
                }

            }


        }
        //3 - Takip Butonu End
        //4 - Analiz Butonu Begin
        private void navButton4_ElementClick(object sender, NavElementEventArgs e)
        {
            // The handler follows the navButton3 handler step for step but reads the fourth set of
            // columns: Sorgu4, Adi4 and RaporTuru4. A change to the parameter rules has to be
            // repeated in all three handlers to keep them consistent.
            using (var Entity = new OtomasyonSistemleriEntities())
            {
                // Same guard: without a positive AktifMainId the click is ignored.
                if (AktifMainId > 0)
                {

                    // This is the same detail row that button 3 reads. The three buttons differ
                    // only in which numbered columns they use.
                    var x1 = Entity.FirmaKonsolDetay.Where(d => d.FirmaId == AktifMainId).FirstOrDefault();
                    if (x1 != null)
                    {

                        // This is the same unfiltered parameter set as for button 3. A parameter
                        // row added for one button's query is also bound to the commands of the
                        // other two.
                        var Parametreler = Entity.FirmaKonsolMainSorguParametre.Select(Ozellik => Ozellik);
                        // It supplies the StokKodSorgusu text for the "###" marker in Sorgu4. A
                        // missing row fails at the Replace call inside the try block.
                        var x2 = Entity.Firmalar.Where(d => d.Id == AktifMainId).FirstOrDefault();
                        try
                        {
                            //sorgu Çalıştırma 
                            if (x1.Sorgu4 != null && x1.Sorgu4 != "")
                            {
                                // Reached only when Sorgu4 has text; an empty Sorgu4 makes button
                                // 4 a silent no-op.
                                SqlCommand cmdx = new SqlCommand();
                                // Replace substitutes every marker. For example, a Sorgu4
                                // containing "###" twice gets StokKodSorgusu inserted at both
                                // places.
                                cmdx.CommandText = x1.Sorgu4.Replace("###", x2.StokKodSorgusu);
                                // No time limit, as for button 3.
                                cmdx.CommandTimeout = 0;



                                // One SqlParameter per non-empty Name, built again on each click,
                                // so relative date codes always reflect the day of the click.
                                foreach (var param in Parametreler.ToList())
                                {
                                    string ParamName = param.Name;
                                    string ParamCaption = param.Caption;
                                    string VeriTipi = param.Type;
                                    string Deger = param.Deger;

                                    // Empty names are skipped here as well.
                                    if (ParamName != "")
                                    {
                                        // Only these exact type strings get a typed parameter;
                                        // others become VarChar.
                                        if (VeriTipi == "System.DateTime")
                                        {

                                            // Relative codes are resolved here exactly as for
                                            // button 3. "B", "Y" and "D" give today, tomorrow and
                                            // yesterday at 00:00.
                                            if (Deger == "B")
                                            {
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value = DateTime.Today.Date;
                                            }
                                            else if (Deger == "Y")
                                            {
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    DateTime.Today.Date.AddDays(1);
                                            }
                                            else if (Deger == "D")
                                            {
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    DateTime.Today.Date.AddDays(-1);
                                            }
                                            else if (Deger == "H1")
                                            {
                                                // Week, month and quarter codes take today's date;
                                                // the year codes below take only the year number.
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    Kutuphanem.tarihsaatisle.belirli_tarihin_haftabasi_ptesi_tarihi(
                                                        DateTime.Today);
                                            }
                                            else if (Deger == "H2")
                                            {
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    Kutuphanem.tarihsaatisle.belirli_tarihin_haftasonu_pazar_tarihi(
                                                        DateTime.Today);
                                            }
                                            else if (Deger == "A1")
                                            {
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    Kutuphanem.tarihsaatisle.belirli_tarihin_aybas_tarihi(
                                                        DateTime.Today);
                                            }
                                            else if (Deger == "A2")
                                            {
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    Kutuphanem.tarihsaatisle.belirli_tarihin_aybitis_tarihi(
                                                        DateTime.Today);
                                            }
                                            else if (Deger == "Q1")
                                            {
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    Kutuphanem.tarihsaatisle.belirli_tarihin_quarter_bas_tarihi(
                                                        DateTime.Today);
                                            }
                                            else if (Deger == "Q2")
                                            {
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    Kutuphanem.tarihsaatisle.belirli_tarihin_quarter_bitis_tarihi(
                                                        DateTime.Today);
                                            }
                                            else if (Deger == "Y1")
                                            {
                                                // Y1 and Y2 take the current year, so their values
                                                // stay fixed for every click within the year.
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    Kutuphanem.tarihsaatisle.belirli_YilinYilBasi_tarihi(
                                                        DateTime.Today.Year);
                                            }
                                            else if (Deger == "Y2")
                                            {
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    Kutuphanem.tarihsaatisle.belirli_YilinYilSonu_tarihi(
                                                        DateTime.Today.Year);
                                            }
                                            else if (Deger == "BA1")
                                            {
                                                // The BA codes pass the current month and year as
                                                // separate integers.
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    Kutuphanem.tarihsaatisle.belirli_tarihin_gecenaybas_tarihi(
                                                        DateTime.Today.Month, DateTime.Now.Year);
                                            }
                                            else if (Deger == "BA2")
                                            {
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    Kutuphanem.tarihsaatisle.belirli_tarihin_gecenaybitis_tarihi(
                                                        DateTime.Today.Month, DateTime.Now.Year);
                                            }
                                            else
                                            {
                                                // Unrecognised codes are parsed as literal dates.
                                                // Text that does not parse throws and is caught
                                                // below, so button 4 opens no form.
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    Convert.ToDateTime(Deger);
                                            }




                                        }
                                        else if (VeriTipi == "System.Int32")
                                        {
                                            // As in button 3, a null Deger becomes 0, and empty or
                                            // oversized text throws.
                                            cmdx.Parameters.Add("@" + ParamName, SqlDbType.Int).Value = Convert.ToInt32(Deger);
                                        }
                                        else if (VeriTipi == "System.Decimal")
                                        {
                                            // The decimal is parsed with the current culture's
                                            // separator.
                                            cmdx.Parameters.Add("@" + ParamName, SqlDbType.Decimal).Value = Convert.ToDecimal(Deger);
                                        }
                                        else if (VeriTipi == "System.Double")
                                        {
                                            // Double is stored as SqlDbType.Float.
                                            cmdx.Parameters.Add("@" + ParamName, SqlDbType.Float).Value = Convert.ToDouble(Deger);
                                        }
                                        else
                                        {
                                            // The text is passed through unchanged as VarChar.
                                            cmdx.Parameters.Add("@" + ParamName, SqlDbType.VarChar).Value = Deger;
                                        }
                                    }


                                }



                                // RaporTuru4 picks the viewer: 0 for the grid, 1 for the pivot,
                                // and anything else discards the command.
                                if (x1.RaporTuru4 == 0)
                                {
                                    // The grid viewer gets Adi4 as its title and the unexecuted
                                    // command.
                                    FormReporDataView frm1 = new FormReporDataView();
                                    frm1.GelenRaporAdi = x1.Adi4;
                                    frm1.GelenKomut = cmdx;
                                    frm1.StartPosition = FormStartPosition.CenterScreen;
                                    frm1.WindowState = FormWindowState.Maximized;
                                    // Non-modal, so the handler returns immediately.
                                    frm1.Show();

                                }
                                else if (x1.RaporTuru4 == 1)
                                {
                                    // The pivot viewer gets the same title and command.
                                    FormReportDataPivotGridView frm1 = new FormReportDataPivotGridView();
                                    frm1.GelenRaporAdi = x1.Adi4;
                                    frm1.GelenKomut = cmdx;
                                    frm1.StartPosition = FormStartPosition.CenterScreen;
                                    frm1.WindowState = FormWindowState.Maximized;
                                    frm1.Show();
                                }


                            }



                        }
                        catch (Exception hata)
                        {
                            // Errors from any step inside the try are reported in the FormMesaj
                            // error box, and no viewer is shown.
                            FormMesaj.ShowBox(hata.ToString(), "Hata!", 999, FormMesaj.MesajTuru.Hata);
                        }





                    }
                }

            }
        }
        //4 - Analiz Butonu End
        //5 - Analiz Butonu Begin
        private void navButton5_ElementClick(object sender, NavElementEventArgs e)
        {
            // The third copy of the query-launch path, reading Sorgu5, Adi5 and RaporTuru5 from
            // the same detail row.
            using (var Entity = new OtomasyonSistemleriEntities())
            {
                // Nothing happens without a positive AktifMainId.
                if (AktifMainId > 0)
                {

                    // It looks up the same FirmaKonsolDetay row as buttons 3 and 4.
                    var x1 = Entity.FirmaKonsolDetay.Where(d => d.FirmaId == AktifMainId).FirstOrDefault();
                    if (x1 != null)
                    {

                        // The full parameter table is used again, with no filter by firm or by
                        // button.
                        var Parametreler = Entity.FirmaKonsolMainSorguParametre.Select(Ozellik => Ozellik);
                        // The firm row provides StokKodSorgusu. Its absence surfaces as an error
                        // only once Sorgu5 is non-empty and Replace runs.
                        var x2 = Entity.Firmalar.Where(d => d.Id == AktifMainId).FirstOrDefault();
                        try
                        {
                            //sorgu Çalıştırma 
                            if (x1.Sorgu5 != null && x1.Sorgu5 != "")
                            {
                                // Runs only when Sorgu5 holds text.
                                SqlCommand cmdx = new SqlCommand();
                                // The "###" markers are replaced; a null StokKodSorgusu removes
                                // them.
                                cmdx.CommandText = x1.Sorgu5.Replace("###", x2.StokKodSorgusu);
                                // No execution time limit.
                                cmdx.CommandTimeout = 0;



                                // Parameters are rebuilt from the table on every click.
                                foreach (var param in Parametreler.ToList())
                                {
                                    string ParamName = param.Name;
                                    string ParamCaption = param.Caption;
                                    string VeriTipi = param.Type;
                                    string Deger = param.Deger;

                                    // Rows with an empty Name add nothing.
                                    if (ParamName != "")
                                    {
                                        // An exact match on the type name decides the SqlDbType.
                                        if (VeriTipi == "System.DateTime")
                                        {

                                            // "B", "Y" and "D" are offsets of 0, +1 and -1 days
                                            // from today at 00:00.
                                            if (Deger == "B")
                                            {
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value = DateTime.Today.Date;
                                            }
                                            else if (Deger == "Y")
                                            {
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    DateTime.Today.Date.AddDays(1);
                                            }
                                            else if (Deger == "D")
                                            {
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    DateTime.Today.Date.AddDays(-1);
                                            }
                                            else if (Deger == "H1")
                                            {
                                                // Week boundary codes pass today's date to the
                                                // library helpers.
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    Kutuphanem.tarihsaatisle.belirli_tarihin_haftabasi_ptesi_tarihi(
                                                        DateTime.Today);
                                            }
                                            else if (Deger == "H2")
                                            {
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    Kutuphanem.tarihsaatisle.belirli_tarihin_haftasonu_pazar_tarihi(
                                                        DateTime.Today);
                                            }
                                            else if (Deger == "A1")
                                            {
                                                // Month boundary codes pass today's date.
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    Kutuphanem.tarihsaatisle.belirli_tarihin_aybas_tarihi(
                                                        DateTime.Today);
                                            }
                                            else if (Deger == "A2")
                                            {
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    Kutuphanem.tarihsaatisle.belirli_tarihin_aybitis_tarihi(
                                                        DateTime.Today);
                                            }
                                            else if (Deger == "Q1")
                                            {
                                                // Quarter boundary codes pass today's date.
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    Kutuphanem.tarihsaatisle.belirli_tarihin_quarter_bas_tarihi(
                                                        DateTime.Today);
                                            }
                                            else if (Deger == "Q2")
                                            {
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    Kutuphanem.tarihsaatisle.belirli_tarihin_quarter_bitis_tarihi(
                                                        DateTime.Today);
                                            }
                                            else if (Deger == "Y1")
                                            {
                                                // Year codes take only DateTime.Today.Year.
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    Kutuphanem.tarihsaatisle.belirli_YilinYilBasi_tarihi(
                                                        DateTime.Today.Year);
                                            }
                                            else if (Deger == "Y2")
                                            {
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    Kutuphanem.tarihsaatisle.belirli_YilinYilSonu_tarihi(
                                                        DateTime.Today.Year);
                                            }
                                            else if (Deger == "BA1")
                                            {
                                                // The BA codes pass the month and year as two
                                                // integers.
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    Kutuphanem.tarihsaatisle.belirli_tarihin_gecenaybas_tarihi(
                                                        DateTime.Today.Month, DateTime.Now.Year);
                                            }
                                            else if (Deger == "BA2")
                                            {
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    Kutuphanem.tarihsaatisle.belirli_tarihin_gecenaybitis_tarihi(
                                                        DateTime.Today.Month, DateTime.Now.Year);
                                            }
                                            else
                                            {
                                                // A literal date is parsed with the current culture,
                                                // and a failed parse ends in the catch.
                                                cmdx.Parameters.Add("@" + ParamName, SqlDbType.DateTime).Value =
                                                    Convert.ToDateTime(Deger);
                                            }




                                        }
                                        else if (VeriTipi == "System.Int32")
                                        {
                                            // The integer conversion fails on empty text, and the
                                            // catch reports it.
                                            cmdx.Parameters.Add("@" + ParamName, SqlDbType.Int).Value = Convert.ToInt32(Deger);
                                        }
                                        else if (VeriTipi == "System.Decimal")
                                        {
                                            // Decimal parsing depends on the culture's separator.
                                            cmdx.Parameters.Add("@" + ParamName, SqlDbType.Decimal).Value = Convert.ToDecimal(Deger);
                                        }
                                        else if (VeriTipi == "System.Double")
                                        {
                                            // Double is stored as SqlDbType.Float.
                                            cmdx.Parameters.Add("@" + ParamName, SqlDbType.Float).Value = Convert.ToDouble(Deger);
                                        }
                                        else
                                        {
                                            // Raw text is bound as VarChar.
                                            cmdx.Parameters.Add("@" + ParamName, SqlDbType.VarChar).Value = Deger;
                                        }
                                    }


                                }



                                // RaporTuru5 of 0 selects the grid and 1 the pivot; other values
                                // open no window.
                                if (x1.RaporTuru5 == 0)
                                {
                                    // The grid viewer receives Adi5 and the command.
                                    FormReporDataView frm1 = new FormReporDataView();
                                    frm1.GelenRaporAdi = x1.Adi5;
                                    frm1.GelenKomut = cmdx;
                                    frm1.StartPosition = FormStartPosition.CenterScreen;
                                    frm1.WindowState = FormWindowState.Maximized;
                                    // Non-modal; the handler returns at once.
                                    frm1.Show();

                                }
                                else if (x1.RaporTuru5 == 1)
                                {
                                    // The pivot viewer receives the same title and command.
                                    FormReportDataPivotGridView frm1 = new FormReportDataPivotGridView();
                                    frm1.GelenRaporAdi = x1.Adi5;
                                    frm1.GelenKomut = cmdx;
                                    frm1.StartPosition = FormStartPosition.CenterScreen;
                                    frm1.WindowState = FormWindowState.Maximized;
                                    frm1.Show();
                                }


                            }



                        }
                        catch (Exception hata)
                        {
                            // Any failure in button 5's try block is shown as a FormMesaj error
                            // box, and no window opens.
                            FormMesaj.ShowBox(hata.ToString(), "Hata!", 999, FormMesaj.MesajTuru.Hata);
                        }





                    }
                }

            }
        }
    }
    //5 - Analiz Butonu End

}
