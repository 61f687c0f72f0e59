/*
 * Drives the item card screens under the Start collection fixture, logged in as "ali". Tests write
 * cards with ErpEkran.Malzeme, open "Malzemeler" or a card form, change filters and fields through
 * Yansima, and check the list through Kodlar or the saved rows. Mesajlar records the messages that
 * saves show so the tests can check them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using LanneDex.MalzemeYonetimi;
using LanneDex.Tests.Start;
using SeltaNo;
using Xunit;
using static LanneDex.Tests.Start.Yansima;

namespace LanneDex.Tests.ScreensErp
{
    [Collection("Start")]
    public class MalzemeTests : IDisposable
    {
        public MalzemeTests(BaslangicFixture fx)
        {
            fx.Ayarla();
            FormMenu.AktifKullanici = fx.Kullanici("ali");
            FormMenu.GridKolonlarınıYenidenAyarla = true;
        }

        public void Dispose() => ErpEkran.Kapat();

        /// <summary>
        /// Reads Kodu from every data row of the list in display order.
        /// </summary>
        static string[] Kodlar(FormMalzemeler f)
        {
            var v = Alan<GridView>(f, "gridViewliste");
            return Enumerable.Range(0, v.DataRowCount).Select(i => v.GetRowCellValue(i, "Kodu").ToString()).ToArray();
        }

        // "Malzemeler" lists the active cards; the status filter shows the passive ones, and a group of the class tree
        // lists only the cards under it (its sub-groups too).
        [Fact]
        public void ListeDurumaVeSinifAgacinaGoreSuzulur()
        {
            // Cards of type 5 act as nodes of the class tree; the chain is grup, then alt under
            // it, then b under alt, while a stays outside and pasif is made inactive.
            var grup = ErpEkran.Malzeme("MLZ-GRUP", turu: 5);
            var alt = ErpEkran.Malzeme("MLZ-ALT", turu: 5);
            var a = ErpEkran.Malzeme("MLZ-A");
            var b = ErpEkran.Malzeme("MLZ-B");
            var pasif = ErpEkran.Malzeme("MLZ-PASIF");
            using (var c = new OtomasyonSistemleriEntities())
            {
                c.Malzemeler.Single(m => m.MalzemeId == alt.MalzemeId).MalzemeSinifId = grup.MalzemeId;
                c.Malzemeler.Single(m => m.MalzemeId == b.MalzemeId).MalzemeSinifId = alt.MalzemeId;
                c.Malzemeler.Single(m => m.MalzemeId == pasif.MalzemeId).Aktif = false;
                c.SaveChanges();
            }
            var f = ErpEkran.Ac<FormMalzemeler>("Malzemeler");
            Assert.Contains("MLZ-A", Kodlar(f));
            Assert.DoesNotContain("MLZ-PASIF", Kodlar(f));
            // Index 2 shows passive cards; only MLZ codes are compared so passive cards from other
            // tests do not matter.
            Alan<ComboBoxEdit>(f, "comboBoxEditDurumu").SelectedIndex = 2;
            Assert.Equal(new[] { "MLZ-PASIF" }, Kodlar(f).Where(k => k.StartsWith("MLZ")));
            // Back to index 0, the list that showed MLZ-A, so the tree filter works on active
            // cards.
            Alan<ComboBoxEdit>(f, "comboBoxEditDurumu").SelectedIndex = 0;
            var agac = Alan<TreeList>(f, "treeListSinifAgaci");
            // Each node's Tag holds the group card's MalzemeId; focusing it refilters the list.
            agac.FocusedNode = agac.GetNodeList().Single(n => Equals(n.Tag, grup.MalzemeId));
            // Both the direct child MLZ-ALT and the grandchild MLZ-B are listed, while MLZ-A and
            // the group card itself are not.
            Assert.Equal(new[] { "MLZ-ALT", "MLZ-B" }, Kodlar(f).OrderBy(k => k));
        }

        // The card that "Düzenle" opens (FormMalzemeYeni with the card's id) shows its fields and prices; the save writes
        // the change; an empty code is refused.
        [Fact]
        public void KartDuzenlenirKodsuzKartReddedilir()
        {
            var m = ErpEkran.Malzeme("MLZ-DZN", alisFiyati: 7);
            // gelenid is set before Show so the form loads this card.
            var kart = new FormMalzemeYeni { gelenid = m.MalzemeId };
            kart.Show();
            Assert.Equal("MLZ-DZN adı", Alan<TextEdit>(kart, "textEditAdi").Text);
            // The first price row comes from the purchase price 7 written with type 1.
            Assert.Equal("Alış", Alan<GridView>(kart, "gridViewFiyatlar").GetRowCellValue(0, "Turum"));
            Alan<TextEdit>(kart, "textEditAdi").Text = "Yeni Ad";
            using (var mesaj = new Mesajlar())
            {
                Olay(kart, "simpleButtonKaydet_Click");
                Application.DoEvents();
                Assert.Contains(mesaj.Liste, x => x.StartsWith("MLZ-DZN Kodlu Malzeme Kayıt Edildi"));
                // A new form with no gelenid and an empty code, which the save must refuse.
                var bos = new FormMalzemeYeni();
                bos.Show();
                Olay(bos, "simpleButtonKaydet_Click");
                Application.DoEvents();
                Assert.Contains("Malzeme Kodu Boş Olamaz", mesaj.Liste);
            }
            using (var c = new OtomasyonSistemleriEntities())
                Assert.Equal("Yeni Ad", c.Malzemeler.Single(x => x.MalzemeId == m.MalzemeId).Adi);
        }

        // Import from the ERP's database ("Dış Programdan Veri Al", opened from the item list): the Logo item cards are
        // listed over the connection the screen opens and the transfer creates the program's own item cards.
        [Fact]
        public void DisProgramdanMalzemeKartlariAktarilir()
        {
            Kutuphanem.sqlsorgularım.sqlkomutcalistir("INSERT INTO LG_001_ITEMS (CODE, NAME, VAT, CARDTYPE, ACTIVE) VALUES ('DP-1', 'Dış Program Malı', 8, 1, 0)");
            string logref = Kutuphanem.sqlsorgularım.sqloku("LOGICALREF", "LG_001_ITEMS", "CODE='DP-1'");
            var f = new LanneDex.ModulErp.FormDisprogramImporting();
            f.Show();
            using (new Mesajlar())
            {
                // The connection is opened first; the list and transfer handlers are then called
                // with null sender and arguments.
                Olay(f, "simpleButtonBaglan_Click");
                Cagir(f, "navBarItemListele_LinkClicked", null, null);
                var v = Alan<GridView>(f, "gridViewliste");
                Assert.Contains(Enumerable.Range(0, v.DataRowCount), i => v.GetRowCellValue(i, "Kodu").ToString() == "DP-1");
                Cagir(f, "navBarItemAktar_LinkClicked", null, null);
                Application.DoEvents();
            }
            using (var c = new OtomasyonSistemleriEntities())
            {
                // The imported card is found by DisProgramFiziksel, which must hold the source
                // row's LOGICALREF, and by the current company.
                var m = c.Malzemeler.Single(x => x.DisProgramFiziksel == logref && x.SirketKodu == FormMenu.SirketNo);
                Assert.Equal(("DP-1", "Dış Program Malı"), (m.Kodu, m.Adi));
            }
        }

        // With the stock column hidden, "Yenile" refills the same list.
        [Fact]
        public void StokKolonuGizliykenListeYenilenir()
        {
            ErpEkran.Malzeme("MLZ-GZL");
            var f = ErpEkran.Ac<FormMalzemeler>("Malzemeler");
            // Hiding the stock column changes what the refresh has to fill, and the list must
            // still hold the card.
            Alan<DevExpress.XtraGrid.Columns.GridColumn>(f, "gridColumnstok").Visible = false;
            Olay(f, "yenileToolStripMenuItem_Click");
            Assert.Contains("MLZ-GZL", Kodlar(f));
        }

        // The card lists the item types: a new card saved as "Hammadde" shows in "Malzemeler" as one, and saving an
        // edited card keeps its type.
        [Fact]
        public void KartTuruKaydedilirDuzenlemedeKorunur()
        {
            var mamul = ErpEkran.Malzeme("MLZ-MAMUL", turu: 3);
            var f = ErpEkran.Ac<FormMalzemeler>("Malzemeler");
            var v = Alan<GridView>(f, "gridViewliste");
            using (new Mesajlar())
            {
                Olay(f, "yeniToolStripMenuItem_Click");
                var kart = ErpEkran.Acik<FormMalzemeYeni>();
                Alan<TextEdit>(kart, "textEditKodu").Text = "MLZ-HAM";
                // Index 1 is the type the list later names "Hammadde".
                Alan<ComboBox>(kart, "comboBoxTuru").SelectedIndex = 1;
                Olay(kart, "simpleButtonKaydet_Click");
                // Focuses MLZ-MAMUL so that "Düzenle" opens that card.
                v.FocusedRowHandle = Enumerable.Range(0, v.DataRowCount).Single(i => v.GetRowCellValue(i, "Kodu").ToString() == "MLZ-MAMUL");
                Olay(f, "düzenleToolStripMenuItem_Click");
                // Saving the edited card unchanged must keep Turu 3.
                Olay(ErpEkran.Acik<FormMalzemeYeni>(), "simpleButtonKaydet_Click");
                Application.DoEvents();
            }
            // Refreshes so the card saved from the new form is listed.
            Olay(f, "yenileToolStripMenuItem_Click");
            Assert.Contains(Enumerable.Range(0, v.DataRowCount), i => v.GetRowCellValue(i, "Kodu").ToString() == "MLZ-HAM" && v.GetRowCellValue(i, "TurAdi").ToString() == "Hammadde");
            using (var c = new OtomasyonSistemleriEntities())
                Assert.Equal(3, c.Malzemeler.Single(x => x.MalzemeId == mamul.MalzemeId).Turu);
        }

        // The item label print ("Etiket Yazdırma") is not in the project: the print screen offers no document for it.
        [Fact]
        public void EtiketYazdirmaBelgeSunmaz()
        {
            ErpEkran.Malzeme("MLZ-ETK");
            var f = ErpEkran.Ac<FormMalzemeler>("Malzemeler");
            var v = Alan<GridView>(f, "gridViewliste");
            v.FocusedRowHandle = Enumerable.Range(0, v.DataRowCount).Single(i => v.GetRowCellValue(i, "Kodu").ToString() == "MLZ-ETK");
            // Opens the print screen for the focused card; it must offer no document and keep the
            // preview button disabled.
            Olay(f, "etiketYazdırmaToolStripMenuItem_Click");
            var yazdir = ErpEkran.Acik<FormYazdirDizayn>();
            Assert.Empty(Alan<ComboBox>(yazdir, "comboBoxBelge").Items);
            Assert.False(Alan<Button>(yazdir, "buttonOnizle").Enabled);
        }
    }
}
