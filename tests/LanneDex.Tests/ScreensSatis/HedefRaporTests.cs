/*
 * Reports the current month's sales targets through the target report filter screen. The result is
 * checked both as the tabbed grid of FormHedefRaporGorDatagrid and as the data behind the printed
 * report's preview. Each test writes a target into REPORT_TBL_RAPORHEDEF with one rep line in
 * REPORT_TBL_RAPORHEDEFDETAY. It then raises Btn_raporla_Click by reflection and takes the newest
 * report form from Application.OpenForms. Two tests place the target inside the month, so that
 * neither month end falls within its span.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using LanneDex.SatisOtomasyonSistemi;
using LanneDex.Tests.Start;
using Xunit;
using static LanneDex.Tests.Start.Yansima;

namespace LanneDex.Tests.ScreensSatis
{
    [Collection("Start")]
    public class HedefRaporTests
    {
        readonly BaslangicFixture fx;

        public HedefRaporTests(BaslangicFixture fx)
        {
            this.fx = fx;
            fx.Ayarla();
            FormMenu.AktifKullanici = fx.Kullanici("ali");
        }

        // Targets of the month against sales, as a table: one tab per target, one row per rep with target, sales and remainder.
        [Fact]
        public void HedeflerTabloyaRaporlanir()
        {
            FormMenu.TicariProgramTuru = 1;
            // This is the first day of the current month. The target ends on the day before next
            // month's first, which is the month's last day, for example the 1st to the 30th in a
            // 30-day month.
            DateTime bas = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // TAKIPTE 1 and ANA_HEDEF 1 make this a followed main target. The grid tab takes its
            // name from URUN_GRUP and HEDEF_TUR.
            int hedef = Convert.ToInt32(fx.Deger("OtomasyonSistemleri", "INSERT INTO REPORT_TBL_RAPORHEDEF (ADI,URUN_GRUP,HEDEF_TUR,TAKIPTE,ANA_HEDEF,TARIH_BAS,TARIH_BIT,SIRKETNO) VALUES ('H','GRUP','Net TL',1,1,'" +
                bas.ToString("yyyy-MM-dd") + "','" + bas.AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd") + "','001'); SELECT SCOPE_IDENTITY()"));
            // Rep P1 gets a target of 1000, the value expected in the first row's second cell.
            fx.Sql("OtomasyonSistemleri", "INSERT INTO REPORT_TBL_RAPORHEDEFDETAY (HEDEF_REF,ST_KOD,HEDEF) VALUES (" + hedef + ",'P1',1000)");
            using (var m = new Mesajlar())
            using (var f = Ekran.Ac<FormHedefRaporFiltresi>("Hedef Raporları"))
            {
                Olay(f, "Btn_raporla_Click");
                // The report opens as a separate form, so the newest one is taken from the open
                // forms.
                var rapor = Application.OpenForms.OfType<FormHedefRaporGorDatagrid>().Last();
                // The tab text is URUN_GRUP, a hyphen, then HEDEF_TUR. Single fails if that tab is
                // missing or appears twice.
                TabPage sayfa = rapor.TabControl1.TabPages.Cast<TabPage>().Single(p => p.Text == "GRUP-Net TL");
                DataGridView grid = sayfa.Controls.OfType<DataGridView>().Single();
                Assert.Equal(1000.0, Convert.ToDouble(grid.Rows[0].Cells[1].Value));
                // The report is closed by hand, because the using block disposes only the filter
                // form and Mesajlar.
                rapor.Close();
            }
        }

        // A target lying wholly inside the month (neither month end falls in it) is still reported in the table.
        [Fact]
        public void AyIcindekiHedefTabloyaRaporlanir()
        {
            FormMenu.TicariProgramTuru = 1;
            AyIcindeHedef("ICTABLO", "P2", 500);
            using (var m = new Mesajlar())
            using (var f = Ekran.Ac<FormHedefRaporFiltresi>("Hedef Raporları"))
            {
                Olay(f, "Btn_raporla_Click");
                var rapor = Application.OpenForms.OfType<FormHedefRaporGorDatagrid>().Last();
                TabPage sayfa = rapor.TabControl1.TabPages.Cast<TabPage>().Single(p => p.Text == "ICTABLO-Net TL");
                Assert.Equal(500.0, Convert.ToDouble(sayfa.Controls.OfType<DataGridView>().Single().Rows[0].Cells[1].Value));
                rapor.Close();
            }
        }

        // The printed report by product group also lists a target lying wholly inside the month.
        [Fact]
        public void AyIcindekiHedefRaporaYazilir()
        {
            FormMenu.TicariProgramTuru = 1;
            AyIcindeHedef("ICRAPOR", "P3", 700);
            using (var m = new Mesajlar())
            using (var f = Ekran.Ac<FormHedefRaporFiltresi>("Hedef Raporları"))
            {
                // This radio button makes Btn_raporla_Click build the printed report, which opens
                // in a form named OnizlemeFormu.
                Alan<RadioButton>(f, "RadioBtn_cr_rapor").Checked = true;
                Olay(f, "Btn_raporla_Click");
                // The preview form is found by its type name, and Last takes the newest one.
                Form onizleme = Application.OpenForms.Cast<Form>().Last(x => x.GetType().Name == "OnizlemeFormu");
                // The preview grid's DataSource is the DataTable the report is built from, and it
                // is read instead of the printed output.
                var tablo = (System.Data.DataTable)onizleme.Controls.OfType<DataGridView>().Single().DataSource;
                var satir = tablo.Rows.Cast<System.Data.DataRow>().Single(r => r["urun_grup"].ToString() == "ICRAPOR");
                Assert.Equal("P3", satir["st_kod"]);
                // The boxed hedef value is compared with the double 700.0, so the column must hold
                // a double and not some other numeric type.
                Assert.Equal(700.0, satir["hedef"]);
                onizleme.Close();
            }
        }

        /// <summary>A followed main target of the 2nd to the 20th of this month for one rep.</summary>
        void AyIcindeHedef(string grup, string plasiyer, int tutar)
        {
            // The 2nd of the month plus 18 days is the 20th. The span therefore starts after the
            // first day and ends before the last day of any month.
            DateTime bas = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 2);
            int hedef = Convert.ToInt32(fx.Deger("OtomasyonSistemleri", "INSERT INTO REPORT_TBL_RAPORHEDEF (ADI,URUN_GRUP,HEDEF_TUR,TAKIPTE,ANA_HEDEF,TARIH_BAS,TARIH_BIT,SIRKETNO) VALUES ('H','" + grup + "','Net TL',1,1,'" +
                bas.ToString("yyyy-MM-dd") + "','" + bas.AddDays(18).ToString("yyyy-MM-dd") + "','001'); SELECT SCOPE_IDENTITY()"));
            fx.Sql("OtomasyonSistemleri", "INSERT INTO REPORT_TBL_RAPORHEDEFDETAY (HEDEF_REF,ST_KOD,HEDEF) VALUES (" + hedef + ",'" + plasiyer + "'," + tutar + ")");
        }
    }
}
