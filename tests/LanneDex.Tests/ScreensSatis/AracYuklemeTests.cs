/*
 * Exercises the vehicle-loading screen FormAracYukleme and one shipment-report save. Each test
 * seeds invoices, orders or dispatch notes into the LOGO or NETSIS database through the fixture's
 * SQL helpers, opens the form and ticks a document type. It then checks which documents the
 * unloaded grid lists and which rows reach TBL_MOBIL_YUKLEMELER. All tests share one
 * BaslangicFixture and its databases, so rows a test leaves behind are seen by the others; the
 * order and Netsis tests remove their loading rows for that reason. Static FormMenu settings are
 * set again in the constructor, which xUnit runs before every test.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using LanneDex.DepoOtomasyonSistemi;
using LanneDex.Tests.Start;
using Xunit;
using static LanneDex.Tests.Start.Yansima;

namespace LanneDex.Tests.ScreensSatis
{
    /// <summary>
    /// xUnit runs the classes of one collection one after another with the same fixture instance,
    /// so the static FormMenu state and the shared databases are never changed by two tests at
    /// once.
    /// </summary>
    [Collection("Start")]
    public class AracYuklemeTests
    {
        readonly BaslangicFixture fx;

        public AracYuklemeTests(BaslangicFixture fx)
        {
            this.fx = fx;
            fx.Ayarla();
            // The user and program type are static, so they are set per test; the Netsis test
            // changes TicariProgramTuru to 3, and without this line a later test would keep that
            // value.
            FormMenu.AktifKullanici = fx.Kullanici("ali");
            FormMenu.TicariProgramTuru = 1;
        }

        // A not yet loaded invoice is listed with its amount; ticked by hand and loaded, its lines go to the loading, the invoice leaves the list
        // and the loaded list shows it once with its amount.
        [Fact]
        public void FaturaListelenirVeYuklemeyeEklenir()
        {
            fx.Sql("LOGO", "INSERT INTO LG_001_CLCARD (CODE,DEFINITION_,CITY,TOWN,ADDR1,ADDR2) VALUES ('Y1','Yükleme Cari','Ankara','Çankaya','A1','A2')");
            // The card's reference is read back as the highest LOGICALREF, which is the row just
            // inserted while nothing else writes to the table.
            int cari = Convert.ToInt32(fx.Deger("LOGO", "SELECT MAX(LOGICALREF) FROM LG_001_CLCARD"));
            // Header with net total 250, TRCODE 8 and today's date; SCOPE_IDENTITY in the same
            // batch returns the new invoice's reference.
            int fat = Convert.ToInt32(fx.Deger("LOGO", "INSERT INTO LG_001_01_INVOICE (CLIENTREF,CANCELLED,DATE_,FICHENO,GENEXP1,GENEXP2,GENEXP3,GENEXP4,TRNET,TRCODE,SHIPINFOREF) VALUES (" + cari +
                ",0,'" + DateTime.Today.ToString("yyyy-MM-dd") + "','YF1','','','','',250,8,0); SELECT SCOPE_IDENTITY()"));
            fx.Sql("LOGO", "INSERT INTO LG_001_ITEMS (CODE,NAME,CARDTYPE) VALUES ('YM1','Yüklenen',1)");
            int stok = Convert.ToInt32(fx.Deger("LOGO", "SELECT MAX(LOGICALREF) FROM LG_001_ITEMS"));
            // Two lines of 100 and 150 add up to the header's 250, and each line should become one
            // loading row, hence the count of 2 checked below.
            foreach (string tutar in new[] { "100", "150" })
                fx.Sql("LOGO", "INSERT INTO LG_001_01_STLINE (INVOICEREF,STOCKREF,CLIENTREF,LINETYPE,TRCODE,CANCELLED,AMOUNT,TOTAL,UINFO1,UINFO2,DATE_) VALUES (" + fat + "," + stok + "," + cari + ",0,8,0,5," + tutar + ",1,1,'" + DateTime.Today.ToString("yyyy-MM-dd") + "')");
            using (var m = new Mesajlar())
            using (var f = new FormAracYukleme { gelenemirid = 7 })
            {
                f.Show();
                // Ticking the invoice type fills the unloaded grid, where Cells[1] holds the fiche
                // number, Cells[2] the tick box and Cells[8] the amount.
                Alan<RadioButton>(f, "radioButtonFatura").Checked = true;
                var liste = Alan<DataGridView>(f, "dataGridViewYuklenmemis");
                // Single throws when YF1 is listed zero times or more than once, so this also
                // checks that the invoice appears exactly once.
                DataGridViewRow satir = liste.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[1].Value.ToString() == "YF1");
                Assert.Equal(250.0, Convert.ToDouble(satir.Cells[8].Value));
                // ticked as a click does: the check box's edit is committed
                liste.CurrentCell = satir.Cells[2];
                // DataGridView keeps an edited check box value in its editor until EndEdit commits
                // it into the cell, so the cell is made current and put into edit mode before the
                // value is set.
                liste.BeginEdit(true);
                ((IDataGridViewEditingCell)satir.Cells[2]).EditingCellFormattedValue = true;
                liste.NotifyCurrentCellDirty(true);
                liste.EndEdit();
                Olay(f, "buttonSeciliYukle_Click");
                var yuklenen = fx.Sql("LOGO", "SELECT FISNO,YUKLEME_DURUM,TUR,FIS_LOGREF FROM OtomasyonSistemleri.DBO.TBL_MOBIL_YUKLEMELER");
                // The failure message lists each loading row's values joined by slashes, so a
                // wrong count shows what was written.
                Assert.True(yuklenen.Rows.Count == 2, string.Join(",", yuklenen.Rows.Cast<System.Data.DataRow>().Select(r => string.Join("/", r.ItemArray))));
                Assert.DoesNotContain(liste.Rows.Cast<DataGridViewRow>(), r => r.Cells[1].Value?.ToString() == "YF1");
                // The loaded grid has the fiche number in Cells[0]; Single checks that the two
                // loading rows show as one invoice, with the header total of 250 in the Tutar
                // column.
                DataGridViewRow yuklenenSatir = Alan<DataGridView>(f, "dataGridViewYuklenen").Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == "YF1");
                Assert.Equal(250.0, Convert.ToDouble(yuklenenSatir.Cells["Tutar"].Value));
            }
        }

        // An order waiting for loading (STATUS 4, part shipped) is found by the filter; loaded, its open line goes to the loading with the open quantity.
        [Fact]
        public void SiparisFiltreyleListelenirVeYuklemeyeEklenir()
        {
            string bugun = DateTime.Today.ToString("yyyy-MM-dd");
            fx.Sql("LOGO", "INSERT INTO LG_001_CLCARD (CODE,DEFINITION_,CITY,TOWN,ADDR1,ADDR2) VALUES ('S1','Sipariş Cari','İzmir','Bornova','B1','B2')");
            int cari = Convert.ToInt32(fx.Deger("LOGO", "SELECT MAX(LOGICALREF) FROM LG_001_CLCARD"));
            // Order header with STATUS 4 and net total 300; SCOPE_IDENTITY gives its reference,
            // used below to find its loading rows.
            int fis = Convert.ToInt32(fx.Deger("LOGO", "INSERT INTO LG_001_01_ORFICHE (CLIENTREF,CANCELLED,DATE_,FICHENO,GENEXP1,GENEXP2,GENEXP3,GENEXP4,TRNET,TRCODE,SHIPINFOREF,STATUS) VALUES (" + cari +
                ",0,'" + bugun + "','YS1','','','','',300,1,0,4); SELECT SCOPE_IDENTITY()"));
            fx.Sql("LOGO", "INSERT INTO LG_001_ITEMS (CODE,NAME,CARDTYPE) VALUES ('YM2','Sipariş Malı',1)");
            int stok = Convert.ToInt32(fx.Deger("LOGO", "SELECT MAX(LOGICALREF) FROM LG_001_ITEMS"));
            // AMOUNT 10 with SHIPPEDAMOUNT 4 leaves 10 − 4 = 6 open, which is the MIKTAR expected
            // after loading.
            fx.Sql("LOGO", "INSERT INTO LG_001_01_ORFLINE (ORDFICHEREF,STOCKREF,CLIENTREF,LINETYPE,LINENO_,TRCODE,CANCELLED,AMOUNT,SHIPPEDAMOUNT,TOTAL,UINFO1,UINFO2,VATAMNT,VATMATRAH) VALUES (" + fis + "," + stok + "," + cari + ",0,1,1,0,10,4,300,1,1,54,300)");
            using (var m = new Mesajlar())
            using (var f = new FormAracYukleme { gelenemirid = 8 })
            {
                // The filter text is set before the form is shown, so the order list produced when
                // the order type is ticked is already narrowed to YS1.
                Alan<TextBox>(f, "textBoxFiltre").Text = "YS1";
                f.Show();
                Alan<RadioButton>(f, "radioButtonSiparis").Checked = true;
                var liste = Alan<DataGridView>(f, "dataGridViewYuklenmemis");
                DataGridViewRow satir = liste.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[1].Value.ToString() == "YS1");
                // Here the tick is set directly on the cell value, not through an editing commit
                // as in the invoice test.
                satir.Cells[2].Value = "1";
                Olay(f, "buttonSeciliYukle_Click");
                // The loading rows are read before they are deleted, so the assertions can run
                // after the cleanup.
                var yuklenen = fx.Sql("LOGO", "SELECT MIKTAR FROM OtomasyonSistemleri.DBO.TBL_MOBIL_YUKLEMELER WHERE TUR=2 AND FIS_LOGREF=" + fis);
                // the invoice test counts every loading row
                fx.Sql("LOGO", "DELETE FROM OtomasyonSistemleri.DBO.TBL_MOBIL_YUKLEMELER WHERE TUR=2 AND FIS_LOGREF=" + fis);
                // m.Metinler are joined into the failure message, so a missing loading row shows
                // the texts the form produced.
                Assert.True(yuklenen.Rows.Count == 1, string.Join("", m.Metinler));
                Assert.Equal(6.0, Convert.ToDouble(yuklenen.Rows[0]["MIKTAR"]));
            }
        }

        // A shipment saved a second time books its driver's allowance once, not once per save.
        [Fact]
        public void SevkiyatIkinciKezKaydedilinceSoforHarciBirKezBorclanir()
        {
            // Driver row tied to the current company number; SCOPE_IDENTITY gives its id for the
            // shipment's SOFOR1.
            int sofor = Convert.ToInt32(fx.Deger("LOGO", "INSERT INTO OtomasyonSistemleri.DBO.TBL_MOBIL_SOFORLER (KODU,ADI,FIRMNR) VALUES ('SF1','Şoför','" + FormMenu.SirketNo + "'); SELECT SCOPE_IDENTITY()"));
            // Shipment fiche with driver allowance 100, the amount expected as the single debit.
            int sevk = Convert.ToInt32(fx.Deger("LOGO", "INSERT INTO OtomasyonSistemleri.DBO.TBL_DEPO_SEVKIYATLARFIS (TARIH,NO,SOFOR1,SEVKIYATHARCI) VALUES ('" + DateTime.Today.ToString("yyyy-MM-dd") +
                "','SVK0001'," + sofor + ",100); SELECT SCOPE_IDENTITY()"));
            using (var m = new Mesajlar())
            using (var liste = new LanneDex.DepoIsleyisSistemi.FormSevkiyatRaporlari())
            {
                liste.Show();
                // Two separate report forms open the same shipment and each saves once, which is
                // the repeated save under test.
                for (int i = 0; i < 2; i++)
                    using (var f = new LanneDex.DepoIsleyisSistemi.FormSevkiyatRaporu { gelenid = sevk })
                    {
                        f.Show();
                        Cagir(f, "Kaydet");
                    }
                // The ledger rows are taken by shipment id: exactly one row with BORC 100 is
                // expected, not one per save.
                var borc = fx.Sql("LOGO", "SELECT BORC FROM OtomasyonSistemleri.DBO.TBL_DEPO_SOFORCARIHAREKETLERI WHERE SEVKIYATFISID=" + sevk);
                Assert.True(borc.Rows.Count == 1, borc.Rows.Count + " " + string.Join("", m.Metinler));
                Assert.Equal(100m, Convert.ToDecimal(borc.Rows[0]["BORC"]));
            }
        }

        // Netsis: a sales dispatch note already given to a loading (TUR 4) leaves the list of dispatch notes; one not yet loaded stays.
        [Fact]
        public void NetsisYuklenmisIrsaliyeListedenCikar()
        {
            // Switches to Netsis: company and database name become NETSIS and BaglantilariAyarla
            // is called after the change, before the form is opened.
            FormMenu.TicariProgramTuru = 3;
            FormMenu.SirketNo = FormMenu.TicariSqlDatabaseName = "NETSIS";
            FormMenu.BaglantilariAyarla();
            // Branch 1 matches SUBE_KODU 1 of the seeded notes.
            FormMenu.AktifKullanici.NetsisSube = "1";
            string bugun = DateTime.Today.ToString("yyyy-MM-dd");
            // Two sales dispatch notes for the same account dated today, YIR1 for 80 and YIR2 for
            // 90.
            fx.Sql("NETSIS", "INSERT INTO TBLFATUIRS (CARI_KODU,FTIRSIP,FATIRS_NO,SUBE_KODU,TARIH,GENELTOPLAM) VALUES ('YI1','3','YIR1',1,'" + bugun + "',80),('YI1','3','YIR2',1,'" + bugun + "',90)");
            // The stock line id of YIR1 is kept to point the loading row at it through LINELOGREF.
            int satir = Convert.ToInt32(fx.Deger("NETSIS", "INSERT INTO TBLSTHAR (STOK_KODU,FISNO,STHAR_ACIKLAMA,STHAR_FTIRSIP,STHAR_GCMIK,SUBE_KODU) VALUES ('YIM','YIR1','YI1','3',2,1); SELECT SCOPE_IDENTITY()"));
            fx.Sql("NETSIS", "INSERT INTO TBLSTHAR (STOK_KODU,FISNO,STHAR_ACIKLAMA,STHAR_FTIRSIP,STHAR_GCMIK,SUBE_KODU) VALUES ('YIM','YIR2','YI1','3',3,1)");
            // A TUR 4 loading row for YIR1 only, so YIR1 counts as loaded and YIR2 does not.
            fx.Sql("NETSIS", "INSERT INTO OtomasyonSistemleri.DBO.TBL_MOBIL_YUKLEMELER (FISNO,TUR,YUKLEME_DURUM,FIRMANO,LINELOGREF) VALUES ('YIR1',4,0,'NETSIS'," + satir + ")");
            try
            {
                using (var m = new Mesajlar())
                using (var f = new FormAracYukleme { gelenemirid = 9 })
                {
                    f.Show();
                    Alan<RadioButton>(f, "radioButtonSatisIrsaliye").Checked = true;
                    var liste = Alan<DataGridView>(f, "dataGridViewYuklenmemis").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value?.ToString()).ToList();
                    Assert.Contains("YIR2", liste);
                    Assert.DoesNotContain("YIR1", liste);
                }
            }
            finally
            {
                // The finally removes the TUR 4 row even when an assertion fails, because the
                // invoice test counts every row of the loading table.
                fx.Sql("NETSIS", "DELETE FROM OtomasyonSistemleri.DBO.TBL_MOBIL_YUKLEMELER WHERE FISNO='YIR1'");
            }
        }
    }
}
