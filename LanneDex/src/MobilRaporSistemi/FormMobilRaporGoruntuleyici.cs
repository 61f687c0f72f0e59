/*
 * Loads one stored mobile report definition by id and turns its saved parameter rows into typed
 * SQL parameters for three query texts. It then opens a report form with those commands and hides
 * itself. The Load handler fetches the report row into a shared field that MailGonderimineBasla
 * then reads, so the lookup must run first. Status and error lines go to daily text files through
 * Logyaz. The static helpers below work on TBLCAHAR rows in a named database: for one account code
 * (CARI_KOD) they compute how much of the balance is past due and the amount-weighted average
 * number of days it is late.
 */
using DevExpress.XtraEditors;
using SeltaNo;
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Netsis_Kutuphanesi;
using System.Data.SqlClient;
using Kutuphanem;
using Datatable_islem = Kutuphanem.Datatable_islem;
using sqlsorgularım = Kutuphanem.sqlsorgularım;

namespace LanneDex.MobilRaporSistemi
{
    public partial class FormMobilRaporGoruntuleyici : DevExpress.XtraEditors.XtraForm
    {
        
        /// <summary>
        /// Designer setup only. The caller must set GelenMobilRaporId before the form loads,
        /// because the Load handler reads it once.
        /// </summary>
        public FormMobilRaporGoruntuleyici()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Id of the MobilRaporlar row to run. Values of 0 or below make Load do nothing beyond its
        /// first status log.
        /// </summary>
        public int GelenMobilRaporId;
        /// <summary>
        /// Set to the local time when Load starts.
        /// </summary>
        public DateTime StartZamani;
        /// <summary>
        /// Report row found in Load, whose Id and SorguId MailGonderimineBasla reads. It stays null
        /// when no row matches, and in that case the parameter step is not started.
        /// </summary>
        MobilRaporlar aktifrapor;
        private DevExpress.XtraBars.FormAssistant formAssistant1;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.ComponentModel.IContainer components = null;

        #region Form Kontrolleri
        /// <summary>
        /// Clears the on-screen list, logs the arrival, then looks up the report in its own entity
        /// context. MailGonderimineBasla is called while this context is still open and opens a
        /// second one. Only scalar properties of aktifrapor are read later, so the row stays usable
        /// after this context is disposed.
        /// </summary>
        private void FormMailGonderici_Load(object sender, EventArgs e)
        {
            StartZamani = DateTime.Now;
            listBoxControl1.Items.Clear();
            // The text is written only to the status log file through Logyaz. Nothing here adds it
            // to listBoxControl1.
            Logyaz("Yeni Mobil Rapor Görevi Geldi.Hazılanıyor.. ", false, null);
            try
            {
                if (GelenMobilRaporId > 0)
                {
                    using (OtomasyonSistemleriEntities dc = new OtomasyonSistemleriEntities())
                    {
                        // FirstOrDefault yields null when no row has this Id, and the next check
                        // turns that into a silent skip.
                        aktifrapor = dc.MobilRaporlar.Where(eng => eng.Id == GelenMobilRaporId).FirstOrDefault();
                        if (aktifrapor != null)
                        {
                            // Runs before the status line below. That line is logged after the
                            // report form has been shown and this form hidden, or after any
                            // failure inside the call has already been logged there.
                            MailGonderimineBasla();
                            Logyaz( aktifrapor.RaporAdi+" Görev Çalışmak İçin Hazılanıyor.. ", false, null);
                            
                        }

                    }
                }
            }
            catch (Exception ex)
            {

                 // Any exception from the lookup is written to the error log with an empty
                 // message, and the form stays open.
                 Logyaz("", true, ex);
               
            }

        }

        private void Kapanmazamanlayicisi_Tick(object sender, EventArgs e)
        {
        }

        #endregion
        #region Mail Gönderme Watcheri
        /// <summary>
        /// Builds three commands that share one parameter set and hands them to a report form
        /// picked by ReportTuru. It is called only from Load, after aktifrapor is known to be
        /// non-null.
        /// </summary>
        private void MailGonderimineBasla()
        {
            try
            {
      
                 // The parameter loops and the form hand-off sit inside this using because
                 // rapormobilsorgu3 is a deferred query. Each ToList below runs it again against
                 // this context, so the context must still be open.
                 using (OtomasyonSistemleriEntities dc = new OtomasyonSistemleriEntities())
                 {
                        var rapormobilsorgu3 = dc.MobilRaporParametre.Where(eng => eng.MobilRaporId == aktifrapor.Id);
                        // If no query row matches, gelensorgu is null and reading its Sorgu
                        // throws. The catch at the end logs that, and neither report form opens.
                        MobilRaporSorgu gelensorgu = dc.MobilRaporSorgu.Where(eng => eng.Id == aktifrapor.SorguId).FirstOrDefault();

                         // This command carries only text, timeout and parameters when it reaches
                         // the report form as GelenKomut.
                         SqlCommand _MyCommand = new SqlCommand();
                         _MyCommand.CommandText = gelensorgu.Sorgu;
                         // A CommandTimeout of 0 lets the command run without a time limit.
                         _MyCommand.CommandTimeout = 0;
                   // Each parameter row becomes one SQL parameter named "@" plus its Name, typed
                   // by the Type string. System.Int32 maps to Int, System.Decimal to Decimal,
                   // System.Double to Float and System.DateTime to DateTime. Any other Type,
                   // including null, maps to VarChar with Deger passed unchanged. Numeric text is
                   // parsed by Convert in the current culture, so the decimal separator in Deger
                   // must match it. Text that is not a number throws and ends the method in its
                   // catch.
                   foreach (MobilRaporParametre aktifson in rapormobilsorgu3.ToList())
                     {

                                string adi = aktifson.Name;
                                string caption = aktifson.Caption;
                                string ana = aktifson.Type;
                                string deger = aktifson.Deger;


                                // Rows whose Name is the empty string are skipped and add no
                                // parameter.
                                if (adi != "")
                                {

                                    // For DateTime parameters, Deger holds either a code or a
                                    // literal date. "B" binds today, "Y" tomorrow and "D"
                                    // yesterday, all at midnight. The other listed codes bind
                                    // whatever the named tarihsaatisle helper returns: for today,
                                    // or for the current month and year in the BA and MT codes.
                                    // Any other text goes to Convert.ToDateTime, and text it
                                    // cannot parse throws and aborts the whole method into its
                                    // catch.
                                    if (ana == "System.DateTime")
                                    {
                                        // Codes are matched case-sensitively with ==, so "b" is
                                        // not "B" and falls through to Convert.ToDateTime.
                                        if (deger == "B")
                                            _MyCommand.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = DateTime.Today.Date;
                                        else if (deger == "Y")
                                            _MyCommand.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(1);
                                        else if (deger == "D")
                                            _MyCommand.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(-1);
                                        else if (deger == "H1")
                                            _MyCommand.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_haftabasi_ptesi_tarihi(DateTime.Today);
                                        else if (deger == "H2")
                                            _MyCommand.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_haftasonu_pazar_tarihi(DateTime.Today);
                                        else if (deger == "A1")
                                            _MyCommand.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybas_tarihi(DateTime.Today);
                                        else if (deger == "A2")
                                            _MyCommand.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybitis_tarihi(DateTime.Today);
                                        else if (deger == "Q1")
                                            _MyCommand.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_quarter_bas_tarihi(DateTime.Today);
                                        else if (deger == "Q2")
                                            _MyCommand.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_quarter_bitis_tarihi(DateTime.Today);
                                        else if (deger == "Y1")
                                            _MyCommand.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = tarihsaatisle.belirli_YilinYilBasi_tarihi(DateTime.Today.Year);
                                        else if (deger == "Y2")
                                            _MyCommand.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = tarihsaatisle.belirli_YilinYilSonu_tarihi(DateTime.Today.Year);
                                        else if (deger == "BA1")
                                            _MyCommand.Parameters.Add("@" + adi, SqlDbType.DateTime).Value =tarihsaatisle.belirli_tarihin_gecenaybas_tarihi(  DateTime.Today.Month,DateTime.Now.Year);
                                        else if (deger == "BA2")
                                            _MyCommand.Parameters.Add("@" + adi, SqlDbType.DateTime).Value =tarihsaatisle.belirli_tarihin_gecenaybitis_tarihi( DateTime.Today.Month, DateTime.Now.Year);
                                        else if (deger == "MT1")
                                            _MyCommand.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybas_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                        else if (deger == "MT2")
                                            _MyCommand.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybitis_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                        else
                                            _MyCommand.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = Convert.ToDateTime(deger);
                                    }
                                    else if (ana == "System.Int32")
                                        _MyCommand.Parameters.Add("@" + adi, SqlDbType.Int).Value = Convert.ToInt32(deger);
                                    else if (ana == "System.Decimal")
                                        _MyCommand.Parameters.Add("@" + adi, SqlDbType.Decimal).Value = Convert.ToDecimal(deger);
                                    else if (ana == "System.Double")
                                        _MyCommand.Parameters.Add("@" + adi, SqlDbType.Float).Value = Convert.ToDouble(deger);
                                    else
                                        _MyCommand.Parameters.Add("@" + adi, SqlDbType.VarChar).Value = deger;
                                   
                                }

                        }

                       // The second command, over Sorgu2, gets the same parameters bound by the
                       // identical rules. Each SqlCommand needs its own SqlParameter objects,
                       // because one parameter cannot belong to two parameter collections at once.
                       SqlCommand _MyCommand2 = new SqlCommand();
                    _MyCommand2.CommandText = gelensorgu.Sorgu2;
                    _MyCommand2.CommandTimeout = 0;



                    // Enumerates the parameter query again, which issues a fresh database read for
                    // this command's parameters.
                    foreach (MobilRaporParametre aktifson in rapormobilsorgu3.ToList())
                    {
                        string adi = aktifson.Name;
                        string adi2 = aktifson.Caption;
                        string ana = aktifson.Type;
                        string deger = aktifson.Deger;




                        if (adi != "")
                        {

                            if (ana == "System.DateTime")
                            {
                                if (deger == "B")
                                    _MyCommand2.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = DateTime.Today.Date;
                                else if (deger == "Y")
                                    _MyCommand2.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(1);
                                else if (deger == "D")
                                    _MyCommand2.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(-1);
                                else if (deger == "H1")
                                    _MyCommand2.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_haftabasi_ptesi_tarihi(DateTime.Today);
                                else if (deger == "H2")
                                    _MyCommand2.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_haftasonu_pazar_tarihi(DateTime.Today);
                                else if (deger == "A1")
                                    _MyCommand2.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybas_tarihi(DateTime.Today);
                                else if (deger == "A2")
                                    _MyCommand2.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybitis_tarihi(DateTime.Today);
                                else if (deger == "Q1")
                                    _MyCommand2.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_quarter_bas_tarihi(DateTime.Today);
                                else if (deger == "Q2")
                                    _MyCommand2.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_quarter_bitis_tarihi(DateTime.Today);
                                else if (deger == "Y1")
                                    _MyCommand2.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = tarihsaatisle.belirli_YilinYilBasi_tarihi(DateTime.Today.Year);
                                else if (deger == "Y2")
                                    _MyCommand2.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = tarihsaatisle.belirli_YilinYilSonu_tarihi(DateTime.Today.Year);
                                else if (deger == "BA1")
                                    _MyCommand2.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_gecenaybas_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                else if (deger == "BA2")
                                    _MyCommand2.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_gecenaybitis_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                else if (deger == "MT1")
                                    _MyCommand2.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybas_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                else if (deger == "MT2")
                                    _MyCommand2.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybitis_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                else
                                    _MyCommand2.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = Convert.ToDateTime(deger);
                            }
                            else if (ana == "System.Int32")
                                _MyCommand2.Parameters.Add("@" + adi, SqlDbType.Int).Value = Convert.ToInt32(deger);
                            else if (ana == "System.Decimal")
                                _MyCommand2.Parameters.Add("@" + adi, SqlDbType.Decimal).Value = Convert.ToDecimal(deger);
                            else if (ana == "System.Double")
                                _MyCommand2.Parameters.Add("@" + adi, SqlDbType.Float).Value = Convert.ToDouble(deger);
                            else
                                _MyCommand2.Parameters.Add("@" + adi, SqlDbType.VarChar).Value = deger;

                        }

                    }
                    // The third command, over Sorgu3, is built the same way. The three commands
                    // differ only in their text.
                    SqlCommand _MyCommand3 = new SqlCommand();
                    _MyCommand3.CommandText = gelensorgu.Sorgu3;
                    _MyCommand3.CommandTimeout = 0;
                    foreach (MobilRaporParametre aktifson in rapormobilsorgu3.ToList())
                    {


                        string adi = aktifson.Name;
                        string adi2 = aktifson.Caption;
                        string ana = aktifson.Type;
                        string deger = aktifson.Deger;




                        if (adi != "")
                        {

                            if (ana == "System.DateTime")
                            {
                                if (deger == "B")
                                    _MyCommand3.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = DateTime.Today.Date;
                                else if (deger == "Y")
                                    _MyCommand3.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(1);
                                else if (deger == "D")
                                    _MyCommand3.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(-1);
                                else if (deger == "H1")
                                    _MyCommand3.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_haftabasi_ptesi_tarihi(DateTime.Today);
                                else if (deger == "H2")
                                    _MyCommand3.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_haftasonu_pazar_tarihi(DateTime.Today);
                                else if (deger == "A1")
                                    _MyCommand3.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybas_tarihi(DateTime.Today);
                                else if (deger == "A2")
                                    _MyCommand3.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybitis_tarihi(DateTime.Today);
                                else if (deger == "Q1")
                                    _MyCommand3.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_quarter_bas_tarihi(DateTime.Today);
                                else if (deger == "Q2")
                                    _MyCommand3.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_quarter_bitis_tarihi(DateTime.Today);
                                else if (deger == "Y1")
                                    _MyCommand3.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = tarihsaatisle.belirli_YilinYilBasi_tarihi(DateTime.Today.Year);
                                else if (deger == "Y2")
                                    _MyCommand3.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = tarihsaatisle.belirli_YilinYilSonu_tarihi(DateTime.Today.Year);
                                else if (deger == "BA1")
                                    _MyCommand3.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_gecenaybas_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                else if (deger == "BA2")
                                    _MyCommand3.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_gecenaybitis_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                else if (deger == "MT1")
                                    _MyCommand3.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybas_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                else if (deger == "MT2")
                                    _MyCommand3.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybitis_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                else
                                    _MyCommand3.Parameters.Add("@" + adi, SqlDbType.DateTime).Value = Convert.ToDateTime(deger);
                            }
                            else if (ana == "System.Int32")
                                _MyCommand3.Parameters.Add("@" + adi, SqlDbType.Int).Value = Convert.ToInt32(deger);
                            else if (ana == "System.Decimal")
                                _MyCommand3.Parameters.Add("@" + adi, SqlDbType.Decimal).Value = Convert.ToDecimal(deger);
                            else if (ana == "System.Double")
                                _MyCommand3.Parameters.Add("@" + adi, SqlDbType.Float).Value = Convert.ToDouble(deger);
                            else
                                _MyCommand3.Parameters.Add("@" + adi, SqlDbType.VarChar).Value = deger;

                        }

                    }

                    // ReportTuru chooses the viewer. A value of 0 opens
                    // FormMobilReportQueryDesingerSnap with MailHazirla on. A value of 1 opens
                    // FormMobilReportDesingMatbu with MailHazirla off and Onizleme on. Any other
                    // value opens no form, yet this form is still hidden below.
                    if (gelensorgu.ReportTuru == 0)
                    {
                        
                        // Each run creates a new report form that receives the three commands as
                        // built above.
                        var Formum = new FormMobilReportQueryDesingerSnap();
                        Formum.GelenKomut = _MyCommand;
                        Formum.GelenKomut2 = _MyCommand2;
                        Formum.GelenKomut3 = _MyCommand3;
                        Formum.MailHazirla = true;
                        Formum.MailRaporCiktiTuru = 2;
                        // SorguId is nullable here, and .Value throws when it has no value. That
                        // exception is caught and logged, and the form already created is never
                        // shown.
                        Formum.GelenSorguId = aktifrapor.SorguId.Value;
                        Formum.GelenRaporId = aktifrapor.Id;
                        // Show is non-modal, so this method goes on to Hide at once instead of
                        // waiting for the report form to close.
                        Formum.Show();
                    }
                   else if (gelensorgu.ReportTuru == 1)
                    {
                        var Formum = new FormMobilReportDesingMatbu();
                        Formum.GelenKomut = _MyCommand;
                        Formum.GelenKomut2 = _MyCommand2;
                        Formum.GelenKomut3 = _MyCommand3;
                        Formum.MailHazirla = false;
                        Formum.Onizleme = true;
                        Formum.MailRaporCiktiTuru = 2;
                        Formum.GelenSorguId = aktifrapor.SorguId.Value;
                        Formum.GelenRaporId = aktifrapor.Id;
                        Formum.Show();
                    }
               
                    // Hiding removes this form from view but leaves the instance alive. The close
                    // button is what calls Close.
                    this.Hide();

                 }  
                
                
            }
            catch (Exception ex)
            {

                 // Failures anywhere above, such as Deger values that fail to parse or missing
                 // query rows, are logged as errors. When they occur before Show, no report form
                 // appears.
                 Logyaz("", true, ex);
              
            }


        }
        #endregion
        #region Log Kaydetme
        /// <summary>
        /// Writes one line per call. When hata is true it picks the Error file and writes
        /// ex.ToString(); otherwise it picks the Status file and writes NormaLog. Both file names
        /// are built on every call from today's date, so the log moves to a new file each day.
        /// </summary>
        static void Logyaz(String NormaLog, bool hata, Exception ex)
        {

            // The date parts are not zero-padded: month 3 and day 5 give "_3_5", so the file names
            // do not sort by date as plain text.
            String dosya_yolu = Application.StartupPath + "\\MobilRapor\\LoglarGonderici\\MobilRaporEngine_Log_Error_" + System.DateTime.Today.Date.Year.ToString()
                + "_" + System.DateTime.Today.Date.Month.ToString() + "_" + System.DateTime.Today.Date.Day.ToString() + ".txt";

            String dosya_yolu2 = Application.StartupPath + "\\MobilRapor\\LoglarGonderici\\MobilRaporEngine_Log_Status_" + System.DateTime.Today.Date.Year.ToString()
            + "_" + System.DateTime.Today.Date.Month.ToString() + "_" + System.DateTime.Today.Date.Day.ToString() + ".txt";

            // Every exception from writing is swallowed, so a logging failure never reaches the
            // caller's own catch block. With hata true and ex null, ex.ToString() throws here and
            // is swallowed the same way, and nothing is written.
            try
            {

                if (hata == true)
                    txt_file.text_yaz(dosya_yolu, System.DateTime.Now.ToString() + " Hata Logu  ,  Hata Detayı :" + ex.ToString());
                else

                    txt_file.text_yaz(dosya_yolu2, System.DateTime.Now.ToString() + " Durum Logu  ,  Durum Detayı :" + NormaLog);

            }
            catch (Exception)
            {
            }




        }
        #endregion

        /// <summary>
        /// Closes this form only. The report form was shown without an owner, so it is a separate
        /// top-level form and stays open.
        /// </summary>
        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
      
             this.Close();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal: A'B becomes
        /// A''B. A null value stays null, and concatenating null yields an empty string, so the
        /// filter becomes CARI_KOD=''.
        /// </summary>
        static string SqlMetni(string deger)
        {
            return deger == null ? null : deger.Replace("'", "''");
        }

        /// <summary>
        /// QuoteIdentifier with the builder's default brackets turns ABC into [ABC] and doubles any
        /// ] inside the name. The result is the database part of a three-part name such as
        /// [ABC].DBO.TBLCAHAR.
        /// </summary>
        private static string VeritabaniAdi(string sirket)
        {
            return new SqlCommandBuilder().QuoteIdentifier(sirket);
        }

        /// <summary>
        /// Returns how much of the account's balance is past due. It reads the net balance, the sum
        /// of BORC minus ALACAK, then walks the account's rows newest first, letting each row's
        /// BORC claim balance until none is left. Claimed amounts on rows whose VADE_TARIHI is
        /// before today are summed. Example: balance 1000, rows newest first with BORC 300 due
        /// later, 500 overdue and 400 overdue. The 300 leaves 700, the 500 adds 500 and leaves 200,
        /// the 400 adds only 200, so the result is 700.
        /// </summary>
        public static double OzelFonksiyonCariHesapGunuGecTutarNetsis(string Param1CariKodu, string sirket)
        {
            double result = 0;
            string sqlkomutuHangCari;
            sqlkomutuHangCari = "SELECT SUM(BORC-ALACAK) FROM " + VeritabaniAdi(sirket) + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlMetni(Param1CariKodu) + "' ";

            double HangCarininBakiyesi = 0;
            // If the balance read or its conversion throws, the balance stays 0 and the method
            // returns 0 without claiming anything.
            try
            {
                HangCarininBakiyesi = Convert.ToDouble(sqlsorgularım.sqloku_sorgu(sqlkomutuHangCari, false));
            }
            catch
            {


            }


            string sqlkomut;
            // Column order matters: the loop reads VADE_TARIHI at index 1 and BORC at index 2, so
            // reordering this SELECT list changes what is read. With DESC order the most recent
            // rows absorb the balance first, and older rows are treated as already covered.
            sqlkomut = "SELECT TARIH,VADE_TARIHI,BORC  FROM " + VeritabaniAdi(sirket) + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlMetni(Param1CariKodu) + "'  order by TARIH DESC ";

            DataTable CarininGecikenHareketleri;
            CarininGecikenHareketleri = new DataTable();
            Datatable_islem.data_tablo_doldur_sql_d_source_met(CarininGecikenHareketleri, sqlkomut);


            // Once the balance is 0, or if it starts at 0 or below, every remaining row is
            // skipped, so an account with no positive balance gives 0.
            foreach (DataRow dr in CarininGecikenHareketleri.Rows)
            {
                if (HangCarininBakiyesi > 0)
                {
                    double ErpTableBorc = 0;
                    // A BORC that fails to convert counts as 0, so that row claims nothing. Rows
                    // that carry BORC 0 behave the same way.
                    try
                    {
                        ErpTableBorc = Convert.ToDouble(dr[2].ToString());
                    }
                    catch
                    {
                    }

                    // A missing or unparsable due date falls back to today, which is not before
                    // today. Such a row therefore uses up balance without counting as overdue.
                    DateTime Vade_tarihi = DateTime.Today;

                    try
                    {
                        Vade_tarihi = Convert.ToDateTime(dr[1].ToString());
                    }
                    catch
                    {
                    }
                    if (Vade_tarihi.Date < DateTime.Today)
                    {
                        if (HangCarininBakiyesi > ErpTableBorc)
                        {

                            // An overdue row that the balance fully covers adds its whole BORC.
                            result = result + ErpTableBorc;
                            HangCarininBakiyesi = HangCarininBakiyesi - ErpTableBorc;
                        }
                        else
                        {
                            // Reached when the remaining balance is no more than this row's BORC.
                            // Only the remainder counts, and the balance drops to 0, so later rows
                            // are skipped.
                            result = result + HangCarininBakiyesi;
                            HangCarininBakiyesi = 0;
                        }
                    }
                    else
                    {
                        // The row is not yet due but still uses up balance, so older overdue rows
                        // get less of it.
                        if (HangCarininBakiyesi > ErpTableBorc)
                        {

                            HangCarininBakiyesi = HangCarininBakiyesi - ErpTableBorc;
                        }
                        else
                        {
                            HangCarininBakiyesi = 0;
                        }
                    }


                }

            }


            return result;
        }

        /// <summary>
        /// Same allocation as the two-argument overload, limited to rows whose PROJE_KODU equals
        /// Projekodu. The filter is applied in both the balance query and the row query, so the
        /// balance and the rows come from the same project subset.
        /// </summary>
        public static double OzelFonksiyonCariHesapGunuGecTutarNetsis(string Param1CariKodu, string sirket,string Projekodu)
        {
            double result = 0;
            string sqlkomutuHangCari;
            sqlkomutuHangCari = "SELECT SUM(BORC-ALACAK) FROM " + VeritabaniAdi(sirket) + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlMetni(Param1CariKodu) + "' AND PROJE_KODU='" + SqlMetni(Projekodu) + "' ";

            double HangCarininBakiyesi = 0;
            try
            {
                HangCarininBakiyesi = Convert.ToDouble(sqlsorgularım.sqloku_sorgu(sqlkomutuHangCari, false));
            }
            catch
            {


            }


            string sqlkomut;
            // Same column positions as the other overload: index 1 is VADE_TARIHI and index 2 is
            // BORC.
            sqlkomut = "SELECT TARIH,VADE_TARIHI,BORC  FROM " + VeritabaniAdi(sirket) + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlMetni(Param1CariKodu) + "' AND PROJE_KODU='" + SqlMetni(Projekodu) + "'  order by TARIH DESC ";

            DataTable CarininGecikenHareketleri;
            CarininGecikenHareketleri = new DataTable();
            Datatable_islem.data_tablo_doldur_sql_d_source_met(CarininGecikenHareketleri, sqlkomut);


            foreach (DataRow dr in CarininGecikenHareketleri.Rows)
            {
                if (HangCarininBakiyesi > 0)
                {
                    double ErpTableBorc = 0;
                    try
                    {
                        ErpTableBorc = Convert.ToDouble(dr[2].ToString());
                    }
                    catch
                    {
                    }

                    DateTime Vade_tarihi = DateTime.Today;

                    try
                    {
                        Vade_tarihi = Convert.ToDateTime(dr[1].ToString());
                    }
                    catch
                    {
                    }
                    // The overdue test and allocation match the two-argument version step for
                    // step, so a change to one has to be made in the other to keep them
                    // consistent.
                    if (Vade_tarihi.Date < DateTime.Today)
                    {
                        if (HangCarininBakiyesi > ErpTableBorc)
                        {

                            result = result + ErpTableBorc;
                            HangCarininBakiyesi = HangCarininBakiyesi - ErpTableBorc;
                        }
                        else
                        {
                            result = result + HangCarininBakiyesi;
                            HangCarininBakiyesi = 0;
                        }
                    }
                    else
                    {
                        if (HangCarininBakiyesi > ErpTableBorc)
                        {

                            HangCarininBakiyesi = HangCarininBakiyesi - ErpTableBorc;
                        }
                        else
                        {
                            HangCarininBakiyesi = 0;
                        }
                    }


                }

            }


            return result;
        }
        /// <summary>
        /// Returns the amount-weighted average number of days overdue for the account. It uses the
        /// same newest-first allocation: for each overdue portion it sums amount times days late,
        /// then divides by the total overdue amount. Example: 500 claimed 10 days late and 200
        /// claimed 30 days late give (5000 + 6000) / 700, about 15.71.
        /// </summary>
        public static double OzelFonksiyonCariHesapGunuGecGunNetsis(string Param1CariKodu, string sirket)
        {

            double result = 0;
            string sqlkomutuHangCari;
            sqlkomutuHangCari = "SELECT SUM(BORC-ALACAK) FROM " + VeritabaniAdi(sirket) + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlMetni(Param1CariKodu) + "' ";
            double HangCarininBakiyesi = 0;
            try
            {
                HangCarininBakiyesi = Convert.ToDouble(sqlsorgularım.sqloku_sorgu(sqlkomutuHangCari, false));
            }
            catch
            {
            }


            string sqlkomut;
            sqlkomut = "SELECT TARIH,VADE_TARIHI,BORC  FROM " + VeritabaniAdi(sirket) + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlMetni(Param1CariKodu) + "'  order by TARIH DESC ";

            DataTable CarininGecikenHareketleri;
            CarininGecikenHareketleri = new DataTable();
            Datatable_islem.data_tablo_doldur_sql_d_source_met(CarininGecikenHareketleri, sqlkomut);
            // Days late are measured from this one value, taken before the loop.
            DateTime HesaplamaGunu = DateTime.Today.Date;
            // Collects amount times days late, while result collects the overdue amounts that
            // become the divisor.
            double GunlukTutarinCarpimToplami = 0;
            foreach (DataRow dr in CarininGecikenHareketleri.Rows)
            {
                if (HangCarininBakiyesi > 0)
                {
                    double ErpTableBorc = 0;
                    try
                    {
                        ErpTableBorc = Convert.ToDouble(dr[2].ToString());
                    }
                    catch
                    {
                    }

                    DateTime Vade_tarihi = DateTime.Today;

                    try
                    {
                        Vade_tarihi = Convert.ToDateTime(dr[1].ToString());
                    }
                    catch
                    {
                    }
                    if (Vade_tarihi.Date < DateTime.Today)
                    {
                        // Both dates are at midnight, so TotalDays is a whole number: a due date
                        // 10 days ago gives 10.
                        TimeSpan FarkGun = HesaplamaGunu - Vade_tarihi.Date;
                        if (HangCarininBakiyesi > ErpTableBorc)
                        {
                            GunlukTutarinCarpimToplami = GunlukTutarinCarpimToplami + ErpTableBorc * FarkGun.TotalDays;
                            result = result + ErpTableBorc;
                            HangCarininBakiyesi = HangCarininBakiyesi - ErpTableBorc;
                        }
                        else
                        {
                            result = result + HangCarininBakiyesi;
                            // Only the claimed remainder is weighted here, matching the amount
                            // added to result.
                            GunlukTutarinCarpimToplami = GunlukTutarinCarpimToplami + HangCarininBakiyesi * FarkGun.TotalDays;
                            HangCarininBakiyesi = 0;
                        }
                    }
                    else
                    {
                        if (HangCarininBakiyesi > ErpTableBorc)
                        {

                            HangCarininBakiyesi = HangCarininBakiyesi - ErpTableBorc;
                        }
                        else
                        {
                            HangCarininBakiyesi = 0;
                        }
                    }


                }

            }
            // When nothing is overdue both sums are 0, and 0 / 0 gives NaN, which the next line
            // turns into 0.
            double sonuc = GunlukTutarinCarpimToplami / result;
            if (Double.IsNaN(sonuc)) { sonuc = 0; }
            return sonuc;
        }
    }
}
