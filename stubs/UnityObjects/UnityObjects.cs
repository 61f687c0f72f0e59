// Stand-in for the Logo ERP object API (UnityObjects, the host program's COM interface): a plain in-memory host.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;

namespace UnityObjects
{
    public enum DataObjectType
    {
        doMaterial, doAccountsRP, doSalesOrderSlip, doSalesInvoice, doPurchInvoice, doSalesDispatch, doPurchDispatch,
        doMaterialSlip, doSafeDepositTrans, doARAPVoucher, doCQPnRoll, doBankVoucher, doSalesPriceItem, doPurchPriceItem
    }

    public interface ICollection
    {
        int Count { get; }
    }

    /// <summary>
    /// The host session: Connect, then UserLogin, then CompanyLogin. Posted objects are kept in Kayitlar
    /// for the life of the application object, and in Defter, the host's book that every session reads (Read).
    /// </summary>
    public class UnityApplication : IUnityApplication
    {
        bool bagli;
        string kullanici;
        int firmaNo;
        string sonHata = "";
        readonly Dictionary<DataObjectType, int> sayaclar = new Dictionary<DataObjectType, int>();
        static int sonLogicalRef;
        internal static readonly List<Data> Defter = new List<Data>();
        public List<Data> Kayitlar { get; } = new List<Data>();
        public bool ForWebUse { get; set; }
        internal bool FirmayaGirildi => firmaNo > 0;

        public bool Connect() { bagli = true; sonHata = ""; return true; }
        public void Disconnect() { CompanyLogout(); UserLogout(); bagli = false; }

        public bool UserLogin(string UserName, string Password)
        {
            if (!bagli) return Hata("Bağlantı yok.");
            if (string.IsNullOrEmpty(UserName)) return Hata("Kullanıcı adı verilmedi.");
            kullanici = UserName;
            return true;
        }

        public void UserLogout() { CompanyLogout(); kullanici = null; }

        public bool CompanyLogin(int FirmNr, int PeriodNr = 0)
        {
            if (kullanici == null) return Hata("Kullanıcı girişi yapılmadı.");
            if (FirmNr <= 0) return Hata("Firma numarası geçersiz: " + FirmNr);
            firmaNo = FirmNr;
            return true;
        }

        public void CompanyLogout() { firmaNo = 0; }

        public Data NewDataObject(DataObjectType DataObject) { return new Data(this, DataObject); }

        public string GetLastErrorString() { return sonHata; }

        /// <summary>Packs the time one byte a part: hour, minute, second, then a zero byte.</summary>
        public void PackTime(int h, int m, int s, ref object tm)
        {
            tm = (h << 24) | (m << 16) | (s << 8);
        }

        bool Hata(string mesaj) { sonHata = mesaj; return false; }

        internal string YeniNumara(DataObjectType tur)
        {
            sayaclar.TryGetValue(tur, out int n);
            sayaclar[tur] = ++n;
            return n.ToString("D8");
        }

        internal int YeniLogicalRef() { return System.Threading.Interlocked.Increment(ref sonLogicalRef); }
    }

    /// <summary>One business object. Post checks the fields of the table below and records the object;
    /// an object read back (Read) or posted before keeps its INTERNAL_REFERENCE, and its Post updates that record.</summary>
    public class Data
    {
        // Header fields that must hold a value, and "LINES.FIELD": at least one line with that field.
        static readonly Dictionary<DataObjectType, string[]> GerekliAlanlar = new Dictionary<DataObjectType, string[]>
        {
            { DataObjectType.doSalesOrderSlip, new[] { "ARP_CODE", "DATE", "TRANSACTIONS.MASTER_CODE" } },
            { DataObjectType.doSalesInvoice, new[] { "ARP_CODE", "DATE", "TRANSACTIONS.MASTER_CODE" } },
            { DataObjectType.doPurchInvoice, new[] { "ARP_CODE", "DATE", "TRANSACTIONS.MASTER_CODE" } },
            { DataObjectType.doSalesDispatch, new[] { "ARP_CODE", "DATE", "TRANSACTIONS.MASTER_CODE" } },
            { DataObjectType.doPurchDispatch, new[] { "ARP_CODE", "DATE", "TRANSACTIONS.MASTER_CODE" } },
            { DataObjectType.doMaterialSlip, new[] { "DATE", "TRANSACTIONS.ITEM_CODE" } },
            { DataObjectType.doMaterial, new[] { "CODE" } },
            { DataObjectType.doAccountsRP, new[] { "CODE" } },
            { DataObjectType.doSafeDepositTrans, new[] { "SD_CODE", "DATE", "AMOUNT" } },
            { DataObjectType.doARAPVoucher, new[] { "DATE", "TRANSACTIONS.ARP_CODE" } },
            { DataObjectType.doCQPnRoll, new[] { "DATE" } },
            { DataObjectType.doBankVoucher, new[] { "DATE" } },
            { DataObjectType.doSalesPriceItem, new[] { "OWNER_CODE", "PRICE" } },
            { DataObjectType.doPurchPriceItem, new[] { "OWNER_CODE", "PRICE" } },
        };

        readonly UnityApplication uygulama;
        public DataObjectType Tur { get; }
        public DataFields DataFields { get; private set; } = new DataFields();
        public ValidateErrors ValidateErrors { get; } = new ValidateErrors();
        public string ErrorDesc { get; private set; } = "";
        public string ErrorDescDetail { get; private set; } = "";

        internal Data(UnityApplication uygulama, DataObjectType tur) { this.uygulama = uygulama; Tur = tur; }

        public void New()
        {
            DataFields = new DataFields();
            ValidateErrors.Temizle();
            ErrorDesc = ErrorDescDetail = "";
        }

        public bool Post()
        {
            ValidateErrors.Temizle();
            ErrorDesc = ErrorDescDetail = "";
            if (!uygulama.FirmayaGirildi)
                ValidateErrors.Ekle("Firmaya giriş yapılmadı.");
            foreach (string alan in GerekliAlanlar[Tur])
            {
                int nokta = alan.IndexOf('.');
                if (nokta < 0)
                {
                    if (Bos(DataFields.Bul(alan)?.Value)) ValidateErrors.Ekle(alan + " alanı boş olamaz.");
                }
                else
                {
                    Lines satirlar = DataFields.Bul(alan.Substring(0, nokta))?.Lines;
                    string satirAlani = alan.Substring(nokta + 1);
                    if (satirlar == null || !satirlar.Satirlar.Any(s => !Bos(s.Bul(satirAlani)?.Value)))
                        ValidateErrors.Ekle("En az bir satırda " + satirAlani + " alanı dolu olmalı.");
                }
            }
            if (ValidateErrors.Count > 0)
            {
                ErrorDesc = "Kayıt yapılamadı.";
                ErrorDescDetail = string.Join(" ", Enumerable.Range(0, ValidateErrors.Count).Select(i => ValidateErrors[i].Error));
                return false;
            }
            foreach (Field alan in DataFields.Alanlar.Where(a => "~".Equals(a.Value)).ToList())
                alan.Value = uygulama.YeniNumara(Tur);
            Field no = DataFields.FieldByName("NUMBER");
            if (Bos(no.Value)) no.Value = uygulama.YeniNumara(Tur);
            Field referans = DataFields.FieldByName("INTERNAL_REFERENCE");
            lock (UnityApplication.Defter)
            {
                int kayit = KayitSirasi(UnityApplication.Defter, referans.Value);
                if (kayit >= 0)
                {
                    UnityApplication.Defter[kayit] = this;
                    int oturumda = KayitSirasi(uygulama.Kayitlar, referans.Value);
                    if (oturumda >= 0) uygulama.Kayitlar[oturumda] = this;
                    return true;
                }
                referans.Value = uygulama.YeniLogicalRef();
                uygulama.Kayitlar.Add(this);
                UnityApplication.Defter.Add(this);
            }
            return true;
        }

        /// <summary>Reads the posted object of this type with that reference (INTERNAL_REFERENCE) into a copy of its fields.</summary>
        public bool Read(int DataReference)
        {
            New();
            lock (UnityApplication.Defter)
            {
                int kayit = KayitSirasi(UnityApplication.Defter, DataReference);
                if (!uygulama.FirmayaGirildi || kayit < 0)
                {
                    ErrorDesc = "Kayıt okunamadı: " + DataReference;
                    return false;
                }
                DataFields = UnityApplication.Defter[kayit].DataFields.Kopya();
            }
            return true;
        }

        int KayitSirasi(List<Data> kayitlar, object referans) =>
            kayitlar.FindIndex(k => k.Tur == Tur && Equals(k.DataFields.Bul("INTERNAL_REFERENCE")?.Value, referans));

        static bool Bos(object deger) { return deger == null || deger is DBNull || (deger is string s && s.Trim().Length == 0); }

        /// <summary>Writes the object's fields, lines included, as XML to the file (a relative name is taken under the first argument).</summary>
        public void ExportToXML(string ExportCode, string FileName)
        {
            var ayar = new XmlWriterSettings { Indent = true };
            using (XmlWriter w = XmlWriter.Create(Path.Combine(ExportCode ?? "", FileName), ayar))
            {
                w.WriteStartElement("DATA_OBJECT");
                w.WriteAttributeString("TYPE", Tur.ToString());
                AlanlariYaz(w, DataFields);
                w.WriteEndElement();
            }
        }

        static void AlanlariYaz(XmlWriter w, DataFields alanlar)
        {
            foreach (Field alan in alanlar.Alanlar)
            {
                w.WriteStartElement(alan.Name);
                if (alan.Lines != null && alan.Lines.Count > 0)
                    foreach (DataFields satir in alan.Lines.Satirlar)
                    {
                        w.WriteStartElement("LINE");
                        AlanlariYaz(w, satir);
                        w.WriteEndElement();
                    }
                else
                    w.WriteString(Convert.ToString(alan.Value is DateTime t ? t.ToString("s") : alan.Value, CultureInfo.InvariantCulture));
                w.WriteEndElement();
            }
        }
    }

    /// <summary>The fields of an object or of one line, by name (case-insensitive); FieldByName makes a missing field.</summary>
    public class DataFields
    {
        readonly Dictionary<string, Field> alanlar = new Dictionary<string, Field>(StringComparer.OrdinalIgnoreCase);
        readonly List<Field> sira = new List<Field>();
        internal IEnumerable<Field> Alanlar => sira;

        public Field FieldByName(string name)
        {
            if (!alanlar.TryGetValue(name, out Field alan))
            {
                alan = new Field(name);
                alanlar.Add(name, alan);
                sira.Add(alan);
            }
            return alan;
        }

        internal Field Bul(string name) { alanlar.TryGetValue(name, out Field alan); return alan; }

        internal DataFields Kopya()
        {
            var kopya = new DataFields();
            foreach (Field alan in sira)
            {
                Field yeni = kopya.FieldByName(alan.Name);
                yeni.Value = alan.Value;
                foreach (DataFields satir in alan.Lines.Satirlar) yeni.Lines.Satirlar.Add(satir.Kopya());
            }
            return kopya;
        }
    }

    public class Field
    {
        Lines satirlar;
        internal Field(string name) { Name = name; }
        public string Name { get; }
        public object Value { get; set; }
        public Lines Lines => satirlar ?? (satirlar = new Lines());
    }

    public class Lines : ILines
    {
        internal readonly List<DataFields> Satirlar = new List<DataFields>();
        public int Count => Satirlar.Count;
        public DataFields this[int index] => Satirlar[index];

        public bool AppendLine() { Satirlar.Add(new DataFields()); return true; }
        public bool DeleteLine(int index) { Satirlar.RemoveAt(index); return true; }

        /// <summary>Adds a serial/lot to the last line's SL_DETAILS lines.</summary>
        public bool AddSeriLots(string slCode, double amount, string locCode = "", short lOMtd = -1)
        {
            if (Satirlar.Count == 0) return false;
            Lines lotlar = Satirlar[Satirlar.Count - 1].FieldByName("SL_DETAILS").Lines;
            lotlar.AppendLine();
            DataFields lot = lotlar[lotlar.Count - 1];
            lot.FieldByName("SL_CODE").Value = slCode;
            lot.FieldByName("QUANTITY").Value = amount;
            lot.FieldByName("LOCATION_CODE").Value = locCode;
            return true;
        }
    }

    public class ValidateError
    {
        public int ID { get; internal set; }
        public string Error { get; internal set; }
    }

    public class ValidateErrors : ICollection
    {
        readonly List<ValidateError> hatalar = new List<ValidateError>();
        public int Count => hatalar.Count;
        public ValidateError this[int index] => hatalar[index];
        internal void Temizle() { hatalar.Clear(); }
        internal void Ekle(string hata) { hatalar.Add(new ValidateError { ID = hatalar.Count + 1, Error = hata }); }
    }
}
