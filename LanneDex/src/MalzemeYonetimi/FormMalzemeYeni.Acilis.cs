/*
 * Builds three DataTables for the barcode, price and feature grids and fills the item card's
 * fields, pictures and grids from the database when gelenid is above zero. When gelenkopya is set,
 * ids, barcodes, price numbers and the item code are blanked and gelenid is reset to 0 after all
 * child rows are read, so the card opens as a new item. With no record to load, only an active
 * checkbox and empty grids are shown.
 */
using System;
using System.Data;
using System.Linq;
using Kutuphanem;
using SeltaNo;

namespace LanneDex.MalzemeYonetimi
{
    public partial class FormMalzemeYeni
    {
        /// <summary>
        /// Shows the item card (gelenid &gt; 0) the way the save reads it back: fields, units, pictures, barcodes,
        /// prices (shown with tax where the price includes it) and features; a copy (gelenkopya) becomes a new card.
        /// A new card starts active with empty grids.
        /// </summary>
        private void FormMalzemeYeni_Load(object sender, EventArgs e)
        {
            // Barcode columns are untyped strings, so an empty string can stand in the ID and
            // Barkod cells of a copied card.
            var barkodlar = new DataTable();
            barkodlar.Columns.Add("ID"); barkodlar.Columns.Add("Barkod"); barkodlar.Columns.Add("BirimSira");
            var fiyatlar = new DataTable();
            // ID is typed int so that DBNull can mark a copied price row as having no id.
            fiyatlar.Columns.Add("ID", typeof(int));
            foreach (string a in new[] { "No", "Aciklama", "CariGrupKodu", "CariKodu", "OzelKodu", "DovizTuru", "Turum" }) fiyatlar.Columns.Add(a);
            fiyatlar.Columns.Add("BaslangicTarihi", typeof(DateTime)); fiyatlar.Columns.Add("BitisTarihi", typeof(DateTime)); fiyatlar.Columns.Add("FiyatYeni", typeof(decimal));
            fiyatlar.Columns.Add("Aktif", typeof(bool)); fiyatlar.Columns.Add("KdvDahil", typeof(bool));
            var ozellikler = new DataTable();
            ozellikler.Columns.Add("Id", typeof(int)); ozellikler.Columns.Add("Ozellik"); ozellikler.Columns.Add("OzellikDeger"); ozellikler.Columns.Add("Aciklama"); ozellikler.Columns.Add("Resim", typeof(byte[]));
            // A new card defaults to active; a loaded record overwrites this below.
            checkAktif.Checked = true;
            using (var db = new OtomasyonSistemleriEntities())
            {
                // If gelenid is 0 or less, no query runs and m stays null, so the grids are bound
                // empty.
                var m = gelenid > 0 ? db.Malzemeler.FirstOrDefault(x => x.MalzemeId == gelenid) : null;
                if (m != null)
                {
                    // Turu is used as the combo index only when it falls inside the item list;
                    // otherwise the combo keeps its selection.
                    if (m.Turu < comboBoxTuru.Items.Count) comboBoxTuru.SelectedIndex = m.Turu;
                    textEditKodu.Text = m.Kodu; textEditAdi.Text = m.Adi; memoEditAciklama1.Text = m.Aciklama1; memoEditAciklama2.Text = m.Aciklama2;
                    // Numeric fields that are null in the database are shown as 0.
                    currencyBoxKdv.Text = (m.Kdv ?? 0).ToString(); currencyBoxKdvAlis.Text = (m.AlisKdv ?? 0).ToString();
                    buttonEditKategori.Text = m.Kategorikodu; buttonEditAltKategori.Text = m.AltKategorikodu; buttonEditGrup.Text = m.GrupKodu; buttonEditSatisOdemeKodu.Text = m.OdemeKodu;
                    textEditKod1.Text = m.Ozelkod1; textEditKod2.Text = m.Ozelkod2; textEditKod3.Text = m.Ozelkod3; textEditKod4.Text = m.Ozelkod4; textEditKod5.Text = m.Ozelkod5;
                    textEditBirim1.Text = m.Brm1; textEditBirim2.Text = m.Brm2; textEditBirim3.Text = m.Brm3; textEditBirim4.Text = m.Brm4;
                    currencyBoxNetAgirlik1.Text = (m.Brm1NetKg ?? 0).ToString(); currencyBoxBrutAgirlik1.Text = (m.Brm1BrutKg ?? 0).ToString(); currencyBoxHacim1.Text = (m.Brm1Hacim ?? 0).ToString();
                    currencyBoxNetAgirlik2.Text = (m.Brm2NetKg ?? 0).ToString(); currencyBoxBrutAgirlik2.Text = (m.Brm2BrutKg ?? 0).ToString(); currencyBoxHacim2.Text = (m.Brm2Hacim ?? 0).ToString(); currencyBoxCarpan2.Text = (m.Brm2Carpan ?? 0).ToString();
                    currencyBoxNetAgirlik3.Text = (m.Brm3NetKg ?? 0).ToString(); currencyBoxBrutAgirlik3.Text = (m.Brm3BrutKg ?? 0).ToString(); currencyBoxHacim3.Text = (m.Brm3Hacim ?? 0).ToString(); currencyBoxCarpan3.Text = (m.Brm3Carpan ?? 0).ToString();
                    currencyBoxNetAgirlik4.Text = (m.Brm4NetKg ?? 0).ToString(); currencyBoxBrutAgirlik4.Text = (m.Brm4BrutKg ?? 0).ToString(); currencyBoxHacim4.Text = (m.Brm4Hacim ?? 0).ToString(); currencyBoxCarpan4.Text = (m.Brm4Carpan ?? 0).ToString();
                    currencyBoxStokDurmagun.Text = (m.StokDurmaGunSayisi ?? 0).ToString();
                    // "== true" shows a null flag as unchecked, while "!= false" treats a null
                    // Aktif as active.
                    checkEditTeknikservistakibi.Checked = m.TeknikServisTakipli == true; checkEditMarketTartiliUrun.Checked = m.TaritiliUrun == true; checkAktif.Checked = m.Aktif != false;
                    checkEditTevfikatVar.Checked = m.TevfikatVar == true;
                    currencyBoxTevfikatAlisPay.Text = (m.TevfikatAlisPay ?? 0).ToString(); currencyBoxTevfikatAlisPayda.Text = (m.TevfikatAlisPayda ?? 0).ToString();
                    currencyBoxTevfikatSatisPay.Text = (m.TevfikatSatisPay ?? 0).ToString(); currencyBoxTevfikatSatisPayda.Text = (m.TevfikatSatisPayda ?? 0).ToString();
                    textEditUretimAmbalajKg.Text = (m.UretimKgDaKullanıilanAmbalaj ?? 0).ToString();
                    SinifDoldur();
                    gridLookUpEditMalzemeUstSinif.EditValue = m.MalzemeSinifId;
                    // Only the first picture row is read, and each image is set only when its
                    // bytes are present.
                    var resim = db.MalzemeResimleri.FirstOrDefault(r => r.MalzemeId == gelenid);
                    if (resim?.img1 != null) pictureBox1.Image = EntityGerecleri.ByteToImage(resim.img1);
                    if (resim?.img2 != null) pictureBox2.Image = EntityGerecleri.ByteToImage(resim.img2);
                    // On a copy, the barcode id and value are blanked and only the unit order
                    // BirimSira is carried over.
                    foreach (var b in db.MalzemeBarkodlari.Where(b => b.MalzemeId == gelenid).ToList())
                        barkodlar.Rows.Add(gelenkopya ? "" : b.ID.ToString(), gelenkopya ? "" : b.Barkod, b.BirimSira.ToString());
                    // Only prices for the current company code FormMenu.SirketNo are loaded.
                    foreach (var f in db.Fiyatlar.Where(f => f.MalzemeId == gelenid && f.SirketKodu == FormMenu.SirketNo).ToList())
                    {
                        // Turu 1 marks a purchase price and takes the purchase rate AlisKdv; other
                        // types take Kdv. A null rate counts as 0.
                        decimal kdv = (f.Turu == 1 ? m.AlisKdv : m.Kdv) ?? 0;
                        // If the price includes tax, it is shown grossed up. For example, Fiyat
                        // 100 with a rate of 18 shows as 100 × 1.18 = 118. The currency code falls
                        // back to "TRY" when no Dovizturleri row matches, and null dates become
                        // DBNull for the DateTime columns.
                        fiyatlar.Rows.Add(gelenkopya ? DBNull.Value : f.ID, gelenkopya ? "" : f.No, f.Aciklama, f.CariGrupKodu, f.CariKodu, f.OzelKodu,
                            db.Dovizturleri.Where(d => d.DovizTuru == f.DovizTuru).Select(d => d.MerkezBankasıKodu).FirstOrDefault() ?? "TRY", f.Turu == 1 ? "Alış" : "Satış",
                            (object)f.BaslangicTarihi ?? DBNull.Value, (object)f.BitisTarihi ?? DBNull.Value, (f.Fiyat ?? 0) * (f.KdvDahil == true ? 1 + kdv / 100 : 1), f.Aktif == true, f.KdvDahil == true);
                    }
                    // Features keep their text and picture bytes on a copy; only the Id becomes
                    // DBNull.
                    foreach (var o in db.MalzemeOzellik.Where(o => o.MalzemeId == gelenid).ToList())
                        ozellikler.Rows.Add(gelenkopya ? DBNull.Value : o.Id, o.Ozellik, o.OzellikDeger, o.Aciklama, o.Resim);
                    // gelenid is reset only after every child query above has run, because those
                    // queries filter on it. Resetting it earlier would load nothing.
                    if (gelenkopya)
                    {
                        gelenid = 0;
                        // The item code is cleared so the copy does not carry the original's code.
                        textEditKodu.Text = "";
                    }
                }
            }
            // Binding happens outside the record branch, so a new card also gets the empty tables
            // with their columns.
            gridControlBarkod.DataSource = barkodlar;
            gridControlFiyatlar.DataSource = fiyatlar;
            gridControlOzellikler.DataSource = ozellikler;
        }
    }
}
