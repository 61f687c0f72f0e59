// Stand-in for DevExpress XtraReports (outside renderer, not served): a report holds its bands and data; preview and print show its data rows plainly.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using DevExpress.Renderers;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public abstract class Band : Component
    {
        public float HeightF { get; set; }
        public string Name { get; set; }
        public PaddingInfo Padding { get; set; } = new PaddingInfo();
        public TextAlignment TextAlignment { get; set; }
    }
    public class DetailBand : Band { }
    public class TopMarginBand : Band { }
    public class BottomMarginBand : Band { }

    public class BandCollection : Collection<Band>
    {
        public void AddRange(Band[] bands) { foreach (var b in bands) Add(b); }
        public Band this[string name] => this.FirstOrDefault(b => b.Name == name);
    }

    /// <summary>A report: its detail repeats once a row of DataSource/DataMember; what it shows is those rows.</summary>
    public class XtraReport : Component, ISupportInitialize
    {
        public BandCollection Bands { get; } = new BandCollection();
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public string Version { get; set; }
        public string Name { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        DataTable Tablo() { var t = VeriOkuyucu.Tablo(DataSource, DataMember).Copy(); t.TableName = Baslik; return t; }
        string Baslik => Name ?? GetType().Name;
        public void ShowRibbonPreview() => OnizlemeFormu.Goster(Tablo(), Baslik);
        public void Print() => OnizlemeFormu.Yazdir(Tablo(), Baslik, false);
    }
}
