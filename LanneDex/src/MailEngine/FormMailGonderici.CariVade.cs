/*
 * Sends one prepared report mail for an email engine row, and computes overdue, recent and
 * average-due figures for a customer account from the TBLCAHAR ledger. MailRaporuHazirlandiGonder
 * loads the engine, the active mail account for FormMenu.SirketNo and the timer row through one
 * entity context. It sends the report file either as the HTML body or as an attachment, then
 * writes the outcome back to those rows and either exits the application or closes the sender
 * form. The ledger helpers build SQL text with SqlVeritabaniAdi and SqlDegerTemizle and read rows
 * through Netsis_Kutuphanesi. Most of them spread the account balance over the newest debit rows
 * first to decide which part of it is still open, and return an amount, an amount-weighted day
 * count or a date.
 */
using DevExpress.XtraEditors;
using SeltaNo;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Web.UI;
using System.Windows.Forms;

namespace LanneDex.MailEngine
{
    public partial class FormMailGonderici : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Sends the report file at raporeki for the engine with id GonderilecekEmailEngine and
        /// stamps the timer row GonderilecekEmailEngineTimerId. All rows come from one context, so
        /// the single SaveChanges after sending, or the one in the failure path, writes the engine
        /// and timer changes together. Exceptions from the work are caught and logged here rather
        /// than passed to the caller, and they end the application when
        /// FormMenu.MailGondericiGorevi is true.
        /// </summary>
        public static void MailRaporuHazirlandiGonder(int GonderilecekEmailEngine, int GonderilecekEmailEngineTimerId, string raporeki)
        {
            try
            {
                // The context is disposed when this block ends, so the entity rows loaded below
                // are only used inside it.
                using (var db = new SeltaNo.OtomasyonSistemleriEntities())
                {
                    var engin = db.EmailEngine.Where(eng => eng.Id == GonderilecekEmailEngine).FirstOrDefault();
                    var sorguparameterleri = db.EmailEngineSorguParametre.Where(eng => eng.EmailEngineId == GonderilecekEmailEngine);
                    var sorgu = db.EmailRaporSorgu.Where(eng => eng.Id == engin.EmailSorguId).FirstOrDefault();

                    // Picks the first active mail account row for the company in
                    // FormMenu.SirketNo. If none matches, the null is first used at the Host
                    // assignment inside the inner try, so that failure is recorded on the engine
                    // row.
                    var epostabilgileri = db.EmailParametre.Where(para => para.Aktif == true && para.SirketNo == FormMenu.SirketNo).FirstOrDefault();
                    // Only touched after a successful send; if the row is missing, the assignment
                    // to it throws after the mail has already gone out, and the catch then records
                    // that exception on the engine.
                    EmailEngineTimer engintimer = db.EmailEngineTimer.Where(eng => eng.Id == GonderilecekEmailEngineTimerId).FirstOrDefault();


                    try
                    {
                        string alici;

                        SmtpClient smtpClient = new SmtpClient();
                        smtpClient.Host = epostabilgileri.EmailSunucu;
                        smtpClient.Port = Convert.ToInt32(epostabilgileri.EmailPort);

                        // EmailSslKullan is read through .Value, so a null value throws here and
                        // the send is abandoned through the inner catch.
                        if (epostabilgileri.EmailSslKullan.Value == true)
                        {
                            smtpClient.EnableSsl = true;
                        }
                        else
                        {
                            smtpClient.EnableSsl = false;

                        }
                        // Unlike the SSL flag, a null UseDefaultCredentials is tolerated: the
                        // exception from .Value is swallowed and the client keeps its default
                        // setting.
                        try
                        {
                            if (epostabilgileri.UseDefaultCredentials.Value == true)
                            {
                                smtpClient.UseDefaultCredentials = true;

                            }
                            else
                            {
                                smtpClient.UseDefaultCredentials = false;
                            }
                        }
                        catch
                        {


                        }
                        // Sign-in uses the account's own address and password, the same address
                        // that is set as sender below.
                        smtpClient.Credentials = new NetworkCredential(epostabilgileri.EmailAdres,epostabilgileri.EmailParola);

                        smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;


                        MailMessage email = new MailMessage();
                        // An invalid account address makes the MailAddress constructor throw,
                        // which fails the send through the inner catch.
                        MailAddress ma = new MailAddress(epostabilgileri.EmailAdres);
                        email.From = ma;

                        // MailAlici is passed as one string, so it can hold several
                        // comma-separated addresses; the same string is shown in the greeting of
                        // the generated body.
                        alici = engin.MailAlici;

                        try
                        {
                            // An empty or invalid recipient fails the send: the catch below logs it
                            // on the engine row and takes the engine out of the queue.
                            email.To.Add(alici);
                        }
                        catch
                        {
                            throw;
                        }

                        try
                        {
                            // CC is optional: a null, empty or malformed MailCC throws inside Add
                            // and is ignored, so the mail still goes to the main recipient.
                            email.CC.Add(engin.MailCC);
                        }
                        catch { }


                        email.Subject = engin.MailKonu;
                        email.IsBodyHtml = true;

                        string logoYolu = Path.Combine(Application.StartupPath, "Data", "img", "maillogo.png"); // logo yoksa boş resim: mail yine gider
                        // The logo resource is created for both output types, but only the
                        // attachment branch links it into the HTML view; it is disposed after a
                        // successful send.
                        LinkedResource logo = File.Exists(logoYolu) ? new LinkedResource(logoYolu) : new LinkedResource(new MemoryStream(), "image/png");

                        // Output type 3 takes the report file itself as the mail body: its whole
                        // text becomes the HTML body and nothing is attached. Every other type is
                        // sent as an attachment under a generated cover text.
                        if (engin.RaporCiktiTuru == 3)
                        {
                            // The file is read completely and closed before sending, so the delete
                            // after a successful send can remove it.
                            StreamReader sr = File.OpenText(raporeki);
                            email.Body = sr.ReadToEnd();
                            sr.Close();
                            email.BodyEncoding = System.Text.Encoding.UTF8;
                        }


                        else
                        {
                            try
                            {
                                // A missing or locked report file does not stop the send here; the
                                // mail then goes out with the cover text only.
                                email.Attachments.Add(new System.Net.Mail.Attachment(raporeki));
                            }
                            catch { }


                            // This id must match the cid:logo source written into the img tag
                            // below, or mail clients cannot resolve the embedded image.
                            logo.ContentId = "logo";

                            StringWriter sw = new StringWriter();
                            HtmlTextWriter htextw = new HtmlTextWriter(sw);
                            htextw.RenderBeginTag(HtmlTextWriterTag.A);
                            // AddAttribute queues the attribute for the next RenderBeginTag, so
                            // src lands on the img element, which sits inside an anchor with no
                            // attributes.
                            htextw.AddAttribute(HtmlTextWriterAttribute.Src, "cid:logo");
                            htextw.RenderBeginTag(HtmlTextWriterTag.Img);

                            htextw.RenderEndTag();
                            htextw.RenderEndTag();
                            htextw.RenderBeginTag(HtmlTextWriterTag.H1);
                            htextw.WriteEncodedText("Otomatik Mail Raporlama Sistemi");

                            htextw.RenderEndTag();
                            htextw.WriteBreak();
                            htextw.RenderBeginTag(HtmlTextWriterTag.H5);
                            // The greeting shows the raw MailAlici string, encoded so characters
                            // such as < or & cannot break the markup.
                            htextw.WriteEncodedText(string.Format("Sayın ,{0} ", alici));
                            htextw.RenderEndTag();
                            htextw.WriteBreak();
                            htextw.WriteBreak();
                            htextw.WriteEncodedText("Raporunuz Ekte Sunulmuştur. ");
                            htextw.WriteBreak();
                            htextw.WriteEncodedText("Saygılarımızla,");
                            htextw.WriteBreak();


                            // Flushing pushes everything buffered in the HtmlTextWriter into the
                            // StringWriter before its text is read.
                            htextw.Flush();

                            string body = sw.ToString();
                            // The HTML goes into an alternate view rather than Body because only
                            // an AlternateView carries the linked logo; email.Body stays unset in
                            // this branch.
                            AlternateView avHtml = AlternateView.CreateAlternateViewFromString(body, null, "text/html");
                            avHtml.LinkedResources.Add(logo);
                            email.AlternateViews.Add(avHtml);

                        }


                        // Sending is synchronous; any SMTP or address error jumps to the catch
                        // below, skipping the success bookkeeping and the file delete.
                        smtpClient.Send(email);

                        // Success stamps both the timer row and the engine, clears AcikKuyrukta
                        // and stores a log line with the current time; the one SaveChanges writes
                        // all of it.
                        engintimer.SonBasariliZamani = DateTime.Now;
                        engin.SonCalismaZaman = DateTime.Now;
                        engin.AcikKuyrukta = false;
                        engin.SonLog = "Başarılı Gönderildi." + DateTime.Now.ToString();
                        db.SaveChanges();

                        // Disposal errors are ignored because the mail has already been sent and
                        // recorded.
                        try
                        {
                            smtpClient.Dispose();
                            email.Dispose();
                            logo.Dispose();
                            logo = null;
                            smtpClient = null;
                        }
                        catch
                        {

                        }

                        try
                        {
                            // The report file is removed only after a successful send; after a
                            // failure it stays where it was.
                            System.IO.File.Delete(raporeki);
                        }
                        catch
                        {

                        }

                        // With MailGondericiGorevi set, the whole process ends after this one
                        // mail; otherwise only the open sender form is closed.
                        if (FormMenu.MailGondericiGorevi == true)
                        {
                            Application.Exit();
                        }
                        else
                        {
                            try
                            {
                                // The form is looked up by the name FormMailGonderici in
                                // Application.OpenForms; if none is open, the cast yields null and
                                // the NullReferenceException from Close is swallowed.
                                FormMailGonderici frx = (FormMailGonderici)Application.OpenForms["FormMailGonderici"];
                                frx.Close();

                            }
                            catch { }
                        }

                    }
                    catch (Exception ex)
                    {
                        // The full exception text replaces SonLog, while SonCalismaZaman and the
                        // timer's SonBasariliZamani keep their old values. Outside task mode the
                        // sender form is left open on this path.
                        Logyaz("", true, ex);
                        engin.SonLog = ex.ToString();
                        engin.AcikKuyrukta = false;
                        db.SaveChanges();

                        if (FormMenu.MailGondericiGorevi == true)
                        {
                            Application.Exit();
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                // Reached when loading the rows fails, or when the inner catch itself throws, for
                // example on SaveChanges; these errors are only logged and nothing reaches the
                // engine row.
                Logyaz("", true, ex);
                if (FormMenu.MailGondericiGorevi == true)
                {
                    Application.Exit();
                }
            }
        }

        /// <summary>
        /// Closes the sender form from its close button.
        /// </summary>
        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }






        /// <summary>
        /// Returns the part of the customer's current balance that sits on debit rows already past
        /// their due date. The balance SUM(BORC-ALACAK) is spread over the ledger rows from the
        /// newest TARIH backwards, each row taking at most its BORC, and only the shares taken by
        /// rows whose VADE_TARIHI is before today are added up. Example: balance 1000, newest row
        /// BORC 600 due next week, older row BORC 500 due last month; the first takes 600 and is
        /// not overdue, the second takes the remaining 400, so the result is 400.
        /// </summary>
        public static double OzelFonksiyonCariHesapGunuGecTutarNetsis(string Param1CariKodu, string sirket)
        {
            double ozeltutar = 0;
            // The company name is used as a database name; SqlVeritabaniAdi brackets it so it can
            // be spliced into the three-part table name.
            sirket = SqlVeritabaniAdi(sirket);

            string strsorgu = "SELECT SUM(BORC-ALACAK) FROM " + sirket + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlDegerTemizle(Param1CariKodu) + "' ";
            double bakiyetutarozel = 0;
            try
            {
                // If the balance query fails or returns nothing convertible, the balance stays 0
                // and no row is allocated, so the method returns 0.
                bakiyetutarozel = Convert.ToDouble(Netsis_Kutuphanesi.sqlsorgularım.sqloku_sorgu(strsorgu, false));
            }
            catch
            {

            }

            // Newest first: the allocation treats the open balance as coming from the most recent
            // debits, so changing this order changes every result.
            string strsorgu2 = "SELECT TARIH,VADE_TARIHI,BORC  FROM " + sirket + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlDegerTemizle(Param1CariKodu) + "'  order by TARIH DESC ";



            DataTable Dt = new DataTable();
            Netsis_Kutuphanesi.Datatable_islem.data_tablo_doldur_sql_d_source_met(Dt, strsorgu2);



            foreach (DataRow item in Dt.Rows)
            {
                // A zero or negative balance allocates nothing, so a customer in credit returns 0;
                // once the balance is used up, all older rows are skipped.
                if (bakiyetutarozel > 0)
                {
                    double kapanmamistutar = 0;
                    try
                    {
                        // A NULL or non-numeric BORC falls back to 0, so such rows, like rows with
                        // BORC 0, consume none of the balance.
                        kapanmamistutar = Convert.ToDouble(item[2].ToString());
                    }
                    catch
                    {


                    }



                    DateTime datevade = System.DateTime.Today;

                    try
                    {
                        // A missing or unreadable due date falls back to today, which the strict
                        // comparison below treats as not overdue.
                        datevade = Convert.ToDateTime(item[1].ToString());
                    }
                    catch
                    {

                    }



                    // Only dates strictly before today count; a row due today is still current.
                    if (datevade.Date < System.DateTime.Today)
                    {
                        if (bakiyetutarozel > kapanmamistutar)
                        {
                            ozeltutar += kapanmamistutar;
                            bakiyetutarozel -= kapanmamistutar;
                        }
                        else
                        {
                            // Also covers the equal case: the row takes whatever balance is left
                            // and the walk stops there.
                            ozeltutar += bakiyetutarozel;
                            bakiyetutarozel = 0;
                        }
                    }
                    else
                    {
                        // Rows not yet due still use up balance, which keeps that part of the debt
                        // from being pushed onto older, overdue rows.
                        if (bakiyetutarozel > kapanmamistutar)
                        {
                            bakiyetutarozel -= kapanmamistutar;
                        }
                        else
                        {
                            bakiyetutarozel = 0;
                        }
                    }
                }


            }



            return ozeltutar;

        }

        /// <summary>
        /// Same allocation as the two-argument overload, but both the balance and the row query are
        /// limited to rows whose PROJE_KODU equals Projekodu, so each project's balance is spread
        /// only over its own debits.
        /// </summary>
        public static double OzelFonksiyonCariHesapGunuGecTutarNetsis(string Param1CariKodu, string sirket, string Projekodu)
        {
            double ozeltutar = 0;
            sirket = SqlVeritabaniAdi(sirket);

            // The project code is quote-escaped like the customer code before it is placed in the
            // literal.
            string strsorgu = "SELECT SUM(BORC-ALACAK) FROM " + sirket + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlDegerTemizle(Param1CariKodu) + "' AND PROJE_KODU='" + SqlDegerTemizle(Projekodu) + "' ";
            double bakiyetutarozel = 0;
            try
            {
                bakiyetutarozel = Convert.ToDouble(Netsis_Kutuphanesi.sqlsorgularım.sqloku_sorgu(strsorgu, false));
            }
            catch
            {

            }

            // The row query must use the same project filter as the balance query, or the balance
            // would be spread over debits of other projects.
            string strsorgu2 = "SELECT TARIH,VADE_TARIHI,BORC  FROM " + sirket + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlDegerTemizle(Param1CariKodu) + "' AND PROJE_KODU='" + SqlDegerTemizle(Projekodu) + "'  order by TARIH DESC ";



            DataTable Dt = new DataTable();
            Netsis_Kutuphanesi.Datatable_islem.data_tablo_doldur_sql_d_source_met(Dt, strsorgu2);



            foreach (DataRow item in Dt.Rows)
            {
                if (bakiyetutarozel > 0)
                {
                    double kapanmamistutar = 0;
                    try
                    {
                        kapanmamistutar = Convert.ToDouble(item[2].ToString());
                    }
                    catch
                    {


                    }



                    DateTime datevade = System.DateTime.Today;

                    try
                    {
                        datevade = Convert.ToDateTime(item[1].ToString());
                    }
                    catch
                    {

                    }



                    if (datevade.Date < System.DateTime.Today)
                    {
                        if (bakiyetutarozel > kapanmamistutar)
                        {
                            ozeltutar += kapanmamistutar;
                            bakiyetutarozel -= kapanmamistutar;
                        }
                        else
                        {
                            ozeltutar += bakiyetutarozel;
                            bakiyetutarozel = 0;
                        }
                    }
                    else
                    {
                        if (bakiyetutarozel > kapanmamistutar)
                        {
                            bakiyetutarozel -= kapanmamistutar;
                        }
                        else
                        {
                            bakiyetutarozel = 0;
                        }
                    }
                }


            }



            return ozeltutar;

        }



        /// <summary>
        /// Returns the average number of days the overdue part of the balance has been overdue,
        /// weighted by amount. Allocation follows OzelFonksiyonCariHesapGunuGecTutarNetsis; each
        /// overdue share is multiplied by its days past due and the sum is divided by the total
        /// overdue share. Example: 400 allocated to a row 10 days overdue and 200 to one 30 days
        /// overdue give (4000 + 6000) / 600 ≈ 16.7.
        /// </summary>
        public static double OzelFonksiyonCariHesapGunuGecGunNetsis(string Param1CariKodu, string sirket)
        {
            double ozeltutar = 0;
            sirket = SqlVeritabaniAdi(sirket);

            string strsorgu = "SELECT SUM(BORC-ALACAK) FROM " + sirket + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlDegerTemizle(Param1CariKodu) + "' ";
            double bakiyetutarozel = 0;
            try
            {
                bakiyetutarozel = Convert.ToDouble(Netsis_Kutuphanesi.sqlsorgularım.sqloku_sorgu(strsorgu, false));
            }
            catch
            {

            }

            string strsorgu2 = "SELECT TARIH,VADE_TARIHI,BORC  FROM " + sirket + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlDegerTemizle(Param1CariKodu) + "'  order by TARIH DESC ";



            DataTable Dt = new DataTable();
            Netsis_Kutuphanesi.Datatable_islem.data_tablo_doldur_sql_d_source_met(Dt, strsorgu2);


            ///Kapanmamış borc işlemlerine ait vadelere göre gerirye doğru toplam değer getirir..

            DateTime dateislem = DateTime.Today.Date;
            // Running sum of amount times days overdue, the numerator of the weighted average.
            double kapanmamisgunsayisitoplami = 0;

            foreach (DataRow item in Dt.Rows)
            {
                if (bakiyetutarozel > 0)
                {
                    double kapanmamistutar = 0;
                    try
                    {
                        kapanmamistutar = Convert.ToDouble(item[2].ToString());
                    }
                    catch
                    {


                    }



                    DateTime datevade = System.DateTime.Today;

                    try
                    {
                        datevade = Convert.ToDateTime(item[1].ToString());
                    }
                    catch
                    {

                    }

                    if (datevade.Date < System.DateTime.Today)
                    {
                        // Both sides are midnight dates, so TotalDays is a whole number, at least
                        // 1 inside this branch.
                        TimeSpan gunsayisi = dateislem - datevade.Date;

                        if (bakiyetutarozel > kapanmamistutar)
                        {
                            kapanmamisgunsayisitoplami += (kapanmamistutar * gunsayisi.TotalDays);
                            ozeltutar += kapanmamistutar;
                            bakiyetutarozel -= kapanmamistutar;
                        }
                        else
                        {
                            ozeltutar += bakiyetutarozel;
                            // In the partial case only the allocated remainder is weighted, not
                            // the row's full BORC.
                            kapanmamisgunsayisitoplami += (bakiyetutarozel * gunsayisi.TotalDays);
                            bakiyetutarozel = 0;
                        }
                    }
                    else
                    {
                        if (bakiyetutarozel > kapanmamistutar)
                        {
                            bakiyetutarozel -= kapanmamistutar;
                        }
                        else
                        {
                            bakiyetutarozel = 0;
                        }
                    }
                }


            }

            // With nothing overdue this is 0/0, which gives NaN and is turned into 0 below.
            double avgkapanmamisgoster = kapanmamisgunsayisitoplami / ozeltutar;

            if (double.IsNaN(avgkapanmamisgoster))
            {
                avgkapanmamisgoster = 0;
            }

            return avgkapanmamisgoster;

        }


        /// <summary>
        /// Project-limited form of the weighted overdue days: balance and rows are both filtered by
        /// PROJE_KODU, then processed as in the two-argument overload.
        /// </summary>
        public static double OzelFonksiyonCariHesapGunuGecGunNetsis(string Param1CariKodu, string sirket, string Projekodu)
        {
            double ozeltutar = 0;
            sirket = SqlVeritabaniAdi(sirket);

            string strsorgu = "SELECT SUM(BORC-ALACAK) FROM " + sirket + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlDegerTemizle(Param1CariKodu) + "' AND PROJE_KODU='" + SqlDegerTemizle(Projekodu) + "'  ";
            double bakiyetutarozel = 0;
            try
            {
                bakiyetutarozel = Convert.ToDouble(Netsis_Kutuphanesi.sqlsorgularım.sqloku_sorgu(strsorgu, false));
            }
            catch
            {

            }

            string strsorgu2 = "SELECT TARIH,VADE_TARIHI,BORC  FROM " + sirket + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlDegerTemizle(Param1CariKodu) + "'  AND PROJE_KODU='" + SqlDegerTemizle(Projekodu) + "'  order by TARIH DESC ";



            DataTable Dt = new DataTable();
            Netsis_Kutuphanesi.Datatable_islem.data_tablo_doldur_sql_d_source_met(Dt, strsorgu2);


            ///Kapanmamış borc işlemlerine ait vadelere göre gerirye doğru toplam değer getirir..

            DateTime dateislem = DateTime.Today.Date;
            double kapanmamisgunsayisitoplami = 0;

            foreach (DataRow item in Dt.Rows)
            {
                if (bakiyetutarozel > 0)
                {
                    double kapanmamistutar = 0;
                    try
                    {
                        kapanmamistutar = Convert.ToDouble(item[2].ToString());
                    }
                    catch
                    {


                    }



                    DateTime datevade = System.DateTime.Today;

                    try
                    {
                        datevade = Convert.ToDateTime(item[1].ToString());
                    }
                    catch
                    {

                    }

                    if (datevade.Date < System.DateTime.Today)
                    {
                        TimeSpan gunsayisi = dateislem - datevade.Date;

                        if (bakiyetutarozel > kapanmamistutar)
                        {
                            kapanmamisgunsayisitoplami += (kapanmamistutar * gunsayisi.TotalDays);
                            ozeltutar += kapanmamistutar;
                            bakiyetutarozel -= kapanmamistutar;
                        }
                        else
                        {
                            ozeltutar += bakiyetutarozel;
                            kapanmamisgunsayisitoplami += (bakiyetutarozel * gunsayisi.TotalDays);
                            bakiyetutarozel = 0;
                        }
                    }
                    else
                    {
                        if (bakiyetutarozel > kapanmamistutar)
                        {
                            bakiyetutarozel -= kapanmamistutar;
                        }
                        else
                        {
                            bakiyetutarozel = 0;
                        }
                    }
                }


            }

            // Zero overdue share again gives NaN, reported as 0.
            double avgkapanmamisgoster = kapanmamisgunsayisitoplami / ozeltutar;

            if (double.IsNaN(avgkapanmamisgoster))
            {
                avgkapanmamisgoster = 0;
            }

            return avgkapanmamisgoster;

        }

        /// <summary>
        /// Sums the still-open part of overdue debit rows from the ledger's own closing data
        /// instead of spreading the balance. Each row contributes BORC minus KAPATILMIS_TUTAR, and
        /// only rows with BORC above 0 and an open remainder are read. Example: a row with BORC 500
        /// and 200 already closed, due last week, adds 300.
        /// </summary>
        public static double OzelFonksiyonCariHesapGunuGecTutarNetsisOzelHesap(string Param1CariKodu, string sirket)
        {
            double ozeltutar = 0;
            sirket = SqlVeritabaniAdi(sirket);

            // The WHERE clause already drops fully closed and credit rows, so the loop needs no
            // running balance.
            string strsorgu2 = "SELECT TARIH,VADE_TARIHI,(BORC-KAPATILMIS_TUTAR)  FROM " + sirket + ".DBO.TBLCAHAR WHERE (BORC-KAPATILMIS_TUTAR)>0 AND BORC>0 AND CARI_KOD='" + SqlDegerTemizle(Param1CariKodu) + "'  order by TARIH DESC ";

            DataTable Dt = new DataTable();
            Netsis_Kutuphanesi.Datatable_islem.data_tablo_doldur_sql_d_source_met(Dt, strsorgu2);



            // Every returned row is visited; unlike the balance-based helpers, nothing stops the
            // loop early.
            foreach (DataRow item in Dt.Rows)
            {
                double kapanmamistutar = 0;
                try
                {
                    kapanmamistutar = Convert.ToDouble(item[2].ToString());
                }
                catch
                {


                }



                DateTime datevade = System.DateTime.Today;

                try
                {
                    datevade = Convert.ToDateTime(item[1].ToString());
                }
                catch
                {

                }



                // Same strict cutoff: rows due today or later add nothing.
                if (datevade.Date < System.DateTime.Today)
                {
                    ozeltutar += kapanmamistutar;

                }

            }



            return ozeltutar;

        }



        /// <summary>
        /// Amount-weighted average days overdue over the open remainders BORC minus
        /// KAPATILMIS_TUTAR, using the same row filter as
        /// OzelFonksiyonCariHesapGunuGecTutarNetsisOzelHesap. Example: 300 open for 5 days and 100
        /// open for 25 days give (1500 + 2500) / 400 = 10.
        /// </summary>
        public static double OzelFonksiyonCariHesapGunuGecGunNetsisOzelHesap(string Param1CariKodu, string sirket)
        {
            double ozeltutar = 0;
            sirket = SqlVeritabaniAdi(sirket);



            string strsorgu2 = "SELECT TARIH,VADE_TARIHI,(BORC-KAPATILMIS_TUTAR)  FROM " + sirket + ".DBO.TBLCAHAR WHERE (BORC-KAPATILMIS_TUTAR)>0 AND BORC>0 AND CARI_KOD='" + SqlDegerTemizle(Param1CariKodu) + "'  order by TARIH DESC ";



            DataTable Dt = new DataTable();
            Netsis_Kutuphanesi.Datatable_islem.data_tablo_doldur_sql_d_source_met(Dt, strsorgu2);
            // Taken once so every row is measured against the same day.
            DateTime dateislem = DateTime.Today.Date;
            double kapanmamisgunsayisitoplami = 0;


            foreach (DataRow item in Dt.Rows)
            {
                double kapanmamistutar = 0;
                try
                {
                    kapanmamistutar = Convert.ToDouble(item[2].ToString());
                }
                catch
                {


                }



                DateTime datevade = System.DateTime.Today;

                try
                {
                    datevade = Convert.ToDateTime(item[1].ToString());
                }
                catch
                {

                }



                if (datevade.Date < System.DateTime.Today)
                {
                    ///Gün sayısı hesapla
                    TimeSpan gunsayisi = dateislem - datevade.Date;
                    // Weights each row's open remainder by its days past due.
                    kapanmamisgunsayisitoplami += (kapanmamistutar * gunsayisi.TotalDays);
                    ozeltutar += kapanmamistutar;

                }


            }

            // No overdue rows gives 0/0, which the NaN check returns as 0.
            double avgkapanmamisgoster = kapanmamisgunsayisitoplami / ozeltutar;

            if (double.IsNaN(avgkapanmamisgoster))
            {
                avgkapanmamisgoster = 0;
            }

            return avgkapanmamisgoster;

        }


        /// <summary>
        /// Returns the amount-weighted average due date of the debit rows that the current balance
        /// is allocated to. Unlike the overdue helpers, every allocated row counts whatever its due
        /// date, so future due dates pull the result later. Example: 300 allocated to a row due 10
        /// days ago and 100 to one due in 10 days give (3000 − 1000) / 400 = 5, so the result is
        /// five days before today.
        /// </summary>
        public static DateTime OzelFonksiyonCariHesapBakiyeOrtalamVadeNetsis(string Param1CariKodu, string sirket)
        {
            double ozeltutar = 0;
            sirket = SqlVeritabaniAdi(sirket);


            string strsorgu = "SELECT SUM(BORC-ALACAK) FROM " + sirket + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlDegerTemizle(Param1CariKodu) + "' ";
            double bakiyetutarozel = 0;
            try
            {
                bakiyetutarozel = Convert.ToDouble(Netsis_Kutuphanesi.sqlsorgularım.sqloku_sorgu(strsorgu, false));
            }
            catch
            {

            }

            string strsorgu2 = "SELECT TARIH,VADE_TARIHI,BORC  FROM " + sirket + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlDegerTemizle(Param1CariKodu) + "'  order by TARIH DESC ";



            DataTable Dt = new DataTable();
            Netsis_Kutuphanesi.Datatable_islem.data_tablo_doldur_sql_d_source_met(Dt, strsorgu2);


            ///Kapanmamış borc işlemlerine ait vadelere göre gerirye doğru toplam değer getirir..

            DateTime dateislem = DateTime.Today.Date;
            double kapanmamisgunsayisitoplami = 0;

            foreach (DataRow item in Dt.Rows)
            {
                if (bakiyetutarozel > 0)
                {
                    double kapanmamistutar = 0;
                    try
                    {
                        kapanmamistutar = Convert.ToDouble(item[2].ToString());
                    }
                    catch
                    {


                    }



                    DateTime datevade = System.DateTime.Today;

                    try
                    {
                        datevade = Convert.ToDateTime(item[1].ToString());
                    }
                    catch
                    {

                    }


                    // Days from due date to today; negative for rows not yet due, which lowers the
                    // average.
                    TimeSpan gunsayisi = dateislem - datevade.Date;

                    // No due-date test here: the whole balance is allocated newest first until it
                    // runs out.
                    if (bakiyetutarozel > kapanmamistutar)
                    {
                        kapanmamisgunsayisitoplami += (kapanmamistutar * gunsayisi.TotalDays);
                        ozeltutar += kapanmamistutar;
                        bakiyetutarozel -= kapanmamistutar;
                    }
                    else
                    {
                        ozeltutar += bakiyetutarozel;
                        kapanmamisgunsayisitoplami += (bakiyetutarozel * gunsayisi.TotalDays);
                        bakiyetutarozel = 0;
                    }


                }


            }

            // A zero or negative balance leaves both sums at 0, so this is NaN and is reset below.
            double avgkapanmamisgoster = kapanmamisgunsayisitoplami / ozeltutar;

            if (double.IsNaN(avgkapanmamisgoster))
            {
                avgkapanmamisgoster = 0;
            }

            // The result is today moved back by the weighted average of (today − due date), the
            // weighted average due date. When nothing is allocated, it returns today.
            return dateislem.AddDays(-avgkapanmamisgoster);

        }

        /// <summary>
        /// Returns how much of the current balance is allocated to rows whose transaction date
        /// falls within the last gunsayisi days. The walk is the same newest-first allocation as
        /// the overdue helpers, but the test uses TARIH instead of VADE_TARIHI. Example: gunsayisi
        /// 30 and balance 1000; a 700 debit from 5 days ago and a 600 debit from 45 days ago give
        /// 700, the older row taking the remaining 300 without being counted.
        /// </summary>
        public static double OzelFonksiyonCariHesapKapanmamisIslemxGeriGunNetsisTutarGetir(string Param1CariKodu, int gunsayisi, string sirket)
        {
            double ozeltutar = 0;
            sirket = SqlVeritabaniAdi(sirket);

            string strsorgu = "SELECT SUM(BORC-ALACAK) FROM " + sirket + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlDegerTemizle(Param1CariKodu) + "' ";
            double bakiyetutarozel = 0;
            try
            {
                bakiyetutarozel = Convert.ToDouble(Netsis_Kutuphanesi.sqlsorgularım.sqloku_sorgu(strsorgu, false));
            }
            catch
            {

            }

            string strsorgu2 = "SELECT TARIH,VADE_TARIHI,BORC  FROM " + sirket + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlDegerTemizle(Param1CariKodu) + "'  order by TARIH DESC ";



            DataTable Dt = new DataTable();
            Netsis_Kutuphanesi.Datatable_islem.data_tablo_doldur_sql_d_source_met(Dt, strsorgu2);



            foreach (DataRow item in Dt.Rows)
            {
                if (bakiyetutarozel > 0)
                {
                    double kapanmamistutar = 0;
                    try
                    {
                        kapanmamistutar = Convert.ToDouble(item[2].ToString());
                    }
                    catch
                    {


                    }



                    DateTime datevade = System.DateTime.Today;

                    try
                    {
                        // Column 0 is TARIH, so datevade holds the transaction date here. An
                        // unreadable date falls back to today, which counts as recent for any
                        // positive gunsayisi.
                        datevade = Convert.ToDateTime(item[0].ToString());
                    }
                    catch
                    {

                    }


                    // Strictly after today minus gunsayisi: with 30, a row dated exactly 30 days
                    // ago is outside the window and one from 29 days ago is inside. A gunsayisi of
                    // 0 keeps only rows dated after today.
                    if (datevade.Date > System.DateTime.Today.AddDays(gunsayisi * (-1)))
                    {

                        if (bakiyetutarozel > kapanmamistutar)
                        {
                            ozeltutar += kapanmamistutar;
                            bakiyetutarozel -= kapanmamistutar;
                        }
                        else
                        {
                            ozeltutar += bakiyetutarozel;
                            bakiyetutarozel = 0;
                        }
                    }
                    else
                    {
                        // Rows older than the window still use up balance, so only the newest part
                        // of the debt is reported.
                        if (bakiyetutarozel > kapanmamistutar)
                        {
                            bakiyetutarozel -= kapanmamistutar;
                        }
                        else
                        {
                            bakiyetutarozel = 0;
                        }
                    }
                }


            }



            return ozeltutar;

        }

        /// <summary>
        /// Project-limited form: balance and rows are filtered by PROJE_KODU, then allocated and
        /// windowed by TARIH as in the three-argument overload.
        /// </summary>
        public static double OzelFonksiyonCariHesapKapanmamisIslemxGeriGunNetsisTutarGetir(string Param1CariKodu, int gunsayisi, string sirket, string Projekodu)
        {
            double ozeltutar = 0;
            sirket = SqlVeritabaniAdi(sirket);

            string strsorgu = "SELECT SUM(BORC-ALACAK) FROM " + sirket + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlDegerTemizle(Param1CariKodu) + "'  AND PROJE_KODU='" + SqlDegerTemizle(Projekodu) + "'  ";
            double bakiyetutarozel = 0;
            try
            {
                bakiyetutarozel = Convert.ToDouble(Netsis_Kutuphanesi.sqlsorgularım.sqloku_sorgu(strsorgu, false));
            }
            catch
            {

            }

            string strsorgu2 = "SELECT TARIH,VADE_TARIHI,BORC  FROM " + sirket + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlDegerTemizle(Param1CariKodu) + "'   AND PROJE_KODU='" + SqlDegerTemizle(Projekodu) + "'  order by TARIH DESC ";



            DataTable Dt = new DataTable();
            Netsis_Kutuphanesi.Datatable_islem.data_tablo_doldur_sql_d_source_met(Dt, strsorgu2);



            foreach (DataRow item in Dt.Rows)
            {
                if (bakiyetutarozel > 0)
                {
                    double kapanmamistutar = 0;
                    try
                    {
                        kapanmamistutar = Convert.ToDouble(item[2].ToString());
                    }
                    catch
                    {


                    }



                    DateTime datevade = System.DateTime.Today;

                    try
                    {
                        datevade = Convert.ToDateTime(item[0].ToString());
                    }
                    catch
                    {

                    }


                    if (datevade.Date > System.DateTime.Today.AddDays(gunsayisi * (-1)))
                    {

                        if (bakiyetutarozel > kapanmamistutar)
                        {
                            ozeltutar += kapanmamistutar;
                            bakiyetutarozel -= kapanmamistutar;
                        }
                        else
                        {
                            ozeltutar += bakiyetutarozel;
                            bakiyetutarozel = 0;
                        }
                    }
                    else
                    {
                        if (bakiyetutarozel > kapanmamistutar)
                        {
                            bakiyetutarozel -= kapanmamistutar;
                        }
                        else
                        {
                            bakiyetutarozel = 0;
                        }
                    }
                }


            }



            return ozeltutar;

        }

        /// <summary>
        /// Quotes a database name for SQL Server by wrapping it in brackets and doubling every
        /// closing bracket, so A]B becomes [A]]B]. A null name is returned as null, and string
        /// concatenation then drops it from the query text.
        /// </summary>
        private static string SqlVeritabaniAdi(string ad)
        {
            if (ad == null)
            {
                return ad;
            }

            return "[" + ad.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside its SQL string literal, for example AB'C
        /// becomes AB''C. Null is returned unchanged, and concatenation then leaves the literal
        /// with nothing between its quotes.
        /// </summary>
        private static string SqlDegerTemizle(string deger)
        {
            if (deger == null)
            {
                return deger;
            }

            return deger.Replace("'", "''");
        }
    }




}
