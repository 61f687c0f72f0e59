/*
 * Event handlers for the firm console form. Two navigation buttons read the active firm's detail
 * row (chosen by AktifMainId), take the stored SQL text for report slot 6 or 7 and insert the
 * firm's stock code filter into it. They turn every row of the shared parameter table into a typed
 * SqlCommand parameter and open either a grid viewer or a pivot viewer with the command. Other
 * links open profitability analysis for the active firm or, one after another, for every firm, and
 * call the stock cost routine. Two editors both call RaporuCalistir. Dispose releases the
 * designer's component container.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraNavBar;
using SeltaNo;
using LanneDex.MailEngine;
using Kutuphanem;

namespace LanneDex.GiderTakipleriFirmaKonsolu
{
    public partial class FormFirmalarMain : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs report slot 6 for the firm in AktifMainId. Nothing happens when no firm is active
        /// (id 0 or less), when the firm has no FirmaKonsolDetay row, or when Sorgu6 is null or
        /// empty. The command is built fully in memory and handed to a viewer form, which is shown
        /// without blocking this form.
        /// </summary>
        private void navButton6_ElementClick(object sender, NavElementEventArgs e)
        {
            // The context lives only for this handler. All data is read out (FirstOrDefault,
            // ToList) before the viewer opens, so the command keeps plain values and does not
            // depend on the disposed context.
            using (OtomasyonSistemleriEntities _otomasyonEntities = new OtomasyonSistemleriEntities())
            {
                if (AktifMainId > 0)
                {
                    // When a firm has more than one detail row, FirstOrDefault takes whichever row
                    // the database returns first.
                    FirmaKonsolDetay DetayOku = _otomasyonEntities.FirmaKonsolDetay.Where(d => d.FirmaId == AktifMainId).FirstOrDefault();
                    if (DetayOku != null)
                    {
                        // No filter is applied here, so every parameter row in the table is
                        // applied to this report, whatever the firm.
                        IQueryable<FirmaKonsolMainSorguParametre> sorgu = _otomasyonEntities.FirmaKonsolMainSorguParametre.Select(Ozellik => Ozellik);
                        // FirmaOku is looked up outside the try block but is only used inside it.
                        // A missing Firmalar row therefore ends in a NullReferenceException at the
                        // Replace call, which the catch block below reports.
                        Firmalar FirmaOku = _otomasyonEntities.Firmalar.Where(d => d.Id == AktifMainId).FirstOrDefault();


                        // Any exception from the placeholder replacement, from value conversion or
                        // from opening a viewer is caught below and shown in a message box. No
                        // viewer is opened in that case, and any parameters already added are
                        // dropped with the command.
                        try
                        {
                            if (DetayOku.Sorgu6 != null && DetayOku.Sorgu6 != "")
                            {
                                SqlCommand komut = new SqlCommand();
                                // Each "###" in the stored SQL is replaced with the firm's
                                // StokKodSorgusu text. This is plain text substitution, not a
                                // parameter, so that text becomes part of the SQL statement
                                // itself.
                                komut.CommandText = DetayOku.Sorgu6.Replace("###", FirmaOku.StokKodSorgusu);
                                // A CommandTimeout of 0 lets the command run with no time limit.
                                // No connection is set on the command in this method; only its
                                // text and parameters are prepared here.
                                komut.CommandTimeout = 0;
                                // Every parameter row becomes one parameter named "@" plus its
                                // Name, for example Name "Bas" gives "@Bas". Parameters the SQL
                                // text does not use are still added to the command.
                                foreach (FirmaKonsolMainSorguParametre oku in sorgu.ToList())
                                {

                                    string tablo_name_farkli = oku.Name;
                                    string tablo_caption_farkli = oku.Caption;
                                    string tipi_farkli = oku.Type;
                                    string degeri_farkli = oku.Deger;


                                    // Only the empty string is skipped here. A non-empty Name is
                                    // always added, whether or not the SQL refers to it.
                                    if (tablo_name_farkli != "")
                                    {
                                        // Type is matched as exact, case-sensitive text:
                                        // "System.DateTime", "System.Int32", "System.Decimal" and
                                        // "System.Double". Any other text, including
                                        // "System.String", falls through to the VarChar branch.
                                        if (tipi_farkli == "System.DateTime")
                                        {
                                            // For date parameters, Deger is either one of the
                                            // tokens below, resolved against today's date each
                                            // time the button is clicked, or literal date text.
                                            // Tokens are case-sensitive, so "b" is not treated as
                                            // "B" and goes to Convert.ToDateTime.
                                            if (degeri_farkli == "B")
                                            {
                                                // "B" gives today's date with the time set to
                                                // midnight.
                                                komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.DateTime).Value = DateTime.Today.Date;
                                            }
                                            else if (degeri_farkli == "Y")
                                            {
                                                // "Y" gives today plus one day. Clicking on a
                                                // Friday, for example, gives Saturday at midnight.
                                                komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(1);
                                            }
                                            else if (degeri_farkli == "D")
                                            {
                                                // "D" gives today minus one day, so a click on a
                                                // month's first day yields the last day of the
                                                // previous month.
                                                komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(-1);
                                            }
                                            else if (degeri_farkli == "H1")
                                            {
                                                // "H1" and "H2" pass today to tarihsaatisle helpers,
                                                // and whatever they return is used as the value.
                                                komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.DateTime).Value =
                                                    tarihsaatisle.belirli_tarihin_haftabasi_ptesi_tarihi(DateTime.Today);
                                            }
                                            else if (degeri_farkli == "H2")
                                            {
                                                komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.DateTime).Value =
                                                    tarihsaatisle.belirli_tarihin_haftasonu_pazar_tarihi(DateTime.Today);
                                            }
                                            else if (degeri_farkli == "A1")
                                            {
                                                // "A1" and "A2" send today through the corresponding
                                                // tarihsaatisle helpers.
                                                komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.DateTime).Value =
                                                    tarihsaatisle.belirli_tarihin_aybas_tarihi(DateTime.Today);
                                            }
                                            else if (degeri_farkli == "A2")
                                            {
                                                komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.DateTime).Value =
                                                    tarihsaatisle.belirli_tarihin_aybitis_tarihi(DateTime.Today);
                                            }
                                            else if (degeri_farkli == "Q1")
                                            {
                                                // "Q1" and "Q2" do the same with the quarter
                                                // helpers, also fed today's date.
                                                komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.DateTime).Value =
                                                    tarihsaatisle.belirli_tarihin_quarter_bas_tarihi(DateTime.Today);
                                            }
                                            else if (degeri_farkli == "Q2")
                                            {
                                                komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.DateTime).Value =
                                                    tarihsaatisle.belirli_tarihin_quarter_bitis_tarihi(DateTime.Today);
                                            }
                                            else if (degeri_farkli == "Y1")
                                            {
                                                // "Y1" and "Y2" pass only the current year number,
                                                // not a full date.
                                                komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.DateTime).Value =
                                                    tarihsaatisle.belirli_YilinYilBasi_tarihi(DateTime.Today.Year);
                                            }
                                            else if (degeri_farkli == "Y2")
                                            {
                                                komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.DateTime).Value =
                                                    tarihsaatisle.belirli_YilinYilSonu_tarihi(DateTime.Today.Year);
                                            }
                                            else if (degeri_farkli == "BA1")
                                            {
                                                // "BA1" and "BA2" pass today's month and year as two
                                                // separate numbers. The year is read from
                                                // DateTime.Now rather than DateTime.Today; both give
                                                // the same calendar year.
                                                komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.DateTime).Value =
                                                    tarihsaatisle.belirli_tarihin_gecenaybas_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                            }
                                            else if (degeri_farkli == "BA2")
                                            {
                                                komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.DateTime).Value =
                                                    tarihsaatisle.belirli_tarihin_gecenaybitis_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                            }
                                            else
                                            {
                                                // Any other Deger is parsed as a date using the
                                                // current culture. Text that cannot be parsed throws
                                                // FormatException, which stops the whole report and
                                                // reaches the message box.
                                                komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.DateTime).Value = Convert.ToDateTime(degeri_farkli);
                                            }
                                        }
                                        else if (tipi_farkli == "System.Int32")
                                        {
                                            // Convert.ToInt32 parses the text with the current
                                            // culture. Non-numeric text throws, and text outside
                                            // the Int32 range throws OverflowException; both are
                                            // handled by the outer catch.
                                            komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.Int).Value = Convert.ToInt32(degeri_farkli);
                                        }
                                        else if (tipi_farkli == "System.Decimal")
                                        {
                                            // The parameter is created without precision or scale,
                                            // so those are not fixed at this point.
                                            komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.Decimal).Value = Convert.ToDecimal(degeri_farkli);
                                        }
                                        else if (tipi_farkli == "System.Double")
                                        {
                                            // System.Double maps to SQL Server float. Parsing
                                            // follows the current culture's decimal separator, so
                                            // "1,5" and "1.5" can read differently depending on
                                            // machine settings.
                                            komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.Float).Value = Convert.ToDouble(degeri_farkli);
                                        }
                                        else
                                        {
                                            // The fallback sends Deger unchanged as VarChar text,
                                            // whatever the Type text says.
                                            komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.VarChar).Value = degeri_farkli;
                                        }
                                    }
                                }

                                // RaporTuru6 picks the viewer: 0 opens the data grid form and 1
                                // opens the pivot grid form. Any other value builds the command
                                // but opens nothing and shows no message.
                                if (DetayOku.RaporTuru6 == 0)
                                {
                                    // Adi6 becomes the report title. The new form takes the
                                    // command and opens maximized.
                                    RaporlamaSistemi.FormReporDataView ana = new RaporlamaSistemi.FormReporDataView();
                                    ana.GelenRaporAdi = DetayOku.Adi6;
                                    ana.GelenKomut = komut;
                                    ana.StartPosition = FormStartPosition.CenterScreen;
                                    ana.WindowState = FormWindowState.Maximized;
                                    ana.Show();


                                }
                                else if (DetayOku.RaporTuru6 == 1)
                                {
                                    // The pivot viewer gets the same title and command as the grid
                                    // viewer; only the form type differs.
                                    Raporlama_Sistemi.Konsollar.FormReportDataPivotGridView ana =
                                        new Raporlama_Sistemi.Konsollar.FormReportDataPivotGridView();
                                    ana.GelenRaporAdi = DetayOku.Adi6;
                                    ana.GelenKomut = komut;
                                    ana.StartPosition = FormStartPosition.CenterScreen;
                                    ana.WindowState = FormWindowState.Maximized;
                                    ana.Show();
                                }


                            }
                        }
                        catch (Exception ex)
                        {
                            // The message box shows the full exception text, stack trace included,
                            // so the user sees the exact failing step.
                            FormMesaj.ShowBox(ex.ToString(), "Hata!", 999, FormMesaj.MesajTuru.Hata);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Report slot 7 runs through the same steps as slot 6, except it reads Sorgu7, RaporTuru7
        /// and Adi7 from the detail row. A change to the parameter rules must be made in both
        /// handlers to keep the two slots consistent.
        /// </summary>
        private void navButton7_ElementClick(object sender, NavElementEventArgs e)
        {
            using (OtomasyonSistemleriEntities _otomasyonEntities = new OtomasyonSistemleriEntities())
            {
                if (AktifMainId > 0)
                {
                    // As in slot 6, a firm id that is 0 or less, or a missing detail row, ends the
                    // handler silently.
                    FirmaKonsolDetay DetayOku = _otomasyonEntities.FirmaKonsolDetay.Where(d => d.FirmaId == AktifMainId).FirstOrDefault();
                    if (DetayOku != null)
                    {
                        // All parameter rows are read again on each click, so edits to the
                        // parameter table take effect on the next run.
                        IQueryable<FirmaKonsolMainSorguParametre> sorgu = _otomasyonEntities.FirmaKonsolMainSorguParametre.Select(Ozellik => Ozellik);
                        Firmalar FirmaOku = _otomasyonEntities.Firmalar.Where(d => d.Id == AktifMainId).FirstOrDefault();


                        try
                        {
                            if (DetayOku.Sorgu7 != null && DetayOku.Sorgu7 != "")
                            {
                                SqlCommand komut = new SqlCommand();
                                // The "###" placeholder in Sorgu7 is replaced with the firm's
                                // stock code filter. A null Firmalar row throws here and is
                                // reported by the catch below.
                                komut.CommandText = DetayOku.Sorgu7.Replace("###", FirmaOku.StokKodSorgusu);
                                // A timeout of 0 removes the time limit for slot 7 as well.
                                komut.CommandTimeout = 0;
                                // Each row with a non-empty Name adds one "@"-prefixed parameter,
                                // converted according to its Type text.
                                foreach (FirmaKonsolMainSorguParametre oku in sorgu.ToList())
                                {

                                    string tablo_name_farkli = oku.Name;
                                    string tablo_caption_farkli = oku.Caption;
                                    string tipi_farkli = oku.Type;
                                    string degeri_farkli = oku.Deger;


                                    if (tablo_name_farkli != "")
                                    {
                                        if (tipi_farkli == "System.DateTime")
                                        {
                                            // Date tokens are resolved from today's date at click
                                            // time, exactly as in slot 6. For example, "Y" on a
                                            // Monday yields Tuesday at midnight.
                                            if (degeri_farkli == "B")
                                            {
                                                komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.DateTime).Value = DateTime.Today.Date;
                                            }
                                            else if (degeri_farkli == "Y")
                                            {
                                                komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(1);
                                            }
                                            else if (degeri_farkli == "D")
                                            {
                                                komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(-1);
                                            }
                                            else if (degeri_farkli == "H1")
                                            {
                                                komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.DateTime).Value =
                                                    tarihsaatisle.belirli_tarihin_haftabasi_ptesi_tarihi(DateTime.Today);
                                            }
                                            else if (degeri_farkli == "H2")
                                            {
                                                komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.DateTime).Value =
                                                    tarihsaatisle.belirli_tarihin_haftasonu_pazar_tarihi(DateTime.Today);
                                            }
                                            else if (degeri_farkli == "A1")
                                            {
                                                komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.DateTime).Value =
                                                    tarihsaatisle.belirli_tarihin_aybas_tarihi(DateTime.Today);
                                            }
                                            else if (degeri_farkli == "A2")
                                            {
                                                komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.DateTime).Value =
                                                    tarihsaatisle.belirli_tarihin_aybitis_tarihi(DateTime.Today);
                                            }
                                            else if (degeri_farkli == "Q1")
                                            {
                                                komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.DateTime).Value =
                                                    tarihsaatisle.belirli_tarihin_quarter_bas_tarihi(DateTime.Today);
                                            }
                                            else if (degeri_farkli == "Q2")
                                            {
                                                komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.DateTime).Value =
                                                    tarihsaatisle.belirli_tarihin_quarter_bitis_tarihi(DateTime.Today);
                                            }
                                            else if (degeri_farkli == "Y1")
                                            {
                                                komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.DateTime).Value =
                                                    tarihsaatisle.belirli_YilinYilBasi_tarihi(DateTime.Today.Year);
                                            }
                                            else if (degeri_farkli == "Y2")
                                            {
                                                komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.DateTime).Value =
                                                    tarihsaatisle.belirli_YilinYilSonu_tarihi(DateTime.Today.Year);
                                            }
                                            else if (degeri_farkli == "BA1")
                                            {
                                                komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.DateTime).Value =
                                                    tarihsaatisle.belirli_tarihin_gecenaybas_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                            }
                                            else if (degeri_farkli == "BA2")
                                            {
                                                komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.DateTime).Value =
                                                    tarihsaatisle.belirli_tarihin_gecenaybitis_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                            }
                                            else
                                            {
                                                // Literal date text that is not one of the tokens
                                                // must parse under the current culture, otherwise
                                                // the run stops at this step.
                                                komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.DateTime).Value = Convert.ToDateTime(degeri_farkli);
                                            }
                                        }
                                        else if (tipi_farkli == "System.Int32")
                                        {
                                            // Numeric values are parsed per click. An invalid
                                            // value stops the report before any viewer opens.
                                            komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.Int).Value = Convert.ToInt32(degeri_farkli);
                                        }
                                        else if (tipi_farkli == "System.Decimal")
                                        {
                                            komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.Decimal).Value = Convert.ToDecimal(degeri_farkli);
                                        }
                                        else if (tipi_farkli == "System.Double")
                                        {
                                            komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.Float).Value = Convert.ToDouble(degeri_farkli);
                                        }
                                        else
                                        {
                                            // Type text that is not one of the four matched names
                                            // ends up here as VarChar.
                                            komut.Parameters.Add("@" + tablo_name_farkli, SqlDbType.VarChar).Value = degeri_farkli;
                                        }
                                    }
                                }

                                // As with slot 6, only the values 0 and 1 open a viewer. Any other
                                // value leaves the prepared command unused.
                                if (DetayOku.RaporTuru7 == 0)
                                {
                                    // The grid viewer receives Adi7 as its name and the prepared
                                    // command.
                                    RaporlamaSistemi.FormReporDataView ana = new RaporlamaSistemi.FormReporDataView();
                                    ana.GelenRaporAdi = DetayOku.Adi7;
                                    ana.GelenKomut = komut;
                                    ana.StartPosition = FormStartPosition.CenterScreen;
                                    ana.WindowState = FormWindowState.Maximized;
                                    ana.Show();


                                }
                                else if (DetayOku.RaporTuru7 == 1)
                                {
                                    // A RaporTuru7 of 1 opens the pivot viewer with the same name
                                    // and command.
                                    Raporlama_Sistemi.Konsollar.FormReportDataPivotGridView ana =
                                        new Raporlama_Sistemi.Konsollar.FormReportDataPivotGridView();
                                    ana.GelenRaporAdi = DetayOku.Adi7;
                                    ana.GelenKomut = komut;
                                    ana.StartPosition = FormStartPosition.CenterScreen;
                                    ana.WindowState = FormWindowState.Maximized;
                                    ana.Show();
                                }


                            }
                        }
                        catch (Exception ex)
                        {
                            // Errors from slot 7 are reported the same way, with the full
                            // exception text.
                            FormMesaj.ShowBox(ex.ToString(), "Hata!", 999, FormMesaj.MesajTuru.Hata);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Calls the stock cost routine with four empty command strings, tomorrow's date (today
        /// plus one day), the company and section numbers held on FormMenu, and true. Unlike the
        /// report buttons, it does not use AktifMainId.
        /// </summary>
        private void navBarItemstokMaliyetServisi_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            string KomutFi = "";
            string KomutFatura = "";
            string KomutIrsaliye = "";
            string KomutSadeceIrsaliye = "";
            OzelRaporGelistirme.FormOzelRaporGoruntuleyici.OzelFonksiyonStokMaliyetiFiFoHesapla(KomutFi, KomutFatura, KomutIrsaliye, KomutSadeceIrsaliye,
                DateTime.Today.Date.AddDays(1), FormMenu.SirketNo, FormMenu.BolumNo, true);
        }

        private void navBarItemKarlilikAnalizi_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Opens profitability analysis for the active firm only. AktifMainId is passed as it
            // is, with no check that it is above zero.
            FormKarlilikAnaliziNetGiderSistemli FrmKontrol = new FormKarlilikAnaliziNetGiderSistemli();
            FrmKontrol.GelenFirmaId = AktifMainId;
            // The new form becomes an MDI child of whichever form is active when the link is
            // clicked.
            FrmKontrol.MdiParent = Form.ActiveForm;
            FrmKontrol.Show();
        }

        /// <summary>
        /// Each change of selection calls RaporuCalistir. gridLookUpEditSube calls the same method,
        /// so both controls share one refresh path.
        /// </summary>
        private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            RaporuCalistir();
        }

        /// <summary>
        /// Opens profitability analysis for every firm in turn. ShowDialog blocks until each form
        /// closes, so the firms are processed strictly one at a time, in the order the query
        /// returns them.
        /// </summary>
        private void navBarItemKarlilikAnaliziTum_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            using (OtomasyonSistemleriEntities _otomasyonEntities = new OtomasyonSistemleriEntities())
            {
                IQueryable<SeltaNo.Firmalar> sorgu = _otomasyonEntities.Firmalar.Select(Ozellik => Ozellik);
                // ToList reads all firms before the first dialog opens. The context stays open
                // until the last dialog closes.
                foreach (Firmalar oku in sorgu.ToList())
                {
                    FormKarlilikAnaliziNetGiderSistemli FrmKontrol = new FormKarlilikAnaliziNetGiderSistemli();
                    FrmKontrol.GelenFirmaId = oku.Id;
                    // OtohesaplaKapat and OtogelenAyno are set before ShowDialog, so the analysis
                    // form has them from the moment it opens.
                    FrmKontrol.OtohesaplaKapat = true;
                    // SelectedIndex is zero-based, so the first item sends 1 and the third sends
                    // 3. With nothing selected the index is -1, so 0 is sent.
                    FrmKontrol.OtogelenAyno = comboBoxEdit1.SelectedIndex + 1;
                    FrmKontrol.ShowDialog();
                }
            }
        }

        /// <summary>
        /// A change to the chosen item in gridLookUpEditSube calls the same RaporuCalistir as the
        /// combo box.
        /// </summary>
        private void gridLookUpEditSube_EditValueChanged(object sender, EventArgs e)
        {
            RaporuCalistir();
        }

        /// <summary>
        /// Clean up any resources being used. 
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call (disposing true) and only
            // when it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form's Dispose is always called, whether or not the container existed, so
            // the window handle and controls are released on both the explicit and finalizer
            // paths.
            base.Dispose(disposing);
        }
    }
}
