/*
 * Runs one triggered notification job when the form loads: it runs the job's trigger query and,
 * for each row, keeps a tracking record keyed by one or two index values, so rows already marked
 * as sent are skipped outside inspection mode. Rows that still need sending go either to a report
 * form, which gets a SqlCommand built from the job's stored parameter definitions, or straight to
 * an SMS SOAP service. The static MailRaporuHazirlandiGonder takes a finished report file for one
 * tracking record and mails it over SMTP. It records the outcome on both the record and the job. A
 * one-minute timer exits the application once a configured number of minutes has passed since
 * loading, but only when the global MailGondericiGorevi flag is set. Status and error lines go to
 * per-day text files through Logyaz.
 */
using SeltaNo;
using LanneDex.PostaGuverciniSmsService;
using LanneDex.QueryDesing;
using LanneDex.ReportDesing.ReportFormMatbu;
using Kutuphanem;
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Web.UI;


namespace LanneDex.MailEngine
{
    public partial class FormMailTetiklemeliGonderici : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// All work happens in the Load handler, so callers can set GelenEmailEngineEventId and
        /// Geleninceleme between construction and Show.
        /// </summary>
        public FormMailTetiklemeliGonderici()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Id of the job to run; when it is 0 or negative, Load skips the query and all sending.
        /// </summary>
        public int GelenEmailEngineEventId = 0;
        /// <summary>
        /// Inspection mode. Load handles only the first query row and resends rows already marked
        /// as sent, and a type 1 report opens as a preview instead of being mailed.
        /// </summary>
        public bool Geleninceleme = false;
        /// <summary>
        /// Set at the start of Load; the closing timer measures elapsed minutes from this moment.
        /// </summary>
        public DateTime StartZamani;
        /// <summary>
        /// Job loaded in Load and read later by MailGonderimineBasla for the report query id,
        /// output type and job id, so Load must set it before any send starts.
        /// </summary>
        EmailEngineEvent engineevent;
        /// <summary>
        /// Tracking record for the row Load is working on; reassigned for every row that has a
        /// non-empty first index.
        /// </summary>
        EmailEngineEventIndexTakip eventindex;

        /// <summary>
        /// Shutdown watchdog; created in Load and checked once a minute.
        /// </summary>
        System.Windows.Forms.Timer Kapanmazamanlayicisi;

        /// <summary>
        /// Drives the whole run. Exceptions from the job lookup, the trigger query or record
        /// creation reach the catch at the end, which logs them and stops work on the remaining
        /// rows. The send methods catch their own exceptions, so a failed send does not stop the
        /// loop.
        /// </summary>
        private void FormMailGonderici_Load(object sender, EventArgs e)
        {
            Kapanmazamanlayicisi = new System.Windows.Forms.Timer();
            // 60000 ms means the elapsed-time check runs once a minute, so shutdown can come up to
            // a minute after the limit is passed.
            Kapanmazamanlayicisi.Interval = 60000;
            Kapanmazamanlayicisi.Tick += Kapanmazamanlayicisi_Tick;
            Kapanmazamanlayicisi.Start();
            StartZamani = DateTime.Now;
            listBoxControl1.Items.Clear();
            // Logged before anything can fail, so even a run that throws leaves a status line.
            Logyaz("Yeni Tetiklemeli Sms-EMail Görevi Geldi.Hazılanıyor.. ", false, null);

            try
            {
                // Only a positive id leads to the query; with 0 the method goes straight to the
                // step that may close the other sender form.
                if (GelenEmailEngineEventId > 0)
                {
                    using (OtomasyonSistemleriEntities db = new OtomasyonSistemleriEntities())
                    {
                        // FirstOrDefault returns null for an unknown id; the next line then throws
                        // and the outer catch logs it.
                        engineevent = db.EmailEngineEvent.Where(eng => eng.Id == GelenEmailEngineEventId).FirstOrDefault();
                        SqlCommand cmd = new SqlCommand();
                        // The trigger query text is stored on the job row. It runs with no
                        // parameters, and CommandTimeout 0 makes it wait without a time limit.
                        cmd.CommandText = engineevent.TetiklemeSorgusu;
                        cmd.CommandTimeout = 0;

                        DataTable ds = new DataTable();
                        // Fills ds with the query result; each row is a candidate notification.
                        Datatable_islem.data_tablo_doldur_sql_d_source_met_Command_Nesne(ds, cmd, false);
                        int recordcout = 0;
                        foreach (DataRow dr in ds.Rows)
                        {
                            // recordcout counts processed rows, so this break fires on the second
                            // pass and inspection mode handles exactly the first row.
                            if (Geleninceleme == true)
                            {
                                if (recordcout == 1)
                                    break;
                            }

                            // First index value, read from the column the job names. A DBNull
                            // value becomes an empty string, and the row is then skipped by the
                            // check below.
                            string EngineEventIndexi = dr[engineevent.TetiklemeIndexField].ToString();
                            string EngineEventIndexi2 = "";
                            // The second index column is optional. A null or empty column name
                            // leaves EngineEventIndexi2 empty, and lookups then match on the first
                            // index only.
                            if (engineevent.TetiklemeIndexField2 != null)
                            {
                                if (engineevent.TetiklemeIndexField2 != "")
                                {
                                    EngineEventIndexi2 = dr[engineevent.TetiklemeIndexField2].ToString();
                                }
                            }
                            // Rows with an empty first index get no tracking record and no send,
                            // but they still count toward recordcout.
                            if (EngineEventIndexi != null && EngineEventIndexi != "")
                            {
                                // The lookup key is the job id plus one index, or plus both
                                // indexes when a second one was read. Example: index "1001" with
                                // second index "A" matches only a record whose EventIndex2 is also
                                // "A".
                                if (EngineEventIndexi2 != "")
                                {
                                    eventindex = db.EmailEngineEventIndexTakip.Where(eevin => eevin.EmailEngineEventId == GelenEmailEngineEventId && eevin.EventIndex == EngineEventIndexi && eevin.EventIndex2 == EngineEventIndexi2).FirstOrDefault();
                                }
                                else
                                {
                                    eventindex = db.EmailEngineEventIndexTakip.Where(eevin => eevin.EmailEngineEventId == GelenEmailEngineEventId && eevin.EventIndex == EngineEventIndexi).FirstOrDefault();
                                }
                                if (eventindex != null)
                                {
                                    // The record exists but is not marked sent, for example after
                                    // an earlier attempt that failed, so it is sent again if it
                                    // has a recipient.
                                    if (eventindex.Gonderildi == false)
                                    {
                                        // The recipient is the value stored when the record was
                                        // created, not re-read from the current row; an empty or
                                        // null recipient means no send.
                                        if (eventindex.AliciEmail != "" && eventindex.AliciEmail != null)
                                        {
                                            // Turu picks the channel: 0 starts the report-and-mail
                                            // path and 1 sends an SMS. Any other value sends
                                            // nothing, but the status line below is still written.
                                            if (engineevent.Turu == 0)
                                            {
                                                MailGonderimineBasla(EngineEventIndexi, EngineEventIndexi2);
                                            }
                                            else if (engineevent.Turu == 1)
                                            {
                                                SmsGonderimineBasla(EngineEventIndexi, EngineEventIndexi2);
                                            }
                                            // Written after the send call returns; the send
                                            // methods log only their own errors.
                                            Logyaz(engineevent.GorevAdi + " Görev Çalışmak İçin Hazılanıyor.. İndex :" + EngineEventIndexi, false, null);
                                        }


                                    }
                                    else
                                    {
                                        // Already sent: only inspection mode runs it again, so a
                                        // job can be checked without creating new records.
                                        if (Geleninceleme == true)
                                        {
                                            if (eventindex.AliciEmail != "" && eventindex.AliciEmail != null)
                                            {
                                                if (engineevent.Turu == 0)
                                                {
                                                    MailGonderimineBasla(EngineEventIndexi, EngineEventIndexi2);
                                                }
                                                else if (engineevent.Turu == 1)
                                                {
                                                    SmsGonderimineBasla(EngineEventIndexi, EngineEventIndexi2);
                                                }
                                                Logyaz(engineevent.GorevAdi + " Görev Çalışmak İçin Hazılanıyor.. İndex :" + EngineEventIndexi, false, null);
                                            }
                                        }
                                    }

                                }
                                else
                                {
                                    // First time this index is seen: a tracking record is built
                                    // from the current row, saved, and then sent.
                                    eventindex = new EmailEngineEventIndexTakip();
                                    eventindex.EmailEngineEventId = GelenEmailEngineEventId;
                                    eventindex.EventIndex = EngineEventIndexi;
                                    eventindex.EventIndex2 = EngineEventIndexi2;
                                    eventindex.Gonderildi = false;
                                    // Recipient and subject come either from a named column of the
                                    // row or from the job's fixed value, depending on the job
                                    // flags. The nullable flags are read with .Value, so a null
                                    // flag throws and ends the run through the outer catch.
                                    if (engineevent.MailAliciDegisken.Value == true)
                                    {
                                        eventindex.AliciEmail = dr[engineevent.MailAliciField].ToString();
                                    }
                                    else
                                    {
                                        eventindex.AliciEmail = engineevent.MailAlici;
                                    }
                                    if (engineevent.MailKonuDegisken.Value == true)
                                    {
                                        eventindex.EmailKonusu = dr[engineevent.MailKonuField].ToString();
                                    }
                                    else
                                    {
                                        eventindex.EmailKonusu = engineevent.MailKonu;
                                    }
                                    // The stored body is the job's template with placeholders
                                    // #[Tag1]# to #[Tag5]# filled from columns Tag1 to Tag5. Each
                                    // replacement has its own try, so a missing column or a null
                                    // template leaves the text as it is and processing moves on.
                                    eventindex.DerlenmisOnYazi = engineevent.MailOnYazisi;
                                    try
                                    {
                                        eventindex.DerlenmisOnYazi = eventindex.DerlenmisOnYazi.Replace("#[Tag1]#", dr["Tag1"].ToString());
                                    }
                                    catch { }
                                    try
                                    {
                                        eventindex.DerlenmisOnYazi = eventindex.DerlenmisOnYazi.Replace("#[Tag2]#", dr["Tag2"].ToString());
                                    }
                                    catch { }
                                    try
                                    {
                                        eventindex.DerlenmisOnYazi = eventindex.DerlenmisOnYazi.Replace("#[Tag3]#", dr["Tag3"].ToString());
                                    }
                                    catch { }
                                    try
                                    {
                                        eventindex.DerlenmisOnYazi = eventindex.DerlenmisOnYazi.Replace("#[Tag4]#", dr["Tag4"].ToString());
                                    }
                                    catch { }
                                    try
                                    {
                                        eventindex.DerlenmisOnYazi = eventindex.DerlenmisOnYazi.Replace("#[Tag5]#", dr["Tag5"].ToString());
                                    }
                                    catch { }

                                    // The description fields take the third, fourth and fifth
                                    // columns by position, whatever their names. A query with
                                    // fewer columns leaves the missing fields unset.
                                    try
                                    {
                                        eventindex.Aciklama1 = dr[2].ToString();
                                    }
                                    catch { }
                                    try
                                    {
                                        eventindex.Aciklama2 = dr[3].ToString();
                                    }
                                    catch { }
                                    try
                                    {
                                        eventindex.Aciklama3 = dr[4].ToString();
                                    }
                                    catch { }
                                    // Saved before sending, because the send paths open their own
                                    // contexts and look the record up by index.
                                    db.EmailEngineEventIndexTakip.Add(eventindex);
                                    db.SaveChanges();
                                    // Same recipient rule as for existing unsent records.
                                    if (eventindex.Gonderildi == false)
                                    {
                                        if (eventindex.AliciEmail != "" && eventindex.AliciEmail != null)
                                        {

                                            if (engineevent.Turu == 0)
                                            {
                                                MailGonderimineBasla(EngineEventIndexi, EngineEventIndexi2);
                                            }
                                            else if (engineevent.Turu == 1)
                                            {
                                                SmsGonderimineBasla(EngineEventIndexi, EngineEventIndexi2);
                                            }
                                            Logyaz(engineevent.GorevAdi + " Görev Çalışmak İçin Hazılanıyor.. İndex :" + EngineEventIndexi, false, null);
                                        }

                                    }
                                }
                            }

                            // Counts every row, skipped ones included; this count is what limits
                            // inspection mode to one row.
                            recordcout = recordcout + 1;
                        }
                        // After all rows, the job is taken off the open queue and saved on the
                        // same context.
                        engineevent.AcikKuyrukta = false;
                        db.SaveChanges();
                    }
                }

                // When the app is not running as the scheduled mail task, the separate
                // FormMailGonderici window is closed if it is open. If it is not open, the lookup
                // gives null, Close throws, and the empty catch ignores it.
                if (FormMenu.MailGondericiGorevi == false)
                {
                    try
                    {
                        FormMailGonderici frm = (FormMailGonderici)Application.OpenForms["FormMailGonderici"];
                        frm.Close();

                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                // Logged with an empty status text; the error file gets the full exception.
                Logyaz("", true, ex);
            }


        }
        /// <summary>
        /// Runs only when the global MailGondericiGorevi flag is set. Any failure during the check,
        /// such as a database error, is ignored, and the check runs again on the next tick.
        /// </summary>
        private void Kapanmazamanlayicisi_Tick(object sender, EventArgs e)
        {
            if (FormMenu.MailGondericiGorevi == true)
            {
                try
                {
                    using (OtomasyonSistemleriEntities db = new OtomasyonSistemleriEntities())
                    {
                        // The limit comes from the active parameter row for the current company
                        // number; with no such row or a null limit there is no shutdown.
                        EmailParametre emailparametre = db.EmailParametre.Where(p => p.Aktif == true && p.SirketNo == FormMenu.SirketNo).FirstOrDefault();
                        if (emailparametre != null)
                        {
                            if (emailparametre.ProgressZamanAsimiDakika != null)
                            {
                                DateTime Time = DateTime.Now;
                                // Example: the form loaded at 10:00 and the limit is 30 minutes.
                                // At the tick near 10:31 the elapsed time is about 31, which
                                // exceeds 30, so the application exits.
                                double sonuc = (Time - StartZamani).TotalMinutes;
                                double? sonucprogresminutes = emailparametre.ProgressZamanAsimiDakika;
                                if (sonuc > sonucprogresminutes)
                                {
                                    try
                                    {
                                        // Exit and ExitThread are called several times, each
                                        // inside its own try, so a throw from one call still leads
                                        // to the next.
                                        System.Windows.Forms.Application.Exit();
                                        try
                                        {
                                            System.Windows.Forms.Application.Exit();
                                        }
                                        catch
                                        {
                                            System.Windows.Forms.Application.ExitThread();

                                        }
                                        try
                                        {
                                            System.Windows.Forms.Application.ExitThread();
                                        }
                                        catch
                                        {
                                            System.Windows.Forms.Application.ExitThread();
                                        }

                                    }
                                    catch
                                    {
                                        try
                                        {
                                            System.Windows.Forms.Application.Exit();
                                        }
                                        catch
                                        {
                                            System.Windows.Forms.Application.ExitThread();

                                        }
                                        try
                                        {
                                            System.Windows.Forms.Application.ExitThread();
                                        }
                                        catch
                                        {
                                            System.Windows.Forms.Application.ExitThread();
                                        }
                                    }


                                }
                            }
                        }

                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// Starts the report path for one row. It builds the report query with parameters from the
        /// job's stored definitions, opens the report form matching the query's report type with
        /// that command, and hides this form. Failures are logged here, not thrown, so Load moves
        /// on to the next row.
        /// </summary>
        private void MailGonderimineBasla(string GelenEmailEngineEventIndexi, string GelenEmailEngineEventIndexi2)
        {
            try
            {
                using (OtomasyonSistemleriEntities db = new OtomasyonSistemleriEntities())
                {
                    // Parameter definitions belong to the job (matched by EmailEngineId), not to
                    // the report query.
                    IQueryable<EmailEngineEventSorguParametre> engineparametreleri = db.EmailEngineEventSorguParametre.Where(eng => eng.EmailEngineId == GelenEmailEngineEventId);
                    // Reads engineevent, so Load must have loaded it first; if the query row is
                    // missing, the next line throws into the catch.
                    EmailRaporSorgu emailsorgusu = db.EmailRaporSorgu.Where(eng => eng.Id == engineevent.EmailSorguId).FirstOrDefault(); // Sorguyu Çektim.
                    SqlCommand cmd = new SqlCommand();
                    cmd.CommandText = emailsorgusu.Sorgu;
                    cmd.CommandTimeout = 0;
                    // ToList runs the definitions query once before the loop.
                    foreach (var item in engineparametreleri.ToList())
                    {
                        String item_field_name = item.Name;
                        String item_field_caption = item.Caption;
                        String item_field_type = item.Type;
                        String item_field_val = item.Deger;

                        // String olarak baktığı için description ı string.Namespacedan bakarak yazdım..
                        if (item_field_name != "")
                        {

                            // Types are stored as .NET type names and compared with
                            // typeof(...).ToString(), for example "System.DateTime".
                            if (item_field_type == typeof(DateTime).ToString())
                            {
                                // Codes are checked in order with exact equality, so "Y"
                                // (tomorrow) never matches "Y1" or "Y2". Any unmatched value falls
                                // to the last else and is parsed as a literal date with
                                // Convert.ToDateTime. A value that cannot be parsed throws into
                                // the catch, and the report is not started.
                                if (item_field_val == "B") //"BulunanRaporTarihi(B)";
                                    cmd.Parameters.Add("@" + item_field_name, SqlDbType.DateTime).Value = DateTime.Today.Date;
                                else if (item_field_val == "Y") //"YarınRaporTarihi(Y)";
                                    cmd.Parameters.Add("@" + item_field_name, SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(1);
                                else if (item_field_val == "D") //"Düün Rapor Tarihi(D)";
                                    cmd.Parameters.Add("@" + item_field_name, SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(-1);
                                else if (item_field_val == "H1") //(H1) Haftabaşı 
                                    cmd.Parameters.Add("@" + item_field_name, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_haftabasi_ptesi_tarihi(DateTime.Today); // "(H1)Haftanın Pazartesi Tarihi (Pazartesi-->Şuan) "
                                else if (item_field_val == "H2") //(H2) Haftasonu
                                    cmd.Parameters.Add("@" + item_field_name, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_haftasonu_pazar_tarihi(DateTime.Today);// "(H2)Haftanın Pazar Tarihi (Pazar-->Şuan)";
                                else if (item_field_val == "A1") //(A1) Aybaşı
                                    cmd.Parameters.Add("@" + item_field_name, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybas_tarihi(DateTime.Today);// "(A1)Bulunan Ayın Başlangıç Tarihi";
                                else if (item_field_val == "A2") //(A2) Aysonu
                                    cmd.Parameters.Add("@" + item_field_name, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybitis_tarihi(DateTime.Today);// "(A2)Bulunan Ayın Bitiş Tarihi";
                                else if (item_field_val == "Q1") //(Q1) Quarter Başı
                                    cmd.Parameters.Add("@" + item_field_name, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_quarter_bas_tarihi(DateTime.Today);// "(Q1)Quarter-->Çeyreklik başlangıç tarihi";
                                else if (item_field_val == "Q2") //(Q2) Quarter Bitişi
                                    cmd.Parameters.Add("@" + item_field_name, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_quarter_bitis_tarihi(DateTime.Today);// "(Q2)Quarter-->Çeyreklik Bitiş Tarihi";
                                else if (item_field_val == "Y1") //"(Y1)Yılı Başı-->Bulunan tarihin yılının başı";
                                    cmd.Parameters.Add("@" + item_field_name, SqlDbType.DateTime).Value = tarihsaatisle.belirli_YilinYilBasi_tarihi(DateTime.Today.Year);
                                else if (item_field_val == "Y2") //"(Y2)Yılı Sonu-->Bulunan tarihin yılının sonu";
                                    cmd.Parameters.Add("@" + item_field_name, SqlDbType.DateTime).Value = tarihsaatisle.belirli_YilinYilSonu_tarihi(DateTime.Today.Year);
                                else if (item_field_val == "BA1") //"(BA1)Bulunan tarihin Geçen Ayı Başı";
                                    cmd.Parameters.Add("@" + item_field_name, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_gecenaybas_tarihi(DateTime.Today.Date.Year, DateTime.Today.Date.Month);
                                else if (item_field_val == "BA2") //"(BA2)Bulunan tarihin Geçen Ayı Bitişi";
                                    cmd.Parameters.Add("@" + item_field_name, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_gecenaybitis_tarihi(DateTime.Today.Date.Year, DateTime.Today.Date.Month);
                                else
                                    cmd.Parameters.Add("@" + item_field_name, SqlDbType.DateTime).Value = Convert.ToDateTime(item_field_val); // Sql param Tipi
                            }
                            else if (item_field_type == typeof(Int32).ToString())
                            {
                                // INDX stands for this row's first index. Convert.ToInt32 throws
                                // on a non-numeric index such as "A-17", so an integer parameter
                                // only works with numeric indexes.
                                if (item_field_val == "INDX")
                                {
                                    cmd.Parameters.Add("@" + item_field_name, SqlDbType.Int).Value = Convert.ToInt32(GelenEmailEngineEventIndexi);
                                }
                                else
                                {
                                    cmd.Parameters.Add("@" + item_field_name, SqlDbType.Int).Value = Convert.ToInt32(item_field_val); // Sql param Tipi
                                }

                            }
                            else if (item_field_type == typeof(Decimal).ToString())
                            {
                                // Decimal and Double values are converted from the stored text
                                // using the current culture's number format.
                                cmd.Parameters.Add("@" + item_field_name, SqlDbType.Decimal).Value = Convert.ToDecimal(item_field_val);
                            }
                            else if (item_field_type == typeof(Double).ToString())
                            {
                                cmd.Parameters.Add("@" + item_field_name, SqlDbType.Float).Value = Convert.ToDouble(item_field_val);
                            }
                            else
                            {
                                // Every other type becomes a VarChar parameter. INDX again stands
                                // for the first index; the second index is not bound in any
                                // branch.
                                if (item_field_val == "INDX")
                                {
                                    cmd.Parameters.Add("@" + item_field_name, SqlDbType.VarChar).Value = GelenEmailEngineEventIndexi; // Sql param Tipi
                                }
                                else
                                {
                                    cmd.Parameters.Add("@" + item_field_name, SqlDbType.VarChar).Value = item_field_val; // Sql param Tipi
                                }
                            }



                        }
                    }
                    int CiktiTuru = engineevent.RaporCiktiTuru.Value;
                    // Report type 0 opens the query-based report form, which gets the job and
                    // query ids but no row index. Type 1 opens the printed-report form with the
                    // full index pair. Any other type opens no form.
                    if (emailsorgusu.ReportTuru == 0)
                    {
                        FormQueryDesingerSnap frm = new FormQueryDesingerSnap();
                        frm.GelenKomut = cmd;
                        frm.MailHazirla = true;
                        frm.MailRaporCiktiTuru = engineevent.RaporCiktiTuru.Value;
                        frm.GelenEmailSorguId = engineevent.EmailSorguId.Value;
                        frm.GelenEmailEngineId = engineevent.Id;
                        frm.Show();
                    }
                    else
                    {
                        if (emailsorgusu.ReportTuru == 1)
                        {

                            FormReportDesingMatbu frm = new FormReportDesingMatbu();
                            frm.GelenKomut = cmd;

                            // In inspection mode the report opens as a preview and is not marked
                            // for mailing.
                            if (Geleninceleme == true)
                            {
                                frm.MailHazirla = false;
                                frm.Onizleme = true;
                            }
                            else
                            {
                                frm.MailHazirla = true;
                            }

                            // Passes the job id and both index values, which tie the report to
                            // this row's tracking record.
                            frm.TetiklemeliGorev = true;
                            frm.GelenEmailEngineEventId = GelenEmailEngineEventId;
                            frm.GelenEmailEngineEventIndex = GelenEmailEngineEventIndexi;
                            frm.GelenEmailEngineEventIndex2 = GelenEmailEngineEventIndexi2;

                            frm.MailRaporCiktiTuru = engineevent.RaporCiktiTuru.Value;
                            frm.GelenEmailSorguId = engineevent.EmailSorguId.Value;
                            frm.Show();
                        }
                    }
                    // The form is only hidden, so its timer keeps running while the report form is
                    // open.
                    this.Hide();
                }

            }
            catch (Exception ex)
            {
                // The exception stays here, so a bad parameter value affects only this row.
                Logyaz("", true, ex);
            }
        }
        /// <summary>
        /// Sends one row's notification as an SMS. It looks up the row's tracking record and sends
        /// the record's subject text to its stored recipient through the SMS SOAP service, using
        /// the account from the active parameter row. The result is saved on the record.
        /// </summary>
        private void SmsGonderimineBasla(string GelenEmailEngineEventIndexi, string GelenEmailEngineEventIndexi2)
        {


            try
            {
                using (OtomasyonSistemleriEntities db = new OtomasyonSistemleriEntities())
                {
                    IQueryable<EmailEngineEventSorguParametre> engineparametreleri = db.EmailEngineEventSorguParametre.Where(eng => eng.EmailEngineId == GelenEmailEngineEventId);
                    EmailParametre emailparametre = db.EmailParametre.Where(eng => eng.Aktif == true && eng.SirketNo == FormMenu.SirketNo).FirstOrDefault();

                    EmailEngineEventIndexTakip eevit;
                    // Same one- or two-index lookup as in Load; if no record is found, nothing is
                    // sent or saved.
                    if (GelenEmailEngineEventIndexi2 != "")
                    {
                        eevit = db.EmailEngineEventIndexTakip.Where(eng => eng.EventIndex == GelenEmailEngineEventIndexi && eng.EventIndex2 == GelenEmailEngineEventIndexi2 && eng.EmailEngineEventId == GelenEmailEngineEventId).FirstOrDefault();
                    }
                    else
                    {
                        eevit = db.EmailEngineEventIndexTakip.Where(eng => eng.EventIndex == GelenEmailEngineEventIndexi && eng.EmailEngineEventId == GelenEmailEngineEventId).FirstOrDefault();
                    }
                    if (eevit != null)
                    {
                        smsserviceSoapClient sms = new smsserviceSoapClient();


                        if (emailparametre != null)
                        {
                            string[] GsmNoFromNumbers = new string[1];
                            // For SMS jobs the recipient field holds a phone number, passed as a
                            // one-element array.
                            GsmNoFromNumbers[0] = eevit.AliciEmail;
                            // The stored subject is the message text; a null subject throws at the
                            // length check and is logged.
                            string msgContent = eevit.EmailKonusu;
                            // Only texts of at most 160 characters are sent. Longer ones get a
                            // note and keep Gonderildi false, so they stay eligible on later runs.
                            if (msgContent.Length <= 160)
                            {
                                // The send window runs from now to five hours ahead.
                                string[] sonuclar = sms.SmsInsert_1_N(emailparametre.SmsPostaGuverciniKuladi, emailparametre.SmsPostaGuverciniSifre, DateTime.Now, DateTime.Now.AddHours(5), GsmNoFromNumbers, msgContent);

                                string sonyaz = "";
                                // The returned strings are joined with spaces and stored as the
                                // record's log, and the record is marked sent once the call
                                // returns.
                                foreach (string yaz in sonuclar)
                                {
                                    sonyaz = sonyaz + yaz + " ";
                                }
                                eevit.Gonderildi = true;
                                eevit.SonLog = sonyaz;
                            }
                            else
                            {
                                eevit.Gonderildi = false;
                                eevit.SonLog = "160 Karetkerden uzun Gönderilmedi.! ";
                            }

                            // Sending and saving both sit inside the parameter check, so with no
                            // active parameter row nothing is sent or saved.
                            db.SaveChanges();
                        }
                        // When running as the scheduled task, the application is told to exit
                        // after the SMS.
                        if (FormMenu.MailGondericiGorevi == true)
                        {
                            Application.Exit();
                        }

                    }
                    // The form is hidden even when no tracking record was found.
                    this.Hide();
                }

            }
            catch (Exception ex)
            {
                Logyaz("", true, ex);
            }


        }
        /// <summary>
        /// Appends one line to a per-day file under MailEngine\LoglarGonderici. When hata is true
        /// it writes an error line with the full exception text; otherwise it writes a status line.
        /// </summary>
        static void Logyaz(string NormaLog, bool hata, Exception ex)
        {
            // Year, month and day are joined with underscores without zero padding, so month 3,
            // day 5 gives a name ending in _3_5.txt.
            string Hatalogu = Application.StartupPath + "\\MailEngine\\LoglarGonderici\\EmailEngineEvent_Log_Error_" + DateTime.Today.Date.Year.ToString() + "_" + DateTime.Today.Date.Month.ToString() + "_" + DateTime.Today.Date.Day.ToString() + ".txt";
            string Normallogu = Application.StartupPath + "\\MailEngine\\LoglarGonderici\\EmailEngineEvent_Log_Status_" + DateTime.Today.Date.Year.ToString() + "_" + DateTime.Today.Date.Month.ToString() + "_" + DateTime.Today.Date.Day.ToString() + ".txt";
            if (hata)
            {
                txt_file.text_yaz(Hatalogu, DateTime.Now.ToString() + " Hata Logu  ,  Hata Detayı :" + ex.ToString());
            }
            else
            {
                txt_file.text_yaz(Normallogu, DateTime.Now.ToString() + " Durum Logu  ,  Durum Detayı :" + NormaLog);
            }
        }
        /// <summary>
        /// Mails a finished report file for one tracking record, found by job id and one or two
        /// index values; raporeki is the file path. On success it sets the record's send time, log
        /// and Gonderildi flag, plus the job's last run time and log, then deletes the file. If
        /// sending fails, both logs get the exception and the record is left unsent.
        /// </summary>
        public static void MailRaporuHazirlandiGonder(int GonderilecekEmailEngineEvent, string GonderilecekEmailEngineEventIndex, string GonderilecekEmailEngineEventIndex2, string raporeki) // Tetiklemeli Gönderim Raporu Hazırlanır.
        {
            try
            {
                using (OtomasyonSistemleriEntities db = new OtomasyonSistemleriEntities())
                {
                    EmailEngineEvent engin = db.EmailEngineEvent.Where(eng => eng.Id == GonderilecekEmailEngineEvent).FirstOrDefault();
                    IQueryable<EmailEngineEventSorguParametre> engineparametreleri = db.EmailEngineEventSorguParametre.Where(eng => eng.EmailEngineId == GonderilecekEmailEngineEvent);
                    EmailRaporSorgu emailsorgusu = db.EmailRaporSorgu.Where(eng => eng.Id == engin.EmailSorguId).FirstOrDefault(); // Sorguyu Çektim.
                    EmailParametre emailparametre = db.EmailParametre.Where(para => para.Aktif == true && para.SirketNo == FormMenu.SirketNo).FirstOrDefault();
                    // Same one- or two-index lookup as the other paths.
                    EmailEngineEventIndexTakip eevit;
                    if (GonderilecekEmailEngineEventIndex2 != "")
                    {
                        eevit = db.EmailEngineEventIndexTakip.Where(eng => eng.EmailEngineEventId == GonderilecekEmailEngineEvent && eng.EventIndex == GonderilecekEmailEngineEventIndex && eng.EventIndex2 == GonderilecekEmailEngineEventIndex2).FirstOrDefault();
                    }
                    else
                    {
                        eevit = db.EmailEngineEventIndexTakip.Where(eng => eng.EmailEngineEventId == GonderilecekEmailEngineEvent && eng.EventIndex == GonderilecekEmailEngineEventIndex).FirstOrDefault();
                    }

                    try
                    {
                        //------------------
                        // Mail işlemleri...
                        //------------------
                        string Alici;
                        // All SMTP settings come from the active parameter row for the current
                        // company; the port value is converted with Convert.ToInt32.
                        SmtpClient smtp = new SmtpClient();

                        smtp.Host = emailparametre.EmailSunucu;
                        smtp.Port = Convert.ToInt32(emailparametre.EmailPort);
                        if (emailparametre.EmailSslKullan.Value == true)
                            smtp.EnableSsl = true;
                        else
                            smtp.EnableSsl = false;

                        // A null UseDefaultCredentials flag makes .Value throw, and the empty
                        // catch then leaves the client's own default.
                        try
                        {
                            if (emailparametre.UseDefaultCredentials.Value)
                            {
                                smtp.UseDefaultCredentials = true;
                            }
                            else
                            {
                                smtp.UseDefaultCredentials = false;
                            }

                        }
                        catch { }
                        // Explicit credentials from the parameter row are assigned after the flag.
                        smtp.Credentials = new NetworkCredential(emailparametre.EmailAdres, emailparametre.EmailParola);
                        smtp.DeliveryMethod = SmtpDeliveryMethod.Network;

                        MailMessage Mail = new MailMessage();
                        // The sender address is the same account whose credentials are set above.
                        MailAddress FromAdres = new MailAddress(emailparametre.EmailAdres);

                        Mail.From = FromAdres;


                        Alici = eevit.AliciEmail;
                        // If the recipient cannot be added (null, empty or malformed), the method
                        // returns at once. Nothing is sent, logged or saved, and the record keeps
                        // its current state.
                        try
                        {
                            Mail.To.Add(Alici);

                        }
                        catch
                        {
                            return;
                        }
                        // CC and BCC come from the job. MailAddressCollection.Add accepts a
                        // comma-separated list, and an empty or invalid value is skipped by the
                        // empty catch.
                        try
                        {
                            Mail.CC.Add(engin.MailCC);
                        }
                        catch { }

                        try
                        {
                            Mail.Bcc.Add(engin.MailBCC);
                        }
                        catch { }



                        Mail.Subject = eevit.EmailKonusu;
                        Mail.IsBodyHtml = true;

                        string logoYolu = Path.Combine(Application.StartupPath, "Data", "img", "maillogo.png"); // logo yoksa boş resim: mail yine gider
                        // The resource is attached to the message only in the branch for output
                        // types other than 3.
                        LinkedResource res = File.Exists(logoYolu) ? new LinkedResource(logoYolu) : new LinkedResource(new MemoryStream(), "image/png");


                        // Output type 3 reads the report file as text and uses it as the HTML body
                        // in UTF-8; nothing is attached and the logo is not embedded.
                        if (engin.RaporCiktiTuru == 3) // Rapor Viwer Excel ise Mesaj İçinde gönderileceği için Excelden EmailBody yaratılacak
                        {
                            using (System.IO.StreamReader sr = System.IO.File.OpenText(raporeki))
                            {
                                Mail.Body = sr.ReadToEnd();
                            }
                            Mail.BodyEncoding = System.Text.Encoding.UTF8;
                        }
                        else
                        {
                            // Other output types attach the file; if attaching fails, the mail
                            // still goes out without it.
                            try
                            {
                                Mail.Attachments.Add(new System.Net.Mail.Attachment(raporeki));
                            }
                            catch { }
                            // This ContentId matches the cid:logo reference written into the HTML
                            // below, which is what makes the image show inline.
                            res.ContentId = "logo";

                            StringWriter stringWrite = new StringWriter();
                            HtmlTextWriter htmlWrite = new HtmlTextWriter(stringWrite);
                            htmlWrite.RenderBeginTag(HtmlTextWriterTag.H1);
                            htmlWrite.WriteEncodedText("Otomatik Mail Raporlama Sistemi");
                            htmlWrite.RenderEndTag();
                            htmlWrite.WriteBreak();
                            htmlWrite.RenderBeginTag(HtmlTextWriterTag.H5);
                            // The compiled pre-body is written without encoding, so HTML markup in
                            // the job's template arrives as markup, unlike the encoded heading
                            // above it.
                            htmlWrite.Write(eevit.DerlenmisOnYazi);
                            htmlWrite.RenderEndTag();
                            htmlWrite.WriteBreak();
                            htmlWrite.RenderBeginTag(HtmlTextWriterTag.A);
                            // The attribute is queued before RenderBeginTag(Img), so it is
                            // rendered on the img element nested inside the anchor.
                            htmlWrite.AddAttribute(HtmlTextWriterAttribute.Src, "cid:logo");
                            htmlWrite.RenderBeginTag(HtmlTextWriterTag.Img);
                            htmlWrite.RenderEndTag();
                            htmlWrite.RenderEndTag();
                            htmlWrite.WriteBreak();
                            htmlWrite.Flush();


                            string s = stringWrite.ToString();


                            // The HTML goes into an alternate view so the logo can be carried as a
                            // linked resource of that view.
                            AlternateView av = AlternateView.CreateAlternateViewFromString(s, null, "text/html");
                            av.LinkedResources.Add(res);
                            Mail.AlternateViews.Add(av);
                        }
                        // Send is synchronous; an SMTP failure jumps to the catch below before any
                        // success fields are set.
                        smtp.Send(Mail);


                        // The tracking record and the job are both updated, then saved in one
                        // SaveChanges on this context.
                        eevit.GonderimZamani = DateTime.Now;
                        engin.SonCalismaZaman = DateTime.Now;

                        eevit.SonLog = "Başarılı Gönderildi." + DateTime.Now.ToString();
                        eevit.Gonderildi = true;
                        engin.SonLog = "Başarılı Gönderildi. Index : " + eevit.EventIndex + DateTime.Now.ToString();
                        db.SaveChanges();
                        // Disposing the message also disposes its attachments and views, which
                        // releases the report file before the delete below; errors here are
                        // ignored.
                        try
                        {
                            Mail.Dispose();
                            smtp.Dispose();
                            res.Dispose();
                            res = null;
                            smtp = null;
                        }
                        catch { }


                        // Half-second pause before the report file is deleted; if the delete
                        // fails, the error is ignored and the file stays.
                        Thread.Sleep(500);
                        try
                        {
                            File.Delete(raporeki);
                        }
                        catch { }
                        //-----------------
                        // Mail işlemleri biiti...
                        //-----------------

                    }
                    catch (Exception ex)
                    {
                        // Sending failed: the error is logged, the exception text is stored on the
                        // job and the record, and the record is marked unsent so a later run picks
                        // it up again.
                        Logyaz("", true, ex);
                        engin.SonLog = ex.ToString();
                        eevit.SonLog = ex.ToString();
                        eevit.Gonderildi = false;
                        db.SaveChanges();
                    }

                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the send block, such as a missing job row; nothing is
                // saved in that case.
                Logyaz("", true, ex);
            }
        }


        /// <summary>
        /// Closes only this form, not the application.
        /// </summary>
        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
