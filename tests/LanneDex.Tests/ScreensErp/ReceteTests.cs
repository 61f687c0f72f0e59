/*
 * Drives the production recipe list (FormUretimReceteleriFiyat) and editor (FormUretimRecetesiKg)
 * through their own handlers. Materials and warehouses come from ErpEkran, and controls and
 * methods are reached by name through Alan, Olay and Cagir. Messages shown along the way are
 * gathered by Mesajlar and checked. Saved recipes and their line prices are then read back through
 * a fresh OtomasyonSistemleriEntities context, so the checks see what reached the database rather
 * than what the form shows. The constructor resets the static FormMenu settings before each test,
 * and Dispose closes the screens.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using LanneDex.ModulErp;
using LanneDex.Tests.Start;
using SeltaNo;
using Xunit;
using static LanneDex.Tests.Start.Yansima;

namespace LanneDex.Tests.ScreensErp
{
    [Collection("Start")]
    public class ReceteTests : IDisposable
    {
        /// <summary>
        /// Tests below change ReceteGelismisAktif and other FormMenu statics, so each test starts
        /// from these values again, with the fixture's user "ali" active.
        /// </summary>
        public ReceteTests(BaslangicFixture fx)
        {
            fx.Ayarla();
            FormMenu.AktifKullanici = fx.Kullanici("ali");
            FormMenu.ReceteGelismisAktif = true;
            FormMenu.GridKolonlarınıYenidenAyarla = true;
        }

        public void Dispose() => ErpEkran.Kapat();

        /// <summary>
        /// Single throws when the number has no recipe or more than one, so every recipe number
        /// used here must be unique in the database.
        /// </summary>
        static UretimReceteleri Recete(string no) { using (var c = new OtomasyonSistemleriEntities()) return c.UretimReceteleri.Single(r => r.No == no); }

        /// <summary>
        /// A line without a unit price counts as 0.
        /// </summary>
        static decimal[] Fiyatlar(int receteId) { using (var c = new OtomasyonSistemleriEntities()) return c.UretimReceteDetaylari.Where(d => d.ReceteId == receteId).Select(d => d.BrmFiyati ?? 0).ToArray(); }

        // A new cost recipe from the list ("Yeni"), in the advanced editor or the plain one: the line takes the item's
        // purchase price, the save writes the header with its totals and the line, and the list shows the recipe.
        [Theory]
        [InlineData("")]
        [InlineData("Y")]
        public void YeniMaliyetRecetesiKaydedilirVeListelenir(string ek)
        {
            // The suffix also keeps each case's material, warehouse and recipe codes apart, since
            // both cases write to the same database.
            FormMenu.ReceteGelismisAktif = ek == "";
            var urun = ErpEkran.Malzeme("RCP-URUN" + ek);
            // This purchase price of 10 is the unit price the new line is expected to take.
            var hammadde = ErpEkran.Malzeme("RCP-HAM" + ek, alisFiyati: 10);
            int ambar = ErpEkran.Ambar("RCP-A" + ek);
            var liste = ErpEkran.Ac<FormUretimReceteleriFiyat>("Maliyet Reçeteleri");
            using (var m = new Mesajlar())
            {
                // The list's Yeni handler opens the editor, which ErpEkran.Acik then fetches.
                Olay(liste, "yeniToolStripMenuItem_Click");
                var kg = ErpEkran.Acik<FormUretimRecetesiKg>();
                Alan<TextEdit>(kg, "textEditFisno").Text = "RCP-001" + ek;
                Alan<GridLookUpEdit>(kg, "gridLookUpEditUretilecekMalzeme").EditValue = urun.MalzemeId;
                Alan<GridLookUpEdit>(kg, "gridLookUpEditAmbar").EditValue = ambar;
                Alan<GridLookUpEdit>(kg, "gridLookUpEditAmbarCikti").EditValue = ambar;
                var satirlar = (DataTable)Alan<DevExpress.XtraGrid.GridControl>(kg, "gridControlKalemler").DataSource;
                var v = Alan<GridView>(kg, "gridViewKalemler");
                // Only the code and the quantity are typed in; the editor itself must supply the
                // price of 10 from the material.
                v.AddNewRow();
                v.SetRowCellValue(0, "Kodu", "RCP-HAM" + ek);
                v.SetRowCellValue(0, "Miktar", 100m);
                Olay(kg, "simpleButtonKaydet_Click");
                // Runs the queued window messages before the checks.
                Application.DoEvents();
                Assert.Contains(m.Liste, x => x.Contains("RCP-001" + ek + " Numaralı Üretim Reçetesi Kayıt Edildi"));
            }
            var r = Recete("RCP-001" + ek);
            Assert.Equal(2, r.ReceteTuru);
            Assert.Equal(urun.MalzemeId, r.MalzemeId);
            // 100 x 10 = 1000.
            Assert.Equal(1000m, r.ToplamTutar);
            Assert.Equal(new[] { 10m }, Fiyatlar(r.ReceteId));
            var lv = Alan<GridView>(liste, "gridViewliste");
            // The list must have a row with the new number and the product's code in MKodu.
            Assert.Contains(Enumerable.Range(0, lv.DataRowCount), i => lv.GetRowCellValue(i, "No").ToString() == "RCP-001" + ek && lv.GetRowCellValue(i, "MKodu").ToString() == "RCP-URUN" + ek);
        }

        // The bulk price update (admin) opens each free recipe of the list, takes the new purchase prices and saves
        // it; a recipe in use keeps its prices.
        [Fact]
        public void TopluFiyatGuncellemeSerbestReceteleriYeniFiyatlaKaydeder()
        {
            var urun = ErpEkran.Malzeme("TPL-URUN");
            var hammadde = ErpEkran.Malzeme("TPL-HAM", alisFiyati: 10);
            int ambar = ErpEkran.Ambar("TPL-A");
            // Writes a recipe straight to the database with one line of 50 KG at 10, total 500.
            // The header is saved first because the line needs its generated ReceteId.
            int Ekle(string no, bool kullanimda)
            {
                using (var c = new OtomasyonSistemleriEntities())
                {
                    var r = new UretimReceteleri { No = no, SirketKodu = FormMenu.SirketNo, MalzemeId = urun.MalzemeId, AmbarId = ambar, AmbarCiktiId = ambar, Miktar = 50, Aktif = true, Kullanimda = kullanimda, Arsivlendi = false, ReceteTuru = 2, Tarih = DateTime.Today };
                    c.UretimReceteleri.Add(r);
                    c.SaveChanges();
                    c.UretimReceteDetaylari.Add(new UretimReceteDetaylari { ReceteId = r.ReceteId, SirketKodu = FormMenu.SirketNo, MalzemeId = hammadde.MalzemeId, AmbarId = ambar, Miktar = 50, Brm = "KG", BrmSira = 1, BrmCarpani = 1, BrmFiyati = 10, ToplamTutar = 500, Aciklama = "" });
                    c.SaveChanges();
                    return r.ReceteId;
                }
            }
            int serbest = Ekle("TPL-1", false), kullanimdaki = Ekle("TPL-2", true);
            using (var c = new OtomasyonSistemleriEntities())
            {
                // Single expects exactly one price row for the raw material; it is raised from 10
                // to 12 before the list opens.
                c.Fiyatlar.Single(f => f.MalzemeId == hammadde.MalzemeId).Fiyat = 12;
                c.SaveChanges();
            }
            var liste = ErpEkran.Ac<FormUretimReceteleriFiyat>("Maliyet Reçeteleri");
            using (var m = new Mesajlar())
            {
                Olay(liste, "topluReçeteFiyatıGüncellemeToolStripMenuItem_Click");
                Assert.Contains(m.Liste, x => x.StartsWith("Reçete Fiyatları Güncellendi"));
            }
            Assert.Equal(new[] { 12m }, Fiyatlar(serbest));
            // The free recipe's line is priced again: 50 x 12 = 600.
            Assert.Equal(600m, Recete("TPL-1").ToplamTutar);
            // The recipe marked Kullanimda keeps the old price of 10.
            Assert.Equal(new[] { 10m }, Fiyatlar(kullanimdaki));
        }

        // An edit whose save fails after the old lines were deleted (the line's code now matches two cards) keeps the
        // recipe's lines.
        [Fact]
        public void KayitYaridaKesilirseEskiSatirlarKalir()
        {
            var urun = ErpEkran.Malzeme("GRI-URUN");
            var hammadde = ErpEkran.Malzeme("GRI-HAM", alisFiyati: 10);
            int ambar = ErpEkran.Ambar("GRI-A");
            int id;
            using (var c = new OtomasyonSistemleriEntities())
            {
                var r = new UretimReceteleri { No = "GRI-1", SirketKodu = FormMenu.SirketNo, MalzemeId = urun.MalzemeId, AmbarId = ambar, AmbarCiktiId = ambar, Miktar = 50, Aktif = true, Kullanimda = false, Arsivlendi = false, ReceteTuru = 2, Tarih = DateTime.Today };
                c.UretimReceteleri.Add(r);
                c.SaveChanges();
                c.UretimReceteDetaylari.Add(new UretimReceteDetaylari { ReceteId = r.ReceteId, SirketKodu = FormMenu.SirketNo, MalzemeId = hammadde.MalzemeId, AmbarId = ambar, Miktar = 50, Brm = "KG", BrmSira = 1, BrmCarpani = 1, BrmFiyati = 10, ToplamTutar = 500, Aciklama = "" });
                c.SaveChanges();
                id = r.ReceteId;
            }
            // Opens the editor on the saved recipe as type 2, with its one line.
            var kg = new FormUretimRecetesiKg { gelenid = id, gelenTur = 2 };
            kg.Show();
            // A second card with the code GRI-HAM makes the line's code match two materials, which
            // is what makes the save throw.
            ErpEkran.Malzeme("GRI-HAM");
            using (new Mesajlar())
                Assert.ThrowsAny<Exception>(() => Olay(kg, "simpleButtonKaydet_Click"));
            // The price is read from the database, not from the form, so it shows whether the old
            // line survived.
            Assert.Equal(new[] { 10m }, Fiyatlar(id));
        }

        // In the simple unit mode a line whose code matches no material weighs nothing, and the totals are still worked out
        // from the other lines: 10 x 2 kg net.
        [Fact]
        public void BasitBirimDuzenindeMalzemesizSatirToplamlariDurdurmaz()
        {
            // Net weight 2 kg per unit.
            ErpEkran.Malzeme("BSD-HAM", netKg: 2);
            var kg = new FormUretimRecetesiKg { gelenTur = 2 };
            kg.Show();
            // The flag is static, so the finally below turns it off again before other tests run.
            FormMenu.BirimHacimAgirlikBilgileriniAnaBrmGoreHesapla_BasitDuzen = true;
            try
            {
                var v = Alan<GridView>(kg, "gridViewKalemler");
                // BSD-YOK matches no material card.
                foreach (var (kod, miktar) in new[] { ("BSD-HAM", 10m), ("BSD-YOK", 5m) })
                {
                    v.AddNewRow();
                    int satir = v.DataRowCount - 1;
                    v.SetRowCellValue(satir, "Kodu", kod);
                    v.SetRowCellValue(satir, "Miktar", miktar);
                    v.SetRowCellValue(satir, "BrmCarpani", 1m);
                }
                using (var m = new Mesajlar())
                {
                    // An empty message list means the line without a material raised no error
                    // while the totals were worked out.
                    Cagir(kg, "toplamlarihesaplamiktarsal");
                    Assert.Empty(m.Liste);
                }
                // 10 x 2 = 20 kg net; the 5 units of BSD-YOK add nothing.
                Assert.Equal(20m, decimal.Parse(Alan<TextEdit>(kg, "textEditnetkg").Text));
            }
            finally { FormMenu.BirimHacimAgirlikBilgileriniAnaBrmGoreHesapla_BasitDuzen = false; }
        }

        // The editor's save refuses a recipe without its warehouse and a number that the company already has.
        [Theory]
        [InlineData(false, "Ambar Seçimi Yapılmamıştır")]
        [InlineData(true, "Numaralı Kayıtlı Bir Üretim Reçetesi Var")]
        public void KayitEksikVeyaTekrarlananNumarayiReddeder(bool ambarVar, string mesaj)
        {
            // The bool enters the codes as "True" or "False", so each case has its own material,
            // warehouse and existing recipe.
            var urun = ErpEkran.Malzeme("RED-URUN" + ambarVar);
            int ambar = ErpEkran.Ambar("RED-A" + ambarVar);
            using (var c = new OtomasyonSistemleriEntities())
            {
                // A recipe already saved under RED-VARTrue or RED-VARFalse, with no material or
                // warehouse.
                c.UretimReceteleri.Add(new UretimReceteleri { No = "RED-VAR" + ambarVar, SirketKodu = FormMenu.SirketNo, ReceteTuru = 2 });
                c.SaveChanges();
            }
            var kg = new FormUretimRecetesiKg { gelenTur = 2 };
            kg.Show();
            using (var m = new Mesajlar())
            {
                // With a warehouse, the number repeats RED-VARTrue and the duplicate check must
                // refuse it. Without one, RED-YENI is a new number, so it is the missing warehouse
                // that gets refused.
                Alan<TextEdit>(kg, "textEditFisno").Text = ambarVar ? "RED-VARTrue" : "RED-YENI";
                Alan<GridLookUpEdit>(kg, "gridLookUpEditUretilecekMalzeme").EditValue = urun.MalzemeId;
                Alan<GridLookUpEdit>(kg, "gridLookUpEditAmbar").EditValue = ambarVar ? (object)ambar : null;
                Olay(kg, "simpleButtonKaydet_Click");
                Application.DoEvents();
                Assert.Contains(m.Liste, x => x.Contains(mesaj));
            }
            using (var c = new OtomasyonSistemleriEntities())
                Assert.Equal(1, c.UretimReceteleri.Count(r => r.No == "RED-VAR" + ambarVar || r.No == "RED-YENI"));
        }
    }
}
