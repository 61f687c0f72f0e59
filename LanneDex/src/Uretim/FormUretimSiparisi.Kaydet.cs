/*
 * Saves a production order or quote from this form's controls into the entity context and then
 * closes the form. The click handler validates dates and payment method, then loads the header by
 * gelenid or creates it. It fills the header from the controls, and for ERP program types 1 and 2
 * also from the ERP customer and item tables. It saves the header, assigns a receipt number to new
 * headers, and logs a notification. For new headers it also opens an approval record. Last it
 * rebuilds the requested documents and the detail lines from the grid. The detail lines are
 * matched by a mark-then-delete pass over the order's existing lines.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using SeltaNo;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace LanneDex.Uretim
{
    public partial class FormUretimSiparisi : DevExpress.XtraEditors.XtraForm
    {

        private void simpleButtonKaydet_Click(object sender, EventArgs e)
        {
            // Runs before any validation, so it runs even when a check below rejects the save.
            ToplamlariHesapla();

            // The comparison is against midnight today, so a date earlier than today is rejected
            // and today itself passes. With today the 10th, the 9th fails and the 10th at 00:00 is
            // accepted.
            if (dateEditIstenilenTeslimTarihi.DateTime < DateTime.Today.Date)
            {
                FormMesaj.ShowBox("İstenilen Teslim Tarihi Günün Tarihinden Önce Olamaz!", "Teslim Tarihini Kontrol Ediniz!", FormMesaj.Size.Normal, FormMesaj.MesajTuru.Hata);
                return;
            }

            if (dateEditTemrinTarihi.DateTime < DateTime.Today.Date)
            {
                FormMesaj.ShowBox("Üertim Termin Tarihi Günün Tarihinden Önce Olamaz!", "Üertim Termin Tarihini Kontrol Ediniz!", FormMesaj.Size.Normal, FormMesaj.MesajTuru.Hata);
                return;
            }

            // Only an empty text blocks the save; any other text is accepted, whether or not it is
            // one of the combo's items.
            if (comboBoxEditOdemeSekli.Text == "")
            {
                FormMesaj.ShowBox("Ödeme Şekli Boş Olamaz!", "Ödeme Şeklini Kontrol !", FormMesaj.Size.Normal, FormMesaj.MesajTuru.Hata);
                return;
            }

            // The context lives only for this handler; every SaveChanges below goes through it,
            // and the form is closed before it is disposed.
            using (OtomasyonSistemleriEntities db = new OtomasyonSistemleriEntities())
            {
                // For gelenid > 0 the fresh entity is replaced by the tracked row with that Id, so
                // the assignments below become updates. For 0 or negative the fresh entity is
                // inserted later.
                UretimSiparisi yeniSatir = new UretimSiparisi();

                if (gelenid > 0)
                {
                    yeniSatir = db.UretimSiparisi.Where(h => h.Id == gelenid).FirstOrDefault();
                }

                yeniSatir.Aciklama = memoEditAciklama.Text;

                // A customer typed in by hand has no ERP reference, so CariLogref is 0 and
                // CariKodu is the fixed text "Yeni Cari". City and district are blanked.
                if (checkEditYeniCari.Checked == true) // yeni cari seçiminde
                {
                    yeniSatir.YeniCariHesap = true;
                    yeniSatir.CariAdi = textEditYeniCariAdi.Text;
                    yeniSatir.CariLogref = 0;
                    yeniSatir.Ulke = textEditYeniCariUlke.Text;
                    yeniSatir.Adres = textEditYeniCariAdres.Text;
                    yeniSatir.Sehir = "";
                    yeniSatir.Ilce = "";
                    yeniSatir.CariKodu = "Yeni Cari";
                    yeniSatir.PostaKodu = textEditPostakodu.Text;
                    yeniSatir.VergiNo = textEditvergino.Text;
                    yeniSatir.Tel = textEdittelno.Text;
                }
                else
                {
                    yeniSatir.YeniCariHesap = false;

                    // If EditValue is null or not an integer, the conversion throws and CariLogref
                    // falls back to 0. CariAdi has already been taken from the lookup text by
                    // then.
                    try
                    {
                        yeniSatir.CariAdi = gridLookUpEditCariKodu.Text;
                        yeniSatir.CariLogref = Convert.ToInt32(gridLookUpEditCariKodu.EditValue.ToString());
                    }
                    catch 
                    {
                        yeniSatir.CariLogref = 0;
                    }


                    // Only for program types 1 and 2 are the address fields filled from the
                    // company's LG_<SirketNo>_CLCARD table. Otherwise they keep what the entity
                    // already held: earlier values when editing, null on a new row.
                    if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
                    {
                        DataTable cekAllcari = new DataTable();

                        // The selected column positions are 0 CODE, 1 DEFINITION_, 2 COUNTRY, 3
                        // ADDR1 and ADDR2 joined by a space, 4 CITY, 5 TELNRS1, 6 TOWN, 7 TAXNR.
                        // The indexes below depend on this order. Column 1 is not read, so CariAdi
                        // stays the lookup text.
                        Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(cekAllcari, @" SELECT CODE,DEFINITION_,COUNTRY,ADDR1+' '+ADDR2,CITY,TELNRS1,TOWN,TAXNR FROM LG_" +
                            FormMenu.SirketNo + "_CLCARD IT WHERE LOGICALREF =" + yeniSatir.CariLogref.ToString() + " ");

                        // With no matching LOGICALREF, for example CariLogref 0, nothing is
                        // overwritten.
                        if (cekAllcari.Rows.Count > 0)
                        {
                            yeniSatir.CariKodu = cekAllcari.Rows[0][0].ToString();
                            yeniSatir.Ulke = cekAllcari.Rows[0][2].ToString();
                            yeniSatir.Adres = cekAllcari.Rows[0][3].ToString();
                            yeniSatir.Sehir = cekAllcari.Rows[0][4].ToString();
                            yeniSatir.Tel = cekAllcari.Rows[0][5].ToString();
                            yeniSatir.Ilce = cekAllcari.Rows[0][6].ToString();
                            yeniSatir.PostaKodu = "";
                            yeniSatir.VergiNo = cekAllcari.Rows[0][7].ToString();


                        }

                    }

                }

                yeniSatir.OzelKodu = comboBoxEditOzelKod.Text;
                yeniSatir.Tarih = dateTimePickerTarih.DateTime;
                // Each total is parsed in its own try, so text that does not convert leaves only
                // that property unchanged: its previous value on edit, null on insert. The
                // remaining totals are still set.
                try
                {
                    yeniSatir.GenelTutar = Convert.ToDecimal(textEditGenelTutari.Text);
                }
                catch { }
                try
                {
                    yeniSatir.KdvTutar = Convert.ToDecimal(textEditKdvTutari.Text);
                }
                catch { }
                try
                {
                    yeniSatir.NetTutar = Convert.ToDecimal(textEditNetTutar.Text);
                }
                catch { }
                try
                {
                    yeniSatir.DovizliGenelTutar = Convert.ToDecimal(textEditDovizliGenelTutar.Text);
                }
                catch { }
                try
                {
                    yeniSatir.DovizliKdvTutar = Convert.ToDecimal(textEditDovizliKdvTutar.Text);
                }
                catch { }
                try
                {
                    yeniSatir.DovizliNetTutar = Convert.ToDecimal(textEditDovizliNetTutar.Text);
                }
                catch { }
                try
                {
                    yeniSatir.GenelIndirimTutar = Convert.ToDecimal(textEditGenelİndirimTutari.Text);
                }
                catch { }


                // OdemeSekli and OdemeTipi receive the same text, while OdemeTipiId stores the
                // item position, so the stored id depends on the combo's item order.
                yeniSatir.OdemeSekli = comboBoxEditOdemeSekli.Text;
                yeniSatir.OdemeTipi = comboBoxEditOdemeSekli.Text;
                yeniSatir.OdemeTipiId = comboBoxEditOdemeSekli.SelectedIndex;
                yeniSatir.OdemeSekliDetayi = memoEditOdemeSekli.Text;
                yeniSatir.OdemeGunu = (int)numericUpDownOdemeGunu.Value;
                yeniSatir.OncelikDurum = comboBoxEditOncelikTuru.Text;
                yeniSatir.OncelikDurumTuru = comboBoxEditOncelikTuru.SelectedIndex;
                yeniSatir.TerminTarihi = dateEditTemrinTarihi.DateTime;
                yeniSatir.UretimDurumu = comboBoxEditUretimDurumu.Text;
                yeniSatir.UretimDurumTuru = comboBoxEditUretimDurumu.SelectedIndex;
                // These form fields are copied as they stand; nothing in this handler computes
                // them.
                yeniSatir.AracKg = arackg;
                yeniSatir.AracM3 = aracm3;
                yeniSatir.DolulukYuzde = doluluk;
                yeniSatir.
                    ToplamKg = toplamkg;
                yeniSatir.ToplamM3 = toplamm3;
                // PlasiyerAdi is assigned before EditValue is read, so a null EditValue skips only
                // PlasiyerKodu.
                try
                {
                    yeniSatir.PlasiyerAdi = lookUpEditPlasiyer.Text;
                    yeniSatir.PlasiyerKodu = lookUpEditPlasiyer.EditValue.ToString();
                }
                catch { }

                // With no vehicle selected the conversion throws and AracId keeps its earlier
                // value.
                try
                {
                    yeniSatir.AracId = Convert.ToInt32(gridLookUpEditAraclar.EditValue.ToString());
                }
                catch { }

                try
                {
                    yeniSatir.OncelikSira = (int)numericUpDownOncelikSira.Value;
                }
                catch { }

                yeniSatir.TasimaSekli = comboBoxEditTasimaTipi.SelectedIndex;
                yeniSatir.TasimaSekliAciklama = comboBoxEditTasimaTipi.Text;
                yeniSatir.TeslimatSekli = comboBoxEditTeslimSekli.SelectedIndex;
                yeniSatir.TeslimatSekliAciklama = comboBoxEditTeslimSekli.Text;
                yeniSatir.IstenilenTeslimTarihi = dateEditIstenilenTeslimTarihi.DateTime;
                yeniSatir.TeslimEdilecekGumrukKapisi = comboBoxEditTeslimEdilecekGumruk.Text;

                yeniSatir.TeslimEdilecekYer = COMBOEditTeslimEdilecekYer.Text;

                // Copies the buyer fields filled above, so it must stay after the customer block.
                // Postal code, city and district are not copied.
                if (checkEditSevkCariHesapAyni.Checked == true)
                {
                    yeniSatir.TeslimCariAdi = yeniSatir.CariAdi;
                    yeniSatir.TeslimAdres = yeniSatir.Adres;
                    yeniSatir.TeslimUlke = yeniSatir.Ulke;
                    yeniSatir.TeslimVergiNo = yeniSatir.VergiNo;
                    yeniSatir.TeslimTelNo = yeniSatir.Tel;
                }
                else
                {
                    yeniSatir.TeslimCariAdi = textEditSevkCariAdi.Text;
                    yeniSatir.TeslimAdres = memoEditSevkAdres.Text;
                    yeniSatir.TeslimUlke = textEditSevkUlke.Text;
                    yeniSatir.TeslimVergiNo = textEditSevkVergino.Text;
                    yeniSatir.TeslimTelNo = textEditSevkTelnr.Text;
                }

                // Unlike the totals above, a failed parse here stores 0 rather than leaving the
                // value untouched.
                try
                {
                    yeniSatir.SigortaTutari = Convert.ToDecimal(textEditSigorta.Text);
                }catch
                {
                    yeniSatir.SigortaTutari =0;
                }

                try
                {
                    yeniSatir.NavlunTutar = Convert.ToDecimal(textEditNavlunTutar.Text);
                }
                catch
                {
                    yeniSatir.NavlunTutar = 0;
                }

               

                //banka datalarını yaz

                try
                {
                    // The typed bank fields are set before the lookup, so a failing query still
                    // keeps them.
                    yeniSatir.BankaAdi = comboBoxEditBanka.Text;
                    yeniSatir.BankaDigerAciklama = "";
                    yeniSatir.BankaHesapNo = textEditBankaHesap.Text;
                    yeniSatir.BankaIbanNo = textEditBankaIban.Text;
                    yeniSatir.BankaSwiftCode = textEditBankaSwift.Text;

                    // Every bank record with this name is visited and each overwrites the branch
                    // fields, so the last match wins. With no match the branch fields are
                    // unchanged. Both branch fields receive the same Sube value.
                    foreach (var item in db.DisTicaretBankaBilgileri.Where(h => h.BankaAdi == comboBoxEditBanka.Text).ToList())
                    {
                        yeniSatir.BankaSubeNo = item.Sube;
                        yeniSatir.BankaSubesi = item.Sube;
                    }
                }
                catch { }


                if (gelenid > 0)
                {
                    // An edited order keeps whatever number is in the text box.
                    yeniSatir.FisNo = textEditFisNo.Text;// eğer tablodan gelen ise seri no kontrol etme sadece yaz bırak
                }
                else
                {
                    // A new header is inserted and saved first because its Id is needed for the
                    // receipt number. That Id is known only after this SaveChanges.
                    yeniSatir.IhracatOlustu = false;
                    db.UretimSiparisi.Add(yeniSatir);

                    db.SaveChanges();

                    // The prefix from textEditFisEk is joined with the Id padded by twelve zeros,
                    // passed to Sagdan with width 8. For Id 57 the padded string is
                    // "00000000000057".
                    yeniSatir.FisNo = textEditFisEk.Text + Kutuphanem.stringislem.Sagdan("000000000000" + yeniSatir.Id.ToString(), 8);


                }

                // Persists the receipt number of a new header, or all header changes of an edited
                // one.
                db.SaveChanges();



                // burada hem teklif hem sipariş için satırlara işlem yaptığık aşağıda tur u değiştrdik 


                if (gelenid > 0)
                {
                    // The notification uses -1 for both department and user. The subject and text
                    // depend on gelenteklif.
                    BildirimMerkezi notlar = new BildirimMerkezi();
                    notlar.DepertmanId = -1;
                    notlar.KullaniciId = -1;
                    notlar.OlusturanKullanici = FormMenu.AktifKullanici.ID;
                    notlar.Tarih = DateTime.Now;
                    if (gelenteklif == true)
                    {
                        notlar.Konu = yeniSatir.CariAdi + " Cari Hesap İçin Teklif Güncelledim.";
                        notlar.Aciklama = yeniSatir.FisNo + " Numaralı " + yeniSatir.CariAdi + " İsimli Cari Hesap İçin Teklif Güncelledim.";
                    }
                    else
                    {
                        notlar.Konu = yeniSatir.CariAdi + " İsimli Cari Hesap İçin Sipariş Güncelledim.";
                        notlar.Aciklama = yeniSatir.FisNo + " Numaralı " + yeniSatir.CariAdi + " İsimli Cari Hesap İçin Sipariş Güncelledim.";
                    }
                    db.BildirimMerkezi.Add(notlar);
                }
                else
                {
                    // A new header gets a notification and also an approval record pointing at its
                    // saved Id. Management approval is reset to false on the header.
                    BildirimMerkezi notlar = new BildirimMerkezi();
                    notlar.DepertmanId = -1;
                    notlar.KullaniciId = -1;
                    notlar.OlusturanKullanici = FormMenu.AktifKullanici.ID;
                    notlar.Tarih = DateTime.Now;
                    if (gelenteklif == true)
                    {
                        notlar.Konu = yeniSatir.CariAdi + " Cari Hesap İçin Teklifi Güncelledim.";
                        notlar.Aciklama = yeniSatir.FisNo + " Numaralı " + yeniSatir.CariAdi + " İsimli Cari Hesap İçin Teklifi Güncelledim.";
                    }
                    else
                    {
                        notlar.Konu = yeniSatir.CariAdi + " İsimli Cari Hesap İçin Siparişi Güncelledim.";
                        notlar.Aciklama = yeniSatir.FisNo + " Numaralı " + yeniSatir.CariAdi + " İsimli Cari Hesap İçin Siparişi Güncelledim.";
                    }
                    db.BildirimMerkezi.Add(notlar);

                    DisTicaretOnayAkisi onayakma = new DisTicaretOnayAkisi();

                    onayakma.BelgeId = yeniSatir.Id;
                    onayakma.Modul = 2;// 1 export 2 üretim sipraiş
                    onayakma.Onay = false;
                    onayakma.OnayaGitmeZamani = DateTime.Now;
                    onayakma.OnayaGonderen = FormMenu.AktifKullanici.AdiSoyadi;
                    onayakma.OnayGereksinimNedeni = yeniSatir.CariAdi + " Firmaya " + yeniSatir.FisNo + " Numaralı Siparişini Güncelledim.";
                    onayakma.Onaylayan = "";

                    db.DisTicaretOnayAkisi.Add(onayakma);
                    yeniSatir.YonetimOnayladi = false;

                }

                // Writes the notification and, for new headers, the approval record and the
                // YonetimOnayladi flag.
                db.SaveChanges();

                // Exactly one of the two status flags ends up true, chosen by gelenteklif. They
                // are saved on the next line.
                if (gelenteklif == true)
                {
                    yeniSatir.TeklifDurumunda = true;
                    yeniSatir.SiparisDurumunda = false;
                }
                else
                {
                    yeniSatir.TeklifDurumunda = false;
                    yeniSatir.SiparisDurumunda = true;
                }

                db.SaveChanges();

                //önce iletişim evraklarını sil sonra tekrar ekleyip id lerini kaydedrek bunuda satırlara id olarak yaz

                var evraklar = db.UretimSiparisiIstenilenEvraklar.Where(det => det.TeklifId == gelenid).ToList();

                // Requested-document rows whose TeklifId equals gelenid are marked for deletion.
                // Every item in Evraklistesi is then added again under the header's Id. Both
                // changes reach the database at the next SaveChanges.
                foreach (var item in evraklar)
                {
                    db.Entry(item).State = System.Data.Entity.EntityState.Deleted;
                }

                foreach (var item in Evraklistesi)
                {
                    item.TeklifId = yeniSatir.Id;
                    db.UretimSiparisiIstenilenEvraklar.Add(item);
                }

                // The order's existing lines are loaded and their link set to 0 as a mark. Every
                // line rewritten from the grid gets the header Id back. Because the context
                // returns the same tracked instance when a line is looked up by Id, the loop's
                // change is seen in this list.
                var satirlarimiz = db.UretimSiparisDetaylari.Where(det => det.UretimSiparisId == gelenid).ToList();

                foreach (var item in satirlarimiz)
                {
                    item.UretimSiparisId = 0;
                }

                // Grid rows are read by row index up to DataRowCount. Each numeric cell is parsed
                // in its own try and defaults to 0.
                for (int i = 0; i < gridViewliste.DataRowCount; i++)
                {
                    int malzeme = 0;
                    try
                    {
                        malzeme = Convert.ToInt32(gridViewliste.GetRowCellValue(i, "MalzemeLogref").ToString());
                    }
                    catch { }
                    // A row without a positive material reference is skipped entirely. If it
                    // carried an existing line Id, that line stays at 0 and is deleted after the
                    // loop.
                    if (malzeme > 0)
                    {

                        // logodaki malzemeyi bularak datalarını çekeceğiz

                        string kodu = "";
                        string ismi = "";

                        string cek = gridViewliste.GetRowCellValue(i, "Aciklama").ToString();
                        decimal birimfiyat = 0;
                        try
                        {
                            birimfiyat = Convert.ToDecimal(gridViewliste.GetRowCellValue(i, "BirimFiyat").ToString());
                        }
                        catch { }

                        decimal miktar = 0;
                        try
                        {
                            miktar = Convert.ToDecimal(gridViewliste.GetRowCellValue(i, "Miktar").ToString());
                        }
                        catch { }


                        decimal carpan = 0;
                        try
                        {
                            carpan = Convert.ToDecimal(gridViewliste.GetRowCellValue(i, "Carpan").ToString());
                        }
                        catch { }
                        decimal doviskuru = 0;
                        try
                        {
                            doviskuru = Convert.ToDecimal(gridViewliste.GetRowCellValue(i, "DovizKuru").ToString());
                        }
                        catch { }


                        decimal net = 0;
                        try
                        {
                            net = Convert.ToDecimal(gridViewliste.GetRowCellValue(i, "Net").ToString());
                        }
                        catch { }
                        decimal kdv = 0;
                        try
                        {
                            kdv = Convert.ToDecimal(gridViewliste.GetRowCellValue(i, "Kdv").ToString());
                        }
                        catch { }
                        decimal genel = 0;
                        try
                        {
                            genel = Convert.ToDecimal(gridViewliste.GetRowCellValue(i, "Genel").ToString());
                        }
                        catch { }

                        decimal kdvorani = 0;
                        try
                        {
                            kdvorani = Convert.ToDecimal(gridViewliste.GetRowCellValue(i, "KdvOrani").ToString());
                        }
                        catch { }
                        decimal dovizlinet = 0;
                        try
                        {
                            dovizlinet = Convert.ToDecimal(gridViewliste.GetRowCellValue(i, "DovizliNet").ToString());
                        }
                        catch { }
                        decimal dovizlikdv = 0;
                        try
                        {
                            dovizlikdv = Convert.ToDecimal(gridViewliste.GetRowCellValue(i, "DovizliKdv").ToString());
                        }
                        catch { }
                        decimal dovizligenel = 0;
                        try
                        {
                            dovizligenel = Convert.ToDecimal(gridViewliste.GetRowCellValue(i, "DovizliGenel").ToString());
                        }
                        catch { }

                        decimal BirimEn = 0;
                        try
                        {
                            BirimEn = Convert.ToDecimal(gridViewliste.GetRowCellValue(i, "BirimEn").ToString());
                        }
                        catch { }

                        decimal BirimBoy = 0;
                        try
                        {
                            BirimBoy = Convert.ToDecimal(gridViewliste.GetRowCellValue(i, "BirimBoy").ToString());
                        }
                        catch { }

                        decimal BirimYukseklik = 0;
                        try
                        {
                            BirimYukseklik = Convert.ToDecimal(gridViewliste.GetRowCellValue(i, "BirimYukseklik").ToString());
                        }
                        catch { }

                        decimal ToplamAgirlikKg = 0;
                        try
                        {
                            ToplamAgirlikKg = Convert.ToDecimal(gridViewliste.GetRowCellValue(i, "ToplamAgirlikKg").ToString());
                        }
                        catch { }

                        string dovizturu = gridViewliste.GetRowCellValue(i, "DovizTuru").ToString();
                        string birimi = gridViewliste.GetRowCellValue(i, "Birimi").ToString();

                        // Assigned on every material row, so the header ends with the currency of
                        // the last processed row.
                        yeniSatir.DovizTuru = dovizturu;


                        //MalzemeKodu >> kod bilgisi
                        //MalzemeAdi = ismi

                        if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
                        {
                            // Only code and name are read from the ERP item table; VAT is selected
                            // but unused. Outside program types 1 and 2, or without a match, code
                            // and name stay empty.
                            DataTable cekAll = new DataTable();

                            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(cekAll, @" SELECT CODE,NAME,VAT FROM LG_" +
                                FormMenu.SirketNo + "_ITEMS IT WHERE LOGICALREF =" + malzeme.ToString() + " ");

                            if (cekAll.Rows.Count > 0)
                            {
                                kodu = cekAll.Rows[0][0].ToString();
                                ismi = cekAll.Rows[0][1].ToString();
                            }
                        }


                        // An Id of 0, or one that does not parse, creates a new detail line.
                        // Otherwise the existing line is loaded, and an Id not found gives null
                        // and the row is not saved.
                        int id = 0;
                        try
                        {
                            id = Convert.ToInt32(gridViewliste.GetRowCellValue(i, "Id").ToString());
                        }
                        catch { }

                        var sepet = id == 0 ? new UretimSiparisDetaylari() : db.UretimSiparisDetaylari.Where(d => d.Id == id).FirstOrDefault();

                        // Twelve check-item texts and the English description are copied from grid
                        // cells as strings.
                        string KontrolMaddesi1 = gridViewliste.GetRowCellValue(i, "KontrolMaddesi1").ToString();
                        string  KontrolMaddesi2 = gridViewliste.GetRowCellValue(i, "KontrolMaddesi2").ToString();
                        string KontrolMaddesi3 = gridViewliste.GetRowCellValue(i, "KontrolMaddesi3").ToString();
                        string KontrolMaddesi4 = gridViewliste.GetRowCellValue(i, "KontrolMaddesi4").ToString();
                        string KontrolMaddesi5 = gridViewliste.GetRowCellValue(i, "KontrolMaddesi5").ToString();
                        string KontrolMaddesi6 = gridViewliste.GetRowCellValue(i, "KontrolMaddesi6").ToString();
                        string KontrolMaddesi7 = gridViewliste.GetRowCellValue(i, "KontrolMaddesi7").ToString();
                        string KontrolMaddesi8 = gridViewliste.GetRowCellValue(i, "KontrolMaddesi8").ToString();
                        string KontrolMaddesi9 = gridViewliste.GetRowCellValue(i, "KontrolMaddesi9").ToString();
                        string KontrolMaddesi10 = gridViewliste.GetRowCellValue(i, "KontrolMaddesi10").ToString();
                        string KontrolMaddesi11 = gridViewliste.GetRowCellValue(i, "KontrolMaddesi11").ToString();
                        string KontrolMaddesi12 = gridViewliste.GetRowCellValue(i, "KontrolMaddesi12").ToString();
                        string AciklamaEng = gridViewliste.GetRowCellValue(i, "AciklamaEng").ToString();

                        if (sepet != null)
                        {

                            sepet.UretimSiparisId = yeniSatir.Id;
                            sepet.Aciklama = cek;
                            sepet.BirimFiyat = birimfiyat;
                            sepet.Birimi = birimi;
                            sepet.Carpan = carpan;
                            sepet.DovizKuru = doviskuru; ;
                            sepet.DovizliGenel = dovizligenel;
                            sepet.DovizliKdv = dovizlikdv;
                            sepet.DovizliNet = dovizlinet;
                            sepet.DovizTuru = dovizturu;
                            sepet.Genel = genel;
                            sepet.Kdv = kdv;
                            sepet.KdvOrani = kdvorani;
                            sepet.MalzemeAdi = ismi;
                            sepet.MalzemeKodu = kodu;
                            sepet.MalzemeLogref = malzeme;
                            sepet.Miktar = miktar;
                            sepet.Net = net;

                            sepet.KontrolMaddesi1 = KontrolMaddesi1;
                            sepet.KontrolMaddesi2 = KontrolMaddesi2;
                            sepet.KontrolMaddesi3 = KontrolMaddesi3;
                            sepet.KontrolMaddesi4 = KontrolMaddesi4;
                            sepet.KontrolMaddesi5 = KontrolMaddesi5;
                            sepet.KontrolMaddesi6 = KontrolMaddesi6;
                            sepet.KontrolMaddesi7 = KontrolMaddesi7;
                            sepet.KontrolMaddesi8 = KontrolMaddesi8;
                            sepet.KontrolMaddesi9 = KontrolMaddesi9;
                            sepet.KontrolMaddesi10 = KontrolMaddesi10;
                            sepet.KontrolMaddesi11 = KontrolMaddesi11;
                            sepet.KontrolMaddesi12 = KontrolMaddesi12;
                            sepet.AciklamaEng = AciklamaEng;

                            sepet.BirimBoy = BirimBoy;
                            sepet.BirimEn = BirimEn;
                            sepet.BirimYukseklik = BirimYukseklik;
                            sepet.ToplamAgirlikKg = ToplamAgirlikKg;

                            // Only new lines are added; loaded lines are already tracked and are
                            // updated by the SaveChanges below.
                            if (id == 0)
                            {
                                db.UretimSiparisDetaylari.Add(sepet);
                            }

                            // Saved once per row; the first call also writes the pending document
                            // deletions and inserts.
                            db.SaveChanges();
                        }

                    }
                }
                // Writes pending document changes even when the grid produced no line.
                db.SaveChanges();
                // Deletes only this order's own lines that are still at 0 after the loop.
                var silinmesigereken = satirlarimiz.Where(det => gelenid > 0 && det.UretimSiparisId == 0).ToList();
                foreach (var item in silinmesigereken)
                {
                    db.Entry(item).State = System.Data.Entity.EntityState.Deleted;
                }
                // Any line still marked 0 is deleted here, after all rows have had the chance to
                // reclaim it.
                db.SaveChanges();


                // Refreshes the order list if that form is open. When it is not open, the
                // resulting exception is swallowed.
                try
                {
                    FormUretimSiparisleri sc = (FormUretimSiparisleri)System.Windows.Forms.Application.OpenForms["FormUretimSiparisleri"];
                    sc.listele();
                }
                catch { }
                this.Close();


            }
        }

    }
}
