/*
 * Keeps one message recipient's details as plain get/set properties over private fields, with no
 * validation or other logic. Callers create it with the empty constructor and then set each
 * property they need.
 */
namespace LanneDex.OnlineMutabakat
{
    public class MesajAlici
    {
        public MesajAlici()
        {
        }

        /// <summary>
        /// These string fields stay null until their properties are set, so readers must handle
        /// unset values.
        /// </summary>
        private string alicikodu, aliciadi, aliciemailsms;
        /// <summary>
        /// An unset balance defaults to zero, which looks the same as a real zero balance.
        /// </summary>
        private decimal bakiye;
        private string vergiNo;
        private string cariAdresi;
        private string vergiDairesi;
        private string tel;

        public string AliciAdi
        {
            get { return aliciadi; }
            set { aliciadi = value; }
        }

        public string AliciKodu
        {
            get { return alicikodu; }
            set { alicikodu = value; }
        }

        /// <summary>
        /// No format is checked here, so any contact string passes through unchanged.
        /// </summary>
        public string SmsEmailNo
        {
            get { return aliciemailsms; }
            set { aliciemailsms = value; }
        }

        public decimal Bakiye
        {
            get { return bakiye; }
            set { bakiye = value; }
        }

        public string VergiNo
        {
            get { return vergiNo; }
            set { vergiNo = value; }
        }

        public string CariAdresi
        {
            get { return cariAdresi; }
            set { cariAdresi = value; }
        }

        public string VergiDairesi
        {
            get { return vergiDairesi; }
            set { vergiDairesi = value; }
        }

        public string Tel
        {
            get { return tel; }
            set { tel = value; }
        }
    }
}
