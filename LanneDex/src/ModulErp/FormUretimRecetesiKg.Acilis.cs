/*
 * Builds and loads the production recipe editor. Load creates three typed DataTables from the grid
 * columns and fills the warehouse, item, expense, price-recipe and currency lookups. It then
 * either starts a new recipe or copies the stored header and its ingredient, packaging and expense
 * lines into the tables, and binds the tables to the grids. Edits go through the CellValueChanged
 * handlers and the line updaters into satirhesapla, which recomputes every line and then the
 * totals. The shared flag rehberdenaliniyor is raised while the code itself writes cells, so the
 * handlers that check it skip those writes. Callers must set the gelen fields before Load runs,
 * because Load reads them once to choose copy, inspection or automatic price update mode.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using SeltaNo;

namespace LanneDex.ModulErp
{
    /// <summary>
    /// The recipe editor's state, loading and line arithmetic: what the callers set (gelenid, gelenTur, gelenkopya,
    /// gelenInceleme, gelenOtoGuncelleme, gelenOtoRecetedenGuncelleme, gelenEskiReceteId) and the members that the
    /// designer and the save wire to.
    /// </summary>
    public partial class FormUretimRecetesiKg
    {
        /// <summary>
        /// Id of the recipe to open; 0 or less starts a new recipe, and copy mode resets it to 0
        /// after loading.
        /// </summary>
        public int gelenid;
        public int gelenTur;
        public int gelenEskiReceteId;
        /// <summary>
        /// Mode switches read once by Load: copy, read-only inspection, and the two automatic price
        /// updates that start the closing timer after running.
        /// </summary>
        public bool gelenkopya, gelenInceleme, gelenOtoGuncelleme, gelenOtoRecetedenGuncelleme;
        private Malzemeler AktifUretilecekMalzeme;
        /// <summary>
        /// rehberdenaliniyor is true while the code fills cells or loads, and the cell handlers
        /// that test it return at once; fiyatguncel is set after a price update;
        /// DegisiklikleriRenkliIzle is set when an old recipe id is present.
        /// </summary>
        private bool GridLayoutKaydedilmeyecek, rehberdenaliniyor, fiyatguncel, DegisiklikleriRenkliIzle;
        private SqlConnection baglanti;
        private Timer timerkapatici;
        private Form frmana => MdiParent;
        /// <summary>
        /// Backing tables of the ingredient, packaging and expense grids, built in Load; the grids
        /// edit these rows directly.
        /// </summary>
        private DataTable tabloKalemler, tabloAmbalajlar, tabloGiderler;

        /// <summary>
        /// Fields that TabloOlustur types as decimal; the names in TamsayiAlanlari become int.
        /// Names are matched exactly, so a field spelled with different case becomes a string
        /// column.
        /// </summary>
        static readonly string[] SayiAlanlari = { "Miktar", "BrmCarpani", "Oran", "FireOran", "FireMiktar", "AnaMiktari", "BrmFiyati", "KontrolFiyati", "DovizliFiyat", "ToplamTutar", "KgOran", "KgKullanim" };
        static readonly string[] TamsayiAlanlari = { "ID", "BrmSira", "AmbarId", "FiyatRecetesiId", "ReceteId" };

        public FormUretimRecetesiKg()
        {
            InitializeComponent();
            // The timer belongs to the components container, so it is disposed with the form; Load
            // starts it only in the automatic update modes.
            timerkapatici = new Timer(components) { Interval = 300 };
            timerkapatici.Tick += timerkapatici_Tick;
        }

        /// <summary>A table with the view's columns (numbers, ids and flags typed) plus the given extras.</summary>
        private static DataTable TabloOlustur(GridView view, params string[] ekler)
        {
            var t = new DataTable();
            // The view's field names come first, then the extras; empty names are dropped and
            // Distinct keeps one column per name, so an extra that the grid already has, such as
            // Kodu, is not added twice.
            foreach (string alan in view.Columns.Cast<GridColumn>().Select(c => c.FieldName).Concat(ekler).Where(a => !string.IsNullOrEmpty(a)).Distinct())
                t.Columns.Add(alan, SayiAlanlari.Contains(alan) ? typeof(decimal) : TamsayiAlanlari.Contains(alan) ? typeof(int)
                    : alan.StartsWith("EskiRecete") || alan == "ToplamAgirligaEkle" ? typeof(bool) : typeof(string));
            return t;
        }

        private static decimal Sayi(object o)
        {
            // Any value Convert.ToDecimal rejects, such as DBNull or text like "abc", reads as 0
            // instead of throwing; null also gives 0.
            try { return Convert.ToDecimal(o); } catch { return 0; }
        }

        private void FormBelgeYeni_Load(object sender, EventArgs e)
        {
            // The extras make sure every field the loader and the line arithmetic write exists
            // even when the grid has no column for it.
            tabloKalemler = TabloOlustur(gridViewKalemler, "ID", "Kodu", "Adi", "Miktar", "Brm", "BrmSira", "BrmCarpani", "AnaMiktari", "Oran", "FireMiktar", "FireOran", "BrmFiyati", "ToplamTutar", "Aciklama", "FiyatRecetesiId", "KontrolFiyati", "EskiRecetedenMiktarDegisti", "EskiRecetedenFiyatDegisti", "EskiReceteyeYeniEklendi");
            tabloAmbalajlar = TabloOlustur(gridViewAmbalajlar, "Kodu", "AmbalajAdi", "Miktar", "Brm", "BrmFiyati", "ToplamTutar", "KgOran", "KgKullanim", "ToplamAgirligaEkle", "Aciklama", "KontrolFiyati");
            tabloGiderler = TabloOlustur(gridViewGiderKalemleri, "Kodu", "Adi", "BrmFiyati", "ToplamTutar", "Aciklama");
            using (var db = new OtomasyonSistemleriEntities())
            {
                // One warehouse list of the current company feeds the header's input and output
                // warehouse editors and the in-grid warehouse editor, all keyed by ID and showing
                // AmbarKodu.
                var ambarlar = db.MalzemeAmbarlari.Where(a => a.SirketKodu == FormMenu.SirketNo).Select(a => new { a.ID, a.AmbarKodu, a.Adi }).ToList();
                gridLookUpEditAmbar.Properties.DataSource = ambarlar; gridLookUpEditAmbar.Properties.ValueMember = "ID"; gridLookUpEditAmbar.Properties.DisplayMember = "AmbarKodu";
                gridLookUpEditAmbarCikti.Properties.DataSource = ambarlar; gridLookUpEditAmbarCikti.Properties.ValueMember = "ID"; gridLookUpEditAmbarCikti.Properties.DisplayMember = "AmbarKodu";
                repositoryItemGridLookUpEditAmbar.DataSource = ambarlar; repositoryItemGridLookUpEditAmbar.ValueMember = "ID"; repositoryItemGridLookUpEditAmbar.DisplayMember = "AmbarKodu";
                // Items of type 5 are left out of every item lookup; ingredient and packaging
                // grids bind by Kodu, the produced item by MalzemeId, and the expense lookup keeps
                // only type 4 items.
                var malzemeler = db.Malzemeler.Where(m => m.SirketKodu == FormMenu.SirketNo && m.Turu != 5).Select(m => new { m.MalzemeId, m.Kodu, m.Adi, m.Brm1, m.Turu }).ToList();
                gridLookUpEditUretilecekMalzeme.Properties.DataSource = malzemeler; gridLookUpEditUretilecekMalzeme.Properties.ValueMember = "MalzemeId"; gridLookUpEditUretilecekMalzeme.Properties.DisplayMember = "Adi";
                repositoryItemGridLookUpEditUrun.DataSource = malzemeler; repositoryItemGridLookUpEditUrun.ValueMember = "Kodu"; repositoryItemGridLookUpEditUrun.DisplayMember = "Kodu";
                repositoryItemGridLookUpEditAmbalajKodu.DataSource = malzemeler; repositoryItemGridLookUpEditAmbalajKodu.ValueMember = "Kodu"; repositoryItemGridLookUpEditAmbalajKodu.DisplayMember = "Kodu";
                repositoryItemGridLookUpEditHizmetGider.DataSource = malzemeler.Where(m => m.Turu == 4).ToList(); repositoryItemGridLookUpEditHizmetGider.ValueMember = "Kodu"; repositoryItemGridLookUpEditHizmetGider.DisplayMember = "Kodu";
                // Every recipe of the company, including the one being edited, can be chosen as a
                // line's price recipe; its ReceteId is exposed as ID.
                repositoryItemGridLookUpEditFiyatlamaRecetesi.DataSource = db.UretimReceteleri.Where(r => r.SirketKodu == FormMenu.SirketNo).Select(r => new { ID = r.ReceteId, r.No, r.Aciklama }).ToList();
                repositoryItemGridLookUpEditFiyatlamaRecetesi.ValueMember = "ID"; repositoryItemGridLookUpEditFiyatlamaRecetesi.DisplayMember = "No";
                gridLookUpEditDovizSecimi.Properties.DataSource = db.Dovizturleri.ToList(); gridLookUpEditDovizSecimi.Properties.ValueMember = "DovizTuru"; gridLookUpEditDovizSecimi.Properties.DisplayMember = "MerkezBankasıKodu";

                // Raised for the whole load so that cell writes caused by filling and binding are
                // ignored by the handlers that check it; it is lowered once the grids are bound.
                rehberdenaliniyor = true;
                // A gelenid of 0 or less, or an id with no stored recipe, both lead to a blank new
                // recipe.
                UretimReceteleri r0 = gelenid > 0 ? db.UretimReceteleri.FirstOrDefault(r => r.ReceteId == gelenid) : null;
                if (r0 == null)
                {
                    dateEditTarih.DateTime = DateTime.Now;
                    checkAktif.Checked = true;
                    // New recipes take the next production number, with the same arguments used
                    // for renumbering and copying.
                    textEditFisno.Text = Erp.YeniKayitNumarasiGetir(Erp.Modul.Uretim, 1);
                }
                else
                {
                    textEditFisno.Text = r0.No; dateEditTarih.DateTime = r0.Tarih ?? DateTime.Now; memoEditAciklama.Text = r0.Aciklama;
                    textEditOzelKodu.Text = r0.Ozelkod; textEditOzelKodu2.Text = r0.Ozelkod2; textEditOzelKodu3.Text = r0.Ozelkod3; textEditOzelKodu4.Text = r0.Ozelkod4;
                    checkAktif.Checked = r0.Aktif == true;
                    textEditEskiREceteId.Text = r0.EskiReceteId?.ToString();
                    gridLookUpEditAmbar.EditValue = r0.AmbarId; gridLookUpEditAmbarCikti.EditValue = r0.AmbarCiktiId;
                    gridLookUpEditUretilecekMalzeme.EditValue = r0.MalzemeId;
                    // A missing currency defaults to 1 and a missing rate to 0; the percentage
                    // fields below likewise load 0 when null.
                    gridLookUpEditDovizSecimi.EditValue = (short)(r0.DovizTuru ?? 1);
                    textEditDovizKuru.Text = (r0.DovizKuru ?? 0).ToString();
                    textEditMasrafGumruklemeOran.Text = (r0.GumrukOran ?? 0).ToString(); textEditMasrafFobOran.Text = (r0.FobMasrafOran ?? 0).ToString();
                    textEditMasrafDigerOran.Text = (r0.Diger1Oran ?? 0).ToString(); textEditMasrafFDiger2Oran.Text = (r0.Diger2Oran ?? 0).ToString();
                    textEditKarlilıkOrani.Text = (r0.KarlilikOran ?? 0).ToString(); textEditKomisyonOran.Text = (r0.KomisyonOran ?? 0).ToString();
                    // Each detail line looks its item up separately to show its current code and
                    // name; an item no longer found leaves Kodu and Adi empty.
                    foreach (var d in db.UretimReceteDetaylari.Where(d => d.ReceteId == gelenid).ToList())
                    {
                        var m = db.Malzemeler.FirstOrDefault(x => x.MalzemeId == d.MalzemeId);
                        DataRow s = tabloKalemler.NewRow();
                        // A missing unit order and multiplier default to 1, so such a line counts
                        // at its own quantity; missing numbers default to 0.
                        s["ID"] = d.ID; s["Kodu"] = m?.Kodu; s["Adi"] = m?.Adi; s["Miktar"] = d.Miktar ?? 0; s["Brm"] = d.Brm; s["BrmSira"] = d.BrmSira ?? 1;
                        s["BrmCarpani"] = d.BrmCarpani ?? 1; s["AnaMiktari"] = d.AnaMiktari ?? 0; s["Oran"] = d.Oran ?? 0; s["FireMiktar"] = d.FireMiktar ?? 0;
                        s["FireOran"] = d.FireOran ?? 0; s["BrmFiyati"] = d.BrmFiyati ?? 0; s["ToplamTutar"] = d.ToplamTutar ?? 0; s["Aciklama"] = d.Aciklama ?? "";
                        // Boxing a null AmbarId gives null, which the ?? turns into DBNull so the
                        // int column stays empty.
                        s["FiyatRecetesiId"] = d.FiyatRecetesiId ?? 0; s["AmbarId"] = (object)d.AmbarId ?? DBNull.Value;
                        // The three old-recipe marks load as false when they are null.
                        s["EskiRecetedenMiktarDegisti"] = d.EskiRecetedenMiktarDegisti == true; s["EskiRecetedenFiyatDegisti"] = d.EskiRecetedenFiyatDegisti == true; s["EskiReceteyeYeniEklendi"] = d.EskiReceteyeYeniEklendi == true;
                        tabloKalemler.Rows.Add(s);
                    }
                    foreach (var d in db.UretimReceteAmbalaj.Where(d => d.ReceteId == gelenid).ToList())
                    {
                        DataRow s = tabloAmbalajlar.NewRow();
                        // Packaging lines store only the item id, so the code is looked up here;
                        // the name comes from the line itself.
                        s["Kodu"] = db.Malzemeler.Where(x => x.MalzemeId == d.MalzemeId).Select(x => x.Kodu).FirstOrDefault(); s["AmbalajAdi"] = d.AmbalajAdi ?? "";
                        s["Miktar"] = d.Miktar ?? 0; s["Brm"] = d.Brm; s["BrmFiyati"] = d.BrmFiyati ?? 0; s["ToplamTutar"] = d.ToplamTutar ?? 0; s["KgOran"] = d.KgOran ?? 0;
                        s["KgKullanim"] = d.KgKullanim ?? 0; s["ToplamAgirligaEkle"] = d.ToplamAgirligaEkle == true; s["Aciklama"] = d.Aciklama ?? "";
                        tabloAmbalajlar.Rows.Add(s);
                    }
                    foreach (var d in db.UretimReceteGiderleri.Where(d => d.ReceteId == gelenid).ToList())
                    {
                        DataRow s = tabloGiderler.NewRow();
                        var m = db.Malzemeler.FirstOrDefault(x => x.MalzemeId == d.MalzemeId);
                        s["Kodu"] = m?.Kodu; s["Adi"] = m?.Adi; s["BrmFiyati"] = d.BrmFiyati ?? 0; s["ToplamTutar"] = d.ToplamTutar ?? 0; s["Aciklama"] = d.Aciklama ?? "";
                        tabloGiderler.Rows.Add(s);
                    }
                }
                // Binding happens after all rows are in, while the flag is still raised.
                gridControlKalemler.DataSource = tabloKalemler;
                gridControlAmbalajlar.DataSource = tabloAmbalajlar;
                gridControlUretimGideri.DataSource = tabloGiderler;
                rehberdenaliniyor = false;
            }
            // Unit lists and the active item are set only when a produced item is chosen;
            // EditValue is an int only when a value is set.
            if (gridLookUpEditUretilecekMalzeme.EditValue is int)
                UretilecekMalzemeBirimleridoldurVeAktifMAlzemeAyarla();
            // Colour tracking of changes is on when the caller passed an old recipe id or the
            // loaded recipe has one.
            DegisiklikleriRenkliIzle = gelenEskiReceteId > 0 || textEditEskiREceteId.Text != "";
            // The user's saved layout is restored unless the menu asks for column layouts to be
            // rebuilt.
            if (!FormMenu.GridKolonlarınıYenidenAyarla)
                gridlayoutduzenle(false);
            // Totals are computed once the lines and the header are in place.
            toplamlarihesapla();
            if (gelenkopya)
            {
                // The loaded recipe becomes a new one: a new number and no link to the source's lines.
                gelenid = 0;
                textEditFisno.Text = Erp.YeniKayitNumarasiGetir(Erp.Modul.Uretim, 1);
                foreach (DataRow s in tabloKalemler.Rows) s["ID"] = 0;
            }
            // Inspection keeps the data visible but blocks saving and editing in all three grids;
            // the F2 key also checks the save button's state.
            if (gelenInceleme)
            {
                simpleButtonKaydet.Enabled = false;
                gridViewKalemler.OptionsBehavior.Editable = false;
                gridViewAmbalajlar.OptionsBehavior.Editable = false;
                gridViewGiderKalemleri.OptionsBehavior.Editable = false;
            }
            // This check runs after copy mode, so a copied recipe whose id was reset to 0 and that
            // has no lines also closes; Close is posted with BeginInvoke so that it runs after
            // Load has returned.
            if ((gelenOtoGuncelleme || gelenOtoRecetedenGuncelleme) && tabloKalemler.Rows.Count == 0 && gelenid <= 0)
            {
                // An automatic update without a recipe (a list row that was not picked) has nothing to update.
                BeginInvoke(new MethodInvoker(Close));
            }
            else if (gelenOtoGuncelleme)
            {
                // Called with the form as sender; because gelenOtoGuncelleme is set, the
                // confirmation box is skipped, and the timer from the constructor starts
                // afterwards.
                simpleButtonFiyatGuncelle_Click(this, EventArgs.Empty);
                timerkapatici.Start();
            }
            else if (gelenOtoRecetedenGuncelleme)
            {
                // Same sequence for the update linked to price recipes.
                simpleButtonReceteBagliFiyatGuncelle_Click(this, EventArgs.Empty);
                timerkapatici.Start();
            }
        }

        /// <summary>
        /// Single entry point for totals, called after every line recalculation, header change and
        /// row deletion.
        /// </summary>
        private void toplamlarihesapla()
        {
            toplamlarihesaplamiktarsal();
        }

        /// <summary>Base quantity of all ingredient lines (Miktar x BrmCarpani): the recipe's total weight.</summary>
        private double Tummiktarlartoplami()
        {
            double t = 0;
            // Rows without a code are left out. For lines of 10 bags with BrmCarpani 25 and 50 kg
            // with BrmCarpani 1, the total is 10 x 25 + 50 = 300; a multiplier of 0 counts as 1.
            for (int i = 0; i < gridViewKalemler.DataRowCount; i++)
                if (gridViewKalemler.GetRowCellValue(i, "Kodu") != null)
                    t += (double)(Sayi(gridViewKalemler.GetRowCellValue(i, "Miktar")) * (Sayi(gridViewKalemler.GetRowCellValue(i, "BrmCarpani")) is decimal c && c != 0 ? c : 1));
            return t;
        }

        /// <summary>
        /// Recomputes each line: base quantity, loss quantity from the loss rate, amount = quantity x unit price, the
        /// line's share of the total weight; packaging amounts likewise; then the totals.
        /// </summary>
        private void satirhesapla()
        {
            // The flag is raised while cells are written here, so the handlers that check it do
            // not run satirhesapla again for each write.
            rehberdenaliniyor = true;
            // The weight total is taken before the loop because each line's Oran divides by it.
            double toplam = Tummiktarlartoplami();
            for (int i = 0; i < gridViewKalemler.DataRowCount; i++)
            {
                if (gridViewKalemler.GetRowCellValue(i, "Kodu") == null) continue;
                decimal miktar = Sayi(gridViewKalemler.GetRowCellValue(i, "Miktar"));
                decimal carpan = Sayi(gridViewKalemler.GetRowCellValue(i, "BrmCarpani"));
                // A zero or unreadable multiplier counts as 1, matching the total above.
                if (carpan == 0) carpan = 1;
                gridViewKalemler.SetRowCellValue(i, "AnaMiktari", miktar * carpan);
                // Loss is a percentage of the entered quantity, not of the base quantity: Miktar
                // 50 with FireOran 2 gives FireMiktar 1.
                gridViewKalemler.SetRowCellValue(i, "FireMiktar", miktar * Sayi(gridViewKalemler.GetRowCellValue(i, "FireOran")) / 100);
                // The amount uses the entered quantity, so the unit price is per entered unit: 10
                // bags at 3 gives 30.
                gridViewKalemler.SetRowCellValue(i, "ToplamTutar", miktar * Sayi(gridViewKalemler.GetRowCellValue(i, "BrmFiyati")));
                gridViewKalemler.SetRowCellValue(i, "Oran", toplam == 0 ? 0 : miktar * carpan / (decimal)toplam * 100);
            }
            // Packaging amount is Miktar x BrmFiyati for every row, with no code check.
            for (int i = 0; i < gridViewAmbalajlar.DataRowCount; i++)
                gridViewAmbalajlar.SetRowCellValue(i, "ToplamTutar", Sayi(gridViewAmbalajlar.GetRowCellValue(i, "Miktar")) * Sayi(gridViewAmbalajlar.GetRowCellValue(i, "BrmFiyati")));
            rehberdenaliniyor = false;
            // Totals come last, after the flag is lowered, so they see the updated cells.
            toplamlarihesapla();
        }

        /// <summary>Last purchase price (Fiyatlar, Turu 1 = Alış) of the item of the company; 0 without one.</summary>
        private static decimal AlisFiyati(OtomasyonSistemleriEntities db, int malzemeId)
        {
            // Only active prices or prices with a null Aktif count; the latest start date wins,
            // ties go to the highest ID, and no row or a null price gives 0.
            return db.Fiyatlar.Where(f => f.MalzemeId == malzemeId && f.Turu == 1 && f.SirketKodu == FormMenu.SirketNo && f.Aktif != false)
                .OrderByDescending(f => f.BaslangicTarihi).ThenByDescending(f => f.ID).Select(f => f.Fiyat).FirstOrDefault() ?? 0;
        }

        /// <summary>
        /// Fills a line from its item card after its code changes: name, unit of the given order (1-4) with its
        /// multiplier, the item's purchase price (or the given price when it is not 0), then recomputes.
        /// </summary>
        private void satirguncelle(int satir, int birimSira, double fiyat)
        {
            // Lookup is by code within the company, skipping type 5 items; an unknown code returns
            // before anything is written or recomputed.
            string kodu = gridViewKalemler.GetRowCellValue(satir, "Kodu")?.ToString();
            using (var db = new OtomasyonSistemleriEntities())
            {
                var m = db.Malzemeler.FirstOrDefault(p => p.Kodu == kodu && p.Turu != 5 && p.SirketKodu == FormMenu.SirketNo);
                if (m == null) return;
                rehberdenaliniyor = true;
                gridViewKalemler.SetRowCellValue(satir, "Adi", m.Adi);
                // birimSira is clamped to 1-4 before indexing, so 0 picks Brm1 and 7 picks Brm4; a
                // null unit name falls back to Brm1.
                gridViewKalemler.SetRowCellValue(satir, "Brm", new[] { m.Brm1, m.Brm2, m.Brm3, m.Brm4 }[Math.Max(1, Math.Min(4, birimSira)) - 1] ?? m.Brm1);
                gridViewKalemler.SetRowCellValue(satir, "BrmSira", birimSira);
                // The first unit always has multiplier 1; a missing multiplier on the other units
                // is also 1.
                gridViewKalemler.SetRowCellValue(satir, "BrmCarpani", new[] { 1m, m.Brm2Carpan ?? 1, m.Brm3Carpan ?? 1, m.Brm4Carpan ?? 1 }[Math.Max(1, Math.Min(4, birimSira)) - 1]);
                // A fiyat of 0 means no price was given, so the item's last purchase price is
                // used.
                gridViewKalemler.SetRowCellValue(satir, "BrmFiyati", fiyat != 0 ? (decimal)fiyat : AlisFiyati(db, m.MalzemeId));
                if (gridViewKalemler.GetRowCellValue(satir, "Aciklama") == null) gridViewKalemler.SetRowCellValue(satir, "Aciklama", "");
                // A line without a warehouse takes the header warehouse when one is chosen.
                if (gridViewKalemler.GetRowCellValue(satir, "AmbarId") == null && gridLookUpEditAmbar.EditValue is int ambar) gridViewKalemler.SetRowCellValue(satir, "AmbarId", ambar);
                rehberdenaliniyor = false;
            }
            // Recompute runs after the database scope ends and after the flag is lowered.
            satirhesapla();
        }

        /// <summary>
        /// A line linked to a price recipe (FiyatRecetesiId) takes that recipe's cost per kg as its unit price
        /// (or the given price when it is not 0); unlinked lines stay as they are.
        /// </summary>
        private void satirguncelleReceteBagli(int satir, double fiyat)
        {
            // An empty or unreadable FiyatRecetesiId reads 0 through Sayi and leaves the line
            // unchanged, without a recompute.
            int receteId = (int)Sayi(gridViewKalemler.GetRowCellValue(satir, "FiyatRecetesiId"));
            if (receteId <= 0) return;
            using (var db = new OtomasyonSistemleriEntities())
            {
                var r = db.UretimReceteleri.FirstOrDefault(x => x.ReceteId == receteId);
                if (r == null) return;
                // A recipe with no BrmMaliyet gives a price of 0.
                gridViewKalemler.SetRowCellValue(satir, "BrmFiyati", fiyat != 0 ? (decimal)fiyat : r.BrmMaliyet ?? 0);
            }
            satirhesapla();
        }

        /// <summary>Takes every ingredient and packaging line's price from the item cards again.</summary>
        private void simpleButtonFiyatGuncelle_Click(object sender, EventArgs e)
        {
            // One context serves all lookups of both grids; expense lines are not touched, which
            // is why the message asks the user to check them.
            using (var db = new OtomasyonSistemleriEntities())
            {
                foreach (GridView v in new[] { gridViewKalemler, gridViewAmbalajlar })
                    for (int i = 0; i < v.DataRowCount; i++)
                    {
                        string kodu = v.GetRowCellValue(i, "Kodu")?.ToString();
                        var m = db.Malzemeler.FirstOrDefault(p => p.Kodu == kodu && p.Turu != 5 && p.SirketKodu == FormMenu.SirketNo);
                        // Rows whose code matches no item keep their current price.
                        if (m != null) v.SetRowCellValue(i, "BrmFiyati", AlisFiyati(db, m.MalzemeId));
                    }
            }
            satirhesapla();
            // Marks that prices were refreshed in this session.
            fiyatguncel = true;
            // The automatic mode skips the box so that the form can run unattended.
            if (!gelenOtoGuncelleme)
                FormMesaj.ShowBox("Reçete Fiyatları Güncellendi. (Gider Kalemlerini Kontrol Ediniz.)", "Fiyatlar Güncellendi.", 1, FormMesaj.MesajTuru.Ok);
        }

        private void simpleButtonKapat_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormUretimRecetesiYeni_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 saves only when the save button is enabled, so inspection mode cannot save;
            // Escape closes without saving.
            if (e.KeyCode == Keys.F2 && simpleButtonKaydet.Enabled) simpleButtonKaydet.PerformClick();
            else if (e.KeyCode == Keys.Escape) Close();
        }

        private void gridLookUpEditAmbar_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void yeniNumaraVerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Assigns the next production number without touching the lines.
            textEditFisno.Text = Erp.YeniKayitNumarasiGetir(Erp.Modul.Uretim, 1);
        }

        private void gridLookUpEditUretilecekMalzeme_EditValueChanged(object sender, EventArgs e)
        {
            // Totals are recomputed even when the item is cleared.
            if (gridLookUpEditUretilecekMalzeme.EditValue is int)
                UretilecekMalzemeBirimleridoldurVeAktifMAlzemeAyarla();
            toplamlarihesapla();
        }

        private void gridLookUpEditDovizSecimi_EditValueChanged(object sender, EventArgs e)
        {
            toplamlarihesapla();
        }

        private void textEditDovizKuru_EditValueChanged(object sender, EventArgs e)
        {
            toplamlarihesapla();
        }

        private void gridViewKalemler_RowStyle(object sender, RowStyleEventArgs e)
        {
        }

        private void gridViewKalemler_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
        }

        /// <summary>Right click over a row offers the line menu; elsewhere it is hidden.</summary>
        private void gridViewKalemler_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                contextMenuStripMalzemeler.Visible = ((GridView)sender).CalcHitInfo(e.Location).InRowCell;
        }

        private void gridViewAmbalajlar_RowStyle(object sender, RowStyleEventArgs e)
        {
        }

        private void gridViewAmbalajlar_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
        }

        /// <summary>A packaging code fills its unit and price from the item card; quantity or price changes recompute.</summary>
        private void gridViewAmbalajlar_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Writes made by the code itself are ignored here.
            if (rehberdenaliniyor) return;
            if (e.Column.FieldName == "Kodu")
                using (var db = new OtomasyonSistemleriEntities())
                {
                    string kodu = e.Value?.ToString();
                    var m = db.Malzemeler.FirstOrDefault(p => p.Kodu == kodu && p.Turu != 5 && p.SirketKodu == FormMenu.SirketNo);
                    if (m == null) return;
                    rehberdenaliniyor = true;
                    // A packaging name that was already typed is kept; only an empty name takes
                    // the item's name.
                    if (string.IsNullOrEmpty(gridViewAmbalajlar.GetRowCellValue(e.RowHandle, "AmbalajAdi")?.ToString())) gridViewAmbalajlar.SetRowCellValue(e.RowHandle, "AmbalajAdi", m.Adi);
                    // Packaging always uses the item's first unit and its purchase price, with no
                    // multiplier.
                    gridViewAmbalajlar.SetRowCellValue(e.RowHandle, "Brm", m.Brm1);
                    gridViewAmbalajlar.SetRowCellValue(e.RowHandle, "BrmFiyati", AlisFiyati(db, m.MalzemeId));
                    if (gridViewAmbalajlar.GetRowCellValue(e.RowHandle, "Aciklama") == null) gridViewAmbalajlar.SetRowCellValue(e.RowHandle, "Aciklama", "");
                    rehberdenaliniyor = false;
                }
            // An unknown code has already returned above, so it never reaches this recompute.
            if (e.Column.FieldName == "Kodu" || e.Column.FieldName == "Miktar" || e.Column.FieldName == "BrmFiyati" || e.Column.FieldName == "ToplamAgirligaEkle")
                satirhesapla();
        }

        private void gridControlAmbalajlar_ProcessGridKey(object sender, KeyEventArgs e)
        {
            // Shift+Delete goes through the menu item, so keyboard and menu deletion run the same
            // handler.
            if (e.Shift && e.KeyCode == Keys.Delete) toolStripMenuItemAmbalajsil.PerformClick();
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, so nothing is deleted.
            if (gridViewAmbalajlar.FocusedRowHandle < 0) return;
            gridViewAmbalajlar.DeleteRow(gridViewAmbalajlar.FocusedRowHandle);
            // Only totals are recomputed; line shares stay as they are, since packaging rows do
            // not enter the weight total.
            toplamlarihesapla();
        }

        private void xtraTabPage6_Paint(object sender, PaintEventArgs e)
        {
        }

        private void gridControlUretimGideri_ProcessGridKey(object sender, KeyEventArgs e)
        {
            // Shift+Delete goes through the expense delete menu item, as in the packaging grid.
            if (e.Shift && e.KeyCode == Keys.Delete) toolStripMenuItemGidersil.PerformClick();
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, so nothing is deleted.
            if (gridViewGiderKalemleri.FocusedRowHandle < 0) return;
            gridViewGiderKalemleri.DeleteRow(gridViewGiderKalemleri.FocusedRowHandle);
            toplamlarihesapla();
        }

        private void gridViewGiderKalemleri_RowStyle(object sender, RowStyleEventArgs e)
        {
        }

        private void gridViewGiderKalemleri_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
        }

        /// <summary>An expense code (a type 4 item) fills its name and price; the price is the line's amount (quantity 1).</summary>
        private void gridViewGiderKalemleri_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Unlike the packaging handler, this one raises the flag before the lookup, so the
            // writes below do not re-enter it.
            if (rehberdenaliniyor) return;
            rehberdenaliniyor = true;
            if (e.Column.FieldName == "Kodu")
                using (var db = new OtomasyonSistemleriEntities())
                {
                    string kodu = e.Value?.ToString();
                    // Only type 4 items are expense codes; an unknown code leaves the name and
                    // price as they are.
                    var m = db.Malzemeler.FirstOrDefault(p => p.Kodu == kodu && p.Turu == 4 && p.SirketKodu == FormMenu.SirketNo);
                    if (m != null)
                    {
                        gridViewGiderKalemleri.SetRowCellValue(e.RowHandle, "Adi", m.Adi);
                        gridViewGiderKalemleri.SetRowCellValue(e.RowHandle, "BrmFiyati", AlisFiyati(db, m.MalzemeId));
                        if (gridViewGiderKalemleri.GetRowCellValue(e.RowHandle, "Aciklama") == null) gridViewGiderKalemleri.SetRowCellValue(e.RowHandle, "Aciklama", "");
                    }
                }
            if (e.Column.FieldName == "Kodu" || e.Column.FieldName == "BrmFiyati")
                gridViewGiderKalemleri.SetRowCellValue(e.RowHandle, "ToplamTutar", Sayi(gridViewGiderKalemleri.GetRowCellValue(e.RowHandle, "BrmFiyati")));
            rehberdenaliniyor = false;
            // Totals are recomputed after every edit of an expense row, whatever the column.
            toplamlarihesapla();
        }

        /// <summary>Saves (true) or restores (false) the user's layout of the ingredient grid, as the recipe lists do.</summary>
        private void gridlayoutduzenle(bool save)
        {
            try
            {
                using (var db = new OtomasyonSistemleriEntities())
                {
                    // Layouts are kept per form name, grid name and user, so each user sees their
                    // own column arrangement.
                    var kayit = db.KullaniciRehberGorunum.FirstOrDefault(k => k.FormName == Name && k.GridName == gridControlKalemler.Name && k.KullaniciId == FormMenu.AktifKullanici.ID);
                    // When restoring, a user with no stored layout keeps the designer's layout.
                    if (save)
                    {
                        var ms = new MemoryStream();
                        gridViewKalemler.SaveLayoutToStream(ms);
                        // A first save creates the record with version 1; later saves overwrite
                        // its bytes.
                        if (kayit == null)
                            db.KullaniciRehberGorunum.Add(kayit = new KullaniciRehberGorunum { KullaniciId = FormMenu.AktifKullanici.ID, GridName = gridControlKalemler.Name, FormName = Name, Versiyon = "1" });
                        kayit.LayoutStream = ms.ToArray();
                        db.SaveChanges();
                    }
                    else if (kayit?.LayoutStream != null)
                        gridViewKalemler.RestoreLayoutFromStream(new MemoryStream(kayit.LayoutStream));
                }
            }
            catch (Exception ex)
            {
                // Any failure in reading or writing the layout is shown to the user rather than
                // thrown, so Load carries on.
                FormMesaj.ShowBox(ex.ToString(), "Hata oluştu ", 99, FormMesaj.MesajTuru.Hata);
            }
        }
    }
}
