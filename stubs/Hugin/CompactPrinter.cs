// Stand-in for Hugin.POS.CompactPrinter.FP300 of the Hugin fiscal printer SDK: a register held in memory that keeps the open receipt and the day's totals.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using Hugin.Common;
using Newtonsoft.Json;

namespace Hugin.POS.CompactPrinter.FP300
{
    /// <summary>
    /// Answers every call with a reply string built from fields in memory (receipt open or not, its
    /// total, the paid sum and the day's total), and drives no printer; Connect only stores the
    /// object it is given, and later calls work only while that object is an open IConnection.
    /// </summary>
    public enum PaymentType { CASH, CREDIT, CHECK, FCURRENCY }

    public class DeviceInfo
    {
        public string Brand { get; set; }
        public string Model { get; set; }
        public IPAddress IP { get; set; }
        public IPProtocol IPProtocol { get; set; }
        public int Port { get; set; }
        public string SerialNum { get; set; }
        public string TerminalNo { get; set; }
        public string Version { get; set; }
    }

    public class FCurrency
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public decimal Rate { get; set; }
    }

    public class JSONItem
    {
        public int Id { get; set; }
        public int Status { get; set; }
        public string Barcode { get; set; }
        public int DeptId { get; set; }
        public string Name { get; set; }
        public decimal Price { get; set; }
        public decimal Quantity { get; set; }
    }

    public class PaymentInfo
    {
        public int Index { get; set; }
        public decimal PaidTotal { get; set; }
        public PaymentType Type { get; set; }
    }

    public class JSONDocument
    {
        public List<JSONItem> FiscalItems { get; set; } = new List<JSONItem>();
        public List<PaymentInfo> Payments { get; set; } = new List<PaymentInfo>();
        public List<string> FooterNotes { get; set; } = new List<string>();
    }

    /// <summary>The program's side of the register: the printer it drives and its log.</summary>
    public interface HuginIBridge
    {
        ICompactPrinter Printer { get; }
        void Log(string log);
    }

    public interface ICompactPrinter
    {
        string FiscalRegisterNo { get; set; }
        string LogDirectory { get; set; }
        int LogerLevel { get; set; }
        int PrinterBufferSize { get; }
        bool Connect(object commObject, DeviceInfo device);
        void SetCommObject(object commObject);
        string GetLastLog();
        string PrintDocumentHeader();
        string PrintItem(int pluNo, decimal quantity, decimal price, string name, string barcode, int deptId, int weighable);
        string PrintPayment(int paymentType, int subType, decimal amount);
        string PrintJSONDocumentDeptOnly(string json);
        string VoidReceipt();
        string CloseReceipt(bool slipCopy);
        string GetCurrencyInfo(int index);
        string GetCreditInfo(int index);
        string PrintZReport();
    }

    /// <summary>
    /// A reply is "error code|param|param...": 0 is success. Errors: 1 not paired, 2 no open receipt,
    /// 3 receipt already open, 4 payment not complete, 5 no such entry.
    /// </summary>
    public class CPResponse
    {
        public static HuginIBridge Bridge { get; set; }

        readonly string[] parcalar;
        int sira = 1;

        public CPResponse(string response)
        {
            parcalar = (response ?? "").Split('|');
            ErrorCode = int.TryParse(parcalar[0], out int kod) ? kod : -1;
        }

        public int ErrorCode { get; }

        public string GetNextParam() => sira < parcalar.Length ? parcalar[sira++] : null;
    }

    public class CompactPrinter : ICompactPrinter
    {
        object comm;
        bool fisAcik;
        decimal araToplam, odenen, gunlukToplam;
        int fisNo, zNo, komutSira;
        string sonLog = "";
        readonly List<FCurrency> dovizler = new List<FCurrency> { new FCurrency { ID = 0, Name = "TL", Rate = 1 } };
        readonly List<string> krediler = new List<string>();

        public string FiscalRegisterNo { get; set; }
        public string LogDirectory { get; set; }
        public int LogerLevel { get; set; }
        public int PrinterBufferSize => 1024;

        static string T(decimal d) => d.ToString(CultureInfo.CurrentCulture);

        string Cevap(string komut, int hata, params string[] parametreler)
        {
            string cevap = hata.ToString() + (parametreler.Length > 0 ? "|" + string.Join("|", parametreler) : "");
            sonLog = komut + "|" + (++komutSira) + "|" + (fisAcik ? "FİŞ AÇIK" : "BEKLEMEDE") + "|" + hata + "|" + cevap;
            return cevap;
        }

        bool Bagli => comm is IConnection baglanti && baglanti.IsOpen;

        /// <summary>
        /// The device argument is ignored here: pairing is only that commObject is an open
        /// IConnection.
        /// </summary>
        public bool Connect(object commObject, DeviceInfo device)
        {
            comm = commObject;
            return Bagli;
        }

        public void SetCommObject(object commObject) => comm = commObject;

        public string GetLastLog() => sonLog;

        public string PrintDocumentHeader()
        {
            if (!Bagli) return Cevap("FİŞ BAŞLAT", 1);
            if (fisAcik) return Cevap("FİŞ BAŞLAT", 3);
            fisAcik = true;
            araToplam = odenen = 0;
            fisNo++;
            return Cevap("FİŞ BAŞLAT", 0, fisNo.ToString());
        }

        /// <summary>
        /// pluNo, name, barcode, deptId and weighable are ignored here, and only the rounded line
        /// total is kept, while the library's call sends the item line to the printer.
        /// </summary>
        public string PrintItem(int pluNo, decimal quantity, decimal price, string name, string barcode, int deptId, int weighable)
        {
            if (!Bagli) return Cevap("SATIŞ", 1);
            if (!fisAcik) return Cevap("SATIŞ", 2);
            araToplam += Math.Round(quantity * price, 2);
            return Cevap("SATIŞ", 0, T(araToplam));
        }

        /// <summary>
        /// paymentType and subType are ignored here: every payment only adds to one paid sum,
        /// whatever its type.
        /// </summary>
        public string PrintPayment(int paymentType, int subType, decimal amount)
        {
            if (!Bagli) return Cevap("ÖDEME", 1);
            if (!fisAcik) return Cevap("ÖDEME", 2);
            odenen += amount;
            return Cevap("ÖDEME", 0, T(araToplam), T(odenen));
        }

        /// <summary>Prints a whole receipt from its JSON: items, payments (a payment without amount pays the rest), then closes it.</summary>
        public string PrintJSONDocumentDeptOnly(string json)
        {
            if (!Bagli) return Cevap("JSON BELGE", 1);
            if (fisAcik) return Cevap("JSON BELGE", 3);
            JSONDocument belge = JsonConvert.DeserializeObject<JSONDocument>(json);
            PrintDocumentHeader();
            foreach (JSONItem kalem in belge.FiscalItems)
                PrintItem(kalem.Id, kalem.Quantity, kalem.Price, kalem.Name, kalem.Barcode, kalem.DeptId, kalem.Status);
            foreach (PaymentInfo odeme in belge.Payments)
                PrintPayment((int)odeme.Type, odeme.Index, odeme.PaidTotal > 0 ? odeme.PaidTotal : Math.Max(araToplam - odenen, 0));
            return CloseReceipt(false);
        }

        public string VoidReceipt()
        {
            if (!Bagli) return Cevap("FİŞ İPTAL", 1);
            if (!fisAcik) return Cevap("FİŞ İPTAL", 2);
            fisAcik = false;
            araToplam = odenen = 0;
            return Cevap("FİŞ İPTAL", 0, fisNo.ToString());
        }

        /// <summary>
        /// slipCopy is ignored here.
        /// </summary>
        public string CloseReceipt(bool slipCopy)
        {
            if (!Bagli) return Cevap("FİŞ KAPAT", 1);
            if (!fisAcik) return Cevap("FİŞ KAPAT", 2);
            if (odenen < araToplam) return Cevap("FİŞ KAPAT", 4, T(araToplam - odenen));
            fisAcik = false;
            gunlukToplam += araToplam;
            return Cevap("FİŞ KAPAT", 0, fisNo.ToString());
        }

        public string GetCurrencyInfo(int index)
        {
            if (!Bagli) return Cevap("DÖVİZ BİLGİSİ", 1);
            FCurrency doviz = dovizler.Find(d => d.ID == index);
            return doviz == null ? Cevap("DÖVİZ BİLGİSİ", 5) : Cevap("DÖVİZ BİLGİSİ", 0, doviz.Name, T(doviz.Rate));
        }

        /// <summary>
        /// krediler is never filled, so once connected this always answers error 5 here, whatever
        /// credit entries the device holds.
        /// </summary>
        public string GetCreditInfo(int index)
        {
            if (!Bagli) return Cevap("KREDİ BİLGİSİ", 1);
            return index < krediler.Count ? Cevap("KREDİ BİLGİSİ", 0, krediler[index]) : Cevap("KREDİ BİLGİSİ", 5);
        }

        /// <summary>Ends the day: gives the Z number and the day's total, then starts a new day.</summary>
        public string PrintZReport()
        {
            if (!Bagli) return Cevap("Z RAPORU", 1);
            if (fisAcik) return Cevap("Z RAPORU", 3);
            zNo++;
            string cevap = Cevap("Z RAPORU", 0, zNo.ToString(), T(gunlukToplam));
            gunlukToplam = 0;
            fisNo = 0;
            return cevap;
        }
    }
}
