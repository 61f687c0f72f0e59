/*
 * Tests of the sales-automation screens. Each test seeds rows through the fixture's Sql helper,
 * opens a screen by its menu title with Ekran.Ac (or through FormListe.Ac for a record screen),
 * and drives it with the reflection helpers: Alan reads a named field and Olay runs a named
 * handler. It then checks a grid or reads rows back from the database. Several tests set static
 * state on FormMenu or FormYeniMesaj before opening a screen, because the screens read those
 * statics.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using LanneDex.SatisOtomasyonSistemi;
using LanneDex.SatisOtomasyonSistemi.PrimSistemi;
using LanneDex.Tests.Start;
using Xunit;
using static LanneDex.Tests.Start.Yansima;

namespace LanneDex.Tests.ScreensSatis
{
    /// <summary>
    /// xUnit runs the tests of one collection one at a time and gives them one shared fixture, so
    /// the static FormMenu settings written here are not changed by a parallel test.
    /// </summary>
    [Collection("Start")]
    public class SatisTests
    {
        readonly BaslangicFixture fx;

        public SatisTests(BaslangicFixture fx)
        {
            this.fx = fx;
            // xUnit builds a new instance for each test, so every test starts with Ayarla and with
            // "ali" as the active user.
            fx.Ayarla();
            FormMenu.AktifKullanici = fx.Kullanici("ali");
        }

        // A rep's parameters edited in the grid are saved back to ST_TABLO_KULLANICI.
        [Fact]
        public void TemsilciParametresiKaydedilir()
        {
            fx.Sql("OtomasyonSistemleri", "INSERT INTO ST_TABLO_KULLANICI (KODU,KULLAD,AD,AKTARIMDEPO) VALUES ('T7','t7','Eski Ad','1')");
            using (var f = Ekran.Ac<Form>("Satış Temsilcisi Taımları Ve Parametreler"))
            {
                var v = Alan<GridView>(f, "gridViewliste");
                // The seeded row is found by its KODU rather than by its position, because the
                // grid may list other reps; First throws if T7 is missing from the grid.
                int satir = Enumerable.Range(0, v.DataRowCount).First(i => (string)v.GetRowCellValue(i, "KODU") == "T7");
                v.SetRowCellValue(satir, "AD", "Yeni Ad");
                v.SetRowCellValue(satir, "AKTARIMDEPO", "4");
                // The save handler runs while the form is still open; the database is read only
                // after the using block has disposed the form.
                Olay(f, "simpleButtonKaydet_Click");
            }
            var r = fx.Sql("OtomasyonSistemleri", "SELECT AD,AKTARIMDEPO FROM ST_TABLO_KULLANICI WHERE KODU='T7'").Rows[0];
            Assert.Equal("Yeni Ad", r["AD"]);
            Assert.Equal("4", r["AKTARIMDEPO"]);
        }

        // A rep added as a new row of the grid is saved to ST_TABLO_KULLANICI.
        [Fact]
        public void YeniTemsilciKaydedilir()
        {
            using (var f = Ekran.Ac<Form>("Satış Temsilcisi Taımları Ve Parametreler"))
            {
                var v = Alan<GridView>(f, "gridViewliste");
                // DevExpress focuses the new item row after AddNewRow, so FocusedRowHandle
                // addresses that row in the next three calls.
                v.AddNewRow();
                v.SetRowCellValue(v.FocusedRowHandle, "KODU", "T8");
                v.SetRowCellValue(v.FocusedRowHandle, "KULLAD", "t8");
                v.SetRowCellValue(v.FocusedRowHandle, "AD", "Yeni Temsilci");
                Olay(f, "simpleButtonKaydet_Click");
            }
            // Deger returns a single value; the assertion fails if the new row was not written or
            // has another AD.
            Assert.Equal("Yeni Temsilci", fx.Deger("OtomasyonSistemleri", "SELECT AD FROM ST_TABLO_KULLANICI WHERE KODU='T8'"));
        }

        // The recipient list ticks the message's recipients; closing it keeps the ticked users' codes.
        [Fact]
        public void MesajAlicilariSecilir()
        {
            fx.Sql("OtomasyonSistemleri", "INSERT INTO ST_TABLO_KULLANICI (KODU,KULLAD,AD) VALUES ('M5','m5','Mobil Beş')");
            // The static recipient array is preset to "ali", so the form must open with ali
            // already ticked; items are matched by a "code-" prefix.
            FormYeniMesaj.alicilar = new[] { "ali" };
            using (var f = new FormMesajAlicilar())
            {
                f.Show();
                var liste = Alan<CheckedListBox>(f, "checkedListBox1");
                Assert.Contains(liste.CheckedItems.Cast<string>(), s => s.StartsWith("ali-"));
                // If no item starts with "M5-", FindIndex gives -1 and SetItemChecked throws,
                // which fails the test early.
                liste.SetItemChecked(liste.Items.Cast<string>().ToList().FindIndex(s => s.StartsWith("M5-")), true);
                Olay(f, "buttonClose_Click");
            }
            // OrderBy makes the comparison independent of the order in which the form stores the
            // codes.
            Assert.Equal(new[] { "ali", "M5" }, FormYeniMesaj.alicilar.OrderBy(s => s));
            Assert.True(FormYeniMesaj.guncellemevar);
        }
    
        // A new discount condition opened from the list screen is saved.
        [Fact]
        public void YeniKosulKaydedilir()
        {
            // TicariProgramTuru is static and persists across tests, so each test that opens a
            // condition or bonus screen sets it to 1 itself.
            FormMenu.TicariProgramTuru = 1;
            using (var m = new Mesajlar())
            using (var liste = Ekran.Ac<LanneDex.FormListe>("Satış Koşulları"))
            {
                // Ac(0) opens an empty record; the child form is found as the last FormKosulYeni
                // in Application.OpenForms.
                liste.Ac(0);
                var f = Application.OpenForms.OfType<FormKosulYeni>().Last();
                Alan<TextBox>(f, "TextBoxkod").Text = "KSL9";
                Alan<TextBox>(f, "textBoxadi").Text = "Yaz Kampanyası";
                Olay(f, "buttonKaydet_Click");
                f.Close();
            }
            // The ID is looked up by the code typed on the form, and the name is then read by that
            // ID, which ties the name to the same saved row.
            int id = Convert.ToInt32(fx.Deger("OtomasyonSistemleri", "SELECT ID FROM ST_TABLO_SATISKOSUL WHERE KOD='KSL9'"));
            Assert.Equal("Yaz Kampanyası", fx.Deger("OtomasyonSistemleri", "SELECT ADI FROM ST_TABLO_SATISKOSUL WHERE ID=" + id));
        }
    
        // A bonus definition opened from "Prim Tanımları" is saved with its period and rates.
        [Fact]
        public void PrimTanimiKaydedilir()
        {
            FormMenu.TicariProgramTuru = 1;
            using (var m = new Mesajlar())
            using (var liste = Ekran.Ac<LanneDex.FormListe>("Prim Tanımları"))
            {
                liste.Ac(0);
                var f = Application.OpenForms.OfType<LanneDex.SatisOtomasyonSistemi.PrimSistemi.FormPrimTanimYeni>().Last();
                Alan<DevExpress.XtraEditors.MemoEdit>(f, "memoEditAciklama").Text = "Mart Primi";
                Alan<DevExpress.XtraEditors.TextEdit>(f, "textEditOran1").Text = "2";
                // simpleButton1_Click is the save handler of the bonus definition form.
                Olay(f, "simpleButton1_Click");
                f.Close();
            }
            // Rows[0] throws if no row has this description. SIRKETKODU is never typed on the
            // form, so "001" has to come from the save itself.
            var r = fx.Sql("OtomasyonSistemleri", "SELECT ORAN,SIRKETKODU,PRIMTURU FROM ST_TABLO_PRIM WHERE ACIKLAMA='Mart Primi'").Rows[0];
            Assert.Equal(2m, Convert.ToDecimal(r["ORAN"]));
            Assert.Equal("001", r["SIRKETKODU"]);
        }

        // A saved bonus definition with targets of 100 and 50 for a new rep in two new product groups, opened from "Prim Tanımları".
        FormPrimTanimYeni PrimTanimiAc(LanneDex.FormListe liste, string ek)
        {
            // The suffix ek gives each caller its own salesman code, product groups and bonus
            // description, so the lookup by ACIKLAMA below finds exactly one row.
            fx.Sql("LOGO", "INSERT INTO LG_SLSMAN (FIRMNR, CODE, ACTIVE, DEFINITION_) VALUES (1, 'PS" + ek + "', 0, N'Prim Satıcısı')");
            fx.Sql("OtomasyonSistemleri", "INSERT INTO ST_TABLO_RAPOR_URUNGRUP (GRUPADI) VALUES ('PG" + ek + "-A'),('PG" + ek + "-B')");
            fx.Sql("OtomasyonSistemleri", "INSERT INTO ST_TABLO_PRIM (ACIKLAMA,BASLANGICTARIHI,BITISTARIHI,PRIMTURU,SIRKETKODU) VALUES ('Prim " + ek + "','2026-03-01','2026-03-31',1,'001')");
            int id = Convert.ToInt32(fx.Deger("OtomasyonSistemleri", "SELECT ID FROM ST_TABLO_PRIM WHERE ACIKLAMA='Prim " + ek + "'"));
            // Two target rows for the same salesman: 100 in group A and 50 in group B, which gives
            // 150 in total.
            fx.Sql("OtomasyonSistemleri", "INSERT INTO ST_TABLO_PRIMDETAY (PRIMID,STKODU,URUN_GRUP,HEDEF) VALUES (" + id + ",'PS" + ek + "','PG" + ek + "-A',100),(" + id + ",'PS" + ek + "','PG" + ek + "-B',50)");
            FormMenu.TicariProgramTuru = 1;
            // Ac with an existing id opens that record for editing, not an empty one.
            liste.Ac(id);
            return Application.OpenForms.OfType<FormPrimTanimYeni>().Last();
        }

        // The closing "Hedef Toplamı" row's Toplamlar holds the grand total of the targets.
        [Fact]
        public void PrimTanimiHedefToplamiSatirindaGenelToplamGosterilir()
        {
            using (var m = new Mesajlar())
            using (var liste = Ekran.Ac<LanneDex.FormListe>("Prim Tanımları"))
            using (var f = PrimTanimiAc(liste, "T"))
            {
                var v = Alan<GridView>(f, "gridView1");
                // The last data row is the "Hedef Toplamı" row; its Toplamlar cell should be 100 +
                // 50 = 150.
                Assert.Equal(150m, Convert.ToDecimal(v.GetRowCellValue(v.DataRowCount - 1, "Toplamlar")));
            }
        }

        // Saving while the grid is filtered to one product group keeps the other group's targets.
        [Fact]
        public void PrimTanimiSuzulmusKayittaDigerGrubunHedefleriKalir()
        {
            int id;
            using (var m = new Mesajlar())
            using (var liste = Ekran.Ac<LanneDex.FormListe>("Prim Tanımları"))
            using (var f = PrimTanimiAc(liste, "S"))
            {
                // The filter shows only the PGS-A rows, so the PGS-B targets are hidden when the
                // save runs.
                Alan<GridView>(f, "gridView1").ActiveFilterString = "[Kategori] = 'PGS-A'";
                // The id is read before saving because the form is disposed when the using block
                // ends.
                id = f.gelenid;
                Olay(f, "simpleButton1_Click");
            }
            // Group B's target of 50 must still be stored, even though its rows were filtered out
            // of the grid during the save.
            Assert.Equal(50m, Convert.ToDecimal(fx.Deger("OtomasyonSistemleri", "SELECT HEDEF FROM ST_TABLO_PRIMDETAY WHERE PRIMID=" + id + " AND URUN_GRUP='PGS-B'")));
        }

        // "Satış Koşulları" → Aç: the condition screen's Load (which joins the clipboard viewer chain through user32) shows the row.
        [Fact]
        public void KosulEkraniKaydiGosterir()
        {
            FormMenu.TicariProgramTuru = 1;
            fx.Sql("OtomasyonSistemleri", "INSERT INTO ST_TABLO_SATISKOSUL (KOD,ADI,BASLANGICTARIHI,BITISTARIHI,UYGULAMASEKLI) VALUES ('KSL7','Kış İndirimi','2026-01-05','2026-02-28',2)");
            int id = Convert.ToInt32(fx.Deger("OtomasyonSistemleri", "SELECT ID FROM ST_TABLO_SATISKOSUL WHERE KOD='KSL7'"));
            using (var m = new Mesajlar())
            using (var liste = Ekran.Ac<LanneDex.FormListe>("Satış Koşulları"))
            {
                liste.Ac(id);
                var f = Application.OpenForms.OfType<FormKosulYeni>().Last();
                Assert.True(f.Visible);
                Assert.Equal("Kış İndirimi", Alan<TextBox>(f, "textBoxadi").Text);
                // Only the date part is compared, because the picker value may also carry a time
                // of day.
                Assert.Equal(new DateTime(2026, 2, 28), Alan<DateTimePicker>(f, "DateTimePick_bittarih").Value.Date);
                // The save button's caption shows that the screen opened the existing record in
                // update mode.
                Assert.Equal("Koşul Kaydı Güncelle Ve Kapat", Alan<Button>(f, "buttonKaydet").Text);
                f.Close();
            }
        }

        // "Yazdır" on a condition: the print grid keeps the discounts as numbers, so its columns show them in the numeric format.
        [Fact]
        public void KosulYazdirIskontolariSayiBicimindeGosterir()
        {
            FormMenu.TicariProgramTuru = 1;
            fx.Sql("LOGO", "INSERT INTO LG_001_ITEMS (CODE,NAME,CARDTYPE,ACTIVE) VALUES ('KM1','Koşul Malı',1,0)");
            int malref = Convert.ToInt32(fx.Deger("LOGO", "SELECT LOGICALREF FROM LG_001_ITEMS WHERE CODE='KM1'"));
            fx.Sql("OtomasyonSistemleri", "INSERT INTO ST_TABLO_SATISKOSUL (KOD,ADI,BASLANGICTARIHI,BITISTARIHI,UYGULAMASEKLI) VALUES ('KSL6','Bahar İndirimi','2026-03-01','2026-05-31',2)");
            int id = Convert.ToInt32(fx.Deger("OtomasyonSistemleri", "SELECT ID FROM ST_TABLO_SATISKOSUL WHERE KOD='KSL6'"));
            // A single discount line with ISK1 = 12.5 on the item KM1, using the item's Logo
            // reference.
            fx.Sql("OtomasyonSistemleri", "INSERT INTO ST_TABLO_SATISKOSULDETAY (KOSULID,URUNKODU,URUNLOGREF,ISK1) VALUES (" + id + ",'KM1'," + malref + ",12.5)");
            using (var m = new Mesajlar())
            using (var liste = Ekran.Ac<LanneDex.FormListe>("Satış Koşulları"))
            {
                liste.Ac(id);
                var f = Application.OpenForms.OfType<FormKosulYeni>().Last();
                Alan<CheckBox>(f, "checkBox1").Checked = true;
                Olay(f, "simpleButtonyazdir_Click");
                var g = Alan<GridView>(f, "gridView1");
                // The expected text is built with ToString("N3") under the current culture (12.5
                // gives "12.500" in an invariant-style culture), so the check holds under any
                // decimal separator.
                Assert.Equal(12.5.ToString("N3"), g.Columns[2].DisplayFormat.GetDisplayText(g.GetRowCellValue(0, g.Columns[2])));
                f.Close();
            }
        }

        // "Müşteri İnceleme" opens without a customer: the code entered shows that customer's orders.
        [Fact]
        public void MusteriKoduGirilinceSiparisleriGosterilir()
        {
            // One order row for customer 120.MI; the screen starts with no customer selected.
            fx.Sql("OtomasyonSistemleri", "INSERT INTO ST_TABLO_SIPARISFIS (TARIH,FISNO,STKOD,CARIKOD,NET,DURUMU) VALUES (GETDATE(),'MI-1','10','120.MI',50,1)");
            using (var f = Ekran.Ac<FormMusteriIncele>("Müşteri İnceleme"))
            {
                Alan<TextBox>(f, "textBoxCariKodu").Text = "120.MI";
                Alan<Button>(f, "buttonGoster").PerformClick();
                var v = Alan<DataGridView>(f, "dataGridViewSiparisler");
                // Exactly one order, MI-1, must be listed for the entered code.
                Assert.Equal(new[] { "MI-1" }, v.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["FISNO"].Value.ToString()));
            }
        }

        // "Yönetici Konsolu Sipariş" opens with a 10-minute refresh: its first second's tick shows " 9:59 ".
        [Fact]
        public void SiparisKonsoluYenilemeSayaciDakikaVeSaniyeGosterir()
        {
            using (var f = Ekran.Ac<FormYoneticiKonsolu>("Yönetici Konsolu Sipariş"))
            {
                // The timer is stopped so that real ticks cannot change the text; a single manual
                // tick moves the countdown from 10:00 to 9:59.
                Alan<Timer>(f, "timer2").Stop();
                Olay(f, "timer2_Tick");
                Assert.Equal(" 9:59 ", Alan<TextBox>(f, "textBoxGuncelleme").Text);
            }
        }

        // "Satıcı Bilgi Ekranı": "Detay Göster" in the menu of a rep's row shows that rep.
        [Fact]
        public void SaticiSatirindanDetayGosterilir()
        {
            fx.Sql("OtomasyonSistemleri", "INSERT INTO ST_TABLO_KULLANICI (KODU,KULLAD,AD,AKTARIMDEPO) VALUES ('SB9','sb9','Detay Satıcı','1')");
            using (var f = Ekran.Ac<Form>("Satıcı Bilgi Ekranı"))
            {
                var v = Alan<DataGridView>(f, "dataGridView_Plasiyerliste");
                // Column 0 holds the rep's name; Single throws if the name is missing or appears
                // more than once.
                v.CurrentCell = v.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == "Detay Satıcı").Cells[0];
                // The "Detay Göster" item is clicked through the grid's own context menu, which
                // runs its handler the way a user would.
                v.ContextMenuStrip.Items["detayGosterToolStripMenuItem"].PerformClick();
                Assert.Equal("Detay Satıcı", Alan<TextBox>(f, "textBoxstad").Text);
            }
        }

        // "Çakışma Kontrol": an approved condition for everyone on the same product whose dates only partly overlap (15-31 against 10-20) is reported.
        [Fact]
        public void KismenOrtusenKosulCakismaOlarakBulunur()
        {
            FormMenu.TicariProgramTuru = 1;
            fx.Sql("LOGO", "INSERT INTO LG_001_ITEMS (CODE,NAME,CARDTYPE,ACTIVE) VALUES ('KC1','Çakışan Mal',1,0)");
            int malref = Convert.ToInt32(fx.Deger("LOGO", "SELECT LOGICALREF FROM LG_001_ITEMS WHERE CODE='KC1'"));
            // KCA runs from the 10th to the 20th and sets neither ONAY nor CARIYEOZEL.
            fx.Sql("OtomasyonSistemleri", "INSERT INTO ST_TABLO_SATISKOSUL (KOD,ADI,BASLANGICTARIHI,BITISTARIHI,UYGULAMASEKLI) VALUES ('KCA','Ara Dönem','2026-03-10','2026-03-20',2)");
            // KCB is approved (ONAY 1), open to all customers (CARIYEOZEL 0) and runs from the
            // 15th to the 31st, so it overlaps KCA only on the 15th to the 20th.
            fx.Sql("OtomasyonSistemleri", "INSERT INTO ST_TABLO_SATISKOSUL (KOD,ADI,BASLANGICTARIHI,BITISTARIHI,UYGULAMASEKLI,ONAY,CARIYEOZEL) VALUES ('KCB','Ay Sonu','2026-03-15','2026-03-31',2,1,0)");
            int id = Convert.ToInt32(fx.Deger("OtomasyonSistemleri", "SELECT ID FROM ST_TABLO_SATISKOSUL WHERE KOD='KCA'"));
            int diger = Convert.ToInt32(fx.Deger("OtomasyonSistemleri", "SELECT ID FROM ST_TABLO_SATISKOSUL WHERE KOD='KCB'"));
            // Both conditions discount the same item, KC1, which is what makes their dates
            // conflict.
            fx.Sql("OtomasyonSistemleri", "INSERT INTO ST_TABLO_SATISKOSULDETAY (KOSULID,URUNKODU,URUNLOGREF,ISK1) VALUES (" + id + ",'KC1'," + malref + ",10),(" + diger + ",'KC1'," + malref + ",5)");
            using (var m = new Mesajlar())
            using (var liste = Ekran.Ac<LanneDex.FormListe>("Satış Koşulları"))
            {
                liste.Ac(id);
                var f = Application.OpenForms.OfType<FormKosulYeni>().Last();
                // The check runs from KCA's screen, so KCB must appear in the result grid's
                // Kontrol column as the conflicting condition.
                Olay(f, "simpleButtonCakismaKontrol_Click");
                var tablo = (System.Data.DataTable)Alan<DevExpress.XtraGrid.GridControl>(f, "gridControlTempyazici2").DataSource;
                Assert.Contains(tablo.Rows.Cast<System.Data.DataRow>(), r => r["Kontrol"].ToString().StartsWith("KCB Kodlu"));
                f.Close();
            }
        }
    }
}
