using System;
using System.Linq;
using System.Windows.Forms;
using LanneDex.DepoOtomasyonSistemi;
using LanneDex.Tests.Start;
using Xunit;
using static LanneDex.Tests.Start.Yansima;

namespace LanneDex.Tests.ScreensSatis
{
    [Collection("Start")]
    public class AracYuklemeTests
    {
        readonly BaslangicFixture fx;

        public AracYuklemeTests(BaslangicFixture fx)
        {
            this.fx = fx;
            fx.Ayarla();
            FormMenu.AktifKullanici = fx.Kullanici("ali");
            FormMenu.TicariProgramTuru = 1;
        }

        // A not yet loaded invoice is listed with its amount; ticked and loaded, its lines go to the loading and the invoice leaves the list.
        [Fact]
        public void FaturaListelenirVeYuklemeyeEklenir()
        {
            fx.Sql("LOGO", "INSERT INTO LG_001_CLCARD (CODE,DEFINITION_,CITY,TOWN,ADDR1,ADDR2) VALUES ('Y1','Yükleme Cari','Ankara','Çankaya','A1','A2')");
            int cari = Convert.ToInt32(fx.Deger("LOGO", "SELECT MAX(LOGICALREF) FROM LG_001_CLCARD"));
            int fat = Convert.ToInt32(fx.Deger("LOGO", "INSERT INTO LG_001_01_INVOICE (CLIENTREF,CANCELLED,DATE_,FICHENO,GENEXP1,GENEXP2,GENEXP3,GENEXP4,TRNET,TRCODE,SHIPINFOREF) VALUES (" + cari +
                ",0,'" + DateTime.Today.ToString("yyyy-MM-dd") + "','YF1','','','','',250,8,0); SELECT SCOPE_IDENTITY()"));
            fx.Sql("LOGO", "INSERT INTO LG_001_ITEMS (CODE,NAME,CARDTYPE) VALUES ('YM1','Yüklenen',1)");
            int stok = Convert.ToInt32(fx.Deger("LOGO", "SELECT MAX(LOGICALREF) FROM LG_001_ITEMS"));
            fx.Sql("LOGO", "INSERT INTO LG_001_01_STLINE (INVOICEREF,STOCKREF,CLIENTREF,LINETYPE,TRCODE,CANCELLED,AMOUNT,TOTAL,UINFO1,UINFO2,DATE_) VALUES (" + fat + "," + stok + "," + cari + ",0,8,0,5,250,1,1,'" + DateTime.Today.ToString("yyyy-MM-dd") + "')");
            using (var m = new Mesajlar())
            using (var f = new FormAracYukleme { gelenemirid = 7 })
            {
                f.Show();
                Alan<RadioButton>(f, "radioButtonFatura").Checked = true;
                var liste = Alan<DataGridView>(f, "dataGridViewYuklenmemis");
                DataGridViewRow satir = liste.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[1].Value.ToString() == "YF1");
                Assert.Equal(250.0, Convert.ToDouble(satir.Cells[8].Value));
                satir.Cells[2].Value = "1";
                Olay(f, "buttonSeciliYukle_Click");
                var yuklenen = fx.Sql("LOGO", "SELECT FISNO,YUKLEME_DURUM,TUR,FIS_LOGREF FROM OtomasyonSistemleri.DBO.TBL_MOBIL_YUKLEMELER");
                Assert.True(yuklenen.Rows.Count == 1, string.Join(",", yuklenen.Rows.Cast<System.Data.DataRow>().Select(r => string.Join("/", r.ItemArray))));
                Assert.DoesNotContain(liste.Rows.Cast<DataGridViewRow>(), r => r.Cells[1].Value?.ToString() == "YF1");
                Assert.Contains(Alan<DataGridView>(f, "dataGridViewYuklenen").Rows.Cast<DataGridViewRow>(), r => r.Cells[0].Value.ToString() == "YF1");
            }
        }
    }
}
