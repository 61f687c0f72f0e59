using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using LanneDex;
using SeltaNo;
using Xunit;
using static LanneDex.Tests.Start.Yansima;

namespace LanneDex.Tests.Start
{
    /// <summary>
    /// The "Start" collection gives these tests the same BaslangicFixture instance as the other
    /// Start tests, so seeded rows from one test stay visible to later ones.
    /// </summary>
    [Collection("Start")]
    public class AnaMenuTests
    {
        readonly BaslangicFixture fx;

        public AnaMenuTests(BaslangicFixture fx)
        {
            this.fx = fx;
            // xunit builds a new instance per test, so this reloads the settings file and
            // connections and undoes static changes such as TicariProgramTuru or SirketNo made by
            // the previous test.
            fx.Ayarla();
        }

        /// <summary>
        /// During construction the active user is always the admin "ali". Outside permission mode
        /// the active user then becomes the requested one. In permission mode ali stays active, and
        /// KullaniciAdi names the user whose permissions are edited.
        /// </summary>
        FormYeniAnaMenu Menu(string kullanici, bool yetkiModu = false)
        {
            FormMenu.AktifKullanici = fx.Kullanici("ali");
            var f = new FormYeniAnaMenu { YetkiModu = yetkiModu, KullaniciAdi = kullanici };
            if (!yetkiModu) FormMenu.AktifKullanici = fx.Kullanici(kullanici);
            return f;
        }

        /// <summary>
        /// GetNodeList walks the whole tree, so nested nodes are found too. First throws when no
        /// node has that caption.
        /// </summary>
        static TreeListNode Dugum(FormYeniAnaMenu f, string menuAdi) =>
            Alan<TreeList>(f, "treeList1").GetNodeList().First(n => n.GetValue("MenuAdi").ToString() == menuAdi);

        /// <summary>
        /// The report number read from the node is the key the tests match against RAPORNO and
        /// ModuleNo rows.
        /// </summary>
        static string RaporNo(FormYeniAnaMenu f, TreeListNode n) => n[Alan<DevExpress.XtraTreeList.Columns.TreeListColumn>(f, "treeListColumnReportNo")].ToString();

        // Module roots follow the Modul…Aktif flags and ProjeKodu; a node marked "0" for the ERP in use is hidden.
        [Theory]
        [InlineData(1, true)]
        [InlineData(3, false)]
        public void MenuModulVeTicariPaketeGoreSuzulur(int ticariProgramTuru, bool logoEkraniGorunur)
        {
            // These statics are set before the form is built, and the next test's constructor
            // restores them. With 1 the Logo-only screen is visible, with 3 it is hidden.
            FormMenu.TicariProgramTuru = ticariProgramTuru;
            FormMenu.ModulUretimAktif = false;
            FormMenu.ProjeKodu = "Allenor";
            using (var f = Menu("ali"))
            {
                Cagir(f, "TreeListele");
                Assert.False(Dugum(f, "Üretim").Visible);
                Assert.True(Dugum(f, "Raporlama Sistemi").Visible);
                Assert.True(Dugum(f, "Allenor Özel Menü").Visible);
                Assert.False(Dugum(f, "Sera Plastik Özel Menü").Visible);
                Assert.Equal(logoEkraniGorunur, Dugum(f, "Yönetici Konsolu Stok Durum Raporu").Visible);
                Assert.True(Dugum(f, "Karlılık Analizi").Visible);
            }
        }

        // A user who is not an admin sees only the screens granted in REPORT_TBL_KULLANICIYETKI.
        [Fact]
        public void MenuKullaniciYetkisineGoreSuzulur()
        {
            using (var f = Menu("veli"))
            {
                var veli = fx.Kullanici("veli");
                using (var c = new OtomasyonSistemleriEntities())
                {
                    // The grant row is written after the form exists. That is why TreeListele is
                    // run again below, so the filter reads it.
                    c.REPORT_TBL_KULLANICIYETKI.Add(new REPORT_TBL_KULLANICIYETKI { KULID = veli.ID, RAPORNO = RaporNo(f, Dugum(f, "Gelen Siparişler")), YETKIVAR = true });
                    c.SaveChanges();
                }
                Cagir(f, "TreeListele");
                Assert.True(Dugum(f, "Gelen Siparişler").Visible);
                Assert.False(Dugum(f, "Karlılık Analizi").Visible);
                Assert.True(Dugum(f, "Satış Otomasyon Sistemi").Visible);
            }
        }

        // A shortcut tile is added from a tree node, edited in the popup, and deleted after the confirmation.
        [Fact]
        public void KisayolEklenirDuzenlenirSilinir()
        {
            var ali = fx.Kullanici("ali");
            using (var f = Menu("ali"))
            {
                var dugum = Dugum(f, "Karlılık Analizi");
                // The add handler works on the focused node; the asserts below check that its
                // caption and report number were stored.
                Alan<TreeList>(f, "treeList1").FocusedNode = dugum;
                Olay(f, "kısayollaraEkleToolStripMenuItem_Click");
                Alan<TextEdit>(f, "textEdikisayoltIsmi").Text = "Karlılık";
                Alan<ComboBoxEdit>(f, "comboBoxEditKisayolGrup").Text = "Raporlar";
                // Index 1 in the size box is expected back as BoyutTuru 1.
                Alan<ComboBoxEdit>(f, "comboBoxEditBoyut").SelectedIndex = 1;
                Olay(f, "simpleButtonKisayolKaydet_Click_1");
                Kisayollar k;
                using (var c = new OtomasyonSistemleriEntities()) k = c.Kisayollar.Single(x => x.Name == "Karlılık");
                Assert.Equal("Karlılık Analizi", k.NameProgram);
                Assert.Equal(RaporNo(f, dugum), k.ModuleNo);
                Assert.Equal(ali.ID, k.KullaniciId);
                Assert.Equal(1, k.BoyutTuru);
                Assert.Contains(Alan<TileControl>(f, "tileControl1").Groups.Cast<TileGroup>().SelectMany(g => g.Items.Cast<TileItem>()), t => t.Text == "Karlılık");

                // The edit and delete handlers act on the shortcut whose id is in Kisayolid, so
                // the test writes it before each of them.
                AlanYaz(f, "Kisayolid", k.Id);
                Olay(f, "duzenleToolStripMenuItem_Click");
                Assert.Equal("Karlılık", Alan<TextEdit>(f, "textEdikisayoltIsmi").Text);
                Alan<TextEdit>(f, "textEdikisayoltIsmi").Text = "Karlılık 2";
                Olay(f, "simpleButtonKisayolKaydet_Click_1");
                using (var c = new OtomasyonSistemleriEntities()) Assert.Equal("Karlılık 2", c.Kisayollar.Single(x => x.Id == k.Id).Name);

                AlanYaz(f, "Kisayolid", k.Id);
                // Onaylayici clicks the first button of the confirmation box; without it the
                // delete would wait on the modal question.
                using (new Onaylayici()) Olay(f, "silToolStripMenuItem_Click");
                using (var c = new OtomasyonSistemleriEntities()) Assert.False(c.Kisayollar.Any(x => x.Id == k.Id));
            }
        }

        // "Yenile" runs the summary again with the chosen period (Dönem) and gauge scale (Ölçek).
        [Fact]
        public void YenileDonemVeOlcegiUygular()
        {
            FormMenu.TicariProgramTuru = 3;
            FormMenu.SirketNo = FormMenu.TicariSqlDatabaseName = "NETSIS";
            FormMenu.BolumNo = "1";
            // BaglantilariAyarla rebuilds the connections from the company and database names just
            // set.
            FormMenu.BaglantilariAyarla();
            using (var f = Menu("ali"))
            {
                var yenile = Alan<SimpleButton>(f, "simpleButtonYenile");
                var gosterge = Alan<DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent>(f, "arcScaleComponentSatis");
                // Clicks Yenile and pumps messages until the button is enabled again or 20 seconds
                // pass, then reads the sales gauge.
                Func<float> tazele = () =>
                {
                    yenile.PerformClick();
                    var s = System.Diagnostics.Stopwatch.StartNew();
                    while (!yenile.Enabled && s.Elapsed.TotalSeconds < 20) System.Windows.Forms.Application.DoEvents();
                    return gosterge.Value;
                };
                f.Show();
                tazele();
                // Period and scale are chosen before the baseline reading, so both readings use
                // the same settings.
                Alan<ComboBoxEdit>(f, "comboBoxEditZaman").SelectedIndex = 4;
                Alan<ComboBoxEdit>(f, "comboBoxEditBuyukluk").Text = "1";
                float once = tazele();
                // Seeds one customer, one product, one invoice and a stock movement of 2 units at
                // 500 each.
                LanneDex.Tests.ScreensSatis.Ekran.Sql(fx, "NETSIS", "INSERT INTO TBLCASABIT(CARI_KOD,CARI_ISIM,SUBE_KODU) VALUES('AM1','Menu Cari',1);" +
                    "INSERT INTO TBLSTSABIT(STOK_KODU,STOK_ADI,GRUP_KODU) VALUES('AMU','Menu Urun','G1');" +
                    "INSERT INTO TBLFATUIRS(CARI_KODU,FTIRSIP,TIPI,FATIRS_NO,SUBE_KODU,TARIH) VALUES('AM1',1,2,'FAM',1,'2001-01-05');" +
                    "INSERT INTO TBLSTHAR(STOK_KODU,STHAR_FTIRSIP,STHAR_GCKOD,STHAR_GCMIK,STHAR_NF,STHAR_TARIH,STHAR_ACIKLAMA,FISNO,STHAR_HTUR,SUBE_KODU) VALUES('AMU','1','C',2,500,'2001-01-05','AM1','FAM','J',1)");
                // Worked: 2 × 500 = 1000 with scale "1", so the gauge must rise by exactly 1000.
                Assert.Equal(1000f, tazele() - once);
            }
        }

        // Ticking "Tüm Kullanıcıların Kısayollarını Gizle" lists the tiles again without the shortcuts shared with all users.
        [Fact]
        public void TumKullanicilarinKisayollariGizlenir()
        {
            using (var c = new OtomasyonSistemleriEntities())
            {
                // KullaniciId -1 marks the row the test expects to be listed for every user.
                c.Kisayollar.Add(new Kisayollar { Name = "Ortak Kısayol", GrupAdi = "Ortak", KullaniciId = -1 });
                c.SaveChanges();
            }
            using (var f = Menu("ali"))
            {
                Cagir(f, "MenuListele");
                Func<bool> ortakVar = () => Alan<TileControl>(f, "tileControl1").Groups.Cast<TileGroup>().SelectMany(g => g.Items.Cast<TileItem>()).Any(t => t.Text == "Ortak Kısayol");
                Assert.True(ortakVar());
                // Setting Checked alone is enough to re-list the tiles; the assert follows with no
                // further call.
                Alan<CheckEdit>(f, "checkEditTumKullanicilarinkisayolunugizle").Checked = true;
                Assert.False(ortakVar());
            }
        }

        // Permission mode: the admin grants and revokes another user's screen; the node shows 19 (granted) / 20.
        [Fact]
        public void YetkiModundaYetkiVerilirVeGeriAlinir()
        {
            var veli = fx.Kullanici("veli");
            using (var f = Menu("veli", yetkiModu: true))
            {
                var dugum = Dugum(f, "Hedef Raporları");
                string no = RaporNo(f, dugum);
                Alan<TreeList>(f, "treeList1").FocusedNode = dugum;
                // Single throws if the handler wrote no row, or more than one, for this user and
                // report.
                Func<bool?> yetki = () => { using (var c = new OtomasyonSistemleriEntities()) return c.REPORT_TBL_KULLANICIYETKI.Single(y => y.KULID == veli.ID && y.RAPORNO == no).YETKIVAR; };

                Olay(f, "yetkiVarToolStripMenuItem_Click");
                Assert.True(yetki());
                // The node image shows the new state at once: 19 after a grant, 20 after a revoke.
                Assert.Equal(19, dugum.ImageIndex);

                Olay(f, "yetkiYokToolStripMenuItem_Click");
                Assert.False(yetki());
                Assert.Equal(20, dugum.ImageIndex);
            }
        }

        // Logo mode: the summary shows today's sales (returns subtracted) and purchases, without and with VAT, from the invoices.
        [Fact]
        public void LogoOzetiSatisVeAlisToplamlariniGosterir()
        {
            FormMenu.TicariProgramTuru = 1;
            string bugun = "'" + DateTime.Today.ToString("yyyy-MM-dd") + "'";
            // Each triple is TRCODE, NETTOTAL, TOTALVAT, with NETTOTAL including VAT. Sales
            // without VAT: (1180−180) − (236−36) = 800; with VAT: 1180 − 236 = 944. Purchases:
            // 590−90 = 500 and 590. So code 8 is read as a sale, 3 as a return and 1 as a
            // purchase.
            foreach (string deger in new[] { "8,1180,180", "3,236,36", "1,590,90" })
                ScreensSatis.Ekran.Sql(fx, "LOGO", "INSERT INTO LG_001_01_INVOICE (CLIENTREF,CANCELLED,DATE_,TRCODE,NETTOTAL,TOTALVAT) VALUES (900,0," + bugun + "," + deger + ")");
            using (var f = Menu("ali"))
            {
                f.Show();
                var yenile = Alan<SimpleButton>(f, "simpleButtonYenile");
                // Showing the form starts a refresh; this waits up to 200 × 20 ms for Yenile to be
                // enabled again before reading the labels.
                for (int i = 0; i < 200 && !yenile.Enabled; i++) { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                Assert.Equal("Kdv Hariç: 800", Alan<LabelControl>(f, "labelControlToplamsatis").Text);
                Assert.Equal("Kdv Dahil: 944", Alan<LabelControl>(f, "labelControlSatisKdvDahil").Text);
                Assert.Equal("Kdv Hariç: 500", Alan<LabelControl>(f, "labelControlAlisKdvHaric").Text);
                Assert.Equal("Kdv Dahil: 590", Alan<LabelControl>(f, "labelControlAlisKdvdahil").Text);
            }
        }

        // A user whose stored "hide all users' shortcuts" flag is set opens the menu with the box ticked.
        [Fact]
        public void KisayolGizlemeTercihiAcilistaGosterilir()
        {
            using (var c = new OtomasyonSistemleriEntities())
            {
                // The stored flag is true, so the box must already be ticked once the form has
                // finished loading.
                c.Kullanicilar.Add(new Kullanicilar { KullaniciAdi = "gizleyen", AdiSoyadi = "Gizleyen Kullanıcı", ParolaKey = "x", AdminYetki = false, TumKullaniciKisayollariniGizle = true });
                c.SaveChanges();
            }
            using (var f = Menu("gizleyen"))
            {
                f.Show();
                var yenile = Alan<SimpleButton>(f, "simpleButtonYenile");
                for (int i = 0; i < 200 && !yenile.Enabled; i++) { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                Assert.True(Alan<CheckEdit>(f, "checkEditTumKullanicilarinkisayolunugizle").Checked);
            }
        }
    }
}
