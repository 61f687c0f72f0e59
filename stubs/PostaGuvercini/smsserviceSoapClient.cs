// Stand-in for the PostaGuvercini SMS service client (LanneDex.PostaGuverciniSmsService.smsserviceSoapClient): nothing is sent; messages are kept in an outbox.
using System;
using System.Collections.Generic;

namespace LanneDex.PostaGuverciniSmsService
{
    public class SmsMesaji
    {
        public string Kullanici, GsmNo, Mesaj, MesajId;
        public DateTime GonderimBaslangic, GonderimBitis;
    }

    public class smsserviceSoapClient
    {
        /// <summary>The messages accepted so far.</summary>
        public static readonly List<SmsMesaji> Giden = new List<SmsMesaji>();

        /// <summary>
        /// One message to several numbers: one reply a number, "OK &lt;id&gt;" when accepted or "HATA ..." when not
        /// (no user name or password, an empty number, a text over 160 characters).
        /// </summary>
        public string[] SmsInsert_1_N(string kullaniciAdi, string sifre, DateTime baslangic, DateTime bitis, string[] gsmNolar, string mesaj)
        {
            gsmNolar = gsmNolar ?? new string[0];
            string[] sonuclar = new string[gsmNolar.Length];
            lock (Giden)
            {
                for (int i = 0; i < gsmNolar.Length; i++)
                {
                    if (string.IsNullOrEmpty(kullaniciAdi) || string.IsNullOrEmpty(sifre))
                        sonuclar[i] = "HATA Kullanıcı adı veya şifre eksik";
                    else if (string.IsNullOrWhiteSpace(gsmNolar[i]))
                        sonuclar[i] = "HATA Numara boş";
                    else if (string.IsNullOrEmpty(mesaj) || mesaj.Length > 160)
                        sonuclar[i] = "HATA Mesaj boş veya 160 karakterden uzun";
                    else
                    {
                        var sms = new SmsMesaji { Kullanici = kullaniciAdi, GsmNo = gsmNolar[i], Mesaj = mesaj, GonderimBaslangic = baslangic, GonderimBitis = bitis, MesajId = (Giden.Count + 1).ToString() };
                        Giden.Add(sms);
                        sonuclar[i] = "OK " + sms.MesajId;
                    }
                }
            }
            return sonuclar;
        }
    }
}
