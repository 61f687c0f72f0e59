using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using LanneDex.Raporlama_Sistemi;
using LanneDex.Tests.ScreensSatis;
using LanneDex.Tests.Start;
using Xunit;

namespace LanneDex.Tests.ScreensRaporlama
{
    /// <summary>The dynamic sales report and the manager consoles on the Netsis company database, opened from the menu.</summary>
    [Collection("Start")]
    public class KonsolTests : IDisposable
    {
        readonly BaslangicFixture fx;

        public KonsolTests(BaslangicFixture fx)
        {
            this.fx = fx;
            FormMenu.TicariProgramTuru = 3;
            FormMenu.SirketNo = FormMenu.TicariSqlDatabaseName = "NETSIS";
            FormMenu.BolumNo = "1";
            FormMenu.BaglantilariAyarla();
            FormMenu.AktifKullanici = fx.Kullanici("ali");
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.OfType<Form>().Where(f => f.GetType().Namespace == typeof(FormRaporlamaFiltre).Namespace).ToArray()) f.Close();
            fx.Ayarla();
        }

        /// <summary>Pumps the UI (the consoles fill their grids from worker threads through Invoke) until the condition holds.</summary>
        static void Bekle(Func<bool> kosul)
        {
            Stopwatch s = Stopwatch.StartNew();
            while (!kosul() && s.Elapsed.TotalSeconds < 20) Application.DoEvents();
        }

        /// <summary>While alive, closes the modal windows a screen opens on its way (the pivot's field list, the "updating" splash) and notes their titles.</summary>
        sealed class ModalKapatici : IDisposable
        {
            public readonly System.Collections.Generic.List<string> Basliklar = new System.Collections.Generic.List<string>();
            readonly Timer zamanlayici = new Timer { Interval = 100 };

            public ModalKapatici()
            {
                zamanlayici.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToArray())
                    {
                        Basliklar.Add(f.Text + ": " + string.Join(" ", f.Controls.OfType<TextBox>().Select(t => t.Text)));
                        f.Close();
                    }
                };
                zamanlayici.Start();
            }

            public void Dispose() { zamanlayici.Dispose(); }
        }

        static string[] Satirlar(DataGridView g, int kolon) => g.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[kolon].Value)).ToArray();

        /// <summary>One sale of 3 at 10 today by salesperson PL+ek to customer KS+ek of item KU+ek (codes apart for each test).</summary>
        void Satislar(string ek)
        {
            string bugun = "'" + DateTime.Today.ToString("yyyy-MM-dd") + "'";
            fx.Sql("NETSIS", "INSERT INTO TBLCASABIT(CARI_KOD,CARI_ISIM,PLASIYER_KODU,SUBE_KODU) VALUES('KS" + ek + "','Konsol Cari','PL" + ek + "',1);" +
                "INSERT INTO TBLCARIPLASIYER(PLASIYER_KODU,PLASIYER_ACIKLAMA) VALUES('PL" + ek + "','Plasiyer " + ek + "');" +
                "INSERT INTO TBLSTSABIT(STOK_KODU,STOK_ADI,GRUP_KODU) VALUES('KU" + ek + "','Konsol Urun','G1');" +
                "INSERT INTO TBLFATUIRS(CARI_KODU,FTIRSIP,TIPI,FATIRS_NO,SUBE_KODU,TARIH,PLA_KODU) VALUES('KS" + ek + "',1,2,'F" + ek + "',1," + bugun + ",'PL" + ek + "');" +
                "INSERT INTO TBLSTHAR(STOK_KODU,STHAR_FTIRSIP,STHAR_GCKOD,STHAR_GCMIK,STHAR_NF,STHAR_BF,STHAR_TARIH,STHAR_ACIKLAMA,FISNO,STHAR_HTUR,SUBE_KODU,DEPO_KODU) VALUES" +
                "('KU" + ek + "','1','C',3,10,10," + bugun + ",'KS" + ek + "','F" + ek + "','J',1,1)");
        }

        [Fact]
        public void DinamikSatis_DonemSatirlariPivotaGelir()
        {
            Satislar("D");
            FormRaporlamaDinamikReportSatis form = Ekran.Ac<FormRaporlamaDinamikReportSatis>("Dinamik Satış Raporu");
            using (new ModalKapatici())
                Yansima.Cagir(form, "simpleButtonRapor_Click", null, EventArgs.Empty);
            DataTable t = Yansima.Alan<DataTable>(form, "kaynak_tablo");
            Assert.Contains(t.Rows.Cast<DataRow>(), r => r.Table.Columns.Cast<DataColumn>().Any(c => Convert.ToString(r[c]) == "KUD"));
            Assert.Same(t, Yansima.Alan<DevExpress.XtraPivotGrid.PivotGridControl>(form, "pivotGridControl1").DataSource);
        }

        [Fact]
        public void SatisKonsolu_AcilistaPlasiyerSatislariListelenir()
        {
            Satislar("S");
            FormRaporlamaYoneticiKonsoluSatis form = Ekran.Ac<FormRaporlamaYoneticiKonsoluSatis>("Satış Yönetici Konsolu");
            DataGridView g = Yansima.Alan<DataGridView>(form, "dataGridViewPlasiyerSatis");
            Bekle(() => Satirlar(g, 0).Contains("Plasiyer S"));
            DataGridViewRow r = g.Rows.Cast<DataGridViewRow>().First(x => Convert.ToString(x.Cells[0].Value) == "Plasiyer S");
            Assert.Equal(30.0, Convert.ToDouble(r.Cells[1].Value));
        }

        /// <summary>After the salespeople the consoles fill the product groups and the top list, each closed by its bold total row.</summary>
        [Theory]
        [InlineData("Satış Yönetici Konsolu")]
        [InlineData("Satış Geçen Yıl Mukayese Konsolu")]
        public void SatisKonsollari_UrunGrubuVeIlk100Dolar(string baslik)
        {
            Satislar("U");
            Form form = baslik == "Satış Yönetici Konsolu" ? (Form)Ekran.Ac<FormRaporlamaYoneticiKonsoluSatis>(baslik) : Ekran.Ac<FormRaporlamaYoneticiKonsoluSatisMukayese>(baslik);
            DataGridView urun = Yansima.Alan<DataGridView>(form, "dataGridViewUrunSatis"), ilk = Yansima.Alan<DataGridView>(form, "dataGridViewTop25");
            Bekle(() => Satirlar(urun, 0).Contains("Genel Toplam") && Satirlar(ilk, 0).Contains("Genel Toplam"));
            Assert.Contains("Genel Toplam", Satirlar(urun, 0));
            Assert.Contains("Genel Toplam", Satirlar(ilk, 0));
            if (form is FormRaporlamaYoneticiKonsoluSatisMukayese)
                Assert.DoesNotContain(new[] { "dataGridViewTop25", "dataGridViewPlasiyerSatis", "dataGridViewUrunSatis", "dataGridViewIlIlce" }.SelectMany(a => Yansima.Alan<DataGridView>(form, a).Columns.Cast<DataGridViewColumn>()), c => c.HeaderText == "");
        }

        /// <summary>Sales console 2's monthly grid names the weight it shows this year and last year (Kg) apart.</summary>
        [Fact]
        public void SatisKonsolu2_AylikKgKolonlariAyri()
        {
            DataGridView ay = Yansima.Alan<DataGridView>(Ekran.Ac<FormRaporlamaYoneticiKonsoluSatis2>("Satış Yönetici Konsolu 2"), "dataGridViewAysatis");
            Bekle(() => ay.Rows.Count == 12);
            Assert.Contains("Kg", ay.Columns[2].HeaderText);
            Assert.Contains("Kg", ay.Columns[4].HeaderText);
            Assert.NotEqual(ay.Columns[2].HeaderText, ay.Columns[4].HeaderText);
        }

        /// <summary>
        /// Pumps the UI until the finance console's four report grids have not changed for 2 s (max 20 s): the reports that
        /// its opening, Yenile or a filter start at once have then ended, whether they wrote their rows or failed on the
        /// library's one shared connection.
        /// </summary>
        static void FinansRaporlariBitti(FormRaporlamaYoneticiKonsoluFinans form)
        {
            Func<string> durum = () => string.Join("|", new[] { "dataGridViewSenet", "dataGridViewGunuGecCariTop100", "dataGridViewTahsilatAcik", "dataGridViewTahsilatIslemTarih" }
                .Select(g => string.Join(",", Satirlar(Yansima.Alan<DataGridView>(form, g), 0).Concat(Satirlar(Yansima.Alan<DataGridView>(form, g), 1)))));
            string once = durum();
            Stopwatch s = Stopwatch.StartNew(), sabit = Stopwatch.StartNew();
            while (sabit.Elapsed.TotalSeconds < 2 && s.Elapsed.TotalSeconds < 20)
            {
                Application.DoEvents();
                if (durum() != once) { once = durum(); sabit.Restart(); }
            }
        }

        [Fact]
        public void FinansKonsolu_VadesiGecenAlacaklarPlasiyerBazinda()
        {
            fx.Sql("NETSIS", "INSERT INTO TBLCARIPLASIYER(PLASIYER_KODU,PLASIYER_ACIKLAMA) VALUES('PF1','Tahsilatci');" +
                "INSERT INTO TBLCASABIT(CARI_KOD,CARI_ISIM,PLASIYER_KODU,SUBE_KODU) VALUES('FK1','Borclu','PF1',1);" +
                "INSERT INTO TBLCAHAR(CARI_KOD,BORC,ALACAK,KAPATILMIS_TUTAR,TARIH,VADE_TARIHI,PLASIYER_KODU,SUBE_KODU) VALUES('FK1',500,0,100,'" + DateTime.Today.AddDays(-40).ToString("yyyy-MM-dd") + "','" + DateTime.Today.AddDays(-15).ToString("yyyy-MM-dd") + "','PF1',1)");
            FormRaporlamaYoneticiKonsoluFinans form = Ekran.Ac<FormRaporlamaYoneticiKonsoluFinans>("Finans Yönetici Konsolu");
            DataGridView g = Yansima.Alan<DataGridView>(form, "dataGridViewTahsilatAcik");
            Func<DataGridViewRow> satir = () => g.Rows.Cast<DataGridViewRow>().FirstOrDefault(x => Convert.ToString(x.Cells[1].Value) == "Tahsilatci");
            FinansRaporlariBitti(form);
            // Where the due-date report came out empty beside the others, it is run again alone, on a new connection as
            // the program's start sets it (a report that collided on the library's one shared connection may still hold it).
            if (satir() == null)
            {
                FormMenu.BaglantilariAyarla();
                Yansima.Cagir(form, "tahsilatraporla");
            }
            Assert.Equal(400.0, Convert.ToDouble(satir().Cells[3].Value));
        }

        /// <summary>Netsis, "İşlem Tarihi" + Yenile: open debt per movement salesperson aged by transaction date, the Alıcılar filter and the detail of a row.</summary>
        [Fact]
        public void FinansKonsolu_IslemTarihinePlasiyerBazinda()
        {
            Func<int, string> gun = n => "'" + DateTime.Today.AddDays(-n).ToString("yyyy-MM-dd") + "'";
            fx.Sql("NETSIS", "INSERT INTO TBLCARIPLASIYER(PLASIYER_KODU,PLASIYER_ACIKLAMA,GRUPKODU) VALUES('PI1','Tahsilatçı Bir',NULL),('PI2','Tahsilatçı İki','G1');" +
                "INSERT INTO TBLCASABIT(CARI_KOD,CARI_ISIM,PLASIYER_KODU,CARI_TIP,SUBE_KODU) VALUES('IK1','Borçlu Bir','PI1','A',1),('IK2','Borçlu İki','PI2','A',1),('IK3','Satıcı','PI2','S',1);" +
                "INSERT INTO TBLCAHAR(CARI_KOD,BORC,ALACAK,KAPATILMIS_TUTAR,TARIH,VADE_TARIHI,PLASIYER_KODU,SUBE_KODU) VALUES" +
                "('IK1',500,0,100," + gun(45) + "," + gun(45) + ",'PI1',1),('IK1',300,0,0," + gun(35) + "," + gun(35) + ",'PI1',1)," +
                "('IK2',1000,0,0," + gun(75) + "," + gun(75) + ",'PI2',1),('IK2',200,0,0," + gun(20) + "," + gun(20) + ",'PI2',1),('IK3',700,0,0," + gun(55) + "," + gun(55) + ",'PI2',1)");
            FormRaporlamaYoneticiKonsoluFinans form = Ekran.Ac<FormRaporlamaYoneticiKonsoluFinans>("Finans Yönetici Konsolu");
            DataGridView g = Yansima.Alan<DataGridView>(form, "dataGridViewTahsilatIslemTarih");
            Func<string, DataGridViewRow> satir = ad => g.Rows.Cast<DataGridViewRow>().FirstOrDefault(x => Convert.ToString(x.Cells[1].Value) == ad);
            FinansRaporlariBitti(form);
            using (new ModalKapatici())
            {
                Yansima.Alan<RadioButton>(form, "radioButtonIslemTarihi").Checked = true;
                Yansima.Cagir(form, "navBarItem4_LinkClicked", null, null);
                Bekle(() => satir("Tahsilatçı İki") != null);
                Assert.Equal(700.0, Convert.ToDouble(satir("Tahsilatçı Bir").Cells[4].Value));
                Assert.Equal(new object[] { 200.0, 1700.0 }, new[] { satir("Tahsilatçı İki").Cells[3].Value, satir("Tahsilatçı İki").Cells[5].Value });
                FinansRaporlariBitti(form);

                // A report that collided on the library's one shared connection may still hold it; the detail gets a new
                // one, as the program's start sets it.
                FormMenu.BaglantilariAyarla();
                g.CurrentCell = satir("Tahsilatçı Bir").Cells[1];
                Yansima.Olay(form, "detayGösterToolStripMenuItem_Click");
                DataTable detay = Application.OpenForms.OfType<FormRaporlamaYoneticiDetayGoster>().Last().GelenTablo;
                Assert.Equal(700.0, Convert.ToDouble(detay.Select("Kodu='IK1'").Single()["31-45 Gün Açık"]));

                Yansima.Alan<CheckBox>(form, "checkBoxAlicilar").Checked = true;
                Bekle(() => Convert.ToDouble(satir("Tahsilatçı İki")?.Cells[5].Value) == 1000.0);
                Assert.Equal(1000.0, Convert.ToDouble(satir("Tahsilatçı İki").Cells[5].Value));
                FinansRaporlariBitti(form);
            }
        }

        /// <summary>Profitability with last-purchase costing: the sale of 3 at 10 costs 3 at the last purchase price (6) before it.</summary>
        [Fact]
        public void KarlilikAnalizi_SonAlisFiyatiylaMaliyetVeKar()
        {
            Satislar("K");
            fx.Sql("NETSIS", "INSERT INTO TBLSTHAR(STOK_KODU,STHAR_FTIRSIP,STHAR_GCKOD,STHAR_GCMIK,STHAR_NF,STHAR_TARIH,STHAR_ACIKLAMA,FISNO,STHAR_HTUR,SUBE_KODU,DEPO_KODU) VALUES" +
                "('KUK','2','G',10,5,'" + DateTime.Today.AddDays(-30).ToString("yyyy-MM-dd") + "','TD9','A1','J',1,1),('KUK','2','G',10,6,'" + DateTime.Today.AddDays(-3).ToString("yyyy-MM-dd") + "','TD9','A2','J',1,1)");
            FormKarlilikAnalizi form = Ekran.Ac<FormKarlilikAnalizi>("Karlılık Analizi");
            Yansima.Alan<DevExpress.XtraEditors.TextEdit>(form, "textEditAmbarNo").Text = "1";
            Yansima.Alan<DevExpress.XtraEditors.ComboBoxEdit>(form, "comboBoxEditMaliyetTuru").SelectedIndex = 1;
            using (ModalKapatici k = new ModalKapatici())
            {
                Yansima.Cagir(form, "backgroundWorker1_DoWork", null, null);
                Assert.True(k.Basliklar.Count == 0, string.Join("\n", k.Basliklar));
            }
            DataTable t = (DataTable)Yansima.Alan<DevExpress.XtraGrid.GridControl>(form, "gridControlDetay").DataSource;
            DataRow r = t.Rows.Cast<DataRow>().Single(x => (string)x["Malzeme Kodu"] == "KUK");
            Assert.Equal(new[] { 30.0, 18.0, 12.0 }, new[] { "Net Tutar", "Maliyet", "Kar" }.Select(k => Convert.ToDouble(r[k])));
        }

        /// <summary>Last-purchase costing of an item never purchased: no profit is shown, the cost is the net amount.</summary>
        [Fact]
        public void KarlilikAnalizi_AlisiOlmayanMalKarGostermez()
        {
            Satislar("Y");
            FormKarlilikAnalizi form = Ekran.Ac<FormKarlilikAnalizi>("Karlılık Analizi");
            Yansima.Alan<DevExpress.XtraEditors.TextEdit>(form, "textEditAmbarNo").Text = "1";
            Yansima.Alan<DevExpress.XtraEditors.ComboBoxEdit>(form, "comboBoxEditMaliyetTuru").SelectedIndex = 1;
            using (ModalKapatici k = new ModalKapatici())
                Yansima.Cagir(form, "backgroundWorker1_DoWork", null, null);
            DataTable t = (DataTable)Yansima.Alan<DevExpress.XtraGrid.GridControl>(form, "gridControlDetay").DataSource;
            DataRow r = t.Rows.Cast<DataRow>().Single(x => (string)x["Malzeme Kodu"] == "KUY");
            Assert.Equal(new[] { 30.0, 30.0, 0.0 }, new[] { "Net Tutar", "Maliyet", "Kar" }.Select(k => Convert.ToDouble(r[k])));
        }
    

        /// <summary>The Samsung weekly sell-out report: the week's sold quantity of the code-1 group's items, by item and week.</summary>
        [Fact]
        public void SamsungHaftalikCikis_Kod1GrubununHaftalikSatisMiktari()
        {
            Satislar("M");
            fx.Sql("NETSIS", "UPDATE TBLSTSABIT SET KOD_1='SAM',URETICI_KODU='U-M' WHERE STOK_KODU='KUM'");
            FormMenu.AktifKullanici.NetsisSube = "1";
            var form = Ekran.Ac<LanneDex.Raporlama_Sistemi.Allenor.FormAllenorOzelSamsungHaftalikCikisGirisStokRaporu>("Samsung Sellin-SellOut-Inventory Raporu");
            Yansima.Alan<DevExpress.XtraEditors.TextEdit>(form, "textEdit1").Text = "SAM";
            Yansima.Alan<DevExpress.XtraEditors.ComboBoxEdit>(form, "comboBoxEdit1").SelectedIndex = 1;
            Yansima.Olay(form, "simpleButtonRaporla_Click");
            DataTable t = (DataTable)Yansima.Alan<DevExpress.XtraPivotGrid.PivotGridControl>(form, "pivotGridControlRapor").DataSource;
            DataRow r = t.Rows.Cast<DataRow>().Single();
            Assert.Equal("U-M", r["UreticiKodu"]);
            Assert.Equal(3.0, Convert.ToDouble(r["Miktar"]));
        }

        /// <summary>The finance balance calendar on the first sheet: an outflow of 100 on day 2 and an inflow of 40 on day 3 give running balances 0, -100, -60.</summary>
        [Fact]
        public void FinansDenge_TakvimSayfasindaGunlukDenge()
        {
            DateTime gun = DateTime.Today.AddYears(2).AddDays(17);
            using (var c = new SeltaNo.OtomasyonSistemleriEntities())
            {
                c.DigerOdemeVeAlacaklar.Add(new SeltaNo.DigerOdemeVeAlacaklar { Tarih = gun.AddDays(1), Aciklama = "Kira", Odeme = 100, Alacak = 0 });
                c.DigerOdemeVeAlacaklar.Add(new SeltaNo.DigerOdemeVeAlacaklar { Tarih = gun.AddDays(2), Aciklama = "Hibe", Odeme = 0, Alacak = 40 });
                c.SaveChanges();
            }
            FormYoneticiKonsoluFinansDenge form = Ekran.Ac<FormYoneticiKonsoluFinansDenge>("Yönetici Konsolu Finans Denge Raporu");
            foreach (var secim in form.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Where(a => a.FieldType == typeof(DevExpress.XtraEditors.CheckEdit)))
                ((DevExpress.XtraEditors.CheckEdit)secim.GetValue(form)).Checked = secim.Name == "checkEditDigerOdemeler";
            Yansima.Alan<DevExpress.XtraEditors.DateEdit>(form, "dateEdit1").DateTime = gun;
            Yansima.Alan<DevExpress.XtraEditors.DateEdit>(form, "dateEdit2").DateTime = gun.AddDays(3);
            Yansima.Olay(form, "simpleButtonRaporla_Click");
            DevExpress.Spreadsheet.Worksheet sayfa = Yansima.Alan<DevExpress.XtraSpreadsheet.SpreadsheetControl>(form, "spreadsheetControl1").Document.Worksheets[0];
            Assert.Equal(new[] { 0.0, -100.0, -60.0 }, new[] { "Q3", "Q4", "Q5" }.Select(h => sayfa.Cells[h].Value.NumericValue));
        }

        /// <summary>A portfolio cheque of 750 due tomorrow stands on tomorrow's row of the calendar and in the running balance after it.</summary>
        [Fact]
        public void FinansDenge_PortfoyCekiVadesiGunundeGorunur()
        {
            fx.Ayarla();
            fx.Sql("LOGO", "INSERT INTO LG_001_01_CSCARD(AMOUNT,DOC,CURRSTAT,DUEDATE) VALUES(750,'1','1','" + DateTime.Today.AddDays(1).ToString("yyyy-MM-dd") + "')");
            FormYoneticiKonsoluFinansDenge form = Ekran.Ac<FormYoneticiKonsoluFinansDenge>("Yönetici Konsolu Finans Denge Raporu");
            foreach (var secim in form.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Where(a => a.FieldType == typeof(DevExpress.XtraEditors.CheckEdit)))
                ((DevExpress.XtraEditors.CheckEdit)secim.GetValue(form)).Checked = secim.Name == "checkEditElimizdekiCekler";
            Yansima.Alan<DevExpress.XtraEditors.DateEdit>(form, "dateEdit1").DateTime = DateTime.Today;
            Yansima.Alan<DevExpress.XtraEditors.DateEdit>(form, "dateEdit2").DateTime = DateTime.Today.AddDays(3);
            Yansima.Olay(form, "simpleButtonRaporla_Click");
            fx.Sql("LOGO", "DELETE FROM LG_001_01_CSCARD WHERE AMOUNT=750");
            DevExpress.Spreadsheet.Worksheet sayfa = Yansima.Alan<DevExpress.XtraSpreadsheet.SpreadsheetControl>(form, "spreadsheetControl1").Document.Worksheets[0];
            Assert.Equal(new[] { 0.0, 750.0, 0.0, 750.0, 750.0 }, new[] { "G3", "G4", "G5", "Q4", "Q5" }.Select(h => sayfa.Cells[h].Value.NumericValue));
        }

        /// <summary>A user without admin and company-change rights: the screen empties the company and branch choices, and its month report runs with no branch filter (and, as before, no comparison) instead of ending the program.</summary>
        [Fact]
        public void SatisKonsolu2_YetkisizKullaniciAcincaProgramSurer()
        {
            FormMenu.AktifKullanici = fx.Kullanici("veli");
            FormMenu.AktifKullanici.SirketDegistirmeYetkisi = false;
            FormRaporlamaYoneticiKonsoluSatis2 form = Ekran.Ac<FormRaporlamaYoneticiKonsoluSatis2>("Satış Yönetici Konsolu 2");
            Assert.Equal(-1, Yansima.Alan<DevExpress.XtraEditors.ComboBoxEdit>(form, "comboBoxEditNetsisSubeler").SelectedIndex);
            // The opening runs the month report on a thread of its own, whose exception ends the program; the test host
            // keeps such an exception silent, so the report is run here on the test's thread, where it would show.
            Yansima.Cagir(form, "AySatishesapla");
        }

        /// <summary>Logo, the dynamic purchase report with the customer filter on DA1: only DA1's purchase line comes into the pivot, not DA2's;
        /// with the search text "İki" instead, only DA2's.</summary>
        [Fact]
        public void DinamikAlis_LogodaCariFiltresiUygulanir()
        {
            fx.Ayarla();
            string bugun = "'" + DateTime.Today.ToString("yyyy-MM-dd") + "'";
            fx.Sql("LOGO", "INSERT INTO LG_001_CLCARD(CODE,DEFINITION_,ACTIVE,CARDTYPE) VALUES('DA1','Alış Bir',0,2),('DA2','Alış İki',0,2);" +
                "INSERT INTO LG_001_ITEMS(CODE,NAME,CARDTYPE) VALUES('DAM','Alış Malı',1)");
            foreach (string cari in new[] { "DA1", "DA2" })
                fx.Sql("LOGO", "INSERT INTO LG_001_01_STLINE(STOCKREF,CLIENTREF,TRCODE,CANCELLED,LINETYPE,DATE_,AMOUNT,TOTAL,VATMATRAH,VATAMNT,UINFO1,UINFO2,INVOICEREF,TRRATE,TRCURR) VALUES(" +
                    "(SELECT LOGICALREF FROM LG_001_ITEMS WHERE CODE='DAM'),(SELECT LOGICALREF FROM LG_001_CLCARD WHERE CODE='" + cari + "'),1,0,0," + bugun + ",4,100,100,18,1,1,0,1,0)");
            FormRaporlamaDinamikReportAlis form = Ekran.Ac<FormRaporlamaDinamikReportAlis>("Dinamik Alım Raporu");
            Yansima.Alan<CheckBox>(form, "checkBoxCariHesapFiltre").Checked = true;
            Yansima.Alan<DevExpress.XtraEditors.ListBoxControl>(form, "listBoxControlCariler").Items.Add("DA1;Alış Bir");
            using (new ModalKapatici())
                Yansima.Cagir(form, "simpleButtonRapor_Click", null, EventArgs.Empty);
            Func<string[]> cariler = () => Yansima.Alan<DataTable>(form, "kaynak_tablo").Rows.Cast<DataRow>().Where(r => Convert.ToString(r["Stokkod"]) == "DAM").Select(r => Convert.ToString(r["CariKodu"])).ToArray();
            Assert.Equal(new[] { "DA1" }, cariler());
            // Without the customer filter, the search text picks the customer by name.
            Yansima.Alan<CheckBox>(form, "checkBoxCariHesapFiltre").Checked = false;
            Yansima.Alan<TextBox>(form, "textBoxAranan").Text = "İki";
            using (new ModalKapatici())
                Yansima.Cagir(form, "simpleButtonRapor_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "DA2" }, cariler());
        }
    }
}
