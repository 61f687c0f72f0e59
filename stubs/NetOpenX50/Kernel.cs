// Stand-in for the Netsis ERP host program's NetOpenX kernel (COM API NetOpenX50): opens a company and keeps what is saved through it in memory, per kernel.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    /// <summary>Base of the record interfaces (IKasa).</summary>
    public interface IData
    {
    }

    public class Kernel
    {
        bool serbest;
        internal readonly List<Fatura> Belgeler = new List<Fatura>();
        internal readonly Dictionary<string, CariTemelBilgi> Cariler = new Dictionary<string, CariTemelBilgi>();
        internal readonly Dictionary<string, StokTemelBilgi> Stoklar = new Dictionary<string, StokTemelBilgi>();
        internal readonly List<CariHareket> CariHareketler = new List<CariHareket>();
        internal readonly List<Kasa> KasaHareketleri = new List<Kasa>();
        internal readonly List<CekSenet> Evraklar = new List<CekSenet>();
        internal readonly List<Dekont> Dekontlar = new List<Dekont>();
        internal readonly List<Kur> Kurlar = new List<Kur>();

        /// <summary>The host reports its refusals as COM errors carrying a message.</summary>
        internal static Exception Hata(string mesaj)
        {
            return new COMException(mesaj);
        }

        /// <summary>Next number of a series: the series text, then the highest saved number of that series plus one, zero-padded to 15 characters.</summary>
        internal static string SiradakiNo(string seri, IEnumerable<string> kayitlilar)
        {
            seri = seri ?? "";
            long enbuyuk = 0, sayi;
            foreach (string no in kayitlilar)
                if (no != null && no.Length == 15 && no.StartsWith(seri) && long.TryParse(no.Substring(seri.Length), out sayi) && sayi > enbuyuk) enbuyuk = sayi;
            return seri + (enbuyuk + 1).ToString().PadLeft(15 - seri.Length, '0');
        }

        internal static void Gerekli(string deger, string alan)
        {
            if (string.IsNullOrEmpty(deger)) throw Hata(alan + " verilmemiş.");
        }

        Sirket Acik(Sirket sirket)
        {
            if (serbest) throw Hata("NetOpenX kütüphanesi serbest bırakılmış.");
            if (sirket == null || sirket.Kernel != this) throw Hata("Şirket açık değil.");
            return sirket;
        }

        public Sirket yeniSirket(TVTTipi VTTipi, string SirketAdi, string VTKullanici, string VTSifre, string NetsisKullanici, string NetsisSifre, int SubeKodu)
        {
            if (serbest) throw Hata("NetOpenX kütüphanesi serbest bırakılmış.");
            Gerekli(SirketAdi, "Şirket adı");
            Gerekli(NetsisKullanici, "Netsis kullanıcı adı");
            return new Sirket(this);
        }

        public Fatura yeniFatura(Sirket Sirket, TFaturaTip FaturaTip) { return new Fatura(Acik(Sirket).Kernel, FaturaTip); }
        public Cari yeniCari(Sirket Sirket) { return new Cari(Acik(Sirket).Kernel); }
        public CariHareket yeniCariHareket(Sirket Sirket) { return new CariHareket(Acik(Sirket).Kernel); }
        public Stok yeniStok(Sirket Sirket) { return new Stok(Acik(Sirket).Kernel); }
        public Kasa yeniKasa(Sirket Sirket) { return new Kasa(Acik(Sirket).Kernel); }
        public CekSenetAna yeniCekSenAna(Sirket Sirket, TCekSenType Tip) { return new CekSenetAna(Acik(Sirket).Kernel, Tip); }
        public Dekont yeniDekont(Sirket Sirket) { return new Dekont(Acik(Sirket).Kernel); }
        public Kur yeniKur(Sirket Sirket) { return new Kur(Acik(Sirket).Kernel); }

        /// <summary>After this the kernel opens nothing more.</summary>
        public void FreeNetsisLibrary()
        {
            serbest = true;
        }
    }

    public class Sirket
    {
        internal readonly Kernel Kernel;

        internal Sirket(Kernel kernel)
        {
            Kernel = kernel;
        }
    }
}
