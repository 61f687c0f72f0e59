using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LanneDex.ExcelReportEngine;
using LanneDex.Tests.ScreensSatis;
using LanneDex.Tests.Start;
using Xunit;

namespace LanneDex.Tests.ScreensOzelRapor
{
    /// <summary>The Excel report engine's Netsis customer risk analysis on customer cards and movements of the Netsis stand-in.</summary>
    [Collection("Start")]
    public class ExcelRaporMotoruTests
    {
        public ExcelRaporMotoruTests(BaslangicFixture fx)
        {
            fx.Ayarla();
            FormMenu.TicariProgramTuru = 3;
            FormMenu.SirketNo = "NETSIS";
        }

        // Customers in the code range get their balance, the overdue part of it and the balance's average due date; a customer
        // outside the range is left out.
        [Fact]
        public void RiskAnaliziAraliktakiCarilerinBakiyeVeGecikmesiniYazar()
        {
            string eski = DateTime.Today.AddDays(-10).ToString("yyyy-MM-dd"), yeni = DateTime.Today.AddDays(20).ToString("yyyy-MM-dd");
            foreach (string k in new[] {
                "INSERT INTO NETSIS.DBO.TBLCASABIT (CARI_KOD, CARI_ISIM, PLASIYER_KODU, GRUP_KODU) VALUES ('R01', 'Risk Bir', 'P1', 'G1')",
                "INSERT INTO NETSIS.DBO.TBLCASABIT (CARI_KOD, CARI_ISIM, PLASIYER_KODU, GRUP_KODU) VALUES ('R02', 'Risk İki', 'P1', 'G1')",
                "INSERT INTO NETSIS.DBO.TBLCASABIT (CARI_KOD, CARI_ISIM, PLASIYER_KODU, GRUP_KODU) VALUES ('R09', 'Aralık Dışı', 'P1', 'G1')",
                $"INSERT INTO NETSIS.DBO.TBLCAHAR (CARI_KOD, BORC, ALACAK, TARIH, VADE_TARIHI) VALUES ('R01', 100, 0, '{eski}', '{eski}')",
                $"INSERT INTO NETSIS.DBO.TBLCAHAR (CARI_KOD, BORC, ALACAK, TARIH, VADE_TARIHI) VALUES ('R01', 0, 30, '{eski}', '{eski}')",
                $"INSERT INTO NETSIS.DBO.TBLCAHAR (CARI_KOD, BORC, ALACAK, TARIH, VADE_TARIHI) VALUES ('R02', 50, 0, '{eski}', '{yeni}')" })
                Kutuphanem.sqlsorgularım.sqlkomutcalistir(k);

            using (var f = new FormExcelReportEngine())
            {
                DataTable t = f.CariHesapDetayliRiskAnaliziNetsis("R01", "R02", "", "", "P1", "");
                Assert.Equal(new[] { "R01", "R02" }, t.Rows.Cast<DataRow>().Select(r => r["Cari Kodu"].ToString()));
                Assert.Equal(70.0, t.Rows[0]["Bakiye"]);
                Assert.Equal(70.0, t.Rows[0]["Vadesi Geçen Tutar"]);
                Assert.Equal(0.0, t.Rows[1]["Vadesi Geçen Tutar"]);
                Assert.Equal(DateTime.Today.AddDays(20), t.Rows[1]["Bakiye Ortalama Vade"]);
            }
        }

        /// <summary>Types the text into the engine's grid cell as a user does and lets the grid show the sheet again.</summary>
        static DataGridView Yaz(FormExcelReportEngine form, int satir, int kolon, string metin)
        {
            DataGridView grid = Yansima.Alan<DevExpress.XtraSpreadsheet.SpreadsheetControl>(form, "spreadsheetControl1").Controls.OfType<DataGridView>().Single();
            grid.CurrentCell = grid[kolon, satir];
            grid.BeginEdit(true);
            grid.EditingControl.Text = metin;
            grid.EndEdit();
            Application.DoEvents();
            return grid;
        }

        // A bank-line sum typed as an ENGINE_ formula is calculated: the uncancelled lines of March.
        [Fact]
        public void YazilanEngineFormuluHesaplanir()
        {
            Kutuphanem.sqlsorgularım.sqlkomutcalistir("INSERT INTO LG_001_01_BNFLINE (TRNET, CANCELLED, DATE_) VALUES (150, 0, '2031-03-05'), (25, 0, '2031-03-20'), (99, 1, '2031-03-06'), (7, 0, '2031-04-01')");
            using (var form = Ekran.Ac<FormExcelReportEngine>("Excel Rapor Geliştirme"))
            {
                DataGridView grid = Yaz(form, 0, 0, "=ENGINE_LOGOBANKAHAREKETGETIR(\"01.03.2031\";\"31.03.2031\";1;1;1)");
                Assert.Equal(175.0, Yansima.Alan<DevExpress.XtraSpreadsheet.SpreadsheetControl>(form, "spreadsheetControl1").Document.Worksheets[0].Cells["A1"].Value.NumericValue);
                Assert.Equal("175", grid[0, 0].Value);
            }
        }

        // A custom function that throws (here called without its required arguments) leaves an error value in its cell.
        [Fact]
        public void HataVerenFonksiyonHucreyeHataDegeriYazar()
        {
            using (var form = Ekran.Ac<FormExcelReportEngine>("Excel Rapor Geliştirme"))
            {
                DataGridView grid = Yaz(form, 0, 0, "=ENGINE_LOGOBANKAHAREKETGETIR()");
                Assert.Equal("#VALUE!", grid[0, 0].Value);
            }
        }

        // A service-line sum typed without its optional document types counts the lines of every type: May's 120 less a 20 return.
        [Fact]
        public void HizmetToplamiEvrakTipiVerilmedenHesaplanir()
        {
            Kutuphanem.sqlsorgularım.sqlkomutcalistir("INSERT INTO LG_001_SRVCARD (CODE,DEFINITION_) VALUES ('HZ39','Nakliye')");
            Kutuphanem.sqlsorgularım.sqlkomutcalistir("INSERT INTO LG_001_01_STLINE (STOCKREF,TRCODE,VATMATRAH,CANCELLED,LINETYPE,DATE_) VALUES " +
                "((SELECT LOGICALREF FROM LG_001_SRVCARD WHERE CODE='HZ39'), 9, 120, 0, 0, '2032-05-05'), ((SELECT LOGICALREF FROM LG_001_SRVCARD WHERE CODE='HZ39'), 3, 20, 0, 0, '2032-05-20')");
            using (var form = Ekran.Ac<FormExcelReportEngine>("Excel Rapor Geliştirme"))
            {
                Yaz(form, 0, 0, "=ENGINE_LOGOHIZMETBILGIGETIR(\"01.05.2032\";\"31.05.2032\";1;1;1)");
                Assert.Equal(100.0, Yansima.Alan<DevExpress.XtraSpreadsheet.SpreadsheetControl>(form, "spreadsheetControl1").Document.Worksheets[0].Cells["A1"].Value.NumericValue);
            }
        }
    }
}
