using System;
using System.Data;
using System.Linq;
using LanneDex.ExcelReportEngine;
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
    }
}
