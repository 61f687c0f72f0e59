/*
 * Runs one e-mail report job. On load it reads the EmailEngineTimer row whose id the caller set
 * and finds its EmailEngine. It then builds three SQL commands from the engine's stored report
 * queries and parameters, and opens a report form that receives them. Which report form opens
 * depends on the query's ReportTuru, and this form then hides itself instead of closing. Because
 * the form stays alive, its one-minute timer keeps comparing the time since load with the
 * company's ProgressZamanAsimiDakika setting and exits the whole application once that limit is
 * passed. Status lines and exceptions are appended to dated text files through Logyaz.
 */
using DevExpress.XtraEditors;
using SeltaNo;
using Kutuphanem;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using LanneDex.QueryDesing;
using LanneDex.ReportDesing.ReportFormMatbu;

namespace LanneDex.MailEngine
{
    public partial class FormMailGonderici : XtraForm
    {
        /// <summary>
        /// Id of the EmailEngineTimer row to run. The caller must set it before the form loads,
        /// because Load reads it only once. Zero or a negative value makes Load do nothing beyond
        /// starting the exit timer and writing the first log line.
        /// </summary>
        public int GelenEmailEngineTimerId;
        /// <summary>
        /// Timer row loaded in Load and read again by MailGonderimineBasla, for the engine id and,
        /// in the design-report branch, for its own id. MailGonderimineBasla must only run after
        /// Load has set it.
        /// </summary>
        EmailEngineTimer engintimer;
        /// <summary>
        /// When true, the design-report form is opened in preview mode instead of mail-preparation
        /// mode. The wizard-report branch ignores it.
        /// </summary>
        public bool Geleninceleme = false;
        /// <summary>
        /// Moment Load ran. The close timer measures the job's running time from here.
        /// </summary>
        public DateTime StartZamani;
        /// <summary>
        /// One-minute watchdog created in Load. It keeps firing after the form hides, so it can end
        /// the application if the job runs past the configured limit.
        /// </summary>
        System.Windows.Forms.Timer Kapanmazamanlayicisi;
        private DevExpress.XtraBars.FormAssistant formAssistant1;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private IContainer components = null;
        public FormMailGonderici()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts the watchdog, records the start time, then loads the timer row and its engine and
        /// hands over to MailGonderimineBasla when the engine exists.
        /// </summary>
        private void FormMailGonderici_Load(object sender, EventArgs e)
        {
                // The watchdog is started before any database work and outside the try, so it is
                // running even when loading the job fails.
                Kapanmazamanlayicisi = new System.Windows.Forms.Timer();
                Kapanmazamanlayicisi.Interval = 60000; //1 dk
                Kapanmazamanlayicisi.Tick += new EventHandler(Kapanmazamanlayicisi_Tick);
                Kapanmazamanlayicisi.Start();

                StartZamani = DateTime.Now;

            listBoxControl1.Items.Clear();
            Logyaz("Yeni Mail Görevi Geldi.Hazılanıyor.. ", false, null);

            try
            {
                // Only a positive id starts a job. Otherwise the form stays open with just the
                // first log line and the watchdog.
                if (GelenEmailEngineTimerId>0)
                {
                    using (OtomasyonSistemleriEntities dc = new OtomasyonSistemleriEntities())
                    {
                        // The timer row is kept in the field because MailGonderimineBasla reads it
                        // after this context has been disposed and opens its own context.
                        engintimer = dc.EmailEngineTimer.Where(eng => eng.Id == GelenEmailEngineTimerId).FirstOrDefault();
                        EmailEngine emailengin = dc.EmailEngine.Where(eng => eng.Id == engintimer.EmailEngineId).FirstOrDefault();

                        // A missing engine ends the job without any further log entry and without
                        // opening a report form.
                        if (emailengin!=null)
                        {
                            // The report is built and its form shown before the next log line is
                            // written, so in the status log the "being prepared" entry comes after
                            // the actual start.
                            MailGonderimineBasla();
                            Logyaz(emailengin.GorevAdi + " Görev Çalışmak İçin Hazılanıyor.. ", false, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors go to the error log with an empty message. The form stays open and the
                // watchdog keeps running, so an overrun still ends the application.
                Logyaz("", true, ex);
            }
        }
        /// <summary>
        /// Runs every minute but acts only while FormMenu.MailGondericiGorevi is true. It reads the
        /// first active EmailParametre row for FormMenu.SirketNo and, if its
        /// ProgressZamanAsimiDakika is set, compares the minutes elapsed since StartZamani with it.
        /// Example: with a limit of 30, the first tick at which more than 30 minutes have passed
        /// exits. The exit can therefore trail the limit by up to about one timer interval.
        /// </summary>
        private void Kapanmazamanlayicisi_Tick(object sender, EventArgs e)
        {
            if (FormMenu.MailGondericiGorevi)
            {
                try
                {
                    using (OtomasyonSistemleriEntities dc = new OtomasyonSistemleriEntities())
                    {
                        // Without an active row for the company, or with a null limit, the tick
                        // does nothing and the application keeps running.
                        EmailParametre emailayar = dc.EmailParametre.Where(p => p.Aktif == true && p.SirketNo == FormMenu.SirketNo).FirstOrDefault();

                        if (emailayar != null)
                        {
                            if (emailayar.ProgressZamanAsimiDakika != null)
                            {
                                if ((DateTime.Now - StartZamani).TotalMinutes > emailayar.ProgressZamanAsimiDakika)
                                {
                                    try
                                    {
                                        // Application.Exit is tried first. Each later exit call is
                                        // wrapped in its own try, so an exception from one call
                                        // still leads on to the next ExitThread attempt on this UI
                                        // thread. Any exception that escapes all of them is
                                        // swallowed by the outer empty catch.
                                        Application.Exit();
                                        try
                                        {
                                            Application.Exit();
                                        }
                                        catch
                                        {
                                            Application.ExitThread();
                                        }
                                        try
                                        {
                                            Application.ExitThread();
                                        }
                                        catch
                                        {
                                            Application.ExitThread();
                                        }
                                    }
                                    catch
                                    {
                                        try
                                        {
                                            Application.Exit();
                                        }
                                        catch
                                        {
                                            Application.ExitThread();
                                        }
                                        try
                                        {
                                            Application.ExitThread();
                                        }
                                        catch
                                        {
                                            Application.ExitThread();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Builds the three report commands and opens the report form for the engine referenced by
        /// engintimer. It loads the engine, its EmailEngineSorguParametre rows and the
        /// EmailRaporSorgu whose id is the engine's EmailSorguId. Sorgu, Sorgu2 and Sorgu3 each get
        /// their own SqlCommand with the same parameter set. Failures while loading rows or
        /// converting values are logged and stop the method before any report form opens.
        /// </summary>
        void MailGonderimineBasla()
        {
            try
            {
                using (OtomasyonSistemleriEntities dc = new OtomasyonSistemleriEntities())
                {
                    EmailEngine engin = dc.EmailEngine.Where(eng => eng.Id == engintimer.EmailEngineId).FirstOrDefault();
                    // The parameter query is deferred: each of the three ToList calls below runs
                    // it again against the same context.
                    var sorguparametreliste = dc.EmailEngineSorguParametre.Where(eng => eng.EmailEngineId == engintimer.EmailEngineId);

                    EmailRaporSorgu rapor = dc.EmailRaporSorgu.Where(eng => eng.Id == engin.EmailSorguId).FirstOrDefault();

                    // Only text, timeout and parameters are set here. The command is passed as it
                    // stands to the report form.
                    SqlCommand komut = new SqlCommand();
                    komut.CommandText = rapor.Sorgu;
                    // A CommandTimeout of 0 lets the query run without an ADO.NET time limit, so
                    // only the watchdog bounds how long the job may take.
                    komut.CommandTimeout = 0;

                    // Each stored parameter becomes a typed SQL parameter named "@" plus Name.
                    // Type picks the SqlDbType, and Deger holds either a literal or, for dates, a
                    // relative code. The same mapping is repeated for komut2 and komut3, so a
                    // change here must be made in all three loops, or the three queries will see
                    // different values.
                    foreach (var item in sorguparametreliste.ToList())
                    {
                        string Name = item.Name;
                        string Caption = item.Caption;
                        string Type = item.Type;
                        string Deger = item.Deger;

                        // Rows whose Name is empty are skipped and add no parameter.
                        if (Name!="")
                        {
                            if (Type== "System.DateTime")//tarih
                            {

                                // Date codes are resolved against today's date at midnight: B
                                // gives today, Y the next day and D the previous day. Example: run
                                // on the 15th, Y gives the 16th at 00:00 and D the 14th at 00:00.
                                if (Deger == "B")
                                {
                                    komut.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = DateTime.Today.Date;
                                }
                                else if (Deger == "Y")
                                {
                                    komut.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(1);
                                }
                                else if (Deger == "D")
                                {
                                    komut.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(-1);
                                }
                                else if (Deger == "H1") //Hafta Başlangıcı
                                {
                                    // Week, month, quarter and year bounds come from the
                                    // tarihsaatisle helpers, which are given today's date, or only
                                    // the year for Y1 and Y2.
                                    komut.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_haftabasi_ptesi_tarihi(DateTime.Today);
                                }
                                else if (Deger == "H2") //Hafta Bitişi
                                {
                                    komut.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_haftasonu_pazar_tarihi(DateTime.Today);
                                }
                                else if (Deger == "A1") //Ayın Başlangıcı
                                {
                                    komut.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value =
                                        tarihsaatisle.belirli_tarihin_aybas_tarihi(DateTime.Today);
                                }
                                else if (Deger == "A2") //Ayın Bitişi
                                {
                                    komut.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value =
                                        tarihsaatisle.belirli_tarihin_aybitis_tarihi(DateTime.Today);
                                }
                                else if (Deger == "Q1") //1. Çeyrek Başlangıcı
                                {
                                    komut.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_quarter_bas_tarihi(DateTime.Today);
                                }
                                else if (Deger == "Q2")//2. Çeyrek Başlangıcı
                                {
                                    komut.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_quarter_bitis_tarihi(DateTime.Today);
                                }
                                else if (Deger == "Y1")   //Yılın İlk Günü
                                {
                                    komut.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = tarihsaatisle.belirli_YilinYilBasi_tarihi(DateTime.Today.Year);
                                }
                                else if (Deger == "Y2")   //Yılın Son Günü
                                {
                                    komut.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = tarihsaatisle.belirli_YilinYilSonu_tarihi(DateTime.Today.Year);

                                }
                                else if (Deger == "BA1")   //Geçen Ayın Başlangıcı
                                {
                                    // The previous-month helpers are given today's month and the
                                    // current year as numbers instead of a date.
                                    komut.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_gecenaybas_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                }
                                else if (Deger == "BA2")   //Geçen Ayın Bitişi
                                {
                                    komut.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_gecenaybitis_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                }
                                else
                                {
                                    // Any other value is parsed as a literal date by
                                    // Convert.ToDateTime under the current culture. A string that
                                    // does not parse throws a FormatException, which aborts the
                                    // whole method through the catch.
                                    komut.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = Convert.ToDateTime(Deger);
                                }
                              }
                            else if (Type == "System.Int32")//Int
                            {
                                // Numeric values are converted from the stored string. Non-numeric
                                // text throws and ends the method in the same way as an unparsable
                                // date.
                                komut.Parameters.Add("@" + Name, System.Data.SqlDbType.Int).Value = Convert.ToInt32(Deger);
                            }
                            else if (Type == "System.Decimal")//decimal
                            {
                                komut.Parameters.Add("@" + Name, System.Data.SqlDbType.Decimal).Value = Convert.ToDecimal(Deger);
                            }
                            else if (Type == "System.Double")//double
                            {
                                // System.Double maps to SQL float, the 8-byte floating-point type.
                                komut.Parameters.Add("@" + Name, System.Data.SqlDbType.Float).Value = Convert.ToDouble(Deger);
                            }
                            else //string
                            {
                                // Every Type not matched above, including unknown type names, is
                                // sent as varchar with Deger unchanged.
                                komut.Parameters.Add("@" + Name, System.Data.SqlDbType.VarChar).Value = Deger;
                            }
                        }

                    }

                    //Rapor I. Komut 

                    SqlCommand komut2 = new SqlCommand();
                    // Second query of the report. It receives the same parameters as the first.
                    komut2.CommandText = rapor.Sorgu2;
                    komut2.CommandTimeout = 0;

                    // Same mapping as the first loop, applied to komut2. Date codes are evaluated
                    // again here, so they use the clock at this moment.
                    foreach (var item in sorguparametreliste.ToList())
                    {
                        string Name = item.Name;
                        string Caption = item.Caption;
                        string Type = item.Type;
                        string Deger = item.Deger;

                        if (Name != "")
                        {
                            if (Type == "System.DateTime")//tarih
                            {

                                if (Deger == "B")
                                {
                                    komut2.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = DateTime.Today.Date;
                                }
                                else if (Deger == "Y")
                                {
                                    komut2.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(1);
                                }
                                else if (Deger == "D")
                                {
                                    komut2.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(-1);
                                }
                                else if (Deger == "H1") //Hafta Başlangıcı
                                {
                                    komut2.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_haftabasi_ptesi_tarihi(DateTime.Today);
                                }
                                else if (Deger == "H2") //Hafta Bitişi
                                {
                                    komut2.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_haftasonu_pazar_tarihi(DateTime.Today);
                                }
                                else if (Deger == "A1") //Ayın Başlangıcı
                                {
                                    komut2.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value =
                                        tarihsaatisle.belirli_tarihin_aybas_tarihi(DateTime.Today);
                                }
                                else if (Deger == "A2") //Ayın Bitişi
                                {
                                    komut2.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value =
                                        tarihsaatisle.belirli_tarihin_aybitis_tarihi(DateTime.Today);
                                }
                                else if (Deger == "Q1") //1. Çeyrek Başlangıcı
                                {
                                    komut2.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_quarter_bas_tarihi(DateTime.Today);
                                }
                                else if (Deger == "Q2")//2. Çeyrek Başlangıcı
                                {
                                    komut2.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_quarter_bitis_tarihi(DateTime.Today);
                                }
                                else if (Deger == "Y1")   //Yılın İlk Günü
                                {
                                    komut2.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = tarihsaatisle.belirli_YilinYilBasi_tarihi(DateTime.Today.Year);
                                }
                                else if (Deger == "Y2")   //Yılın Son Günü
                                {
                                    komut2.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = tarihsaatisle.belirli_YilinYilSonu_tarihi(DateTime.Today.Year);

                                }
                                else if (Deger == "BA1")   //Geçen Ayın Başlangıcı
                                {
                                    komut2.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_gecenaybas_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                }
                                else if (Deger == "BA2")   //Geçen Ayın Bitişi
                                {
                                    komut2.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_gecenaybitis_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                }
                                else
                                {
                                    komut2.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = Convert.ToDateTime(Deger);
                                }
                            }
                            else if (Type == "System.Int32")//Int
                            {
                                komut2.Parameters.Add("@" + Name, System.Data.SqlDbType.Int).Value = Convert.ToInt32(Deger);
                            }
                            else if (Type == "System.Decimal")//decimal
                            {
                                komut2.Parameters.Add("@" + Name, System.Data.SqlDbType.Decimal).Value = Convert.ToDecimal(Deger);
                            }
                            else if (Type == "System.Double")//double
                            {
                                komut2.Parameters.Add("@" + Name, System.Data.SqlDbType.Float).Value = Convert.ToDouble(Deger);
                            }
                            else //string
                            {
                                komut2.Parameters.Add("@" + Name, System.Data.SqlDbType.VarChar).Value = Deger;
                            }
                        }
                    }
                    //Rapor II . Komut
                    SqlCommand komut3 = new SqlCommand();
                    // Third query of the report, built the same way as the first two.
                    komut3.CommandText = rapor.Sorgu3;
                    komut3.CommandTimeout = 0;

                    // Same mapping again, applied to komut3.
                    foreach (var item in sorguparametreliste.ToList())
                    {
                        string Name = item.Name;
                        string Caption = item.Caption;
                        string Type = item.Type;
                        string Deger = item.Deger;

                        if (Name != "")
                        {
                            if (Type == "System.DateTime")//tarih
                            {

                                if (Deger == "B")
                                {
                                    komut3.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = DateTime.Today.Date;
                                }
                                else if (Deger == "Y")
                                {
                                    komut3.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(1);
                                }
                                else if (Deger == "D")
                                {
                                    komut3.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(-1);
                                }
                                else if (Deger == "H1") //Hafta Başlangıcı
                                {
                                    komut3.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_haftabasi_ptesi_tarihi(DateTime.Today);
                                }
                                else if (Deger == "H2") //Hafta Bitişi
                                {
                                    komut3.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_haftasonu_pazar_tarihi(DateTime.Today);
                                }
                                else if (Deger == "A1") //Ayın Başlangıcı
                                {
                                    komut3.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value =
                                        tarihsaatisle.belirli_tarihin_aybas_tarihi(DateTime.Today);
                                }
                                else if (Deger == "A2") //Ayın Bitişi
                                {
                                    komut3.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value =
                                        tarihsaatisle.belirli_tarihin_aybitis_tarihi(DateTime.Today);
                                }
                                else if (Deger == "Q1") //1. Çeyrek Başlangıcı
                                {
                                    komut3.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_quarter_bas_tarihi(DateTime.Today);
                                }
                                else if (Deger == "Q2")//2. Çeyrek Başlangıcı
                                {
                                    komut3.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_quarter_bitis_tarihi(DateTime.Today);
                                }
                                else if (Deger == "Y1")   //Yılın İlk Günü
                                {
                                    komut3.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = tarihsaatisle.belirli_YilinYilBasi_tarihi(DateTime.Today.Year);
                                }
                                else if (Deger == "Y2")   //Yılın Son Günü
                                {
                                    komut3.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = tarihsaatisle.belirli_YilinYilSonu_tarihi(DateTime.Today.Year);

                                }
                                else if (Deger == "BA1")   //Geçen Ayın Başlangıcı
                                {
                                    komut3.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_gecenaybas_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                }
                                else if (Deger == "BA2")   //Geçen Ayın Bitişi
                                {
                                    komut3.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_gecenaybitis_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                }
                                else
                                {
                                    komut3.Parameters.Add("@" + Name, System.Data.SqlDbType.DateTime).Value = Convert.ToDateTime(Deger);
                                }
                            }
                            else if (Type == "System.Int32")//Int
                            {
                                komut3.Parameters.Add("@" + Name, System.Data.SqlDbType.Int).Value = Convert.ToInt32(Deger);
                            }
                            else if (Type == "System.Decimal")//decimal
                            {
                                komut3.Parameters.Add("@" + Name, System.Data.SqlDbType.Decimal).Value = Convert.ToDecimal(Deger);
                            }
                            else if (Type == "System.Double")//double
                            {
                                komut3.Parameters.Add("@" + Name, System.Data.SqlDbType.Float).Value = Convert.ToDouble(Deger);
                            }
                            else //string
                            {
                                komut3.Parameters.Add("@" + Name, System.Data.SqlDbType.VarChar).Value = Deger;
                            }
                        }
                    }

                    // RaporCiktiTuru must be set on the engine, because .Value on a null throws
                    // InvalidOperationException before any form opens, and the catch logs it.
                    // EmailSorguId is read with .Value in the same way below.
                    int ctipi = engin.RaporCiktiTuru.Value;

                    // ReportTuru 0 opens the query-designer form and 1 opens the design form. Any
                    // other value opens no form, yet this form still hides afterwards.
                    if (rapor.ReportTuru == 0 )  // Sihirbaz
                    {
                        FormQueryDesingerSnap rdesig = new FormQueryDesingerSnap();
                        rdesig.GelenKomut = komut;
                        rdesig.GelenKomut2 = komut2;
                        rdesig.GelenKomut3 = komut3;
                        // The wizard form is always put into mail-preparation mode, and
                        // Geleninceleme has no effect here.
                        rdesig.MailHazirla = true;
                        rdesig.MailRaporCiktiTuru = engin.RaporCiktiTuru.Value;
                        rdesig.GelenEmailSorguId = engin.EmailSorguId.Value;
                        rdesig.GelenEmailEngineId = engin.Id;
                        rdesig.Show();
                    }
                    else if (rapor.ReportTuru == 1)// Tasarım
                    {
                        FormReportDesingMatbu frdesig = new FormReportDesingMatbu();
                        frdesig.GelenKomut = komut;
                        frdesig.GelenKomut2 = komut2;
                        frdesig.GelenKomut3 = komut3;
                        // In preview mode MailHazirla is turned off and Onizleme is turned on.
                        // Otherwise only MailHazirla is set.
                        if (Geleninceleme)
                        {
                            frdesig.MailHazirla = false;
                            frdesig.Onizleme = true;
                        }
                        else
                        {
                            frdesig.MailHazirla = true;
                        }
                            
                        frdesig.MailRaporCiktiTuru = engin.RaporCiktiTuru.Value;
                        frdesig.GelenEmailSorguId = engin.EmailSorguId.Value;
                        frdesig.GelenEmailEngineId = engin.Id;
                        // Only the design form receives the timer id.
                        frdesig.GelenEmailEngineTimerId = engintimer.Id;
                        frdesig.Show();
                    }

                    // The form is hidden, not closed, so its watchdog timer keeps running while
                    // the report form works.
                    this.Hide();
                }
            }
            catch (Exception ex)
            {
                Logyaz("", true, ex);
            }
        }
        /// <summary>
        /// Appends one line to a per-day text file in the MailEngine\LoglarGonderici folder under
        /// the application's start-up path. With hata true it writes ex.ToString() to the error
        /// file and ignores NormaLog. Otherwise it writes NormaLog to the status file. Each line
        /// starts with DateTime.Now formatted in the current culture.
        /// </summary>
        static void Logyaz(string NormaLog, bool hata , Exception ex)
        {
            // Date parts are not zero-padded. For example, month 3 and day 7 give a file name
            // ending in _3_7.txt after the year, so sorting the names as text does not follow the
            // calendar.
            string Log_Hata_yolu = Application.StartupPath + "\\MailEngine\\LoglarGonderici\\EmailEngine_Log_Error_" + DateTime.Today.Date.Year.ToString() + "_" + DateTime.Today.Date.Month.ToString() + "_"+ DateTime.Today.Date.Day.ToString() + ".txt";
            string Log_Status_yolu = Application.StartupPath + "\\MailEngine\\LoglarGonderici\\EmailEngine_Log_Status_" + DateTime.Today.Date.Year.ToString() + "_" + DateTime.Today.Date.Month.ToString() + "_" + DateTime.Today.Date.Day.ToString() + ".txt";

            // Any exception from writing is swallowed, so a logging failure never reaches Load,
            // the timer tick or MailGonderimineBasla.
            try
            {
                if (hata)
                {
                    txt_file.text_yaz(Log_Hata_yolu, DateTime.Now + " Hata Logu  ,  Hata Detayı :" + ex.ToString());
                }
                else
                {
                    txt_file.text_yaz(Log_Status_yolu, DateTime.Now + " Durum Logu  ,  Durum Detayı :" + NormaLog);
                }
            }
            catch
            {
            }
        }

    }
}
