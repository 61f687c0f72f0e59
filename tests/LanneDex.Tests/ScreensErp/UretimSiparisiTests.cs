/*
 * Tests production orders and the machine screens built on them: saving new orders, save
 * validation, which lines a save deletes, lot stock, the work order list, the capacity report and
 * the machine work order board. Each test seeds rows through the entity context, and one test also
 * adds a Logo item row with raw SQL. The test then opens screens through ErpEkran, fires handlers
 * by name and checks stored rows or grid cells. YeniSiparis fills a blank order form;
 * SiparisKaydet stores an order with one line and SiparisiAc reopens it, so several tests share
 * these steps.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using LanneDex.Uretim;
using LanneDex.Tests.Start;
using SeltaNo;
using Xunit;
using static LanneDex.Tests.Start.Yansima;

namespace LanneDex.Tests.ScreensErp
{
    /// <summary>
    /// The "Start" collection serialises these tests with the other screen tests that share the
    /// static FormMenu state.
    /// </summary>
    [Collection("Start")]
    public class UretimSiparisiTests : IDisposable
    {
        public UretimSiparisiTests(BaslangicFixture fx)
        {
            fx.Ayarla();
            FormMenu.AktifKullanici = fx.Kullanici("ali");
            // Set before every test so the order screens run with program type 1.
            FormMenu.TicariProgramTuru = 1;
        }

        public void Dispose() => ErpEkran.Kapat();

        /// <summary>
        /// Returns an unsaved order form with its header fields filled in; callers add lines or
        /// save it as it stands.
        /// </summary>
        static FormUretimSiparisi YeniSiparis(string odemeSekli, DateTime teslim)
        {
            var liste = ErpEkran.Ac<FormUretimSiparisleri>("Üretim Siparişleri");
            // Id 0 makes the list open the editor on a blank order instead of a stored one.
            liste.Ac(0);
            var f = ErpEkran.Acik<FormUretimSiparisi>();
            Alan<ComboBoxEdit>(f, "comboBoxEditOdemeSekli").Text = odemeSekli;
            Alan<DateEdit>(f, "dateEditIstenilenTeslimTarihi").DateTime = teslim;
            // The new-customer name is what the first test later searches for to find the saved
            // order.
            Alan<CheckEdit>(f, "checkEditYeniCari").Checked = true;
            Alan<TextEdit>(f, "textEditYeniCariAdi").Text = "Yeni Alıcı";
            return f;
        }

        // A new production order from the list: its line takes the Logo item's code and name, the totals are summed
        // from the lines, the save writes the order and its line, and the list shows it.
        [Fact]
        public void YeniUretimSiparisiKaydedilirVeListelenir()
        {
            // Adds the Logo item directly; the order line refers to it only by LOGICALREF.
            Kutuphanem.sqlsorgularım.sqlkomutcalistir("INSERT INTO LG_001_ITEMS (CODE, NAME, VAT, CARDTYPE, ACTIVE) VALUES ('US-1', 'Üretim Malı', 18, 1, 0)");
            // Reads back the database-assigned LOGICALREF of the item just inserted.
            int logref = Convert.ToInt32(Kutuphanem.sqlsorgularım.sqloku("LOGICALREF", "LG_001_ITEMS", "CODE='US-1'"));
            var f = YeniSiparis("Peşin", DateTime.Today.AddDays(5));
            var v = Alan<GridView>(f, "gridViewliste");
            v.AddNewRow();
            // The line values are consistent with the item's 18% VAT: 10 × 5 = 50 net, 18% of 50 =
            // 9, and 50 + 9 = 59 total.
            foreach (var d in new (string, object)[] { ("MalzemeLogref", logref.ToString()), ("Miktar", 10.0), ("BirimFiyat", 5.0), ("Net", 50.0), ("Kdv", 9.0), ("Genel", 59.0), ("DovizTuru", "TL"), ("Birimi", "ADET") })
                v.SetRowCellValue(0, d.Item1, d.Item2);
            using (new Mesajlar())
            {
                Olay(f, "simpleButtonKaydet_Click");
                Application.DoEvents();
            }
            using (var c = new OtomasyonSistemleriEntities())
            {
                // Earlier runs can leave other orders for this customer name, so the last one read
                // is taken.
                var s = c.UretimSiparisi.Where(x => x.CariAdi == "Yeni Alıcı").ToList().Last();
                Assert.Equal(50m, s.NetTutar);
                Assert.Equal(59m, s.GenelTutar);
                var satir = c.UretimSiparisDetaylari.Single(d => d.UretimSiparisId == s.Id);
                // Only the logical ref was set on the line, so the stored code and name show they
                // were filled in from the Logo item.
                Assert.Equal(("US-1", "Üretim Malı", 10m), (satir.MalzemeKodu, satir.MalzemeAdi, satir.Miktar ?? 0));
                var liste = ErpEkran.Acik<FormUretimSiparisleri>();
                // The list grid must contain the saved order's Id, which shows it was reloaded
                // after the save.
                Assert.Contains(Alan<DataGridView>(liste, "dataGridViewListe").Rows.Cast<DataGridViewRow>(), r => Equals(r.Cells["Id"].Value, s.Id));
            }
        }

        // The save refuses a delivery date before today and an empty payment type.
        [Theory]
        [InlineData("Peşin", -1, "İstenilen Teslim Tarihi Günün Tarihinden Önce Olamaz!")]
        [InlineData("", 1, "Ödeme Şekli Boş Olamaz!")]
        public void EksikVeyaGecmisBilgiReddedilir(string odemeSekli, int gun, string mesaj)
        {
            // The first case sets the delivery date to yesterday; the second leaves the payment
            // type empty with tomorrow's date, so each case fails only one check.
            var f = YeniSiparis(odemeSekli, DateTime.Today.AddDays(gun));
            using (var m = new Mesajlar())
            {
                Olay(f, "simpleButtonKaydet_Click");
                Application.DoEvents();
                // The message must match exactly, since Contains here looks for a whole list
                // entry.
                Assert.Contains(mesaj, m.Liste);
            }
            // The form stays open after a refused save, so the user can correct the fields.
            Assert.False(f.IsDisposed);
        }

        // A stored order (due in five days, paid in advance) with one line of multiplier 2.
        static UretimSiparisDetaylari SiparisKaydet(string fisNo)
        {
            // Stores the header first so its Id exists before the line refers to it; MalzemeKodu
            // reuses the document number so each test's line is easy to tell apart.
            using (var c = new OtomasyonSistemleriEntities())
            {
                var s = new UretimSiparisi { FisNo = fisNo, CariAdi = "Kayıtlı Alıcı", YeniCariHesap = true, OdemeSekli = "Peşin", Tarih = DateTime.Today, TerminTarihi = DateTime.Today.AddDays(5), IstenilenTeslimTarihi = DateTime.Today.AddDays(5) };
                c.UretimSiparisi.Add(s);
                c.SaveChanges();
                var satir = new UretimSiparisDetaylari { UretimSiparisId = s.Id, MalzemeKodu = fisNo, MalzemeLogref = 9078, Miktar = 10, Carpan = 2 };
                c.UretimSiparisDetaylari.Add(satir);
                c.SaveChanges();
                return satir;
            }
        }

        static FormUretimSiparisi SiparisiAc(UretimSiparisDetaylari satir)
        {
            // The list's Ac with a stored order Id opens the editor on that order.
            ErpEkran.Ac<FormUretimSiparisleri>("Üretim Siparişleri").Ac(satir.UretimSiparisId.Value);
            return ErpEkran.Acik<FormUretimSiparisi>();
        }

        // Saving an order deletes only its own dropped lines: a line that another user's save holds at order 0 stays.
        [Fact]
        public void SiparisKaydiBaskaKaydinBekleyenSatiriniSilmez()
        {
            // A line whose order Id is still 0, standing in for a line another user's save is
            // holding before that order gets its Id.
            var bekleyen = new UretimSiparisDetaylari { UretimSiparisId = 0, MalzemeKodu = "BEKLEYEN" };
            using (var c = new OtomasyonSistemleriEntities())
            {
                c.UretimSiparisDetaylari.Add(bekleyen);
                c.SaveChanges();
            }
            var satir = SiparisKaydet("KS-1");
            var f = SiparisiAc(satir);
            using (new Mesajlar())
            {
                Olay(f, "simpleButtonKaydet_Click");
                Application.DoEvents();
            }
            using (var c = new OtomasyonSistemleriEntities())
            {
                // The line held at order 0 must still exist after this order's save.
                Assert.True(c.UretimSiparisDetaylari.Any(d => d.Id == bekleyen.Id));
                // The order's own line is still on the form, so the save must keep it under the
                // same order.
                Assert.Equal(satir.UretimSiparisId, c.UretimSiparisDetaylari.Single(d => d.Id == satir.Id).UretimSiparisId);
            }
        }

        // A lot shipped twice for the line counts its stock movements once: 40 in the lot at multiplier 2 shows 20.
        [Fact]
        public void LotStoguIkiSevkiyattaBirKezSayilir()
        {
            var satir = SiparisKaydet("LS-1");
            using (var c = new OtomasyonSistemleriEntities())
            {
                // One lot movement of 40; the two shipments below both point at this lot for the
                // same line.
                c.TBL_DEPO_LOTHAREKET.Add(new TBL_DEPO_LOTHAREKET { LOTNO = "LS-LOT", TUR = 1, ANAMIKTAR = 40 });
                for (int i = 0; i < 2; i++)
                    c.LotSevkiyatlari.Add(new LotSevkiyatlari { UretimSiparisId = satir.UretimSiparisId, UretimSiparisDetayId = satir.Id, LotNo = "LS-LOT", SevkMiktar = 1 });
                c.SaveChanges();
            }
            var v = Alan<GridView>(SiparisiAc(satir), "gridViewliste");
            // The lot is counted once: 40 / 2 = 20. Counting it once per shipment would give 80 /
            // 2 = 40.
            Assert.Equal(20m, Convert.ToDecimal(v.GetRowCellValue(0, "LotStogu")));
        }

        // "Uretim Makine İş Emirleri" lists the order lines with their order; "hide closed" leaves out the lines that are
        // closed and fully produced.
        [Fact]
        public void IsEmirleriSiparisSatirlariniListelerKapananlariGizler()
        {
            using (var c = new OtomasyonSistemleriEntities())
            {
                var s = new UretimSiparisi { FisNo = "IE-1", CariAdi = "İş Emri Alıcısı", Tarih = DateTime.Today };
                c.UretimSiparisi.Add(s);
                c.SaveChanges();
                // The open line has 4 of 10 produced and is not closed; the closed line below has
                // all 10 produced and is closed, so only it meets both conditions for hiding.
                c.UretimSiparisDetaylari.Add(new UretimSiparisDetaylari { UretimSiparisId = s.Id, MalzemeKodu = "IE-ACIK", Miktar = 10, Uretilen = 4, Kapandi = false });
                c.UretimSiparisDetaylari.Add(new UretimSiparisDetaylari { UretimSiparisId = s.Id, MalzemeKodu = "IE-KAPALI", Miktar = 10, Uretilen = 10, Kapandi = true });
                c.SaveChanges();
            }
            // Written with its full namespace because LanneDex.DisTicaret is not imported.
            var f = ErpEkran.Ac<LanneDex.DisTicaret.FormUretimIsEmirleri>("Uretim Makine İş Emirleri");
            string[] Kodlar()
            {
                var v = Alan<GridView>(f, "gridViewSiparisler");
                // Keeps only this test's order and sorts the codes, so rows left by other tests
                // and the grid's row order do not matter.
                return Enumerable.Range(0, v.DataRowCount).Where(i => v.GetRowCellValue(i, "FisNo").ToString() == "IE-1").Select(i => v.GetRowCellValue(i, "MalzemeKodu").ToString()).OrderBy(k => k).ToArray();
            }
            var gizle = Alan<CheckEdit>(f, "checkEditKapannlariGizle");
            // Cleared first so the first check does not depend on the checkbox's starting state.
            gizle.Checked = false;
            Assert.Equal(new[] { "IE-ACIK", "IE-KAPALI" }, Kodlar());
            gizle.Checked = true;
            Assert.Equal(new[] { "IE-ACIK" }, Kodlar());
        }

        // The machine capacity report puts each approved open order's weight on the machine of its item's group and turns
        // it into days at the machine's capacity for the chosen shifts (day shift: 10 of 24 hours).
        [Fact]
        public void KapasiteRaporuSiparisiMakineyeVeGuneDagitir()
        {
            using (var c = new OtomasyonSistemleriEntities())
            {
                var grup = new MakineGrubu { Kodu = "KAP-G", Adi = "Kapasite Grubu" };
                c.MakineGrubu.Add(grup);
                c.SaveChanges();
                // A daily capacity of 240 sets the divisor for the days computed below.
                c.Makineler.Add(new Makineler { Kodu = "KAP-M", Adi = "Kapasite Makinesi", MakineGrupId = grup.Id, KapasiteDegeriGunluk = 240, GuncelDurum = 1 });
                c.MakineGrubuMalzemeleri.Add(new MakineGrubuMalzemeleri { MakineGrubuId = grup.Id, MalzemeKodu = "KAP-U", MalzemeLogref = 9077 });
                // Approved, not exported and in production status 1; the report builds its column
                // name from Ulke and FisNo, which gives "DE-KAP-1".
                var s = new UretimSiparisi { FisNo = "KAP-1", Ulke = "DE", YonetimOnayladi = true, IhracatOlustu = false, UretimDurumTuru = 1, OncelikSira = 1, Tarih = DateTime.Today };
                c.UretimSiparisi.Add(s);
                c.SaveChanges();
                c.UretimSiparisDetaylari.Add(new UretimSiparisDetaylari { UretimSiparisId = s.Id, MalzemeKodu = "KAP-U", MalzemeLogref = 9077, Miktar = 50, ToplamAgirlikKg = 500 });
                c.SaveChanges();
            }
            // The test never touches the shift boxes, so the report runs with the form's default
            // shift selection.
            var f = ErpEkran.Ac<FormUretimKapasiteMakineDagilimRaporu>("Üretim Kapasite Makine Dağılım Raporu");
            Olay(f, "simpleButtonRaporla_Click");
            var v = Alan<GridView>(f, "gridView1");
            // Finds the row for this machine and report line, then reads the cell in this order's
            // column.
            string Hucre(string satir) => v.GetRowCellValue(Enumerable.Range(0, v.DataRowCount).Single(i => v.GetRowCellValue(i, "Makine Adı").ToString() == "Kapasite Makinesi" && v.GetRowCellValue(i, "Rapor").ToString() == satir), "DE-KAP-1").ToString();
            // The line's 500 kg reaches the machine through its item group and is formatted with
            // N2 in the current culture.
            Assert.Equal(500m.ToString("N2"), Hucre("Sipariş Toplam Kg"));
            // With only the day shift, 240 × 10 / 24 = 100 kg per day, and 500 / 100 = 5 days.
            Assert.Equal(5m.ToString("N1"), Hucre("Sipariş Toplam Gün"));
        }

        // With no shift ticked the capacity report is still built, and an order's days on the machine stay 0.
        [Fact]
        public void KapasiteRaporuVardiyaSecilmedenGunSifirKalir()
        {
            using (var c = new OtomasyonSistemleriEntities())
            {
                var grup = new MakineGrubu { Kodu = "VAR-G", Adi = "Vardiyasız Grup" };
                c.MakineGrubu.Add(grup);
                c.SaveChanges();
                c.Makineler.Add(new Makineler { Kodu = "VAR-M", Adi = "Vardiyasız Makine", MakineGrupId = grup.Id, KapasiteDegeriGunluk = 240, GuncelDurum = 1 });
                c.MakineGrubuMalzemeleri.Add(new MakineGrubuMalzemeleri { MakineGrubuId = grup.Id, MalzemeKodu = "VAR-U", MalzemeLogref = 9079 });
                var s = new UretimSiparisi { FisNo = "VAR-1", Ulke = "DE", YonetimOnayladi = true, IhracatOlustu = false, UretimDurumTuru = 1, OncelikSira = 1, Tarih = DateTime.Today };
                c.UretimSiparisi.Add(s);
                c.SaveChanges();
                c.UretimSiparisDetaylari.Add(new UretimSiparisDetaylari { UretimSiparisId = s.Id, MalzemeKodu = "VAR-U", MalzemeLogref = 9079, Miktar = 5, ToplamAgirlikKg = 300 });
                c.SaveChanges();
            }
            var f = ErpEkran.Ac<FormUretimKapasiteMakineDagilimRaporu>("Üretim Kapasite Makine Dağılım Raporu");
            // Clears every shift, so the machine has no hours to work with.
            foreach (var ad in new[] { "checkEditGunduz", "checkEditGece", "checkEditMesaili" })
                Alan<CheckEdit>(f, ad).Checked = false;
            Olay(f, "simpleButtonRaporla_Click");
            var v = Alan<GridView>(f, "gridView1");
            int satir = Enumerable.Range(0, v.DataRowCount).Single(i => v.GetRowCellValue(i, "Makine Adı").ToString() == "Vardiyasız Makine" && v.GetRowCellValue(i, "Rapor").ToString() == "Sipariş Toplam Gün");
            // The report still has the row, and the day cell is 0 rather than missing.
            Assert.Equal(0m.ToString("N1"), v.GetRowCellValue(satir, "DE-VAR-1").ToString());
        }

        // The machine work order board shows each machine's open work orders in priority order; "completed-closed" on
        // a work order's cell closes it.
        [Fact]
        public void MakineIsEmriTakibiIsEmriniKapatir()
        {
            int isEmriId;
            using (var c = new OtomasyonSistemleriEntities())
            {
                var m = new Makineler { Kodu = "TKP-M", Adi = "Takip Makinesi", KapasiteDegeriGunluk = 240, GuncelDurum = 1 };
                var s = new UretimSiparisi { FisNo = "TKP-1", Ulke = "FR", CariAdi = "Takip Alıcısı", Tarih = DateTime.Today };
                c.Makineler.Add(m);
                c.UretimSiparisi.Add(s);
                c.SaveChanges();
                // One open work order (status 0, not completed) with priority 1 on the new
                // machine.
                var ie = new UretimIsEmri { SiparisId = s.Id, MakineNo = m.Id, OncelikSira = 1, DurumKodu = 0, Tamamlandi = false };
                c.UretimIsEmri.Add(ie);
                c.SaveChanges();
                c.UretimIsEmriDetaylari.Add(new UretimIsEmriDetaylari { IsEmriId = ie.Id, Miktar = 10, Agirlik = 200 });
                c.SaveChanges();
                isEmriId = ie.Id;
            }
            var f = ErpEkran.Ac<FormMakineUretimIsEmriTakip>("Makine Üretim İş Emri Takip Raporu");
            Olay(f, "simpleButtonRaporla_Click");
            var v = Alan<GridView>(f, "gridView1");
            // The close handler acts on the focused cell, so both the row and the column must be
            // set before it runs.
            v.FocusedRowHandle = Enumerable.Range(0, v.DataRowCount).Single(i => v.GetRowCellValue(i, "Makine Adı").ToString() == "Takip Makinesi");
            v.FocusedColumn = v.Columns["IsSira-0"];
            // Column IsSira-0 holds the machine's first work order by priority, and its text ends
            // with the work order's Id.
            Assert.EndsWith("Id:" + isEmriId, v.GetRowCellValue(v.FocusedRowHandle, "IsSira-0").ToString());
            Olay(f, "tamamlandıKapandıToolStripMenuItem_Click");
            using (var c = new OtomasyonSistemleriEntities())
            {
                var ie = c.UretimIsEmri.Single(x => x.Id == isEmriId);
                // Both the completed flag and the status text must be written.
                Assert.Equal((true, "Tamamlandı-Kapandı."), (ie.Tamamlandi == true, ie.DurumYazi));
            }
        }

        // "Makineler": the project holds no machine screen, so "Aç" on a row opens no window.
        [Fact]
        public void MakineSatiriPencereAcmaz()
        {
            using (var c = new OtomasyonSistemleriEntities())
            {
                c.Makineler.Add(new Makineler { Kodu = "MKN-1", Adi = "Liste Makinesi", KapasiteDegeriGunluk = 240, GuncelDurum = 1 });
                c.SaveChanges();
            }
            var f = ErpEkran.Ac<FormMakineler>("Makineler");
            var v = Alan<DataGridView>(f, "dataGridViewListe");
            v.CurrentCell = v.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["Kodu"].Value.ToString() == "MKN-1").Cells["Kodu"];
            // Counts the open forms before the click; an unchanged count afterwards means "Aç"
            // opened no window.
            int acik = Application.OpenForms.Count;
            f.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == "Aç").PerformClick();
            Assert.Equal(acik, Application.OpenForms.Count);
        }
    }
}
