/*
 * Drives the foreign trade screens under the Start collection fixture. Each test sets its own
 * user, writes its rows through OtomasyonSistemleriEntities, opens a screen through ErpEkran or
 * directly, and reads the grids or the saved rows. The local functions Ekle and Onizle repeat a
 * click sequence that the test runs twice. Mesajlar records and answers message forms, and Dispose
 * closes all open screens.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using LanneDex.DisTicaret;
using LanneDex.Tests.Start;
using SeltaNo;
using Xunit;
using static LanneDex.Tests.Start.Yansima;

namespace LanneDex.Tests.ScreensErp
{
    [Collection("Start")]
    public class DisTicaretTests : IDisposable
    {
        /// <summary>
        /// Kept so each test can pick its user through Kullanici.
        /// </summary>
        readonly BaslangicFixture fx;

        public DisTicaretTests(BaslangicFixture fx)
        {
            this.fx = fx;
            fx.Ayarla();
            FormMenu.GridKolonlarınıYenidenAyarla = true;
        }

        public void Dispose() => ErpEkran.Kapat();

        // The freight and bonus approval list (admins only) shows each export slip's invoices with the slip's customer.
        [Fact]
        public void NakliyePrimOnayListesiFaturalariGosterir()
        {
            FormMenu.AktifKullanici = fx.Kullanici("ali");
            using (var c = new OtomasyonSistemleriEntities())
            {
                var fis = new DisTicaretIhracatFisleri { CariHesapAdi = "Dış Alıcı", CariHesapKodu = "120.D1" };
                c.DisTicaretIhracatFisleri.Add(fis);
                // The first save assigns fis.Id, which the invoice row needs, so there are two
                // saves.
                c.SaveChanges();
                c.DisTicaretIhracatFisFaturalari.Add(new DisTicaretIhracatFisFaturalari { IhracarFisId = fis.Id, FaturaNo = "IHR-F1", Tutar = 1500, DovizTutari = 50 });
                c.SaveChanges();
            }
            var f = ErpEkran.Ac<FormihracatFisleriPrimNakliye>("Ihracat Nakliye Prim ve Genel Kontrol Onaylama");
            var v = Alan<GridView>(f, "gridViewliste");
            // The grid's "No" column holds the invoice number; the customer name shown comes from
            // the slip, not the invoice.
            int satir = Enumerable.Range(0, v.DataRowCount).Single(i => v.GetRowCellValue(i, "No").ToString() == "IHR-F1");
            Assert.Equal("Dış Alıcı", v.GetRowCellValue(satir, "CariHesapAdi"));
            Assert.Equal(1500m, Convert.ToDecimal(v.GetRowCellValue(satir, "Tutar")));
        }

        // A customer meeting from "Görüşme Kayıtları": the Logo customer picked fills the name, the save writes the
        // meeting, the list shows it and opening it again shows what was saved.
        [Fact]
        public void MusteriGorusmesiKaydedilirVeAcilir()
        {
            FormMenu.AktifKullanici = fx.Kullanici("ali");
            FormMenu.TicariProgramTuru = 1;
            Kutuphanem.sqlsorgularım.sqlkomutcalistir("INSERT INTO LG_001_CLCARD (CODE, DEFINITION_, ACTIVE) VALUES ('120.CRM', 'Görüşülen Ltd.', 0)");
            int logref = Convert.ToInt32(Kutuphanem.sqlsorgularım.sqloku("LOGICALREF", "LG_001_CLCARD", "CODE='120.CRM'"));
            var liste = ErpEkran.Ac<LanneDex.DisTicaret.Yeni.FormCrmGorusmeleri>("Görüşme Kayıtları");
            // Ac(0) opens an empty meeting form; later Ac(id) opens a saved meeting.
            liste.Ac(0);
            var f = ErpEkran.Acik<LanneDex.DisTicaret.Yeni.FormCrmGorusmeYeni>();
            // Setting EditValue to the card's LOGICALREF must fill textEditCariAdi by itself,
            // which the next line checks.
            Alan<DevExpress.XtraEditors.LookUpEdit>(f, "lookUpEditKayitliCari").EditValue = logref;
            Assert.Equal("Görüşülen Ltd.", Alan<DevExpress.XtraEditors.TextEdit>(f, "textEditCariAdi").Text);
            Alan<DevExpress.XtraEditors.TextEdit>(f, "textEditkonu").Text = "Fiyat teklifi";
            Olay(f, "simpleButtonKaydet_Click");
            // Pumps pending messages so work queued by the save runs before the database and the
            // list are read.
            Application.DoEvents();
            int id;
            using (var c = new OtomasyonSistemleriEntities())
            {
                var g = c.CrmMusteriGorusme.Single(x => x.Konu == "Fiyat teklifi");
                Assert.Equal(("Görüşülen Ltd.", (int?)logref), (g.CariAdi, g.CariLogref));
                id = g.Id;
            }
            // The list must already show the new id with no manual refresh.
            Assert.Contains(Alan<DataGridView>(liste, "dataGridViewListe").Rows.Cast<DataGridViewRow>(), r => Equals(r.Cells["Id"].Value, id));
            liste.Ac(id);
            // Reopening opens another form; Acik returns the newest one, so the saved subject is
            // read from it.
            Assert.Equal("Fiyat teklifi", Alan<DevExpress.XtraEditors.TextEdit>(ErpEkran.Acik<LanneDex.DisTicaret.Yeni.FormCrmGorusmeYeni>(), "textEditkonu").Text);
        }

        // Export expense types: a new row is saved; a second row with a code already saved is refused.
        [Fact]
        public void IhracatGiderTuruKaydedilirTekrarlananKodReddedilir()
        {
            FormMenu.AktifKullanici = fx.Kullanici("ali");
            using (var c = new OtomasyonSistemleriEntities())
            {
                // An existing row, so the grid holds saved data before anything is added.
                c.DisTicaretSevkGiderKalemleri.Add(new DisTicaretSevkGiderKalemleri { Kodu = "GMR-0", Adi = "Gümrük", Sira = 1 });
                c.SaveChanges();
            }
            var f = new FormIhracatGiderTurleri();
            f.Show();
            var v = Alan<GridView>(f, "gridView1");
            // Unlocks editing, appends a row, fills code, name and order, then saves; the new row
            // is taken to be the last data row.
            void Ekle(string kodu)
            {
                Olay(f, "simpleButtonDuzenle_Click");
                v.AddNewRow();
                int satir = v.DataRowCount - 1;
                v.SetRowCellValue(satir, "Kodu", kodu);
                v.SetRowCellValue(satir, "Adi", "Navlun");
                v.SetRowCellValue(satir, "Sira", 7);
                Olay(f, "simpleButtonKaydet_Click");
                Application.DoEvents();
            }
            using (var m = new Mesajlar())
            {
                Ekle("NAV-1");
                // The second row repeats the code, so the save must refuse it with the message
                // checked below.
                Ekle("NAV-1");
                Assert.Contains(m.Liste, x => x.StartsWith("NAV-1 Kodlu Taşıma Şekli Zaten Kayıtlı"));
            }
            using (var c = new OtomasyonSistemleriEntities())
                Assert.Equal(7, c.DisTicaretSevkGiderKalemleri.Single(k => k.Kodu == "NAV-1").Sira);
        }

        // An order's Packing List and Yazdır buttons open the print screen on that order: the packing list preview shows
        // the order's packing rows with their item, the proforma its lines.
        [Fact]
        public void SiparisBelgeleriSiparisEkranindanOnizlenir()
        {
            FormMenu.AktifKullanici = fx.Kullanici("ali");
            int siparisId;
            using (var c = new OtomasyonSistemleriEntities())
            {
                var s = new UretimSiparisi { FisNo = "PL-1", CariAdi = "Packing Alıcı", Tarih = DateTime.Today, TerminTarihi = DateTime.Today };
                c.UretimSiparisi.Add(s);
                c.SaveChanges();
                // Each order line needs its own save inside the loop, because its packing row
                // refers to d.Id.
                foreach (var (kodu, batch, fiyat) in new[] { ("PL-U", "B-77", 12m), ("PL-V", "B-78", 15m) })
                {
                    var d = new UretimSiparisDetaylari { UretimSiparisId = s.Id, MalzemeKodu = kodu, MalzemeAdi = "Paketli Mal", Miktar = 5, BirimFiyat = fiyat };
                    c.UretimSiparisDetaylari.Add(d);
                    c.SaveChanges();
                    c.DisTicaretPackingDetails.Add(new DisTicaretPackingDetails { UretimSiparisId = s.Id, DetayId = d.Id, BatchNo = batch, PaletSayisi = 2, NetAgirlik = 100, BrutAgirlik = 110 });
                }
                c.SaveChanges();
                siparisId = s.Id;
            }
            // The order is opened from the order list, as a user would, and then found as the
            // newest FormUretimSiparisi.
            ErpEkran.Ac<LanneDex.Uretim.FormUretimSiparisleri>("Üretim Siparişleri").Ac(siparisId);
            var siparis = ErpEkran.Acik<LanneDex.Uretim.FormUretimSiparisi>();
            // Clicks the order's button, previews the document it opens, finds the newest form
            // whose type is named OnizlemeFormu and reads its single grid's DataTable. Each row
            // becomes its field plus the item code, and the results are sorted so row order does
            // not matter.
            string[] Onizle(string dugme, string alan)
            {
                Alan<DevExpress.XtraEditors.SimpleButton>(siparis, dugme).PerformClick();
                var f = ErpEkran.Acik<FormYazdirDizayn>();
                using (new Mesajlar())
                    Olay(f, "buttonOnizle_Click");
                var onizleme = Application.OpenForms.Cast<Form>().Last(x => x.GetType().Name == "OnizlemeFormu");
                var tablo = (System.Data.DataTable)onizleme.Controls.OfType<DataGridView>().Single().DataSource;
                return tablo.Rows.Cast<System.Data.DataRow>().Select(r => r[alan] + " " + r["MalzemeKodu"]).OrderBy(x => x).ToArray();
            }
            Assert.Equal(new[] { "B-77 PL-U", "B-78 PL-V" }, Onizle("simpleButtonPackingList", "BatchNo"));
            // The preview holds prices as text with four decimals and a comma separator, e.g.
            // "12,0000".
            Assert.Equal(new[] { "12,0000 PL-U", "15,0000 PL-V" }, Onizle("simpleButtonYazdir", "BirimFiyat"));
        }

        // The freight costs panel stands on the export approval screen.
        [Fact]
        public void NakliyeGiderleriPaneliEkrandaDurur()
        {
            FormMenu.AktifKullanici = fx.Kullanici("ali");
            var f = ErpEkran.Ac<FormihracatFisleriPrimNakliye>("Ihracat Nakliye Prim ve Genel Kontrol Onaylama");
            var panel = Alan<LanneDex.DisTicaret.Yeni.UserControlNakliyeGiderleri>(f, "userControlNakliyeGiderleri1");
            // FindForm must return this screen, so the panel is hosted on it, and a positive
            // height shows it has room on the screen.
            Assert.True(panel.Visible && panel.FindForm() == f && panel.Height > 0);
        }
    }
}
