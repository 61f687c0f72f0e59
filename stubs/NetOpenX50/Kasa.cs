// Stand-in for the Netsis ERP host program's cash, cheque/note and voucher objects (NetOpenX50 Kasa, CekSenetAna, CekSenet, Dekont): saved into the kernel's memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace NetOpenX50
{
    /// <summary>
    /// Keeps cash records, portfolio cheques or notes, and voucher lines as copies in the kernel's
    /// lists instead of the library's database. Each method handles only the operation types and
    /// checks written in it and throws on the rest.
    /// </summary>
    public class Kasa : IKasa
    {
        readonly Kernel kernel;
        List<Kasa> kume = new List<Kasa>();
        Kasa okunan;

        internal Kasa(Kernel kernel)
        {
            this.kernel = kernel;
        }

        public string KsMas_Kod { get; set; }
        public string IO { get; set; }
        public string Tip { get; set; }
        public string Kod { get; set; }
        public string Fisno { get; set; }
        public string Aciklama { get; set; }
        public string CariHareketAciklama { get; set; }
        public string Plasiyer_Kodu { get; set; }
        public double Tutar { get; set; }
        public DateTime Tarih { get; set; }

        void Kaydet(string belge)
        {
            Kernel.Gerekli(KsMas_Kod, "Kasa kodu");
            Kernel.Gerekli(Kod, "Cari kodu");
            if (IO != "G" && IO != "C") throw Kernel.Hata("Giriş/çıkış (IO) G ya da C olmalı.");
            if (Tutar <= 0) throw Kernel.Hata("Tutar verilmemiş.");
            if (belge != null) Kernel.Gerekli(Fisno, belge);
            if (string.IsNullOrEmpty(Fisno)) Fisno = Kernel.SiradakiNo("", kernel.KasaHareketleri.Select(h => h.Fisno));
            Kasa kayit = (Kasa)MemberwiseClone();
            kayit.kume = null;
            kayit.okunan = null;
            kernel.KasaHareketleri.Add(kayit);
        }

        /// <summary>tkCariOdeme writes a customer receipt or payment; tkKasaIptal cancels the record read by kayitOku.</summary>
        public bool Islem(TKasaIslem IslemTipi)
        {
            if (IslemTipi == TKasaIslem.tkCariOdeme)
            {
                Kaydet(null);
            }
            else if (IslemTipi == TKasaIslem.tkKasaIptal)
            {
                if (okunan == null) throw Kernel.Hata("İptal edilecek kasa kaydı okunmamış.");
                kernel.KasaHareketleri.Remove(okunan);
                okunan = null;
            }
            else throw Kernel.Hata(IslemTipi + " işlemi yapılamıyor.");
            return true;
        }

        /// <summary>Cash collected for a cheque or note: Fisno carries the document number.</summary>
        public bool CSKOdeme(TCekSenType Tip)
        {
            Kaydet("Çek/senet numarası");
            return true;
        }

        /// <summary>
        /// Kisit is a condition of FIELD='value' pairs joined by AND (FISNO, KOD, KSMAS_KOD, IO, TIP).
        /// otAc opens the matching records and tells whether there are any; otIlk loads the first.
        /// </summary>
        public bool kayitOku(TOkumaTipi OkumaTipi, string Kisit = "")
        {
            if (!string.IsNullOrWhiteSpace(Kisit))
            {
                IEnumerable<Kasa> secilen = kernel.KasaHareketleri;
                // Only FIELD='value' pairs are read here, and text between them, such as OR or
                // another operator, is skipped. So a Kisit that a query condition would narrow can
                // select more records here.
                foreach (Match m in Regex.Matches(Kisit, @"(\w+)\s*=\s*'((?:[^']|'')*)'"))
                {
                    string alan = m.Groups[1].Value.ToUpperInvariant(), deger = m.Groups[2].Value.Replace("''", "'");
                    Func<Kasa, string> oku = alan == "FISNO" ? h => h.Fisno : alan == "KOD" ? h => h.Kod : alan == "KSMAS_KOD" ? h => h.KsMas_Kod
                        : alan == "IO" ? h => h.IO : alan == "TIP" ? (Func<Kasa, string>)(h => h.Tip) : null;
                    if (oku == null) throw Kernel.Hata(alan + " alanı tanınmıyor.");
                    secilen = secilen.Where(h => oku(h) == deger).ToList();
                }
                // With an empty Kisit, kume keeps the previous selection, so otIlk reloads the
                // first record of the last condition.
                kume = secilen.ToList();
            }
            if (OkumaTipi == TOkumaTipi.otAc) return kume.Count > 0;
            // Any read type other than otAc and otIlk throws here, so the records after the first
            // of kume can't be stepped through.
            if (OkumaTipi != TOkumaTipi.otIlk) throw Kernel.Hata(OkumaTipi + " okuması yapılamıyor.");
            if (kume.Count == 0) return false;
            okunan = kume[0];
            KsMas_Kod = okunan.KsMas_Kod; IO = okunan.IO; Tip = okunan.Tip; Kod = okunan.Kod; Fisno = okunan.Fisno;
            Aciklama = okunan.Aciklama; CariHareketAciklama = okunan.CariHareketAciklama; Plasiyer_Kodu = okunan.Plasiyer_Kodu; Tutar = okunan.Tutar; Tarih = okunan.Tarih;
            return true;
        }
    }

    public class CekSenetAna
    {
        readonly Kernel kernel;
        readonly TCekSenType tip;
        readonly List<CekSenet> yeniler = new List<CekSenet>();

        internal CekSenetAna(Kernel kernel, TCekSenType tip)
        {
            this.kernel = kernel;
            this.tip = tip;
        }

        public CekSenet EvrakYeni()
        {
            CekSenet evrak = new CekSenet(tip);
            yeniler.Add(evrak);
            return evrak;
        }

        /// <summary>
        /// ektCekSenAlma takes the new documents into the portfolio under one receipt number
        /// (SC_ALB_NO), numbering those without SC_NO; ektParcaliTahsilat collects part of a document
        /// already in the portfolio into the cash desk KasaKodu.
        /// </summary>
        public void EvraklariKaydet(TCekSenetEvrakKaydetmeTipi KayitTipi)
        {
            if (yeniler.Count == 0) throw Kernel.Hata("Kaydedilecek evrak yok.");
            List<CekSenet> portfoy = kernel.Evraklar.Where(e => e.Tip == tip).ToList();
            foreach (CekSenet e in yeniler)
            {
                Kernel.Gerekli(e.SC_VERENK, "Evrakı veren cari kodu");
                if (e.Tutar <= 0) throw Kernel.Hata("Evrak tutarı verilmemiş.");
                if (KayitTipi == TCekSenetEvrakKaydetmeTipi.ektParcaliTahsilat)
                {
                    Kernel.Gerekli(e.KasaKodu, "Kasa kodu");
                    if (!portfoy.Any(p => p.SC_NO == e.SC_NO)) throw Kernel.Hata(e.SC_NO + " numaralı evrak portföyde yok.");
                }
                else if (KayitTipi != TCekSenetEvrakKaydetmeTipi.ektCekSenAlma) throw Kernel.Hata(KayitTipi + " kaydı yapılamıyor.");
            }
            if (KayitTipi == TCekSenetEvrakKaydetmeTipi.ektParcaliTahsilat)
            {
                foreach (CekSenet e in yeniler)
                    kernel.KasaHareketleri.Add(new Kasa(kernel) { KsMas_Kod = e.KasaKodu, IO = "G", Tip = "S", Kod = e.SC_VERENK, Fisno = e.SC_NO, Tutar = e.Tutar, Tarih = e.KayitTarihi, Plasiyer_Kodu = e.Plasiyer_Kodu });
            }
            else
            {
                string bordro = Kernel.SiradakiNo("", portfoy.Select(p => p.SC_ALB_NO));
                foreach (CekSenet e in yeniler)
                {
                    e.SC_ALB_NO = bordro;
                    if (string.IsNullOrEmpty(e.SC_NO)) e.SC_NO = Kernel.SiradakiNo("", portfoy.Select(p => p.SC_NO));
                    portfoy.Add(e);
                    kernel.Evraklar.Add(e);
                }
            }
            yeniler.Clear();
        }
    }

    public class CekSenet
    {
        internal readonly TCekSenType Tip;

        internal CekSenet(TCekSenType tip)
        {
            Tip = tip;
        }

        public string SC_NO { get; set; }
        public string SC_ALB_NO { get; internal set; }
        public string SC_VERENK { get; set; }
        public string SC_VERILENK { get; set; }
        public string SC_YERI { get; set; }
        public string AS_C { get; set; }
        public string Plasiyer_Kodu { get; set; }
        public string KasaKodu { get; set; }
        public string YERI { get; set; }
        public string CEK_IL { get; set; }
        public string CEK_ILCE { get; set; }
        public string C_NUMARA { get; set; }
        public string CEKSERI { get; set; }
        public double Tutar { get; set; }
        public DateTime VADETRH { get; set; }
        public DateTime SC_ODETRH { get; set; }
        public DateTime SC_GIRTRH { get; set; }
        public DateTime SC_CIKTRH { get; set; }
        public DateTime KayitTarihi { get; set; }
    }

    public class Dekont
    {
        readonly Kernel kernel;

        internal Dekont(Kernel kernel)
        {
            this.kernel = kernel;
        }

        public string Seri_No { get; set; }
        public int Dekont_No { get; set; }
        public string Kod { get; set; }
        public string C_M { get; set; }
        public string B_A { get; set; }
        public string Fisno { get; set; }
        public string Plasiyer { get; set; }
        public string Aciklama1 { get; set; }
        public string Proje_Kodu { get; set; }
        public DateTime Tarih { get; set; }
        public DateTime ValorTrh { get; set; }
        public int ValorGun { get; set; }
        public int DOVTIP { get; set; }
        public string DovTL { get; set; }
        public double DOVTUT { get; set; }
        public double Tutar { get; set; }

        /// <summary>doEkle adds this line to voucher Dekont_No of series Seri_No; with no number given, the series' next one.</summary>
        public bool BDekont(TDekOpr Islem)
        {
            // Only doEkle is handled here; every other TDekOpr value throws.
            if (Islem != TDekOpr.doEkle) throw Kernel.Hata(Islem + " işlemi yapılamıyor.");
            Kernel.Gerekli(Kod, "Hesap kodu");
            Kernel.Gerekli(C_M, "Hesap türü (C_M)");
            if (B_A != "B" && B_A != "A") throw Kernel.Hata("Borç/alacak (B_A) B ya da A olmalı.");
            if (Tutar <= 0) throw Kernel.Hata("Tutar verilmemiş.");
            if (Dekont_No == 0) Dekont_No = kernel.Dekontlar.Where(d => d.Seri_No == Seri_No).Select(d => d.Dekont_No).DefaultIfEmpty().Max() + 1;
            kernel.Dekontlar.Add((Dekont)MemberwiseClone());
            return true;
        }
    }
}
