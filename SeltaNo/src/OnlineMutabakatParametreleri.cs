/*
 * Holds one set of settings as public auto-properties with no logic. MailPort is a string rather
 * than a number, so any caller needing a numeric port must parse it. MailSsl and
 * UseDefaultCreadential are nullable bools, so null is a third state distinct from false.
 */
using System;

namespace SeltaNo
{
  public class OnlineMutabakatParametreleri
    {

        public int Id { get; set; }
        public string MailAdresi { get; set; }
        public string MailPort { get; set; }
        public string MailKullaniciAdi { get; set; }
        public string MailParola { get; set; }
        public string FirmaUnvani { get; set; }
        public string MutabakatAdresi { get; set; }
        public string MailServer { get; set; }
        public string MailYaziAna { get; set; }
        public string MailYaziButce { get; set; }
        public string WebYaziButceUst { get; set; }
        public string WebYaziButceAlt { get; set; }
        public string MailYaziAnaBaBs { get; set; }
        public Nullable<bool> MailSsl { get; set; }
        public Nullable<bool> UseDefaultCreadential { get; set; }
        /// <summary>
        /// No values are defined here for this nullable int, so its meaning depends entirely on the
        /// code that reads it.
        /// </summary>
        public Nullable<int> Turu { get; set; }
        public string MailBcc { get; set; }
        public string WebKullaniciAdi { get; set; }
        public string WebParola { get; set; }
    }
}
