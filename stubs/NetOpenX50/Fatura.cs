// Stand-in for the Netsis ERP host program's document objects (NetOpenX50 Fatura, FatUst, FatKalem): orders, delivery notes, invoices and warehouse slips kept in the kernel's memory.
using System;
using System.Collections.Generic;
using System.Linq;

namespace NetOpenX50
{
    /// <summary>
    /// Keeps saved documents as copies in the kernel's Belgeler list instead of the company
    /// database the library writes to, and checks only the required fields named in its own
    /// methods.
    /// </summary>
    public class Fatura
    {
        readonly Kernel kernel;
        internal readonly TFaturaTip Tip;
        FatUst ust = new FatUst();
        internal List<FatKalem> Kalemler = new List<FatKalem>();
        Fatura okunan;
        bool kosullarHazir;

        public bool FiyatSistemineGoreHesapla { get; set; } = true;
        public bool KosulluHesapla { get; set; }
        public bool OtoIskontoGetir { get; set; } = true;
        public bool OtoVadeGunGetir { get; set; } = true;

        internal Fatura(Kernel kernel, TFaturaTip tip)
        {
            this.kernel = kernel;
            Tip = tip;
        }

        IEnumerable<Fatura> Kayitlilar { get { return kernel.Belgeler.Where(b => b.Tip == Tip); } }

        public FatUst Ust()
        {
            return ust;
        }

        public string YeniNumara(string Seri)
        {
            return Kernel.SiradakiNo(Seri, Kayitlilar.Select(b => b.ust.FATIRS_NO));
        }

        public FatKalem kalemYeni(string StokKodu)
        {
            Kernel.Gerekli(StokKodu, "Kalemin stok kodu");
            FatKalem kalem = new FatKalem(StokKodu);
            Kalemler.Add(kalem);
            return kalem;
        }

        public void KosullariHazirla()
        {
            if (!KosulluHesapla) throw Kernel.Hata("Koşullu hesaplama açık değil.");
            kosullarHazir = true;
        }

        public void KosulUstHesapla()
        {
            if (!kosullarHazir) throw Kernel.Hata("Koşullar hazırlanmamış.");
        }

        /// <summary>The stand-in holds no condition tables, so prices stay as given; the line must exist.</summary>
        public void KosulKalemHesapla(int Index)
        {
            KosulUstHesapla();
            if (Index < 0 || Index >= Kalemler.Count) throw Kernel.Hata((Index + 1) + ". kalem yok.");
        }

        /// <summary>
        /// Totals from the lines: gross is quantity × price; the six line discounts apply one after
        /// another (rates or amounts by Isk_Flag), then the three general discount rates; VAT uses the
        /// rate of the stock card saved in this kernel (0 for a card it does not hold), taken out of
        /// the price when KDV_DAHILMI.
        /// </summary>
        public void HesaplamalariYap()
        {
            double brut = 0, ara = 0;
            List<double> netler = new List<double>();
            foreach (FatKalem k in Kalemler)
            {
                double tutar = k.STra_GCMIK * k.STra_BF;
                brut += tutar;
                foreach (double isk in new[] { k.STra_SatIsk, k.STra_SatIsk2, k.STra_SatIsk3, k.STra_SatIsk4, k.STra_SatIsk5, k.STra_SatIsk6 })
                    tutar -= k.Isk_Flag == TFatKalemIskTipi.fkitOran ? tutar * isk / 100 : isk;
                netler.Add(tutar);
                ara += tutar;
            }
            double genel = ara;
            foreach (double isk in new[] { ust.GEN_ISK1O, ust.GEN_ISK2O, ust.GEN_ISK3O }) genel -= genel * isk / 100;
            double kdv = 0;
            for (int i = 0; i < Kalemler.Count; i++)
            {
                StokTemelBilgi stok;
                double oran = kernel.Stoklar.TryGetValue(Kalemler[i].StokKodu, out stok) ? stok.KDV_Orani : 0;
                double matrah = ara == 0 ? 0 : netler[i] * genel / ara;
                kdv += ust.KDV_DAHILMI ? matrah - matrah / (1 + oran / 100) : matrah * oran / 100;
            }
            ust.BRUTTUTAR = brut;
            ust.KDV = kdv;
            ust.GENELTOPLAM = ust.KDV_DAHILMI ? genel : genel + kdv;
        }

        /// <summary>
        /// Line stock codes are not looked up in the saved stock cards here, so a line with an
        /// unknown code is saved and counts 0 VAT in HesaplamalariYap.
        /// </summary>
        public void kayitYeni()
        {
            Kernel.Gerekli(ust.FATIRS_NO, "Belge numarası");
            if (Tip != TFaturaTip.ftAmbarG && Tip != TFaturaTip.ftAmbarC && Tip != TFaturaTip.ftLokalDepo && Tip != TFaturaTip.ftDepo) Kernel.Gerekli(ust.CariKod, "Cari kodu");
            if (Kalemler.Count == 0) throw Kernel.Hata("Belgede kalem yok.");
            if (Kayitlilar.Any(b => b.ust.FATIRS_NO == ust.FATIRS_NO && b.ust.CariKod == ust.CariKod)) throw Kernel.Hata(ust.FATIRS_NO + " numaralı belge zaten kayıtlı.");
            HesaplamalariYap();
            Fatura kayit = new Fatura(kernel, Tip);
            kayit.ust = ust.Kopya();
            kayit.Kalemler = Kalemler.Select(k => k.Kopya()).ToList();
            kernel.Belgeler.Add(kayit);
        }

        /// <summary>Reads the header of a saved document of this type into Ust().</summary>
        public void OkuUst(string FatNo, string CariKod)
        {
            okunan = Kayitlilar.FirstOrDefault(b => b.ust.FATIRS_NO == FatNo && b.ust.CariKod == CariKod);
            if (okunan == null) throw Kernel.Hata(FatNo + " numaralı " + CariKod + " carili belge bulunamadı.");
            ust.Al(okunan.ust);
        }

        public void OkuKalem()
        {
            if (okunan == null) throw Kernel.Hata("Önce belge başlığı okunmalı.");
            Kalemler = okunan.Kalemler.Select(k => k.Kopya()).ToList();
        }

        /// <summary>
        /// Removes only the kernel's copy read by OkuUst; nothing else is touched.
        /// </summary>
        public void kayitSil()
        {
            if (okunan == null) throw Kernel.Hata("Silinecek belge okunmamış.");
            kernel.Belgeler.Remove(okunan);
            okunan = null;
        }

        /// <summary>Turns the order read here into the given delivery note or invoice and saves it under the number set on it.</summary>
        public void Siparis2IrsFat(Fatura IrsFat)
        {
            if (Tip != TFaturaTip.ftSSip && Tip != TFaturaTip.ftASip) throw Kernel.Hata("Kaynak belge sipariş değil.");
            if (okunan == null) throw Kernel.Hata("Dönüştürülecek sipariş okunmamış.");
            string no = IrsFat.ust.FATIRS_NO;
            IrsFat.ust.Al(ust);
            IrsFat.ust.FATIRS_NO = string.IsNullOrEmpty(no) ? IrsFat.YeniNumara("") : no;
            IrsFat.Kalemler = Kalemler.Select(k => k.Kopya()).ToList();
            IrsFat.kayitYeni();
        }
    }

    public class FatUst
    {
        public string FATIRS_NO { get; set; }
        public string CariKod { get; set; }
        public string CARI_KOD2 { get; set; }
        public DateTime Tarih { get; set; }
        public DateTime ENTEGRE_TRH { get; set; }
        public DateTime SIPARIS_TEST { get; set; }
        public DateTime FiiliTarih { get; set; }
        public DateTime KOSULTARIHI { get; set; }
        public DateTime FIYATTARIHI { get; set; }
        public DateTime EXFIILITARIH { get; set; }
        public DateTime EXGUMTARIH { get; set; }
        public string Aciklama { get; set; }
        public string EKACK1 { get; set; }
        public string EKACK2 { get; set; }
        public string EKACK3 { get; set; }
        public TFaturaTipi TIPI { get; set; }
        public TAmbarHarTur AMBHARTUR { get; set; }
        public TCikisYeri CikisYeri { get; set; }
        public string PLA_KODU { get; set; }
        public string Proje_Kodu { get; set; }
        public bool KDV_DAHILMI { get; set; }
        public int Sube_Kodu { get; set; }
        public int TopDepo { get; set; }
        public string KS_KODU { get; set; }
        public string KOSULKODU { get; set; }
        public string KOD1 { get; set; }
        public string KOD2 { get; set; }
        public double GEN_ISK1O { get; set; }
        public double GEN_ISK2O { get; set; }
        public double GEN_ISK3O { get; set; }
        public double BRUTTUTAR { get; internal set; }
        public double KDV { get; internal set; }
        public double GENELTOPLAM { get; internal set; }

        internal FatUst Kopya()
        {
            return (FatUst)MemberwiseClone();
        }

        internal void Al(FatUst kaynak)
        {
            foreach (var alan in typeof(FatUst).GetProperties()) alan.SetValue(this, alan.GetValue(kaynak));
        }
    }

    public class FatKalem
    {
        internal readonly string StokKodu;
        public int DEPO_KODU { get; set; }
        public int Gir_Depo_Kodu { get; set; }
        public int Olcubr { get; set; }
        public string ProjeKodu { get; set; }
        public double STra_GCMIK { get; set; }
        public double STra_BF { get; set; }
        public double STra_NF { get; set; }
        public double STra_IAF { get; set; }
        public double STra_MALFISK { get; set; }
        public TFatKalemIskTipi Isk_Flag { get; set; }
        public double STra_SatIsk { get; set; }
        public double STra_SatIsk2 { get; set; }
        public double STra_SatIsk3 { get; set; }
        public double STra_SatIsk4 { get; set; }
        public double STra_SatIsk5 { get; set; }
        public double STra_SatIsk6 { get; set; }
        public int STra_ODEGUN { get; set; }
        public DateTime Stra_FiiliTar { get; set; }
        public DateTime D_YEDEK10 { get; set; }

        internal FatKalem(string stokKodu)
        {
            StokKodu = stokKodu;
        }

        internal FatKalem Kopya()
        {
            return (FatKalem)MemberwiseClone();
        }
    }
}
