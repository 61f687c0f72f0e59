/*
 * Saves a material card from the form's editors through one OtomasyonSistemleriEntities context.
 * It updates the record with id gelenid when that is above zero, and creates a new one otherwise.
 * The handler first checks that the code is filled and unique within the current company. It then
 * copies the header fields, writes the picture row and saves, so a new material has its MalzemeId
 * before any child row needs it. Next it walks the barcode, price and property grids in that
 * order, saving after each accepted row, then reports success, refreshes an open FormMalzemeler
 * list and closes the form.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using SeltaNo;
using LanneDex.ModulErp;
using Kutuphanem;
using System;
using System.Data;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using static LanneDex.ModulErp.Erp;
using static LanneDex.ModulErp.Erp.Modul;

namespace LanneDex.MalzemeYonetimi
{
    public partial class FormMalzemeYeni : XtraForm
    {
        /// <summary>
        /// Many SaveChanges calls happen here with no transaction around them, so every early
        /// return or row-level error leaves the material and any rows already processed stored in
        /// the database.
        /// </summary>
        private void simpleButtonKaydet_Click(object sender, EventArgs e)
        {
            // erq and err build the divisor 1 + rate/100 that removes VAT from a VAT-inclusive
            // price; for example, 118 entered with a rate of 18 gives 118 / (1 + 18/100) = 100.
            int erq = 1;
            int err = 100;
            // Only an exactly empty code is rejected here; the save does not start and focus
            // returns to the code editor.
            if (textEditKodu.Text == "")
            {
                string dr = FormMesaj.ShowBox("Malzeme Kodu Boş Olamaz", "Boş Alanlar Var.", 5, Color.PowderBlue, FormMesaj.MesajTuru.Hata);
                ActiveControl = textEditKodu;
                textEditKodu.Focus();
            }
            else
            {
                try
                {
                    // A single context tracks the material, its picture row, barcodes, prices and
                    // properties, so the MalzemeId produced by the first save can be used by every
                    // later row.
                    using (OtomasyonSistemleriEntities db = new OtomasyonSistemleriEntities())
                    {
                        Malzemeler malzeme = null;
                        MalzemeResimleri malzemeResimleri = null;
                        // gelenid above zero means an existing card is being edited; zero or below
                        // means a new card.
                        if (gelenid > 0)
                        {
                            // SingleOrDefault throws if more than one row matches, and that
                            // exception is caught by the outer handler at the end of the method.
                            malzeme = db.Malzemeler.Where(p => p.MalzemeId == gelenid).SingleOrDefault();
                            malzemeResimleri = db.MalzemeResimleri.Where(r => r.MalzemeId == gelenid).SingleOrDefault();
                            // The uniqueness query runs only when the code was changed. It
                            // excludes this card itself and is limited to FormMenu.SirketNo, so
                            // the same code may exist under another company.
                            if (malzeme.Kodu != textEditKodu.Text)
                            {
                                var kayitkontrol = db.Malzemeler.Where(h => h.Kodu == textEditKodu.Text && h.SirketKodu == FormMenu.SirketNo && h.MalzemeId != gelenid);
                                if (kayitkontrol.Count() != 0)
                                {
                                    string cd = FormMesaj.ShowBox(textEditKodu.Text + " Malzeme Kodu Zaten Başka Bir Kartta Kullanılmış.\nLütfen Kodunu Değiştirerek Tekrar Deneyiniz.!", "Bu Kodlu Kayıtlı Bir Malzeme Var!.", 5, Color.Red, FormMesaj.MesajTuru.Hata);
                                    ActiveControl = textEditKodu;
                                    textEditKodu.Focus();
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // For a new card both entities start empty; the picture row gets
                            // filled by the non-null branch below and is attached only after the
                            // material has an id.
                            malzeme = new Malzemeler();
                            malzemeResimleri = new MalzemeResimleri();
                            // New codes must not already exist for the current company; on a match
                            // the user is told and the save stops before anything is written.
                            var ad = db.Malzemeler.Where(h => h.Kodu == textEditKodu.Text && h.SirketKodu == FormMenu.SirketNo);
                            if (ad.Count() != 0)
                            {
                                string av = FormMesaj.ShowBox(textEditKodu.Text + " Malzeme Kodu Zaten Başka Bir Kartta Kullanılmış.\nLütfen Kodunu Değiştirerek Tekrar Deneyiniz.!", "Bu Kodlu Kayıtlı Bir Malzeme Var!.", 5, Color.Red, FormMesaj.MesajTuru.Hata);
                                ActiveControl = textEditKodu;
                                textEditKodu.Focus();
                                return;
                            }
                        }
                        // Text fields are copied as they are. Each numeric field below is parsed
                        // inside its own try, so a blank or unparsable box leaves that one
                        // property unchanged and does not abort the save: a new card keeps the
                        // default, an edited card keeps the stored value.
                        malzeme.Adi = textEditAdi.Text;
                        malzeme.Kodu = textEditKodu.Text;
                        malzeme.Aciklama1 = memoEditAciklama1.Text;
                        malzeme.Aciklama2 = memoEditAciklama2.Text;
                        try
                        {
                            // Convert.ToDecimal parses with the current culture; an empty box
                            // throws FormatException, which the empty catch swallows.
                            malzeme.AlisKdv = Convert.ToDecimal(currencyBoxKdvAlis.Text);
                        }
                        catch { }
                        malzeme.AltKategorikodu = buttonEditAltKategori.Text;
                        malzeme.Brm1 = textEditBirim1.Text;
                        try
                        {
                            malzeme.Brm1BrutKg = Convert.ToDecimal(currencyBoxBrutAgirlik1.Text);
                        }
                        catch { }
                        try
                        {
                            malzeme.Brm1Hacim = Convert.ToDecimal(currencyBoxHacim1.Text);
                        }
                        catch { }
                        try
                        {
                            malzeme.Brm1NetKg = Convert.ToDecimal(currencyBoxNetAgirlik1.Text);
                        }
                        catch { }
                        // Units 2 to 4 each get a Carpan value besides their weights and volume;
                        // unit 1 gets no Carpan here.
                        malzeme.Brm2 = textEditBirim2.Text;
                        try
                        {
                            malzeme.Brm2BrutKg = Convert.ToDecimal(currencyBoxBrutAgirlik2.Text);
                        }
                        catch { }
                        try
                        {
                            malzeme.Brm2Hacim = Convert.ToDecimal(currencyBoxHacim2.Text);
                        }
                        catch { }
                        try
                        {
                            malzeme.Brm2NetKg = Convert.ToDecimal(currencyBoxNetAgirlik2.Text);
                        }
                        catch { }
                        try
                        {
                            malzeme.Brm2Carpan = Convert.ToDecimal(currencyBoxCarpan2.Text);
                        }
                        catch { }
                        malzeme.Brm3 = textEditBirim3.Text;
                        try
                        {
                            malzeme.Brm3BrutKg = Convert.ToDecimal(currencyBoxBrutAgirlik3.Text);
                        }
                        catch { }
                        try
                        {
                            malzeme.Brm3Hacim = Convert.ToDecimal(currencyBoxHacim3.Text);
                        }
                        catch { }
                        try
                        {
                            malzeme.Brm3NetKg = Convert.ToDecimal(currencyBoxNetAgirlik3.Text);
                        }
                        catch { }
                        try
                        {
                            malzeme.Brm3Carpan = Convert.ToDecimal(currencyBoxCarpan3.Text);
                        }
                        catch { }
                        malzeme.Brm4 = textEditBirim4.Text;
                        try
                        {
                            malzeme.Brm4BrutKg = Convert.ToDecimal(currencyBoxBrutAgirlik4.Text);
                        }
                        catch { }
                        try
                        {
                            malzeme.Brm4Carpan = Convert.ToDecimal(currencyBoxCarpan4.Text);
                        }
                        catch { }
                        try
                        {
                            malzeme.Brm4Hacim = Convert.ToDecimal(currencyBoxHacim4.Text);
                        }
                        catch { }
                        try
                        {
                            malzeme.Brm4NetKg = Convert.ToDecimal(currencyBoxNetAgirlik4.Text);
                        }
                        catch { }
                        malzeme.GrupKodu = buttonEditGrup.Text;
                        malzeme.Kategorikodu = buttonEditKategori.Text;
                        // The record always takes the company from FormMenu.SirketNo, the same
                        // value that scopes the code checks and the barcode lookup by ID.
                        malzeme.SirketKodu = FormMenu.SirketNo;

                        try
                        {
                            malzeme.Kdv = Convert.ToDecimal(currencyBoxKdv.Text);
                        }
                        catch { }
                        malzeme.OdemeKodu = buttonEditSatisOdemeKodu.Text;
                        try
                        {
                            // The day count is parsed as a whole number, so text that is not an
                            // integer fails and the stored value stays as it was.
                            malzeme.StokDurmaGunSayisi = Convert.ToInt32(currencyBoxStokDurmagun.Text);
                        }
                        catch { }
                        // The combo's SelectedIndex is stored as the type, so the order of its
                        // items defines the saved numbers; with nothing selected it is -1.
                        malzeme.Turu = Convert.ToInt16(comboBoxTuru.SelectedIndex);
                        malzeme.TeknikServisTakipli = checkEditTeknikservistakibi.Checked;
                        malzeme.Ozelkod1 = textEditKod1.Text;
                        malzeme.Ozelkod2 = textEditKod2.Text;
                        malzeme.Ozelkod3 = textEditKod3.Text;
                        malzeme.Ozelkod4 = textEditKod4.Text;
                        malzeme.Ozelkod5 = textEditKod5.Text;
                        if (checkAktif.Checked)
                        {
                            malzeme.Aktif = true;
                        }
                        else { malzeme.Aktif = false; }
                        malzeme.TaritiliUrun = checkEditMarketTartiliUrun.Checked;
                        try
                        {
                            // An empty lookup leaves EditValue null, so ToString throws and the
                            // class id falls back to 0.
                            malzeme.MalzemeSinifId = Convert.ToInt32(gridLookUpEditMalzemeUstSinif.EditValue.ToString());
                        }
                        catch
                        {
                            malzeme.MalzemeSinifId = 0;
                        }
                        // Unlike most numeric fields above, this one is reset to 0 when parsing
                        // fails instead of keeping its previous value.
                        try
                        { malzeme.UretimKgDaKullanıilanAmbalaj = Convert.ToDecimal(textEditUretimAmbalajKg.Text); }
                        catch { 
                            malzeme.UretimKgDaKullanıilanAmbalaj = 0; 
                        }
                        try
                        {
                            malzeme.TevfikatVar = checkEditTevfikatVar.Checked;
                        }
                        catch { }
                        try
                        {
                            // Numerator and denominator share one try: if the denominator fails
                            // after the numerator parsed, only the numerator is changed.
                            malzeme.TevfikatAlisPay = Convert.ToDecimal(currencyBoxTevfikatAlisPay.Text);
                            malzeme.TevfikatAlisPayda = Convert.ToDecimal(currencyBoxTevfikatAlisPayda.Text);
                        }
                        catch { }
                        try
                        {
                            malzeme.TevfikatSatisPay = Convert.ToDecimal(currencyBoxTevfikatSatisPay.Text);
                            malzeme.TevfikatSatisPayda = Convert.ToDecimal(currencyBoxTevfikatSatisPayda.Text);
                        }
                        catch { }

                        // The picture row is null only when an existing card has no picture row
                        // yet; it is then created for the existing MalzemeId and added at once.
                        if (malzemeResimleri == null)
                        {
                            malzemeResimleri = new MalzemeResimleri();
                            malzemeResimleri.MalzemeId = malzeme.MalzemeId;
                            if (pictureBox1.Image != null)
                            {
                                malzemeResimleri.img1 = EntityGerecleri.ConvertImageToByteArray(pictureBox1);
                            }
                            if (pictureBox2.Image != null)
                            {
                                malzemeResimleri.img2 = EntityGerecleri.ConvertImageToByteArray(pictureBox2);
                            }
                            db.MalzemeResimleri.Add(malzemeResimleri);
                        }
                        else
                        {
                            // This branch serves both edited cards and new cards (whose row was
                            // created above). An empty picture box writes null, so removing a
                            // picture in the form deletes it on save.
                            if (pictureBox1.Image != null)
                            {
                                malzemeResimleri.img1 = EntityGerecleri.ConvertImageToByteArray(pictureBox1);
                            }
                            else { malzemeResimleri.img1 = null; }
                            if (pictureBox2.Image != null)
                            {
                                malzemeResimleri.img2 = EntityGerecleri.ConvertImageToByteArray(pictureBox2);
                            }
                            else { malzemeResimleri.img2 = null; }
                        }
                        // A new material must be saved first so the database assigns MalzemeId;
                        // only then can the picture row point to it and be added. In the other
                        // order the picture row would carry id 0.
                        if (gelenid <= 0)
                        {
                            db.Malzemeler.Add(malzeme);
                            db.SaveChanges();
                            malzemeResimleri.MalzemeId = malzeme.MalzemeId;
                            db.MalzemeResimleri.Add(malzemeResimleri);
                        }

                        // This save commits the header and picture changes before any grid row is
                        // processed, so they persist even if a later row stops the handler.
                        db.SaveChanges();
                        // Barcode rows are handled and saved one at a time; an exception in a row
                        // is shown and the loop continues with the next row.
                        for (int i = 0; i < gridViewBarkod.DataRowCount; i++)
                        {
                            try
                            {
                                // A null Barkod cell makes ToString throw, which the row-level
                                // catch reports before moving on.
                                string barkod = gridViewBarkod.GetRowCellValue(i, "Barkod").ToString();
                                // A missing or non-numeric BirimSira becomes 0.
                                int sira = 0;
                                try
                                {
                                    sira = Convert.ToInt32(gridViewBarkod.GetRowCellValue(i, "BirimSira").ToString());
                                }
                                catch
                                {
                                    sira = 0;
                                }
                                // Blank barcodes are skipped, so clearing a cell in the grid does
                                // not remove a stored barcode.
                                if (barkod != "")
                                {
                                    // A barcode is accepted only if no other material uses it;
                                    // this query is not limited to the current company, unlike the
                                    // code checks.
                                    var kayitkontrol = db.MalzemeBarkodlari.Where(h => h.Barkod == barkod && h.MalzemeId != malzeme.MalzemeId);
                                    if (kayitkontrol.Count() == 0)
                                    {
                                        // An empty ID cell marks a row added in the grid.
                                        // Otherwise the stored barcode is loaded by ID within the
                                        // current company and its value and unit order are
                                        // overwritten.
                                        if (gridViewBarkod.GetRowCellValue(i, "ID").ToString() != "")
                                        {
                                            int id = Convert.ToInt32(gridViewBarkod.GetRowCellValue(i, "ID").ToString());
                                            MalzemeBarkodlari barh = db.MalzemeBarkodlari.Where(bark => bark.SirketKodu == FormMenu.SirketNo && bark.ID == id).FirstOrDefault();
                                            barh.Barkod = barkod;
                                            barh.BirimSira = sira;
                                        }
                                        else
                                        {
                                            MalzemeBarkodlari barh = new MalzemeBarkodlari();
                                            barh.MalzemeId = malzeme.MalzemeId;
                                            barh.SirketKodu = FormMenu.SirketNo;
                                            barh.BirimSira = sira;
                                            barh.Barkod = barkod;
                                            db.MalzemeBarkodlari.Add(barh);
                                        }
                                        db.SaveChanges();
                                    }
                                    else
                                    {
                                        // When another material already uses the barcode, that
                                        // material's name is fetched for the message and the whole
                                        // save stops: earlier barcode rows stay saved, and prices
                                        // and properties are not processed.
                                        Malzemeler digerMalzeme = db.Malzemeler.Where(mal => mal.MalzemeId == kayitkontrol.FirstOrDefault().MalzemeId).FirstOrDefault();
                                        string dh = FormMesaj.ShowBox("Hata Oluştu : " + barkod + "  Barkod Daha Önce " + digerMalzeme.Adi + " Adlı Malzemede Kullanılmış!", "Hata Oluştu", 100, Color.Red, FormMesaj.MesajTuru.Hata);
                                        return;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                string add = FormMesaj.ShowBox("Hata Oluştu :" + ex.ToString() + " " + ex.InnerException + " " + ex.StackTrace, "Hata Oluştu", 100, Color.Red, FormMesaj.MesajTuru.Hata);
                                continue;
                            }
                        }
                        // Each price row becomes or updates one price card. Rows whose Turum is
                        // empty are skipped entirely.
                        for (int i = 0; i < gridViewFiyatlar.DataRowCount; i++)
                        {
                            // These four cells are read without a guard, so a null value throws
                            // and ends the save in the outer handler.
                            string kodu = gridViewFiyatlar.GetRowCellValue(i, "No").ToString();
                            string aciklama = gridViewFiyatlar.GetRowCellValue(i, "Aciklama").ToString();
                            string caricarigrubu = gridViewFiyatlar.GetRowCellValue(i, "CariGrupKodu").ToString();
                            string caricarikodu = gridViewFiyatlar.GetRowCellValue(i, "CariKodu").ToString();
                            string ozelkodu = "";
                            try
                            {
                                ozelkodu = gridViewFiyatlar.GetRowCellValue(i, "OzelKodu").ToString();
                            }
                            catch { }
                            // An empty customer group or customer code is stored as "*", the same
                            // value always written to CariAltGrupKodu.
                            if (caricarigrubu == "")
                            { caricarigrubu = "*"; }
                            if (caricarikodu == "")
                            { caricarikodu = "*"; }
                            // The currency text defaults to TRY only when reading the cell throws.
                            // It is then matched on MerkezBankasıKodu, and an unmatched code leads
                            // to DovizTuru 1 below.
                            string dovizturuYazi = "TRY";
                            try
                            {
                                dovizturuYazi = gridViewFiyatlar.GetRowCellValue(i, "DovizTuru").ToString();
                            }
                            catch { }
                            Dovizturleri dovizim = db.Dovizturleri.Where(d => d.MerkezBankasıKodu == dovizturuYazi).FirstOrDefault();
                            // The start date defaults to 1 January of the current year and the end
                            // date to DateTime.MaxValue; a cell that is empty or not a DateTime
                            // fails the cast and keeps the default.
                            DateTime bastrh = Convert.ToDateTime("01-01-" + DateTime.Today.Year.ToString());
                            try
                            {
                                bastrh = (DateTime)gridViewFiyatlar.GetRowCellValue(i, "BaslangicTarihi");
                            }
                            catch { }
                            DateTime bittrh = DateTime.MaxValue;
                            try
                            {
                                bittrh = (DateTime)gridViewFiyatlar.GetRowCellValue(i, "BitisTarihi");
                            }
                            catch { }
                            decimal fiyati = 0;
                            try
                            {
                                // A missing or unparsable new price is saved as 0.
                                fiyati = Convert.ToDecimal(gridViewFiyatlar.GetRowCellValue(i, "FiyatYeni").ToString());
                            }
                            catch { }
                            // Turum "Alış" gives type 1 and any other non-empty value gives 0; the
                            // type selects both the number series and the VAT rate below.
                            short fiyatturu = 0;
                            if (gridViewFiyatlar.GetRowCellValue(i, "Turum").ToString() != "")
                            {
                                if (gridViewFiyatlar.GetRowCellValue(i, "Turum").ToString() == "Alış")
                                {
                                    fiyatturu = 1;
                                }
                                // Rows without an ID are new price cards. A missing No is taken
                                // from the Erp number series for Malzeme with key 100 + type, so
                                // 100 for type 0 and 101 for type 1. The series is advanced right
                                // after reading and the number is written back into the grid.
                                if (gridViewFiyatlar.GetRowCellValue(i, "ID").ToString() == "")
                                {
                                    if (kodu == "")
                                    {
                                        kodu = Erp.YeniKayitNumarasiGetir(Modul.Malzeme, (100 + fiyatturu));
                                        Erp.YeniKayitNumaraArtir(Modul.Malzeme, (100 + fiyatturu));
                                        gridViewFiyatlar.SetRowCellValue(i, "No", kodu);
                                    }
                                    // The No must not already exist for the same type and company.
                                    // If it does, the row is focused and the save stops, with
                                    // earlier rows already stored.
                                    var fyli = db.Fiyatlar.Where(h => h.No == kodu && h.Turu == fiyatturu && h.SirketKodu == FormMenu.SirketNo);
                                    if (fyli.Count() == 0)
                                    {
                                        var fr = new Fiyatlar();
                                        fr.Aciklama = aciklama;
                                        try
                                        {
                                            // Aktif defaults to true and KdvDahil to false when
                                            // the cell cannot be cast to bool.
                                            fr.Aktif = (bool)gridViewFiyatlar.GetRowCellValue(i, "Aktif");
                                        }
                                        catch
                                        {
                                            fr.Aktif = true;
                                        }
                                        try
                                        { fr.KdvDahil = (bool)gridViewFiyatlar.GetRowCellValue(i, "KdvDahil"); }
                                        catch
                                        {
                                            fr.KdvDahil = false;
                                        }
                                        fr.BaslangicTarihi = bastrh;
                                        fr.BitisTarihi = bittrh;
                                        fr.BolumKodu = malzeme.BolumKodu;
                                        fr.CariAltGrupKodu = "*";
                                        fr.CariGrupKodu = caricarigrubu;
                                        fr.CariKodu = caricarikodu;
                                        fr.OzelKodu = ozelkodu;
                                        if (dovizim == null)
                                        {
                                            fr.DovizTuru = 1;
                                        }
                                        else
                                        {
                                            fr.DovizTuru = dovizim.DovizTuru;
                                        }
                                        // A VAT-inclusive price is stored net: type 0 divides by
                                        // the sales rate Kdv, type 1 by AlisKdv. For example, 236
                                        // with Kdv 18 becomes 236 / 1.18 = 200. A price without
                                        // VAT is stored as entered.
                                        if (fr.KdvDahil == true)
                                        {
                                            if (fiyatturu == 0)
                                            {
                                                fr.Fiyat = fiyati / ((erq + (malzeme.Kdv / err)));
                                            }
                                            else
                                            {
                                                fr.Fiyat = fiyati / ((erq + (malzeme.AlisKdv / err)));
                                            }
                                        }
                                        else
                                        {
                                            fr.Fiyat = fiyati;
                                        }
                                        fr.MalzemeId = malzeme.MalzemeId;
                                        fr.No = kodu;
                                        fr.SirketKodu = malzeme.SirketKodu;
                                        fr.Turu = fiyatturu;
                                        // New cards get KayıtTarihi, while updated cards in the
                                        // branch below get DuzenlemeTarihi instead.
                                        fr.KayıtTarihi = DateTime.Now;
                                        db.Fiyatlar.Add(fr);
                                    }
                                    else
                                    {
                                        FormMesaj.ShowBox(kodu + " Kodlu Fiyat Kartı Kayıtlı Lütfen Kodunu Değiştirin!", "Dikkat!", 15, Color.Red, FormMesaj.MesajTuru.Hata);
                                        gridViewFiyatlar.FocusedRowHandle = i;
                                        return;
                                    }
                                }
                                else
                                {
                                    // An existing price card is loaded by its ID. Here Aktif has
                                    // no fallback, so a cell that is not bool raises an exception
                                    // that reaches the outer handler.
                                    int fiyatId = (int)gridViewFiyatlar.GetRowCellValue(i, "ID");
                                    var fr = db.Fiyatlar.Where(p => p.ID == fiyatId).SingleOrDefault();
                                    fr.Aciklama = aciklama;
                                    fr.Aktif = (bool)gridViewFiyatlar.GetRowCellValue(i, "Aktif");
                                    fr.BaslangicTarihi = bastrh;
                                    fr.BitisTarihi = bittrh;
                                    fr.BolumKodu = malzeme.BolumKodu;
                                    try
                                    {
                                        fr.KdvDahil = (bool)gridViewFiyatlar.GetRowCellValue(i, "KdvDahil");
                                    }
                                    catch
                                    {
                                        fr.KdvDahil = false;
                                    }
                                    fr.CariAltGrupKodu = "*";
                                    fr.CariGrupKodu = caricarigrubu;
                                    fr.CariKodu = caricarikodu;
                                    fr.OzelKodu = ozelkodu;
                                    if (dovizim == null)
                                    {
                                        fr.DovizTuru = 1;
                                    }
                                    else
                                    {
                                        fr.DovizTuru = dovizim.DovizTuru;
                                    }
                                    // The same net-price rule as for new cards is applied again,
                                    // so editing a VAT-inclusive price recomputes it from the rate
                                    // now on the material.
                                    if (fr.KdvDahil == true)
                                    {
                                        if (fiyatturu == 0)
                                        {
                                            fr.Fiyat = fiyati / ((erq + (malzeme.Kdv / err)));
                                        }
                                        else
                                        {
                                            fr.Fiyat = fiyati / ((erq + (malzeme.AlisKdv / err)));
                                        }
                                    }
                                    else
                                    {
                                        fr.Fiyat = fiyati;
                                    }
                                    fr.MalzemeId = malzeme.MalzemeId;
                                    fr.No = kodu;
                                    fr.SirketKodu = malzeme.SirketKodu;
                                    fr.Turu = fiyatturu;
                                    fr.DuzenlemeTarihi = DateTime.Now;
                                }
                                // Every row with a Turum is saved on its own, so a later duplicate
                                // No stops the loop after this row is already stored.
                                db.SaveChanges();
                            }
                        }
                        // A property row is saved when either its name or its value is filled;
                        // Resim stays null when the cell cannot be cast to a byte array.
                        for (int i = 0; i < gridViewOzellik.DataRowCount; i++)
                        {
                            string ozellik = gridViewOzellik.GetRowCellValue(i, "Ozellik").ToString();
                            string ozelliktanimi = gridViewOzellik.GetRowCellValue(i, "OzellikDeger").ToString();
                            string aciklama = gridViewOzellik.GetRowCellValue(i, "Aciklama").ToString();
                            byte[] resim = null;
                            try
                            {
                                resim = (byte[])gridViewOzellik.GetRowCellValue(i, "Resim");
                            }
                            catch
                            { }
                            if (ozellik != "" || ozelliktanimi != "")
                            {
                                // An empty Id marks a new property. An existing one is loaded by
                                // Id and fully overwritten, including its image.
                                if (gridViewOzellik.GetRowCellValue(i, "Id").ToString() == "")
                                {
                                    MalzemeOzellik moz = new MalzemeOzellik();
                                    moz.Aciklama = aciklama;
                                    moz.Ozellik = ozellik;
                                    moz.OzellikDeger = ozelliktanimi;
                                    moz.MalzemeId = malzeme.MalzemeId;
                                    moz.Resim = resim;
                                    db.MalzemeOzellik.Add(moz);
                                }
                                else
                                {
                                    int id = (int)gridViewOzellik.GetRowCellValue(i, "Id");
                                    MalzemeOzellik moz = db.MalzemeOzellik.Where(p => p.Id == id).SingleOrDefault();
                                    moz.Aciklama = aciklama;
                                    moz.Ozellik = ozellik;
                                    moz.OzellikDeger = ozelliktanimi;
                                    moz.MalzemeId = malzeme.MalzemeId;
                                    moz.Resim = resim;
                                }
                                db.SaveChanges();
                            }
                        }
                        // This point is reached only after all three grids were processed; the
                        // message shows the code and the MalzemeId the record now has.
                        string fse = FormMesaj.ShowBox(malzeme.Kodu + " Kodlu Malzeme Kayıt Edildi." + "(" + malzeme.MalzemeId + ")", "Kayıt Başarılı.", 1, FormMesaj.MesajTuru.Ok);
                        try
                        {
                            // The material list is refreshed if its form is open. When it is not,
                            // OpenForms returns null and the resulting exception is swallowed.
                            FormMalzemeler formMalzemeler = (FormMalzemeler)Application.OpenForms["FormMalzemeler"];
                            formMalzemeler.listele();

                        }
                        catch { }
                        // The form closes only on this success path; every early return and error
                        // leaves it open for correction.
                        Close();
                    }
                }
                catch (Exception wg)
                {
                    // Exceptions not handled inside the loops end up here. The message shows the
                    // full text, inner exception and stack trace, and the form stays open.
                    string ssze = FormMesaj.ShowBox("Hata Oluştu :" + wg.ToString() + " " + wg.InnerException + " " + wg.StackTrace, "Hata Oluştu", 100, Color.Red, FormMesaj.MesajTuru.Hata);
                }
            }
        }
    }
}
