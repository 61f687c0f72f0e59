/*
 * Loads one stored custom report definition by GelenMobilRaporId, turns its parameter rows into
 * typed SQL parameters, hands three prepared SqlCommand objects to a report form chosen by the
 * definition's ReportTuru, and then hides itself. The load step fills the shared aktifrapor field
 * and only then calls MailGonderimineBasla, which reads it. Both steps write progress and errors
 * through Logyaz into daily text files. The static OzelFonksiyon methods are separate helpers:
 * each reads a balance and the debit rows for a CARI_KOD value from the TBLCAHAR table of a given
 * company database, then allocates that balance over the newest rows first to work out either the
 * overdue amount or the amount-weighted average number of days overdue.
 */
using DevExpress.XtraReports.UI;
using SeltaNo;
using Kutuphanem;
using System;
using System.Data;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Linq;
using DevExpress.XtraPrinting;
using LanneDex.OzelRaporGelistirme;
using Netsis_Kutuphanesi;

namespace LanneDex.OzelRaporGelistirme
{
    public partial class FormOzelRaporGoruntuleyici : DevExpress.XtraEditors.XtraForm
    {
        public FormOzelRaporGoruntuleyici()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Id of the OzelRaporSorgu row to run. Only values above 0 trigger a lookup, so the
        /// default of 0 leaves the form doing nothing beyond clearing the list and logging.
        /// </summary>
        public int GelenMobilRaporId = 0;
        /// <summary>
        /// Set to the local time at the start of loading.
        /// </summary>
        public DateTime StartZamani;
        /// <summary>
        /// Report definition shared between the load step and MailGonderimineBasla. It stays null
        /// when the id is not positive or no row matches, and MailGonderimineBasla is only called
        /// after it has been found.
        /// </summary>
        private SeltaNo.OzelRaporSorgu aktifrapor = null;
        private DevExpress.XtraBars.FormAssistant formAssistant1;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clears the list box, writes a status line, then looks up the definition with the
        /// matching Id. FirstOrDefault gives null when nothing matches; in that case no commands
        /// are built and the form stays as it is.
        /// </summary>
        private void FormMailGonderici_Load(object sender, EventArgs e)
        {
            StartZamani = DateTime.Now;
            this.listBoxControl1.Items.Clear();
            Logyaz("Yeni Mobil Rapor Görevi Geldi.Hazılanıyor.. ", false, null);

            try
            {
                if (GelenMobilRaporId>0)
                {
                    // The context is disposed at the end of this block. MailGonderimineBasla opens
                    // its own context for the parameter rows and reads only plain properties of
                    // aktifrapor.
                    using (var ADataContext = new OtomasyonSistemleriEntities())
                    {
                        aktifrapor = ADataContext.OzelRaporSorgu.Where(eng => eng.Id == GelenMobilRaporId).FirstOrDefault();
                        if (aktifrapor!=null)
                        {
                            MailGonderimineBasla();
                            // Runs only after MailGonderimineBasla returns. By then the report
                            // form has already been opened and this form hidden, or any failure
                            // there has already been logged.
                            Logyaz(aktifrapor.SorguAdi+" Görev Çalışmak İçin Hazılanıyor.. ", false, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure during the lookup is written only to the daily error file; the form
                // is neither hidden nor closed.
                Logyaz("", true, ex);
            }
        }

        private void Kapanmazamanlayicisi_Tick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds three SqlCommand objects from the query texts Sorgu, Sorgu2 and Sorgu3 and gives
        /// each one an identical parameter set made from the definition's OzelRaporSorguParametre
        /// rows. It then passes all three to the report form chosen by ReportTuru. Requires
        /// aktifrapor to be set. The three parameter loops differ only in the target command, so a
        /// change to the value rules has to be made in all three.
        /// </summary>
        private void MailGonderimineBasla()
        {
            try
            {
                using (var ADataContext = new OtomasyonSistemleriEntities())
                {
                    // Params is a deferred query; each of the three ToList calls below runs it
                    // against the database again while this context is still open.
                    var Params = ADataContext.OzelRaporSorguParametre.Where(eng => eng.SorguRaporId == aktifrapor.Id);
                    // Only the text, timeout and parameters are set on this command; no connection
                    // is attached in this method.
                    SqlCommand SqlKomut = new SqlCommand();
                    SqlKomut.CommandText = aktifrapor.Sorgu;
                    // A CommandTimeout of 0 lets the query run without a time limit.
                    SqlKomut.CommandTimeout = 0;
                    foreach (var item in Params.ToList())
                    {
                        var pname = item.Name;
                        var pcaption = item.Caption;
                        var ptype = item.Type;
                        var pvalue = item.Deger;

                        // Rows with an empty Name are skipped and add no parameter.
                        if (pname != "")
                        {
                            // Type is compared exactly, and case-sensitively, against .NET type
                            // name text; any other text falls through to the VarChar branch.
                            if (ptype == "System.DateTime")
                            {
                                // Date keywords are resolved against the date at the moment this
                                // runs: B is today at midnight, Y is the next day and D the
                                // previous day, each with no time part.
                                if (pvalue == "B")
                                {
                                    SqlKomut.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = DateTime.Today.Date;
                                }
                                else if (pvalue == "Y")
                                {
                                    SqlKomut.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(1);
                                }
                                else if (pvalue == "D")
                                {
                                    SqlKomut.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(-1);
                                }
                                else if (pvalue == "H1")
                                {
                                    // The H1/H2, A1/A2 and Q1/Q2 keywords pass today's date to the
                                    // tarihsaatisle helper named in each branch, while Y1/Y2 pass
                                    // only the year; the resulting dates come from those helpers.
                                    SqlKomut.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_haftabasi_ptesi_tarihi(DateTime.Today);
                                }
                                else if (pvalue == "H2")
                                {
                                    SqlKomut.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_haftasonu_pazar_tarihi(DateTime.Today);
                                }
                                else if (pvalue == "A1")
                                {
                                    SqlKomut.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybas_tarihi(DateTime.Today);
                                }
                                else if (pvalue == "A2")
                                {
                                    SqlKomut.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybitis_tarihi(DateTime.Today);
                                }
                                else if (pvalue == "Q1")
                                {
                                    SqlKomut.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_quarter_bas_tarihi(DateTime.Today);
                                }
                                else if (pvalue == "Q2")
                                {
                                    SqlKomut.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_quarter_bitis_tarihi(DateTime.Today);
                                }
                                else if (pvalue == "Y1")
                                {
                                    SqlKomut.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_YilinYilBasi_tarihi(DateTime.Today.Year);
                                }
                                else if (pvalue == "Y2")
                                {
                                    SqlKomut.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_YilinYilSonu_tarihi(DateTime.Today.Year);
                                }
                                else if (pvalue == "BA1")
                                {
                                    // The BA and MT keywords pass the current month and year as
                                    // two separate numbers to the month/year helper overloads,
                                    // unlike A1 and A2, which pass a whole date.
                                    SqlKomut.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_gecenaybas_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                }
                                else if (pvalue == "BA2")
                                {
                                    SqlKomut.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_gecenaybitis_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                }
                                else if (pvalue == "MT1")
                                {
                                    SqlKomut.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybas_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                }
                                else if (pvalue == "MT2")
                                {
                                    SqlKomut.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybitis_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                }
                                else
                                {
                                    // Any value that is not a keyword must parse as a date under
                                    // the current culture. An unparseable text throws and ends the
                                    // whole method in the catch below, so no form is opened and
                                    // this form is not hidden.
                                    SqlKomut.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = Convert.ToDateTime(pvalue);
                                }
                            }
                            else if (ptype == "System.Int32")
                            {
                                // Numeric values are converted from the stored text using the
                                // current culture; a failed conversion also aborts the method
                                // through the catch.
                                SqlKomut.Parameters.Add("@" + pname, SqlDbType.Int).Value = Convert.ToInt32(pvalue);
                            }
                            else if (ptype == "System.Decimal")
                            {
                                SqlKomut.Parameters.Add("@" + pname,SqlDbType.Decimal).Value = Convert.ToDecimal(pvalue);
                            }
                            else if (ptype == "System.Double")
                            {
                                SqlKomut.Parameters.Add("@" + pname, SqlDbType.Float).Value = Convert.ToDouble(pvalue);
                            }
                            else
                            {
                                // Every other type name is sent as VarChar carrying the raw stored
                                // text.
                                SqlKomut.Parameters.Add("@" + pname, SqlDbType.VarChar).Value = pvalue;
                            }
                        }

                    }

                    // The second command gets the same parameters as the first, built again from a
                    // fresh read of Params. Separate SqlParameter objects are needed for each
                    // command because a parameter already held by one command's collection cannot
                    // be added to another.
                    SqlCommand SqlKomutu2 = new SqlCommand();
                    SqlKomutu2.CommandText = aktifrapor.Sorgu2;
                    SqlKomutu2.CommandTimeout = 0;
                    foreach (var item in Params.ToList())
                    {
                        var pname = item.Name;
                        var pcaption = item.Caption;
                        var ptype = item.Type;
                        var pvalue = item.Deger;

                        if (pname != "")
                        {
                            if (ptype == "System.DateTime")
                            {
                                if (pvalue == "B")
                                {
                                    SqlKomutu2.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = DateTime.Today.Date;
                                }
                                else if (pvalue == "Y")
                                {
                                    SqlKomutu2.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(1);
                                }
                                else if (pvalue == "D")
                                {
                                    SqlKomutu2.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(-1);
                                }
                                else if (pvalue == "H1")
                                {
                                    SqlKomutu2.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_haftabasi_ptesi_tarihi(DateTime.Today);
                                }
                                else if (pvalue == "H2")
                                {
                                    SqlKomutu2.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_haftasonu_pazar_tarihi(DateTime.Today);
                                }
                                else if (pvalue == "A1")
                                {
                                    SqlKomutu2.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybas_tarihi(DateTime.Today);
                                }
                                else if (pvalue == "A2")
                                {
                                    SqlKomutu2.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybitis_tarihi(DateTime.Today);
                                }
                                else if (pvalue == "Q1")
                                {
                                    SqlKomutu2.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_quarter_bas_tarihi(DateTime.Today);
                                }
                                else if (pvalue == "Q2")
                                {
                                    SqlKomutu2.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_quarter_bitis_tarihi(DateTime.Today);
                                }
                                else if (pvalue == "Y1")
                                {
                                    SqlKomutu2.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_YilinYilBasi_tarihi(DateTime.Today.Year);
                                }
                                else if (pvalue == "Y2")
                                {
                                    SqlKomutu2.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_YilinYilSonu_tarihi(DateTime.Today.Year);
                                }
                                else if (pvalue == "BA1")
                                {
                                    SqlKomutu2.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_gecenaybas_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                }
                                else if (pvalue == "BA2")
                                {
                                    SqlKomutu2.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_gecenaybitis_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                }
                                else if (pvalue == "MT1")
                                {
                                    SqlKomutu2.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybas_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                }
                                else if (pvalue == "MT2")
                                {
                                    SqlKomutu2.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybitis_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                }
                                else
                                {
                                    SqlKomutu2.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = Convert.ToDateTime(pvalue);
                                }
                            }
                            else if (ptype == "System.Int32")
                            {
                                SqlKomutu2.Parameters.Add("@" + pname, SqlDbType.Int).Value = Convert.ToInt32(pvalue);
                            }
                            else if (ptype == "System.Decimal")
                            {
                                SqlKomutu2.Parameters.Add("@" + pname, SqlDbType.Decimal).Value = Convert.ToDecimal(pvalue);
                            }
                            else if (ptype == "System.Double")
                            {
                                SqlKomutu2.Parameters.Add("@" + pname, SqlDbType.Float).Value = Convert.ToDouble(pvalue);
                            }
                            else
                            {
                                SqlKomutu2.Parameters.Add("@" + pname, SqlDbType.VarChar).Value = pvalue;
                            }
                        }

                    }

                    // The third command repeats the same rules for Sorgu3.
                    SqlCommand SqlKomutu3 = new SqlCommand();
                    SqlKomutu3.CommandText = aktifrapor.Sorgu3;
                    SqlKomutu3.CommandTimeout = 0;
                    foreach (var item in Params.ToList())
                    {
                        var pname = item.Name;
                        var pcaption = item.Caption;
                        var ptype = item.Type;
                        var pvalue = item.Deger;

                        if (pname != "")
                        {
                            if (ptype == "System.DateTime")
                            {
                                if (pvalue == "B")
                                {
                                    SqlKomutu3.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = DateTime.Today.Date;
                                }
                                else if (pvalue == "Y")
                                {
                                    SqlKomutu3.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(1);
                                }
                                else if (pvalue == "D")
                                {
                                    SqlKomutu3.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(-1);
                                }
                                else if (pvalue == "H1")
                                {
                                    SqlKomutu3.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_haftabasi_ptesi_tarihi(DateTime.Today);
                                }
                                else if (pvalue == "H2")
                                {
                                    SqlKomutu3.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_haftasonu_pazar_tarihi(DateTime.Today);
                                }
                                else if (pvalue == "A1")
                                {
                                    SqlKomutu3.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybas_tarihi(DateTime.Today);
                                }
                                else if (pvalue == "A2")
                                {
                                    SqlKomutu3.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybitis_tarihi(DateTime.Today);
                                }
                                else if (pvalue == "Q1")
                                {
                                    SqlKomutu3.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_quarter_bas_tarihi(DateTime.Today);
                                }
                                else if (pvalue == "Q2")
                                {
                                    SqlKomutu3.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_quarter_bitis_tarihi(DateTime.Today);
                                }
                                else if (pvalue == "Y1")
                                {
                                    SqlKomutu3.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_YilinYilBasi_tarihi(DateTime.Today.Year);
                                }
                                else if (pvalue == "Y2")
                                {
                                    SqlKomutu3.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_YilinYilSonu_tarihi(DateTime.Today.Year);
                                }
                                else if (pvalue == "BA1")
                                {
                                    SqlKomutu3.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_gecenaybas_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                }
                                else if (pvalue == "BA2")
                                {
                                    SqlKomutu3.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_gecenaybitis_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                }
                                else if (pvalue == "MT1")
                                {
                                    SqlKomutu3.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybas_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                }
                                else if (pvalue == "MT2")
                                {
                                    SqlKomutu3.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybitis_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                }
                                else
                                {
                                    SqlKomutu3.Parameters.Add("@" + pname, SqlDbType.DateTime).Value = Convert.ToDateTime(pvalue);
                                }
                            }
                            else if (ptype == "System.Int32")
                            {
                                SqlKomutu3.Parameters.Add("@" + pname, SqlDbType.Int).Value = Convert.ToInt32(pvalue);
                            }
                            else if (ptype == "System.Decimal")
                            {
                                SqlKomutu3.Parameters.Add("@" + pname, SqlDbType.Decimal).Value = Convert.ToDecimal(pvalue);
                            }
                            else if (ptype == "System.Double")
                            {
                                SqlKomutu3.Parameters.Add("@" + pname, SqlDbType.Float).Value = Convert.ToDouble(pvalue);
                            }
                            else
                            {
                                SqlKomutu3.Parameters.Add("@" + pname, SqlDbType.VarChar).Value = pvalue;
                            }
                        }

                    }

                    // ReportTuru 0 opens FormOzelReportQueryDesingerSnap with MailHazirla set to
                    // true, and 1 opens FormOzelReportDesingMatbu with MailHazirla false and
                    // Onizleme true. Any other value opens no form, yet this form is still hidden
                    // below.
                    if (aktifrapor.ReportTuru==0)
                    {
                        FormOzelReportQueryDesingerSnap F = new FormOzelReportQueryDesingerSnap();
                        F.GelenKomut = SqlKomut;
                        F.GelenKomut2 = SqlKomutu2;
                        F.GelenKomut3 = SqlKomutu3;
                        F.MailHazirla = true;
                        F.MailRaporCiktiTuru = 2;
                        // GelenSorguId and GelenRaporId both receive the definition's Id.
                        F.GelenSorguId = aktifrapor.Id;
                        F.GelenRaporId = aktifrapor.Id;
                        // Show is non-modal, so this method goes on to hide this form right after
                        // opening the report form.
                        F.Show();
                    }
                    else if (aktifrapor.ReportTuru == 1)
                    {
                        FormOzelReportDesingMatbu F = new FormOzelReportDesingMatbu();
                        F.GelenKomut = SqlKomut;
                        F.GelenKomut2 = SqlKomutu2;
                        F.GelenKomut3 = SqlKomutu3;
                        F.MailHazirla = false;
                        F.Onizleme = true;
                        F.MailRaporCiktiTuru = 2;
                        F.GelenRaporId = aktifrapor.Id;
                        F.Show();
                    }

                    // Reached only when every parameter converted and the chosen form opened
                    // without error; on any exception the catch skips this line and the form stays
                    // visible.
                    this.Hide();
                 }

            }
            catch (Exception ex)
            {
                // The exception goes to the error log; for errors, the message text argument is
                // not written.
                Logyaz("", true, ex);
            }
        }

        /// <summary>
        /// Writes one line to a per-day text file under the application's startup folder. When hata
        /// is true it writes the exception's full text to the error file; otherwise it writes
        /// NormaLog to the status file. Any failure, including a null ex with hata true, is
        /// swallowed, so logging never throws to its callers.
        /// </summary>
        static void Logyaz(string NormaLog, bool hata, Exception ex)
        {
            // Year, month and day are joined without zero-padding, so a month of 3 and a day of 7
            // give the suffix _3_7.
            string LogDosyaHatasi = Application.StartupPath + "\\OzelRapor\\LoglarGonderici\\OzelRaporEngine_Log_Error_" + DateTime.Today.Date.Year.ToString() + "_" + DateTime.Today.Date.Month.ToString() + "_" + DateTime.Today.Date.Day.ToString() + ".txt";
            string LogDosyaDurumu = Application.StartupPath + "\\OzelRapor\\LoglarGonderici\\OzelRaporEngine_Log_Status_" + DateTime.Today.Date.Year.ToString() + "_" + DateTime.Today.Date.Month.ToString() + "_" + DateTime.Today.Date.Day.ToString() + ".txt";
            try
            {
                if (hata == true)
                {
                    // The timestamp uses the current culture's default DateTime format.
                    txt_file.text_yaz(LogDosyaHatasi, DateTime.Now.ToString() + " Hata Logu  ,  Hata Detayı :" + ex.ToString());
                }
                else
                {
                    txt_file.text_yaz(LogDosyaDurumu, DateTime.Now.ToString() + " Durum Logu  ,  Durum Detayı :" + NormaLog);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Closes the form, whereas the normal report flow only hides it.
        /// </summary>
        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Returns the part of the outstanding balance for CARI_KOD in the sirket database that
        /// falls on debit rows whose VADE_TARIHI is before today. The balance is SUM(BORC-ALACAK).
        /// The rows are then walked newest TARIH first, each consuming up to its BORC from the
        /// remaining balance, and only what past-due rows consume is added to the result. Example:
        /// balance 150, rows BORC 100 not yet due then 80 past due: the first takes 100 leaving 50,
        /// the second takes the last 50, so the result is 50.
        /// </summary>
        public static double OzelFonksiyonCariHesapGunuGecTutarNetsis(string Param1CariKodu,string sirket)
        {
            double sayac = 0;
            // The company name is bracket-quoted, and the code has its quotes doubled, before both
            // are placed in the SQL text.
            string sorgu = "SELECT SUM(BORC-ALACAK) FROM " + SqlAdiKacir(sirket) + ".DBO.TBLCAHAR WHERE CARI_KOD='"+ SqlMetniKacir(Param1CariKodu)+"' ";
            double netbakiye = 0;
            try
            {
                // If the balance query fails or its result does not convert, netbakiye stays 0,
                // the loop below adds nothing and the method returns 0.
                netbakiye = Convert.ToDouble(Netsis_Kutuphanesi.sqlsorgularım.sqloku_sorgu(sorgu,false));
            }
            catch { }
            string sorgu2 = "SELECT TARIH,VADE_TARIHI,BORC  FROM " + SqlAdiKacir(sirket) + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlMetniKacir(Param1CariKodu) + "'  order by TARIH DESC ";
            DataTable dt = new DataTable();
            // This call is not wrapped in any try in this method.
            Netsis_Kutuphanesi.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, sorgu2);
            foreach (DataRow dr in dt.Rows)
            {
                // Once the balance reaches 0, the remaining rows are skipped; a balance that
                // starts at zero or below returns 0.
                if (netbakiye>0)
                {
                    double evrakborc = 0;
                    try
                    {
                        // Column 2 is BORC. A null or unconvertible value counts as 0, so a row
                        // whose BORC is 0 or empty leaves the balance unchanged.
                        evrakborc = Convert.ToDouble(dr[2].ToString());
                    }
                    catch { }
                    DateTime vadetarihi = DateTime.Today;
                    try
                    {
                        // Column 1 is VADE_TARIHI. When it is empty or does not parse, today is
                        // kept; since today is not before today, that row is treated as not yet
                        // due.
                        vadetarihi = Convert.ToDateTime(dr[1].ToString());
                    }
                    catch { }
                    // Only a due date strictly earlier than today counts as past due; a due date
                    // of today does not.
                    if (vadetarihi.Date< DateTime.Today)
                    {
                        // When the balance exactly equals BORC, the else branch runs, which adds
                        // the same amount and sets the balance to 0.
                        if (netbakiye>evrakborc)
                        {
                            sayac = sayac + evrakborc;
                            netbakiye = netbakiye - evrakborc;
                        }
                        else
                        {
                            sayac = sayac + netbakiye;
                            netbakiye = 0;
                        }
                    }
                    else
                    {
                        // Rows not yet due still use up the balance, so newer future-due debits
                        // take their share first and reduce what older past-due rows can count.
                        if (netbakiye > evrakborc)
                        {
                            netbakiye = netbakiye - evrakborc;
                        }
                        else
                        {
                            netbakiye = 0;
                        }
                    }
                }
            }
            return sayac;

        }

        /// <summary>
        /// Same allocation as the two-argument overload, with both queries also restricted to rows
        /// whose PROJE_KODU equals Projekodu.
        /// </summary>
        public static double OzelFonksiyonCariHesapGunuGecTutarNetsis(string Param1CariKodu, string sirket,string Projekodu)
        {
            double sayac = 0;
            string sorgu = "SELECT SUM(BORC-ALACAK) FROM " + SqlAdiKacir(sirket) + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlMetniKacir(Param1CariKodu) + "' AND PROJE_KODU='"+ SqlMetniKacir(Projekodu) +"' ";
            double netbakiye = 0;
            try
            {
                netbakiye = Convert.ToDouble(Netsis_Kutuphanesi.sqlsorgularım.sqloku_sorgu(sorgu, false));
            }
            catch { }
            string sorgu2 = "SELECT TARIH,VADE_TARIHI,BORC  FROM " + SqlAdiKacir(sirket) + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlMetniKacir(Param1CariKodu) + "' AND PROJE_KODU='" + SqlMetniKacir(Projekodu) + "'  order by TARIH DESC ";
            DataTable dt = new DataTable();
            Netsis_Kutuphanesi.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, sorgu2);
            foreach (DataRow dr in dt.Rows)
            {
                if (netbakiye > 0)
                {
                    double evrakborc = 0;
                    try
                    {
                        evrakborc = Convert.ToDouble(dr[2].ToString());
                    }
                    catch { }
                    DateTime vadetarihi = DateTime.Today;
                    try
                    {
                        vadetarihi = Convert.ToDateTime(dr[1].ToString());
                    }
                    catch { }
                    if (vadetarihi.Date < DateTime.Today)
                    {
                        if (netbakiye > evrakborc)
                        {
                            sayac = sayac + evrakborc;
                            netbakiye = netbakiye - evrakborc;
                        }
                        else
                        {
                            sayac = sayac + netbakiye;
                            netbakiye = 0;
                        }
                    }
                    else
                    {
                        if (netbakiye > evrakborc)
                        {
                            netbakiye = netbakiye - evrakborc;
                        }
                        else
                        {
                            netbakiye = 0;
                        }
                    }
                }
            }
            return sayac;

        }

        /// <summary>
        /// Returns the average number of days past due, weighted by the amount allocated to each
        /// past-due row, using the same newest-first allocation of SUM(BORC-ALACAK) as
        /// OzelFonksiyonCariHesapGunuGecTutarNetsis. Example: balance 150, rows 100 that is 10 days
        /// past due then 80 that is 30 days past due: 100×10 + 50×30 = 2500, divided by the 150
        /// allocated, gives about 16.67.
        /// </summary>
        public static double OzelFonksiyonCariHesapGunuGecGunNetsis(string Param1CariKodu, string sirket)
        {
            double sayac = 0;
            string sorgu = "SELECT SUM(BORC-ALACAK) FROM " + SqlAdiKacir(sirket) + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlMetniKacir(Param1CariKodu) + "' ";
            double netbakiye = 0;
            try
            {
                netbakiye = Convert.ToDouble(Netsis_Kutuphanesi.sqlsorgularım.sqloku_sorgu(sorgu, false));
            }
            catch { }
            string sorgu2 = "SELECT TARIH,VADE_TARIHI,BORC  FROM " + SqlAdiKacir(sirket) + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlMetniKacir(Param1CariKodu) + "'  order by TARIH DESC ";
            DataTable dt = new DataTable();
            Netsis_Kutuphanesi.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, sorgu2);
            // Days are measured from today's date at midnight.
            DateTime tarih = DateTime.Today.Date;
            double gunsayisi = 0;
            foreach (DataRow dr in dt.Rows)
            {
                if (netbakiye > 0)
                {
                    double evrakborc = 0;
                    try
                    {
                        evrakborc = Convert.ToDouble(dr[2].ToString());
                    }
                    catch { }
                    DateTime vadetarihi = DateTime.Today;
                    try
                    {
                        vadetarihi = Convert.ToDateTime(dr[1].ToString());
                    }
                    catch { }
                    if (vadetarihi.Date < DateTime.Today)
                    {
                        // Both sides are dates with no time part, so TotalDays is a whole number
                        // of at least 1 in this branch.
                        TimeSpan fark = tarih - vadetarihi.Date;
                        if (netbakiye > evrakborc)
                        {
                            // Each past-due row adds its allocated amount times its days overdue,
                            // building the numerator of the weighted average.
                            gunsayisi = gunsayisi + (evrakborc * fark.TotalDays);
                            sayac = sayac + evrakborc;
                            netbakiye = netbakiye - evrakborc;
                        }
                        else
                        {
                            sayac = sayac + netbakiye;
                            gunsayisi = gunsayisi + (netbakiye * fark.TotalDays);
                            netbakiye = 0;
                        }
                    }
                    else
                    {
                        if (netbakiye > evrakborc)
                        {
                            netbakiye = netbakiye - evrakborc;
                        }
                        else
                        {
                            netbakiye = 0;
                        }
                    }
                }
            }

            // When nothing was past due, both sums are 0 and 0/0 is NaN, which the next check
            // turns into 0.
            double sonuc = gunsayisi / sayac;
            if (Double.IsNaN(sonuc))
            {
                sonuc = 0;
            }
            return sonuc;

        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal; null becomes
        /// an empty string. For example, a'b becomes a''b.
        /// </summary>
        private static string SqlMetniKacir(string deger)
        {
            return (deger ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Wraps a name in square brackets and doubles any closing bracket inside it; for example,
        /// x]y becomes [x]]y], and null gives [].
        /// </summary>
        private static string SqlAdiKacir(string ad)
        {
            return "[" + (ad ?? "").Replace("]", "]]") + "]";
        }
    }
}
