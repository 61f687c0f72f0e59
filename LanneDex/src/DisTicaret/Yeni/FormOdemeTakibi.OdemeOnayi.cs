/*
 * Records a payment approval on either an export slip or a production order, depending on which id
 * is positive. It copies bank details from the popup editors onto the record, stamps the current
 * user and time as approver, and saves. It then adds a notification, with wording chosen by the
 * two check boxes, and saves again. It finishes by hiding the popup and refreshing the list. The
 * form's Dispose override is also here.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraCharts;
using SeltaNo;
using System.Data.Entity;
using DevExpress.LookAndFeel;

namespace LanneDex.DisTicaret.Yeni
{
    public partial class FormOdemeTakibi : Form
    {
        /// <summary>
        /// IhracatId is checked first, so when both ids are positive only the export slip is
        /// updated. When neither is positive nothing is written, but the popup is still hidden and
        /// the list refreshed.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            using (var db = new OtomasyonSistemleriEntities())
            {
                if (IhracatId > 0)
                {
                    SeltaNo.DisTicaretIhracatFisleri i =
                        db.DisTicaretIhracatFisleri.Where(x => x.Id == IhracatId).FirstOrDefault();

                    // If no row has this id, the slip is left alone and no notification is
                    // created.
                    if (i != null)
                    {
                        i.BankaAdi = textEditBanka.Text;
                        i.BankaIbanNo = textEditBankaIban.Text;
                        i.BankaSwiftCode = textEditBankaSwift.Text;
                        i.OdemeSekliDetayi = textEditOdemeSekli.Text;
                        i.BankaDigerAciklama = memoEditBankaDigerNotlar.Text;
                        // The approval flag and stamp are set whatever the check boxes say. This
                        // includes the case whose message only reports bank details being entered.
                        i.OdemeOnayladi = true;
                        i.OdemeOnaylayan = FormMenu.AktifKullanici.AdiSoyadi;
                        i.OdemeOnayZamani = DateTime.Now;
                        // This first save commits the approval on its own. If the later
                        // notification save fails, the approval remains stored.
                        db.SaveChanges();

                        BildirimMerkezi b = new BildirimMerkezi();
                        b.DepertmanId = -1;
                        b.KullaniciId = -1;
                        b.OlusturanKullanici = FormMenu.AktifKullanici.ID;
                        b.Tarih = DateTime.Now;
                        // When both boxes are ticked, the "sevk edilebilir" wording wins. For
                        // export slips the boxes only choose the message text; neither state is
                        // written to the slip.
                        if (checkEditSevkEdilebilir.Checked == true)
                        {
                            b.Konu = i.CariHesapAdi + " Cari Hesap İhracat Fişi Sevk Edilebilir Yaptım. Ödeme Onayladım.";
                            b.Aciklama = i.No + " Numaralı " + i.CariHesapAdi + "  Cari Hesap İhracat Fişi Sevk Edilebilir Yaptım. Ödeme Onayladım.";
                        }
                        else if (checkEditUretilebilir.Checked == true)
                        {
                            b.Konu = i.CariHesapAdi + " Cari Hesap İhracat Fişi Üretilebilir Yaptım. Ödeme Onayladım.";
                            b.Aciklama = i.No + " Numaralı " + i.CariHesapAdi + "  Cari Hesap İhracat Fişi Üretilebilir Yaptım. Ödeme Onayladım.";
                        }
                        else
                        {
                            b.Konu = i.CariHesapAdi + " Cari Hesap İhracat Fişi Banka Bilgilerini Girdim.";
                            b.Aciklama = i.No + " Numaralı " + i.CariHesapAdi + "  Cari Hesap İhracat Fişi Banka Bilgilerini Girdim.";
                        }
                        // The notification is saved in a second SaveChanges call on the same
                        // context.
                        db.BildirimMerkezi.Add(b);
                        db.SaveChanges();
                    }
                }
                else if (SiparisId > 0)
                {
                    // Same flow as the export branch, but with the order's CariAdi and FisNo
                    // fields. The check box states are also stored on the order.
                    SeltaNo.UretimSiparisi i =
                        db.UretimSiparisi.Where(x => x.Id == SiparisId).FirstOrDefault();

                    if (i != null)
                    {
                        i.BankaAdi = textEditBanka.Text;
                        i.BankaIbanNo = textEditBankaIban.Text;
                        i.BankaSwiftCode = textEditBankaSwift.Text;
                        i.OdemeSekliDetayi = textEditOdemeSekli.Text;
                        i.BankaDigerAciklama = memoEditBankaDigerNotlar.Text;
                        i.OdemeOnayladi = true;
                        i.OdemeOnaylayan = FormMenu.AktifKullanici.AdiSoyadi;
                        i.OdemeOnayZamani = DateTime.Now;

                        // Any exception from this assignment is discarded, and the method carries
                        // on to the next flag and the save.
                        try
                        {
                            i.FinansUretilebilir = checkEditUretilebilir.Checked;
                        }
                        catch (Exception)
                        {
                            
                        }

                        // Handled the same way as the previous flag: an exception here does not
                        // stop the save below.
                        try
                        {
                            i.FinansYuklenebilir = checkEditSevkEdilebilir.Checked;
                        }
                        catch (Exception)
                        {
                            
                        }

                       

                        // Like the export branch, this save commits the approval and flags before
                        // the notification exists.
                        db.SaveChanges();

                        BildirimMerkezi b = new BildirimMerkezi();
                        b.DepertmanId = -1;
                        b.KullaniciId = -1;
                        b.OlusturanKullanici = FormMenu.AktifKullanici.ID;
                        b.Tarih = DateTime.Now;
                        // The sevk check takes precedence over the üretilebilir check, as in the
                        // export branch.
                        if (checkEditSevkEdilebilir.Checked == true)
                        {
                            b.Konu = i.CariAdi + " Cari Hesap Sipariş / Teklifi Fişi  Sevk Edilebilir Yaptım. Ödeme Onayladım.";
                            b.Aciklama = i.FisNo + " Numaralı " + i.CariAdi + "  Cari Hesap Sipariş / Teklifi Fişi  Sevk Edilebilir Yaptım. Ödeme Onayladım.";
                        }
                        else if (checkEditUretilebilir.Checked == true)
                        {
                            b.Konu = i.CariAdi + " Cari Hesap Sipariş / Teklifi Fişi Üretilebilir Yaptım. Ödeme Onayladım.";
                            b.Aciklama = i.FisNo + " Numaralı " + i.CariAdi + "  Cari Hesap Sipariş / Teklifi Fişi  Üretilebilir Yaptım. Ödeme Onayladım.";
                        }
                        else
                        {
                            b.Konu = i.CariAdi + " Cari Hesap Sipariş / Teklifi Fişi  Banka Bilgilerini Girdim.";
                            b.Aciklama = i.FisNo + " Numaralı " + i.CariAdi + "  Cari Hesap Sipariş / Teklifi Fişi  Banka Bilgilerini Girdim.";
                        }
                        db.BildirimMerkezi.Add(b);
                        db.SaveChanges();
                    }
                }
               
            }
           
            // Runs after the using block has disposed the context, so both saves are already
            // complete before the list reloads.
            popupContainerControl2.Hide();
            listele();
        }

        /// <summary>
        /// Disposes the designer's component container only when called from Dispose(), not from a
        /// finalizer. It skips the container when it is null, then lets the base Form release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
