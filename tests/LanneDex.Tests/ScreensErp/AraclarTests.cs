/*
 * Drives tool screens that work on the LG_001_ tables, using the Start collection fixture. The
 * constructor prepares the environment, logs in user "ali" and sets TicariProgramTuru to 1 before
 * any screen opens. Each test writes rows with sqlsorgularım and opens the screen through
 * ErpEkran.Ac. It fills controls and fires handlers by name through Yansima's Alan, Olay and
 * Cagir, then checks the grid or the rows written to OtomasyonSistemleriEntities. Mesajlar answers
 * any message forms the handlers show, and Dispose closes every open screen.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LanneDex.Tools;
using LanneDex.Tests.Start;
using SeltaNo;
using Xunit;
using static LanneDex.Tests.Start.Yansima;

namespace LanneDex.Tests.ScreensErp
{
    [Collection("Start")]
    public class AraclarTests : IDisposable
    {
        public AraclarTests(BaslangicFixture fx)
        {
            fx.Ayarla();
            FormMenu.AktifKullanici = fx.Kullanici("ali");
            FormMenu.TicariProgramTuru = 1;
        }

        public void Dispose() => ErpEkran.Kapat();

        // Automatic closing: the Logo customer's debts and credits (PAYTRANS) are copied and each credit is matched to
        // the open debt in date order.
        [Fact]
        public void OtoHesapKapatmaAlacagiBorcaEslestirir()
        {
            // LOGICALREF is assigned by the database, so it is read back by code to link the
            // payment rows to the card.
            Kutuphanem.sqlsorgularım.sqlkomutcalistir("INSERT INTO LG_001_CLCARD (CODE, DEFINITION_, ACTIVE) VALUES ('OK-1', 'Kapatılacak Cari', 0)");
            int cari = Convert.ToInt32(Kutuphanem.sqlsorgularım.sqloku("LOGICALREF", "LG_001_CLCARD", "CODE='OK-1'"));
            // The sign-0 row of 100, processed 20 days ago, becomes the debt, and the sign-1 row
            // of 60, 10 days ago, the credit, as the asserts show; each due date is 30 days after
            // processing.
            foreach (var (isaret, tutar, gun) in new[] { (0, 100, -20), (1, 60, -10) })
                Kutuphanem.sqlsorgularım.sqlkomutcalistir("INSERT INTO LG_001_01_PAYTRANS (CARDREF, SIGN, TOTAL, PAID, CANCELLED, PAIDINCASH, TRRATE, TRCURR, MODULENR, TRCODE, PROCDATE, DATE_) VALUES ("
                    + cari + ", " + isaret + ", " + tutar + ", 0, 0, 0, 0, 0, 4, 8, '" + DateTime.Today.AddDays(gun).ToString("yyyy-MM-dd") + "', '" + DateTime.Today.AddDays(gun + 30).ToString("yyyy-MM-dd") + "')");
            var f = ErpEkran.Ac<FormOtoOzelHesapKapatmaLogo>("Otomatik Özel Hesap Kapatma Logo -Bağımsız");
            // Start and end of the code range are the same code, so only this customer is
            // processed.
            Alan<TextEdit>(f, "textEditKodBas").Text = "OK-1";
            Alan<TextEdit>(f, "textEditKodbit").Text = "OK-1";
            // Mesajlar must stay alive while the worker runs, since messages can appear while it
            // works or when it completes.
            using (new Mesajlar())
            {
                Olay(f, "simpleButton1_Click");
                var isci = Alan<System.ComponentModel.BackgroundWorker>(f, "backgroundWorker1");
                // The loop pumps messages so the worker's completion events can run on this
                // thread, waiting at most 300 × 50 ms = 15 s.
                for (int i = 0; i < 300 && isci.IsBusy; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            }
            using (var c = new OtomasyonSistemleriEntities())
            {
                var kayitlar = c.BorcKapatma.Where(k => k.CariLogref == cari).ToList();
                var borc = kayitlar.Single(k => k.Borc == true);
                var alacak = kayitlar.Single(k => k.Borc == false);
                Assert.Equal((100m, 60m), (borc.Tutar ?? 0, alacak.Tutar ?? 0));
                var eslesme = c.BorcKapamaEslestirme.Single(e => e.BorcKapamaAlacakId == alacak.Id);
                // The whole 60 of the credit goes to the 100 debt in a single match, leaving 40 of
                // the debt open.
                Assert.Equal((borc.Id, 60m), (eslesme.BorcKapamaBorcId ?? 0, eslesme.TLTutar ?? 0));
            }
        }

        // A credit equal to the debt's open amount closes the debt with one match of the whole amount.
        [Fact]
        public void OtoHesapKapatmaEsitAlacakBorcuKapatir()
        {
            Kutuphanem.sqlsorgularım.sqlkomutcalistir("INSERT INTO LG_001_CLCARD (CODE, DEFINITION_, ACTIVE) VALUES ('OK-2', 'Eşit Kapatılan Cari', 0)");
            int cari = Convert.ToInt32(Kutuphanem.sqlsorgularım.sqloku("LOGICALREF", "LG_001_CLCARD", "CODE='OK-2'"));
            // Debt and credit are both 100, so the credit covers the debt's whole open amount.
            foreach (var (isaret, gun) in new[] { (0, -20), (1, -10) })
                Kutuphanem.sqlsorgularım.sqlkomutcalistir("INSERT INTO LG_001_01_PAYTRANS (CARDREF, SIGN, TOTAL, PAID, CANCELLED, PAIDINCASH, TRRATE, TRCURR, MODULENR, TRCODE, PROCDATE, DATE_) VALUES ("
                    + cari + ", " + isaret + ", 100, 0, 0, 0, 0, 0, 4, 8, '" + DateTime.Today.AddDays(gun).ToString("yyyy-MM-dd") + "', '" + DateTime.Today.AddDays(gun + 30).ToString("yyyy-MM-dd") + "')");
            var f = ErpEkran.Ac<FormOtoOzelHesapKapatmaLogo>("Otomatik Özel Hesap Kapatma Logo -Bağımsız");
            Alan<TextEdit>(f, "textEditKodBas").Text = "OK-2";
            Alan<TextEdit>(f, "textEditKodbit").Text = "OK-2";
            using (new Mesajlar())
            {
                Olay(f, "simpleButton1_Click");
                var isci = Alan<System.ComponentModel.BackgroundWorker>(f, "backgroundWorker1");
                for (int i = 0; i < 300 && isci.IsBusy; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            }
            using (var c = new OtomasyonSistemleriEntities())
            {
                var borc = c.BorcKapatma.Single(k => k.CariLogref == cari && k.Borc == true);
                // Single also proves there is exactly one debt row and one match for it.
                Assert.Equal((true, 100m), (borc.Kapali ?? false, borc.KapatanTutar ?? 0));
                Assert.Equal(100m, c.BorcKapamaEslestirme.Single(e => e.BorcKapamaBorcId == borc.Id).TLTutar);
            }
        }

        // The quick edit of Logo item cards lists the searched items; an edited name is written to the card as the cell
        // is left, and the save writes the edited purchase price to the item's price card.
        [Fact]
        public void MalzemeHizliGuncellemeLogoKartinaYazar()
        {
            // The price card below has PTYPE 1, price 10 and a validity range that covers today.
            Kutuphanem.sqlsorgularım.sqlkomutcalistir("INSERT INTO LG_001_ITEMS (CODE, NAME, ACTIVE, CARDTYPE) VALUES ('HK-1', 'Eski Ad', 0, 1)");
            string item = Kutuphanem.sqlsorgularım.sqloku("LOGICALREF", "LG_001_ITEMS", "CODE='HK-1'");
            Kutuphanem.sqlsorgularım.sqlkomutcalistir("INSERT INTO LG_001_PRCLIST (CARDREF, PTYPE, ACTIVE, PRICE, INCVAT, BEGDATE, ENDDATE) VALUES (" + item + ", 1, 0, 10, 0, '2000-01-01', '2099-01-01')");
            var f = ErpEkran.Ac<LanneDex.Satinalma.FormMalzemeHizliKayitGuncelleme>("Malzeme Hızlı Kayıt Güncelleme");
            Alan<TextEdit>(f, "textEditArama").Text = "HK-1";
            Olay(f, "simpleButtonListele_Click");
            var izgara = Alan<DataGridView>(f, "dataGridView1");
            // Grid columns 1, 2 and 3 hold code, name and price.
            Assert.Equal(("HK-1", "Eski Ad", 10.0), (izgara.Rows[0].Cells[1].Value.ToString(), izgara.Rows[0].Cells[2].Value.ToString(), Convert.ToDouble(izgara.Rows[0].Cells[3].Value)));
            izgara.Rows[0].Cells[2].Value = "Yeni Ad";
            // Setting a cell's Value in code does not raise CellEndEdit, so the handler is called
            // directly for column 2, row 0; this is what writes the name.
            Cagir(f, "dataGridView1_CellEndEdit", izgara, new DataGridViewCellEventArgs(2, 0));
            // The price is only changed in the grid; nothing is written until the save handler
            // runs.
            izgara.Rows[0].Cells[3].Value = 12.5;
            using (new Mesajlar())
                Olay(f, "simpleButtonKaydet_Click");
            Assert.Equal("Yeni Ad", Kutuphanem.sqlsorgularım.sqloku("NAME", "LG_001_ITEMS", "CODE='HK-1'"));
            Assert.Equal(12.5, Convert.ToDouble(Kutuphanem.sqlsorgularım.sqloku("PRICE", "LG_001_PRCLIST", "CARDREF=" + item)));
        }

        // The Logo risk repair lists each customer's balance (GNTOTCL) and writes it back as the customer's risk totals.
        [Fact]
        public void RiskOnarimiBakiyeyiRiskToplaminaYazar()
        {
            Kutuphanem.sqlsorgularım.sqlkomutcalistir("INSERT INTO LG_001_CLCARD (CODE, DEFINITION_, ACTIVE, CARDTYPE) VALUES ('RSK-1', 'Riskli Cari', 0, 3)");
            string cari = Kutuphanem.sqlsorgularım.sqloku("LOGICALREF", "LG_001_CLCARD", "CODE='RSK-1'");
            // Balance total row: debit 500 minus credit 200 gives the 300 expected below.
            Kutuphanem.sqlsorgularım.sqlkomutcalistir("INSERT INTO LV_001_01_GNTOTCL (CARDREF, TOTTYP, DEBIT, CREDIT) VALUES (" + cari + ", 1, 500, 200)");
            // The risk row starts at zero, so 300 there can only come from the repair.
            Kutuphanem.sqlsorgularım.sqlkomutcalistir("INSERT INTO LG_001_01_CLRNUMS (CLCARDREF, RISKTOTAL, ACCRISKTOTAL) VALUES (" + cari + ", 0, 0)");
            var f = ErpEkran.Ac<FormLogoRiskOnarim>("Logo Cari Hesap Risk Onarımı");
            Olay(f, "simpleButtonRaporla_Click");
            var v = Alan<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gridView1");
            // The row is found by code because other customers may be listed too.
            int satir = Enumerable.Range(0, v.DataRowCount).Single(i => v.GetRowCellValue(i, "Kodu").ToString() == "RSK-1");
            Assert.Equal(300.0, Convert.ToDouble(v.GetRowCellValue(satir, "Bakiye")));
            using (new Mesajlar())
                Olay(f, "simpleButton1_Click");
            // Both RISKTOTAL and ACCRISKTOTAL must receive the balance 300.
            Assert.Equal((300.0, 300.0), (Convert.ToDouble(Kutuphanem.sqlsorgularım.sqloku("RISKTOTAL", "LG_001_01_CLRNUMS", "CLCARDREF=" + cari)), Convert.ToDouble(Kutuphanem.sqlsorgularım.sqloku("ACCRISKTOTAL", "LG_001_01_CLRNUMS", "CLCARDREF=" + cari))));
        }
    }
}
