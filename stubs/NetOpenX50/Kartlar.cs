// Stand-in for the Netsis ERP host program's card and ledger objects (NetOpenX50 Cari, CariHareket, Stok, Kur, MuPlan): saved into the kernel's memory.
using System;
using System.Linq;

namespace NetOpenX50
{
    /// <summary>
    /// Saves account and stock cards, account movements and exchange rates as copies in the
    /// kernel's collections instead of the company database the library writes to, checking only
    /// the codes named in each kayitYeni.
    /// </summary>
    public class Cari
    {
        readonly Kernel kernel;
        readonly CariTemelBilgi temel = new CariTemelBilgi();
        readonly CariEkBilgi ek = new CariEkBilgi();

        internal Cari(Kernel kernel)
        {
            this.kernel = kernel;
        }

        public CariTemelBilgi TemelBilgi() { return temel; }
        public CariEkBilgi EkBilgi() { return ek; }

        /// <summary>
        /// Only TemelBilgi is copied into the kernel here; what is set on EkBilgi is not kept.
        /// </summary>
        public void kayitYeni()
        {
            Kernel.Gerekli(temel.CARI_KOD, "Cari kodu");
            if (kernel.Cariler.ContainsKey(temel.CARI_KOD)) throw Kernel.Hata(temel.CARI_KOD + " kodlu cari zaten kayıtlı.");
            kernel.Cariler.Add(temel.CARI_KOD, temel.Kopya());
        }
    }

    public class CariTemelBilgi
    {
        internal CariTemelBilgi Kopya() { return (CariTemelBilgi)MemberwiseClone(); }

        public string CARI_KOD { get; set; }
        public string CARI_ISIM { get; set; }
        public string CARI_TIP { get; set; }
        public string CARI_ADRES { get; set; }
        public string CARI_ILCE { get; set; }
        public string CARI_IL { get; set; }
        public string ULKE_KODU { get; set; }
        public string CARI_TEL { get; set; }
        public string EMAIL { get; set; }
        public string VERGI_DAIRESI { get; set; }
        public string VERGI_NUMARASI { get; set; }
        public string RAPOR_KODU1 { get; set; }
        public string Plasiyer_Kodu { get; set; }
        public string M_KOD { get; set; }
        public string C_Yedek1 { get; set; }
    }

    public class CariEkBilgi
    {
        public string CARI_KOD { get; set; }
        public string TcKimlikNo { get; set; }
    }

    public class CariHareket
    {
        internal CariHareket Kopya() { return (CariHareket)MemberwiseClone(); }

        readonly Kernel kernel;

        internal CariHareket(Kernel kernel)
        {
            this.kernel = kernel;
        }

        public string CARI_KOD { get; set; }
        public string Hareket_Turu { get; set; }
        public string Hka { get; set; }
        public int Sube_Kodu { get; set; }
        public DateTime Tarih { get; set; }
        public DateTime Vade_Tarihi { get; set; }
        public string Belge_No { get; set; }
        public string Aciklama { get; set; }
        public double Borc { get; set; }
        public double Alacak { get; set; }
        public double Miktar { get; set; }
        public int DOVIZ_TURU { get; set; }
        public double Doviz_Tutar { get; set; }
        public string OnayTipi { get; set; }
        public int OnayNum { get; set; }
        public int B_Yedek1 { get; set; }

        /// <summary>
        /// The account code is not looked up in the saved account cards here, so a movement for an
        /// unknown account is still stored.
        /// </summary>
        public void kayitYeni()
        {
            Kernel.Gerekli(CARI_KOD, "Cari kodu");
            kernel.CariHareketler.Add(Kopya());
        }
    }

    public class Stok
    {
        readonly Kernel kernel;
        readonly StokTemelBilgi temel = new StokTemelBilgi();
        readonly StokEkBilgi ek = new StokEkBilgi();

        internal Stok(Kernel kernel)
        {
            this.kernel = kernel;
        }

        public StokTemelBilgi TemelBilgi() { return temel; }
        public StokEkBilgi EkBilgi() { return ek; }

        /// <summary>
        /// As with Cari, what is set on EkBilgi is not kept here.
        /// </summary>
        public void kayitYeni()
        {
            Kernel.Gerekli(temel.Stok_Kodu, "Stok kodu");
            if (kernel.Stoklar.ContainsKey(temel.Stok_Kodu)) throw Kernel.Hata(temel.Stok_Kodu + " kodlu stok zaten kayıtlı.");
            kernel.Stoklar.Add(temel.Stok_Kodu, temel.Kopya());
        }
    }

    public class StokTemelBilgi
    {
        internal StokTemelBilgi Kopya() { return (StokTemelBilgi)MemberwiseClone(); }

        public string Stok_Kodu { get; set; }
        public string Stok_Adi { get; set; }
        public double KDV_Orani { get; set; }
        public double Alis_Kdv_Kodu { get; set; }
        public double Satis_Fiat1 { get; set; }
        public double Alis_Fiat1 { get; set; }
        public double Pay_1 { get; set; }
        public double Payda_1 { get; set; }
        public double Pay2 { get; set; }
        public double Payda2 { get; set; }
        public string Olcu_Br1 { get; set; }
        public string Olcu_Br2 { get; set; }
        public string Olcu_Br3 { get; set; }
        public string Barkod1 { get; set; }
        public string Barkod2 { get; set; }
        public int Muh_DetayKodu { get; set; }
        public int DEPO_KODU { get; set; }
        public string Uretici_Kodu { get; set; }
    }

    public class StokEkBilgi
    {
        public string Stok_Kodu { get; set; }
    }

    public class Kur
    {
        internal Kur Kopya() { return (Kur)MemberwiseClone(); }

        readonly Kernel kernel;

        internal Kur(Kernel kernel)
        {
            this.kernel = kernel;
        }

        public int Sira { get; set; }
        public DateTime Tarih { get; set; }
        public double DOV_ALIS { get; set; }
        public double DOV_SATIS { get; set; }
        public double EFF_ALIS { get; set; }
        public double EFF_SATIS { get; set; }

        /// <summary>One rate a currency a day: a second save for the same day is refused.</summary>
        public void kayitYeni()
        {
            if (Sira <= 0) throw Kernel.Hata("Döviz sıra numarası verilmemiş.");
            if (kernel.Kurlar.Any(k => k.Sira == Sira && k.Tarih.Date == Tarih.Date)) throw Kernel.Hata(Sira + " sıralı dövizin " + Tarih.ToShortDateString() + " kuru zaten kayıtlı.");
            kernel.Kurlar.Add(Kopya());
        }
    }

    /// <summary>Account plan objects: only declared by the code (MuplanKaydet never fills them).</summary>
    public class MuPlan
    {
    }

    public class MuplanTemelBilgi
    {
    }

    public class MuplanEkBilgi
    {
    }
}
