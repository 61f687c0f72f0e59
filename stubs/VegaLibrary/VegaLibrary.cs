// Stand-in for VegaLibrary (the Vega ERP's API): the company/period settings and the order insert, the orders kept in memory.
using System;
using System.Collections.Generic;
using System.Data;

namespace VegaLibrary
{
    public class mytype_Vega
    {
        public static string Sirketno;
        public static string Donemno;
    }

    /// <summary>An order slip as the ERP received it.</summary>
    public class VegaSiparis
    {
        public int LogicalRef;
        public string Sirketno, Donemno, FisNo, CariKod, Aciklama;
        public int Plasiyer, SubeNo;
        public DateTime Tarih;
        public double BrutToplam, NetToplam;
        public int Secenek1, Secenek2, Secenek3;
        public DataTable Kalemler;
    }

    public class VegaInsert
    {
        /// <summary>The order slips saved so far, in order.</summary>
        public static readonly List<VegaSiparis> Siparisler = new List<VegaSiparis>();

        /// <summary>Saves an order slip with its lines and gives its reference; 0 (nothing saved) when it has no lines.</summary>
        public static int SiparisFisKaydetIndReturn(string fisno, int plasiyer, string carikod, DateTime tarih, double brutToplam, int secenek1,
            double netToplam, int secenek2, int secenek3, string aciklama, DataTable kalemler, int subeNo)
        {
            if (kalemler == null || kalemler.Rows.Count == 0)
                return 0;
            lock (Siparisler)
            {
                var siparis = new VegaSiparis
                {
                    LogicalRef = Siparisler.Count + 1, Sirketno = mytype_Vega.Sirketno, Donemno = mytype_Vega.Donemno, FisNo = fisno,
                    Plasiyer = plasiyer, CariKod = carikod, Tarih = tarih, BrutToplam = brutToplam, NetToplam = netToplam, Secenek1 = secenek1,
                    Secenek2 = secenek2, Secenek3 = secenek3, Aciklama = aciklama, Kalemler = kalemler.Copy(), SubeNo = subeNo
                };
                Siparisler.Add(siparis);
                return siparis.LogicalRef;
            }
        }
    }
}
