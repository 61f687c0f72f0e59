using System.Data;
using DevExpress.XtraReports.UI;

namespace LanneDex.SatisOtomasyonSistemi
{
    /// <summary>Hedef raporu (ürün grubuna göre): "hedef" tablosunu gösterir.</summary>
    public class XtraReporthedefUrunegore : XtraReport
    {
        public DataSet hedefraporYazdirma1 = new DataSet("hedefraporYazdirma");

        public XtraReporthedefUrunegore()
        {
            DataSource = hedefraporYazdirma1;
            DataMember = "hedef";
        }
    }

    /// <summary>Hedef raporu (satış temsilcisine göre): "hedef" tablosunu gösterir.</summary>
    public class XtraReporthedefstyegore : XtraReporthedefUrunegore { }
}
