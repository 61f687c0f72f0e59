/*
 * Drives the filter report screen on the NETSIS company database: each test inserts Netsis card
 * and movement rows, fills the filter rows by their field names, presses Raporla through its
 * handler and reads the table the report window received. The constructor switches the program to
 * Netsis and rebuilds its connections; Dispose closes the filter and report windows and then
 * restores the fixture's settings for the other test classes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using LanneDex.Raporlama_Sistemi;
using LanneDex.Tests.ScreensSatis;
using LanneDex.Tests.Start;
using Xunit;

namespace LanneDex.Tests.ScreensRaporlama
{
    /// <summary>The filter screen (menu captions with GelenRaporTuru 3-5) on the Netsis company database: its list opens in the report window.</summary>
    [Collection("Start")]
    public class FiltreRaporlariTests : IDisposable
    {
        /// <summary>
        /// Kept for the Netsis inserts, the user lookup and the restore in Dispose.
        /// </summary>
        readonly BaslangicFixture fx;

        public FiltreRaporlariTests(BaslangicFixture fx)
        {
            this.fx = fx;
            FormMenu.TicariProgramTuru = 3;
            // Company number and commercial database name are both NETSIS, and BaglantilariAyarla
            // then rebuilds the connections for them.
            FormMenu.SirketNo = FormMenu.TicariSqlDatabaseName = "NETSIS";
            FormMenu.BaglantilariAyarla();
        }

        public void Dispose()
        {
            // ToArray copies the matches first, because closing a form removes it from OpenForms
            // during the loop; Ayarla runs only after the windows are closed.
            foreach (Form f in Application.OpenForms.OfType<Form>().Where(f => f is FormRaporlamaFiltre || f is FormRaporlamaRaporGoster).ToArray()) f.Close();
            fx.Ayarla();
        }

        /// <summary>Opens the caption's filter, fills the given cells (row name, cell or -1, value), presses Raporla and gives the listed table.</summary>
        static DataTable Raporla(string menu, params (string satir, int hucre, object deger)[] filtre)
        {
            // The menu caption decides which report the filter screen serves.
            FormRaporlamaFiltre form = Ekran.Ac<FormRaporlamaFiltre>(menu);
            foreach (var (satir, hucre, deger) in filtre)
            {
                // Rows are found by their field names; a negative cell index sets the row's single
                // editor, otherwise the index picks a cell of a multi-editor row, 0 for a range's
                // start and 1 for its end.
                BaseRow r = Yansima.Alan<BaseRow>(form, satir);
                if (hucre < 0) r.Properties.Value = deger;
                else ((MultiEditorRow)r).PropertiesCollection[hucre].Value = deger;
            }
            // The click handler is called directly, and DoEvents lets the report window open
            // before its table is read.
            Yansima.Cagir(form, "simpleButtonRaporla_Click", null, EventArgs.Empty);
            Application.DoEvents();
            // The last report window in OpenForms is the one this press opened.
            return Application.OpenForms.OfType<FormRaporlamaRaporGoster>().Last().gelentablo;
        }

        [Fact]
        public void CariHesapDurumu_TarihAraligindakiBorcAlacakVeBitiseKadarkiBakiye()
        {
            // Of CD1's movements the 100 comes before the range, the 250 debit and 40 credit fall
            // inside it, and the 70 comes after it.
            fx.Sql("NETSIS", "INSERT INTO TBLCASABIT(CARI_KOD,CARI_ISIM,PLASIYER_KODU) VALUES('CD1','Cari Bir','P1');" +
                "INSERT INTO TBLCAHAR(CARI_KOD,BORC,ALACAK,TARIH) VALUES('CD1',100,0,'2025-12-20'),('CD1',250,0,'2026-03-05'),('CD1',0,40,'2026-03-10'),('CD1',70,0,'2026-05-01')");
            DataTable t = Raporla("Cari Hesap Durum Raporu", ("rowCariHesap", 0, "CD1"), ("rowCariHesap", 1, "CD1"),
                ("rowTarihAraligi", 0, new DateTime(2026, 3, 1)), ("rowTarihAraligi", 1, new DateTime(2026, 3, 31)));
            DataRow r = t.Rows.Cast<DataRow>().Single();
            // Debit and credit count only the range (250, 40); the balance runs up to the range's
            // end, 100 + 250 − 40 = 310, without the later 70.
            Assert.Equal(new[] { 250.0, 40.0, 310.0 }, new[] { "Borç", "Alacak", "Bakiye" }.Select(k => Convert.ToDouble(r[k])));
        }

        [Fact]
        public void HareketGormeyenStok_AraliktaHareketiOlmayanlarEldekiMiktariyla()
        {
            // HG1 comes in 10 and goes out 3 before the range and then stays still; HG2 has an out
            // movement inside the range, so it must drop out.
            fx.Sql("NETSIS", "INSERT INTO TBLSTSABIT(STOK_KODU,STOK_ADI) VALUES('HG1','Duran'),('HG2','Satilan');" +
                "INSERT INTO TBLSTHAR(STOK_KODU,STHAR_GCKOD,STHAR_GCMIK,STHAR_TARIH,DEPO_KODU) VALUES('HG1','G',10,'2026-01-05',1),('HG1','C',3,'2026-01-20',1),('HG2','G',5,'2026-01-05',1),('HG2','C',1,'2026-04-02',1)");
            DataTable t = Raporla("Hareket Görmeyen Stok Listesi", ("rowMalzemeKodAraligi", 0, "HG1"), ("rowMalzemeKodAraligi", 1, "HG2"),
                ("rowTarihAraligi", 0, new DateTime(2026, 3, 1)), ("rowTarihAraligi", 1, new DateTime(2026, 4, 30)));
            DataRow r = t.Rows.Cast<DataRow>().Single();
            Assert.Equal("HG1", r["Malzeme Kodu"]);
            // The quantity on hand counts all of HG1's movements, G adding and C subtracting: 10 −
            // 3 = 7.
            Assert.Equal(7.0, Convert.ToDouble(r["Stok Miktarı"]));
        }

        [Fact]
        public void SatinalmaHareketleri_AlisFaturasiSatirlariSecilenCariyle()
        {
            // STHAR_ACIKLAMA holds the customer code; only the first line is a type-2 line of TD1,
            // the second is a type-1 line of TD1 and the third belongs to TD2.
            fx.Sql("NETSIS", "INSERT INTO TBLSTHAR(STOK_KODU,STHAR_FTIRSIP,STHAR_GCKOD,STHAR_GCMIK,STHAR_NF,STHAR_TARIH,STHAR_ACIKLAMA,FISNO,DEPO_KODU) VALUES" +
                "('SA1','2','G',4,12.5,'2026-02-10','TD1','A001',1),('SA1','1','C',2,20,'2026-02-11','TD1','S001',1),('SA1','2','G',1,12.5,'2026-02-12','TD2','A002',1)");
            DataTable t = Raporla("Satınalma Hareaketleri Raporu", ("rowCariHesap", 0, "TD1"), ("rowCariHesap", 1, "TD1"),
                ("rowTarihAraligi", 0, new DateTime(2026, 2, 1)), ("rowTarihAraligi", 1, new DateTime(2026, 2, 28)));
            DataRow r = t.Rows.Cast<DataRow>().Single();
            Assert.Equal("A001", r["Fiş No"]);
            // Tutar is quantity times net price: 4 × 12.5 = 50.
            Assert.Equal(50.0, Convert.ToDouble(r["Tutar"]));
        }

        /// <summary>The Netsis sales listing with only "Kullanımda" ticked lists the invoice line of the unlocked item (SN1), not that of the locked one (SN2).</summary>
        [Fact]
        public void SatisHareketleriDokumu_MalzemeDurumuFiltresi()
        {
            FormMenu.AktifKullanici = fx.Kullanici("ali");
            // The user's Netsis branch 1 matches SUBE_KODU on the invoice and on its lines.
            FormMenu.AktifKullanici.NetsisSube = "1";
            // KILIT H leaves SN1 unlocked and E locks SN2; both lines carry the invoice number
            // SNF1 in FISNO and the customer SNC in STHAR_ACIKLAMA.
            fx.Sql("NETSIS", "INSERT INTO TBLSTSABIT(STOK_KODU,STOK_ADI,KILIT) VALUES('SN1','Açık Mal','H'),('SN2','Kilitli Mal','E');" +
                "INSERT INTO TBLFATUIRS(CARI_KODU,FTIRSIP,TIPI,FATIRS_NO,SUBE_KODU,TARIH) VALUES('SNC','1',2,'SNF1',1,'2026-02-10');" +
                "INSERT INTO TBLSTHAR(STOK_KODU,STHAR_FTIRSIP,STHAR_GCKOD,STHAR_GCMIK,STHAR_NF,STHAR_BF,STHAR_TARIH,STHAR_ACIKLAMA,FISNO,STHAR_HTUR,SUBE_KODU,DEPO_KODU) VALUES" +
                "('SN1','1','C',2,10,10,'2026-02-10','SNC','SNF1','J',1,1),('SN2','1','C',3,10,10,'2026-02-10','SNC','SNF1','J',1,1)");
            FormRaporlamaFiltre form = Ekran.Ac<FormRaporlamaFiltre>("Satış Hareketleri Dökümü");
            // The filter screen lists its rows for the user to fill.
            Assert.Equal(22, Yansima.Alan<VGridControl>(form, "vGridControl1").Controls.OfType<DataGridView>().Single().Rows.Count);
            // Only the date range and, below it, the first material-status item (Kullanımda) are
            // set before reporting.
            MultiEditorRow tarih = Yansima.Alan<MultiEditorRow>(form, "rowTarihAraligi");
            tarih.PropertiesCollection[0].Value = new DateTime(2026, 2, 1);
            tarih.PropertiesCollection[1].Value = new DateTime(2026, 2, 28);
            ((RepositoryItemCheckedComboBoxEdit)Yansima.Alan<EditorRow>(form, "rowMalzemeDurumu").Properties.RowEdit).Items[0].CheckState = CheckState.Checked;
            // Pressed the same way as in Raporla, with DoEvents letting the report window open.
            Yansima.Cagir(form, "simpleButtonRaporla_Click", null, EventArgs.Empty);
            Application.DoEvents();
            DataTable t = Application.OpenForms.OfType<FormRaporlamaRaporGoster>().Last().gelentablo;
            // SN2's line drops out because only the in-use status is ticked.
            Assert.Equal(new[] { "SN1" }, t.Rows.Cast<DataRow>().Select(r => (string)r["Malzeme Kodu"]));
        }
    }
}
