using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace LanneDex.ModulErp
{
    public partial class FormUretimRecetesiKg : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Saves the weight-based recipe in one context: validates the header, writes it, then
        /// deletes and rebuilds ingredient, expense and packaging lines. From the deletes on, all
        /// blocks run in one transaction, so a failure midway saves none of them. Any validation failure
        /// returns before anything is written.
        /// </summary>
        private void Kaydet()
        {
            // The header, expense rows and packaging rows always store a unit multiplier of 1, and
            // expense rows also use it as their quantity.
            int eqt = 1;
            // Multiplier that turns the header's share of the overall quantity into a percentage.
            int equ = 100;

            // Recalculates row values before they are read from the grids and totals fields.
            satirhesapla();

            // Checks for a missing or empty product; the null branch further down is reached
            // only if the value changes in between.
            if (gridLookUpEditUretilecekMalzeme.EditValue == null || gridLookUpEditUretilecekMalzeme.EditValue.ToString() == "")
            {
                FormMesaj.ShowBox("Üretilecek Malzeme Seçimi Yapılmamış", "Üretilecek Malzeme Seçimi Yok!", 900, FormMesaj.MesajTuru.Hata);
                return;
            }


            using (SeltaNo.OtomasyonSistemleriEntities dbEntities = new SeltaNo.OtomasyonSistemleriEntities())
            {
                SeltaNo.UretimReceteleri uretim;
                // A positive id means an existing recipe is edited; zero or less means a new
                // recipe is created.
                if (gelenid > 0)
                {
                    uretim = dbEntities.UretimReceteleri.Where(p => p.ReceteId == gelenid).SingleOrDefault();
                }
                else
                {
                    uretim = new SeltaNo.UretimReceteleri();
                    // New recipes always get an update timestamp; for edits this depends on the
                    // flag set elsewhere.
                    fiyatguncel = true;

                    // Recipe numbers must be unique per company; the check runs only for new
                    // recipes, so an edit can keep or change its number without this test.
                    if (dbEntities.UretimReceteleri.Where(h => h.No == textEditFisno.Text && h.SirketKodu == FormMenu.SirketNo).Count() != 0)
                    {
                        var a = FormMesaj.ShowBox(textEditFisno.Text + " Numaralı Kayıtlı Bir Üretim Reçetesi Var.\nLütfen Numarasını Değiştirerek Tekrar Deneyiniz.!", "Bu Numaralı Kayıtlı Bir Üretim Reçetesi Var!.",5, Color.Red, FormMesaj.MesajTuru.Hata);
                        ActiveControl = textEditFisno;
                        textEditFisno.Focus();
                        return;
                    }

                    // The module counter advances only when the form shows the suggested next
                    // number, so a hand-typed number leaves the sequence alone. The counter moves
                    // before the other checks, so a save that fails later still uses up the
                    // number.
                    if (textEditFisno.Text == Erp.YeniKayitNumarasiGetir(Erp.Modul.Uretim, 1))
                    {
                        Erp.YeniKayitNumaraArtir(Erp.Modul.Uretim, 1);
                    }
                }


                uretim.Aciklama = memoEditAciklama.Text;
                if (gridLookUpEditAmbar.EditValue != null)
                {
                    // The text form of EditValue is parsed, so the lookup value must be an integer
                    // or its string form.
                    uretim.AmbarId = Convert.ToInt32(gridLookUpEditAmbar.EditValue.ToString());
                }
                else
                {
                    var a = FormMesaj.ShowBox("Ambar Seçimi Yapılmamıştır.\nLütfen Ambar Seçimi Yapınız.!", "Ambar Seçilmemiş!.", 5, Color.Red, FormMesaj.MesajTuru.Hata);
                    ActiveControl = gridLookUpEditAmbar;
                    gridLookUpEditAmbar.Focus();
                    return;
                }

                uretim.Ozelkod = (textEditOzelKodu.Text);
                uretim.Ozelkod2 = (textEditOzelKodu2.Text);
                uretim.Ozelkod3 = (textEditOzelKodu3.Text);
                uretim.Ozelkod4 = (textEditOzelKodu4.Text);
                uretim.Aktif = checkAktif.Checked;
                uretim.No = (textEditFisno.Text);
                uretim.EskiReceteId = gelenEskiReceteId;
                uretim.SirketKodu = FormMenu.SirketNo;
                uretim.Tarih = dateEditTarih.DateTime;
                if (fiyatguncel)
                {
                    uretim.GuncellemeTarihi = DateTime.Now;
                }
                uretim.BrmCarpani = eqt;

                if (gridLookUpEditUretilecekMalzeme.EditValue != null)
                {
                    // A direct cast, so the product lookup must hold a boxed int; any other type
                    // throws.
                    uretim.MalzemeId = (int)gridLookUpEditUretilecekMalzeme.EditValue;
                    uretim.BrmSira = 1;
                    uretim.BrmCarpani = eqt;
                }
                else
                {
                    var a = FormMesaj.ShowBox("Üretilecek Malzeme Seçilmemiş.\nÜretilecek Malzeme Seçimi Yapınız.!", "Üretilecek Malzeme Seçilmemiş!.", 5, Color.Red, FormMesaj.MesajTuru.Hata);
                    ActiveControl = gridLookUpEditUretilecekMalzeme;
                    gridLookUpEditUretilecekMalzeme.Focus();
                    return;
                }

                try
                {
                    // Any parse failure in quantity or ratio is reported as a missing quantity,
                    // including the division below when the overall total is zero.
                    uretim.Miktar = Convert.ToDecimal(textEditMiktar.Text);
                    // The multiplier is 1, so the base quantity equals the entered quantity.
                    uretim.AnaMiktari = uretim.Miktar * uretim.BrmCarpani;
                    // The header's share of the total recipe weight, as a percent. Example: 25 kg
                    // produced against a total of 200 kg gives 25 / 200 * 100 = 12.5.
                    uretim.Oran = uretim.AnaMiktari / Convert.ToDecimal(Tummiktarlartoplami()) * equ;
                }
                catch
                {
                    var a = FormMesaj.ShowBox("Üretilecek Malzeme Miktarı Girilmemiş. \nÜretilecek Malzeme Miktarını Giriniz.!", "Üretilecek Malzeme Miktarı Girilmemiş!.", 5, Color.Red, FormMesaj.MesajTuru.Hata);
                    ActiveControl = textEditMiktar;
                    textEditMiktar.Focus();
                    return;
                }
                // This form always records its recipes in KG.
                uretim.Brm = "KG";

                if (gridLookUpEditAmbarCikti.EditValue != null)
                {
                    uretim.AmbarCiktiId = Convert.ToInt32(gridLookUpEditAmbarCikti.EditValue.ToString());
                }
                else
                {
                    var a = FormMesaj.ShowBox("Üretilecek Ürün Ambar Seçimi Yapılmamıştır.\nLütfen Ambar Seçimi Yapınız.!", "Ambar Seçilmemiş!.", 5, Color.Red, FormMesaj.MesajTuru.Hata);
                    ActiveControl = gridLookUpEditAmbarCikti;
                    gridLookUpEditAmbarCikti.Focus();
                    return;
                }

                // Each overhead pair parses rate then amount; a failure on the amount keeps the
                // new rate and the entity's previous amount, and a blank field leaves both as they
                // were.
                try
                {
                    uretim.GumrukOran = Convert.ToDecimal(textEditMasrafGumruklemeOran.Text);
                    uretim.GumrukTutar = Convert.ToDecimal(textEditMasrafGumruklemeTutar.Text);
                }
                catch
                {

                }

                try
                {
                    uretim.FobMasrafOran = Convert.ToDecimal(textEditMasrafFobOran.Text);
                    uretim.FobMasrafTutar = Convert.ToDecimal(textEditMasrafFobTutar.Text);
                }
                catch
                {

                }

                try
                {
                    uretim.Diger1Oran = Convert.ToDecimal(textEditMasrafDigerOran.Text);
                    uretim.Diger1Tutar = Convert.ToDecimal(textEditMasrafDigerTutar.Text);
                }
                catch
                {

                }

                try
                {
                    uretim.Diger2Oran = Convert.ToDecimal(textEditMasrafFDiger2Oran.Text);
                    uretim.Diger2Tutar = Convert.ToDecimal(textEditMasrafFDiger2Tutar.Text);
                }
                catch
                {

                }

                try
                {
                    uretim.KarlilikOran = Convert.ToDecimal(textEditKarlilıkOrani.Text);
                    uretim.KarlilikTutar = Convert.ToDecimal(textEditKarTutar.Text);
                }
                catch
                {

                }

                try
                {
                    uretim.KomisyonOran = Convert.ToDecimal(textEditKomisyonOran.Text);
                    uretim.KomisyonTutar = Convert.ToDecimal(textEditKomisyonTutar.Text);
                }
                catch
                {

                }

                // An unparseable exchange rate is stored as 0 rather than blocking the save.
                decimal dovizkuru = 0;
                try
                {
                    dovizkuru = Convert.ToDecimal(textEditDovizKuru.Text);
                }
                catch
                {

                }
                uretim.DovizKuru = dovizkuru;

                // Cost totals are parsed without a guard, so empty or invalid text here throws out
                // of the method after the header checks have already passed.
                uretim.ToplamTutar = Convert.ToDecimal(textEditToplam.Text);
                uretim.BrmMaliyet = Convert.ToDecimal(textEditBrmMaliyet.Text);
                uretim.BrmMaliyetDovizli = Convert.ToDecimal(textEditBrmMaliyetDovizli.Text);
                uretim.DovizliToplam = Convert.ToDecimal(textEditDovizliToplam.Text);
                uretim.Brm1Maliyeti = Convert.ToDecimal(textEditBrm1Maliyeti.Text);
                uretim.Brm1MaliyetiDovizli = Convert.ToDecimal(textEditBrm1MaliyetiDoviz.Text);
                uretim.Brm2Maliyeti = Convert.ToDecimal(textEditBrm2Maliyeti.Text);
                uretim.Brm2MaliyetiDovizli = Convert.ToDecimal(textEditBrm2MaliyetiDovizli.Text);

                // Currency type defaults to 1 when the lookup value cannot be converted.
                uretim.DovizTuru = 1;
                try
                {
                    uretim.DovizTuru = Convert.ToInt32(gridLookUpEditDovizSecimi.EditValue);
                }
                catch
                {

                }

                // Disposed at the end of this block; a save that throws before Commit rolls back.
                using var islem = dbEntities.Database.BeginTransaction();

                // For edits, all existing lines are deleted first and rebuilt from the grids
                // below. The deletes share one transaction with the rebuild, so a later failure
                // keeps the old lines.
                if (gelenid > 0)
                {
                    var varolan_detaylar = dbEntities.UretimReceteDetaylari.Where(det => det.ReceteId == gelenid);
                    foreach (var o in varolan_detaylar.ToList())
                    {
                        dbEntities.Entry(o).State = System.Data.Entity.EntityState.Deleted;
                    }
                    dbEntities.SaveChanges();

                    var varolan_Giderleri = dbEntities.UretimReceteGiderleri.Where(det => det.ReceteId == gelenid);
                    foreach (var o in varolan_Giderleri.ToList())
                    {
                        dbEntities.Entry(o).State = System.Data.Entity.EntityState.Deleted;
                    }
                    dbEntities.SaveChanges();
                    
                    var varolan_Ambalajlari = dbEntities.UretimReceteAmbalaj.Where(det => det.ReceteId == gelenid);
                    foreach (var o in varolan_Ambalajlari.ToList())
                    {
                        dbEntities.Entry(o).State = System.Data.Entity.EntityState.Deleted;
                    }
                    dbEntities.SaveChanges();
                }

                // Creation audit fields are set only on insert and change fields only on update.
                // The insert is committed here so ReceteId gets its generated value before the
                // lines below refer to it.
                if (gelenid <= 0)
                {
                    uretim.Kullanimda = false;
                    uretim.Ekleyen = FormMenu.AktifKullanici.KullaniciAdi;
                    uretim.EkleyenAdiSoyadi = FormMenu.AktifKullanici.AdiSoyadi;
                    uretim.EklemeTarihi = DateTime.Now;
                    uretim.ReceteTuru = gelenTur;
                    uretim.Arsivlendi = false;
 
                    dbEntities.UretimReceteleri.Add(uretim);
                    dbEntities.SaveChanges();
                }
                else
                {
                    uretim.Degistiren = FormMenu.AktifKullanici.KullaniciAdi;
                    uretim.DegistirenAdiSoyadi = FormMenu.AktifKullanici.AdiSoyadi;
                    uretim.DegistirmeTarihi = DateTime.Now;
                    dbEntities.SaveChanges();
                }

                // The view's filter is switched off while the rows are read, so filtered-out rows
                // are saved too.
                bool filtreAcik = gridViewKalemler.ActiveFilterEnabled;
                gridViewKalemler.ActiveFilterEnabled = false;
                for (int i = 0; i < gridViewKalemler.DataRowCount; i++)
                {
                    SeltaNo.UretimReceteDetaylari receteDetay = new SeltaNo.UretimReceteDetaylari();
                    if (gridViewKalemler.GetRowCellValue(i, "Kodu") != null)
                    {
                        var malzemekodu = gridViewKalemler.GetRowCellValue(i, "Kodu").ToString();
                        // Product type 5 is never accepted as an ingredient; SingleOrDefault
                        // throws if a code matches more than one material in the company.
                        var malzeme = dbEntities.Malzemeler.Where(p => p.Kodu == malzemekodu && p.Turu != 5 && p.SirketKodu == FormMenu.SirketNo).SingleOrDefault();

                        if (malzeme == null)
                        {
                            // An unknown code is skipped silently on the last row, which is
                            // usually the empty new-entry row; on any other row the user is warned
                            // and the row is still dropped.
                            if (i != gridViewKalemler.DataRowCount - 1)
                            {
                                var a = FormMesaj.ShowBox((i + 1).ToString() + " Nolu Satıdaki Malzeme Kodu Hatalıydı Kayıt Yapılmadı.!", "Malzeme Seçimi Hatalı!.", 5, Color.Red, FormMesaj.MesajTuru.Hata);
                            }
                        }
                        else
                        {
                            receteDetay.MalzemeId = malzeme.MalzemeId;
                            if (gridViewKalemler.GetRowCellValue(i, "Ambar") != null)
                            {
                                receteDetay.AmbarId = (int)gridViewKalemler.GetRowCellValue(i, "Ambar");
                            }
                            else
                            {
                                // Rows without their own warehouse take the recipe's input
                                // warehouse.
                                receteDetay.AmbarId = uretim.AmbarId;
                            }

                            decimal anamiktari = 0;
                            decimal miktar = 0;
                            try
                            {
                                miktar = Convert.ToDecimal(gridViewKalemler.GetRowCellValue(i, "Miktar").ToString());
                            }
                            catch
                            {

                            }
                            // Rows with zero or unreadable quantity are not saved.
                            if (miktar == 0)
                            {
                                continue;
                            }
                            // The unit multiplier defaults to 1, so base quantity falls back to
                            // the entered quantity. Example: 3 units with multiplier 25 gives 75.
                            decimal baranacarpan = 1;
                            try
                            {
                                baranacarpan = Convert.ToDecimal(gridViewKalemler.GetRowCellValue(i, "BrmCarpani").ToString());
                            }
                            catch
                            {

                            }
                            anamiktari = miktar * baranacarpan;
                            // No guard here: a null unit cell throws and aborts the whole save.
                            string birim = gridViewKalemler.GetRowCellValue(i, "Brm").ToString();
                            decimal oran = 0;
                            try
                            {
                                oran = Convert.ToDecimal(gridViewKalemler.GetRowCellValue(i, "Oran").ToString());
                            }
                            catch
                            {

                            }
                            receteDetay.Oran = oran;
                            decimal firemiktar = 0;
                            try
                            {
                                firemiktar = Convert.ToDecimal(gridViewKalemler.GetRowCellValue(i, "FireMiktar").ToString());
                            }
                            catch
                            {

                            }
                            receteDetay.FireMiktar = firemiktar;
                            decimal fireoran = 0;
                            try
                            {
                                fireoran = Convert.ToDecimal(gridViewKalemler.GetRowCellValue(i, "FireOran").ToString());
                            }
                            catch
                            {

                            }
                            receteDetay.FireOran = fireoran;

                            int brmSira = 1;
                            try
                            {
                                brmSira = Convert.ToInt32(gridViewKalemler.GetRowCellValue(i, "BrmSira").ToString());
                            }
                            catch
                            {

                            }
                            int fiyatrecetesiId = 0;
                            try
                            {
                                fiyatrecetesiId = Convert.ToInt32(gridViewKalemler.GetRowCellValue(i, "FiyatRecetesiId").ToString());
                            }
                            catch
                            {

                            }
                            receteDetay.FiyatRecetesiId = fiyatrecetesiId;
                            receteDetay.Aciklama = (gridViewKalemler.GetRowCellValue(i, "Aciklama").ToString());
                            // Ingredient lines are stored with type 1.
                            receteDetay.Turu = 1;
                            receteDetay.AnaMiktari = anamiktari;
                            receteDetay.ReceteId = uretim.ReceteId;
                            receteDetay.Brm = birim;
                            receteDetay.BrmCarpani = baranacarpan;
                            receteDetay.BrmSira = brmSira;
                            receteDetay.Miktar = miktar;
                            try
                            {
                                receteDetay.BrmFiyati = Convert.ToDecimal(gridViewKalemler.GetRowCellValue(i, "BrmFiyati").ToString());
                            }
                            catch
                            {

                            }
                            try
                            {
                                receteDetay.ToplamTutar = Convert.ToDecimal(gridViewKalemler.GetRowCellValue(i, "ToplamTutar").ToString());
                            }
                            catch
                            {

                            }
                            receteDetay.DovizliFiyat = 0;
                            receteDetay.DovizliTutar = 0;
                            receteDetay.SirketKodu = FormMenu.SirketNo;
                            receteDetay.EskiReceteyeYeniEklendi = false;
                            receteDetay.EskiRecetedenMiktarDegisti = false;
                            receteDetay.EskiRecetedenFiyatDegisti = false;

                            // When the recipe derives from an older one, each row is compared with
                            // the line that its grid ID points to in order to flag changed
                            // quantity, changed price, or a newly added line. Any lookup error
                            // leaves all three flags false.
                            if (gelenEskiReceteId > 0)
                            {
                                int satirid = 0;
                                try
                                {
                                    satirid = Convert.ToInt32(gridViewKalemler.GetRowCellValue(i, "ID").ToString());
                                }
                                catch
                                {

                                }
                                try
                                {
                                    // This lookup reads the database, not the context, so it still
                                    // finds the old row only when the old recipe's lines were not
                                    // deleted above.
                                    var DbReceteDetay = dbEntities.UretimReceteDetaylari.Where(esr => esr.ID == satirid).FirstOrDefault();
                                    if (DbReceteDetay != null)
                                    {
                                        if (receteDetay.Miktar != DbReceteDetay.Miktar)
                                        {
                                            receteDetay.EskiRecetedenMiktarDegisti = true;
                                        }
                                        if (receteDetay.BrmFiyati != DbReceteDetay.BrmFiyati)
                                        {
                                            receteDetay.EskiRecetedenFiyatDegisti = true;
                                        }
                                        receteDetay.EskiReceteyeYeniEklendi = false;
                                    }
                                    else
                                    {
                                        receteDetay.EskiReceteyeYeniEklendi = true;
                                    }
                                }
                                catch
                                {

                                }
                            }

                            dbEntities.UretimReceteDetaylari.Add(receteDetay);
                        }

                    }

                }
                gridViewKalemler.ActiveFilterEnabled = filtreAcik;
                // Ingredient rows are committed in one batch after the loop.
                dbEntities.SaveChanges();


                for (int i = 0; i < gridViewGiderKalemleri.DataRowCount; i++)
                {
                    SeltaNo.UretimReceteDetaylari receteDetay = new SeltaNo.UretimReceteDetaylari();
                    if (gridViewGiderKalemleri.GetRowCellValue(i, "Kodu") != null)
                    {
                        var malzemekodu = gridViewGiderKalemleri.GetRowCellValue(i, "Kodu").ToString();
                        // Expense rows must match a material of type 4. A code with no such
                        // material skips the row.
                        var malzeme = dbEntities.Malzemeler.Where(p => p.Kodu == malzemekodu && p.Turu != 5 && p.SirketKodu == FormMenu.SirketNo && p.Turu == 4).SingleOrDefault();
                        if (malzeme == null)
                        {
                            continue;
                        }

                        decimal fiyat = 0;
                        try
                        {
                            fiyat = Convert.ToDecimal(gridViewGiderKalemleri.GetRowCellValue(i, "BrmFiyati").ToString());
                        }
                        catch
                        {

                        }
                        decimal tutar = 0;
                        try
                        {
                            tutar = Convert.ToDecimal(gridViewGiderKalemleri.GetRowCellValue(i, "ToplamTutar").ToString());
                        }
                        catch
                        {

                        }

                        // Every expense row is stored as quantity 1 in the material's primary
                        // unit, so its total comes only from the grid amount.
                        SeltaNo.UretimReceteGiderleri Giderleri = new SeltaNo.UretimReceteGiderleri();
                        Giderleri.MalzemeId = malzeme.MalzemeId;
                        Giderleri.BolumKodu = FormMenu.BolumNo;
                        Giderleri.Brm = malzeme.Brm1;
                        Giderleri.BrmCarpani = eqt;
                        Giderleri.BrmFiyati = fiyat;
                        Giderleri.BrmSira = 1;
                        Giderleri.DovizliFiyat = 0;
                        Giderleri.DovizliTutar = 0;
                        Giderleri.DovizTuru = 1;
                        Giderleri.Miktar = eqt;
                        Giderleri.Aciklama = gridViewGiderKalemleri.GetRowCellValue(i, "Aciklama").ToString();
                        Giderleri.ReceteId = uretim.ReceteId;
                        Giderleri.SirketKodu = FormMenu.SirketNo;
                        Giderleri.ToplamTutar = tutar;
                        dbEntities.UretimReceteGiderleri.Add(Giderleri);
                    }

                }
                dbEntities.SaveChanges();

                for (int i = 0; i < gridViewAmbalajlar.DataRowCount; i++)
                {
                    SeltaNo.UretimReceteDetaylari receteDetay = new SeltaNo.UretimReceteDetaylari();
                    if (gridViewAmbalajlar.GetRowCellValue(i, "Kodu") != null)
                    {
                        var malzemekodu = gridViewAmbalajlar.GetRowCellValue(i, "Kodu").ToString();
                        // Packaging rows without a matching material are skipped silently, unlike
                        // ingredient rows.
                        var malzeme = dbEntities.Malzemeler.Where(p => p.Kodu == malzemekodu && p.Turu != 5 && p.SirketKodu == FormMenu.SirketNo).SingleOrDefault();

                        decimal fiyat = 0;
                        try
                        {
                            fiyat = Convert.ToDecimal(gridViewAmbalajlar.GetRowCellValue(i, "BrmFiyati").ToString());
                        }
                        catch
                        {

                        }
                        decimal tutar = 0;
                        try
                        {
                            tutar = Convert.ToDecimal(gridViewAmbalajlar.GetRowCellValue(i, "ToplamTutar").ToString());
                        }
                        catch
                        {

                        }
                        decimal KgOran = 0;
                        try
                        {
                            KgOran = Convert.ToDecimal(gridViewAmbalajlar.GetRowCellValue(i, "KgOran").ToString());
                        }
                        catch
                        {

                        }
                        decimal kgKullanim = 0;
                        try
                        {
                            kgKullanim = Convert.ToDecimal(gridViewAmbalajlar.GetRowCellValue(i, "KgKullanim").ToString());
                        }
                        catch
                        {

                        }
                        bool toplamdaKullan = false;
                        try
                        {
                            // The cast requires a boxed bool; null or another type leaves the flag
                            // false.
                            toplamdaKullan = (bool)gridViewAmbalajlar.GetRowCellValue(i, "ToplamAgirligaEkle");
                        }
                        catch
                        {

                        }

                        decimal Miktar = 0;
                        try
                        {
                            Miktar = Convert.ToDecimal(gridViewAmbalajlar.GetRowCellValue(i, "Miktar").ToString());
                        }
                        catch
                        {

                        }

                        SeltaNo.UretimReceteAmbalaj Exc = new SeltaNo.UretimReceteAmbalaj();
                        Exc.AmbalajAdi = gridViewAmbalajlar.GetRowCellValue(i, "AmbalajAdi").ToString();
                        Exc.AmbarId = uretim.AmbarId;
                        // Base quantity for packaging is the entered quantity because the
                        // multiplier is always 1.
                        Exc.AnaMiktari = Miktar;
                        // The department code is copied from the header entity, which this method
                        // never sets, so it keeps its loaded or default value.
                        Exc.BolumKodu = uretim.BolumKodu;
                        if (malzeme != null)
                        {
                            Exc.Brm = malzeme.Brm1;
                            Exc.BrmCarpani = eqt;
                            Exc.BrmFiyati = fiyat;
                            Exc.BrmSira = 1;
                            Exc.DovizliFiyat = 0;
                            Exc.DovizliTutar = 0;
                            Exc.DovizTuru = 1;
                            Exc.KgOran = KgOran;
                            Exc.MalzemeId = malzeme.MalzemeId;
                            Exc.Miktar = Miktar;
                            Exc.ReceteId = uretim.ReceteId;
                            Exc.SirketKodu = FormMenu.SirketNo;
                            Exc.ToplamTutar = tutar;
                            Exc.KgKullanim = kgKullanim;
                            Exc.ToplamAgirligaEkle = toplamdaKullan;
                            Exc.Aciklama = gridViewAmbalajlar.GetRowCellValue(i, "Aciklama").ToString();
                            dbEntities.UretimReceteAmbalaj.Add(Exc);
                        }
                    }
                }
                dbEntities.SaveChanges();

                islem.Commit();

                // The generated ReceteId is shown so a newly created recipe can be identified.
                FormMesaj.ShowBox(uretim.No + " Numaralı Üretim Reçetesi Kayıt Edildi.(" + uretim.ReceteId.ToString() + ")", "Kayıt Başarılı.", 1, FormMesaj.MesajTuru.Ok);
#if DERLENMEZ // FormUretimReceteleri (the production recipe list) is not in the project
                try
                {
                    // Refreshes open recipe lists; when a form is not open, the cast gives null
                    // and the exception is swallowed.
                    FormUretimReceteleri sas = (FormUretimReceteleri)Application.OpenForms["FormUretimReceteleri"];
                    sas.listele();
                }
                catch { }
#endif

                try
                {
                    FormUretimReceteleriFiyat sas = (FormUretimReceteleriFiyat)Application.OpenForms["FormUretimReceteleriFiyat"];
                    sas.listele();
                }
                catch { }

                // The form closes only after a save that completes.
                Close();
            }


        }
    }




}
