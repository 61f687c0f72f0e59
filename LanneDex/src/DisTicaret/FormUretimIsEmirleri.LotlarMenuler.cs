/*
 * Shows a production-order screen's lots and order actions. Focusing an order row passes its Id to
 * listele, which builds a SQL query whose lookups depend on the commercial program type and binds
 * the result to the lot grid. The close and undo-close actions ask for confirmation, then edit the
 * focused order detail row through a new entity context. Nav bar links call PerformClick on menu
 * items so both routes share one handler. Exports and one print target the order grid, and the
 * detail print targets the lot grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SeltaNo;
using System.Data.Entity;
namespace LanneDex.DisTicaret
{
    public partial class FormUretimIsEmirleri : Form
    {
        private void listele(string SiparisId)
        {
            string BirimSetiTersOzelKodu = Kutuphanem.sqlsorgularım.sqloku_hata_dondermeyen(" TOP 1 BIRIMSETITERSOZELKODU", FormMenu.DepoOtomasyonSistemiSqlDatabase + ".TBL_MOBIL_GENELPARAMETRE", "");

            // TryParse leaves the value at 0 for text that is not a number, so an input such as
            // "abc" filters on detail id 0.
            int siparisDetayId;
            int.TryParse(SiparisId, out siparisDetayId);

            string sql = " SELECT ";
            // Types 1 and 2 take item code, name and barcodes from the LG_ tables for the
            // configured company through LOGOURUNREF; other types read them from TBLSTSABIT
            // through URUNKODU. Both branches compute Stok as SUM(ANAMIKTAR*TUR) over the lot's
            // movements, so movements of 10 with TUR 1 and 4 with TUR -1 would give 6.
            if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
            {
                //====================LOGO==========//
                sql = "SELECT [LotId]=ID,[Malzeme Kodu]=(SELECT CODE FROM LG_" + FormMenu.SirketNo + "_ITEMS " +
                             " WHERE " +
                             " LOGICALREF=LOT.LOGOURUNREF " +
                              " )," +
                              " [Malzeme Adı]=(SELECT NAME FROM LG_" + FormMenu.SirketNo + "_ITEMS " +
                             " WHERE " +
                             " LOGICALREF=LOT.LOGOURUNREF " +
                             " ),[Miktar]=ANAMIKTAR,[Son Kullanma Tarihi]=SKTDATE, " +
                             " [Barkod 1]=(SELECT TOP 1 BARCODE " +
                             " FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITEMREF=LOT.LOGOURUNREF AND UNITLINEREF IN(SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_UNITSETL  where LINENR=1) " +
                             " ), " +
                             " [Barkod 2]=(SELECT TOP 1 BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITEMREF=LOT.LOGOURUNREF AND UNITLINEREF IN(SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_UNITSETL  where LINENR=" + FormMenu.MalzemeLogoKoliBrmSira + ") " +
                             " ), " +
                             " [Lot Numarası]=LOTNO, " +
                             " [Üretim Tarihi]=URETIMTARIHI, " +
                             " [Parti No]=URETIMPARTINO, " +
                             " [Stok]=(SELECT SUM(ANAMIKTAR*TUR) FROM " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_LOTHAREKET WHERE LOTURUNYERIID=LOT.ID) , ";
            }
            else
            {
                // Here the text is appended to the " SELECT " already in sql, whereas the branch
                // above replaces sql with its own full SELECT.
                sql += " [LotId]=ID,[Malzeme Kodu]=URUNKODU,[Malzeme Adı]=(SELECT DBO.TRK(STOK_ADI) FROM TBLSTSABIT WHERE STOK_KODU=LOT.URUNKODU)," +
                       " [Miktar]=ANAMIKTAR,[Son Kullanma Tarihi]=SKTDATE," +
                       " [Barkod 1]=(SELECT BARKOD1 FROM TBLSTSABIT WHERE STOK_KODU=LOT.URUNKODU)," +
                       " [Barkod 2]=(SELECT BARKOD3 FROM TBLSTSABIT WHERE STOK_KODU=LOT.URUNKODU)," +
                       "[Lot Numarası]=LOTNO, " +
                       " [Üretim Tarihi]=URETIMTARIHI, " +
                       " [Parti No]=URETIMPARTINO ," +
                       " [Stok]=(SELECT SUM(ANAMIKTAR*TUR) FROM " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_LOTHAREKET WHERE LOTURUNYERIID=LOT.ID) ,";
            }
            // Only BARKODBASIM=1 yields the printed label; any other value, NULL included, yields
            // the not-printed text, and the transfer flag below works the same way.
            sql += "[Basim]= case WHEN BARKODBASIM=1 THEN 'Yazdırıldı' else 'Yazdırılmadı' end ,  ";
            sql += "[TicariFisNo]=TICARIPROGRAMGIRISFISINO,[TicariAktarim]= case WHEN TICARIPROGRAMGIRISFISIOLUSTU=1 THEN 'Aktarildi' else 'Aktarim Yapilmadi' end, ";


            // Every row gets a constant 0 in this column.
            sql += "[Aktarilacak]=0, ";


            // These raw columns follow the labelled ones under their own database names.
            sql += "URETIMNO,CARIHESAP,MAKINENO,MAKINEADI,PERSONNO,PERSONELADI,VARDIYANO,VARDIYAADI,URETIMSIPARISID ";
            // The 1=1 lets every later condition start with AND, and only lots with TURU 1 or NULL
            // are listed.
            sql += " from " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_LOTURUNYERI LOT where 1=1  and  (TURU=1 OR TURU IS NULL) ";

            sql += " AND URETIMSIPARISDETAYID=" + siparisDetayId;
            // The latest lot numbers come first.
            sql += " ORDER BY LOTNO DESC ";
            DataTable dt = new DataTable();
            // A new DataTable is filled on each call and replaces the grid's source, so no rows
            // carry over from the previous order.
            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, sql);
            gridControlLotlar.DataSource = dt;
            gridViewLotlar.BestFitColumns(true);
        }

        private void checkEditKapannlariGizle_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling this checkbox reloads the order list the same way Refresh does.
            ListeleSiparis();
        }

        private void yenileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ListeleSiparis();
        }

        private void kapandıToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Negative handles mean no data row is focused, so the action does nothing then.
            if (gridViewSiparisler.FocusedRowHandle > -1)
            {
                try
                {
                    // A conversion failure here reaches the outer catch, which shows only the
                    // exception message.
                    int SiparisId = Convert.ToInt32(gridViewSiparisler.GetRowCellValue(gridViewSiparisler.FocusedRowHandle, "Id").ToString());
                    try
                    {
                        var entity = new OtomasyonSistemleriEntities();
                        if (SiparisId > 0)
                        {
                            // SingleOrDefault throws if more than one row matches; that error
                            // reaches the inner catch, which shows the full exception text.
                            var uretimsiparisi = entity.UretimSiparisDetaylari.Where(p => p.Id == SiparisId).SingleOrDefault();
                            string SilHareket = FormMesaj.ShowBox(" Üretim Siparişi Kapatılsın mı?", "Dikkat ?", 100, Color.Red, "Kapat", "İptal", FormMesaj.MesajTuru.Soru);
                            // Changes are saved only when the dialog returns "1"; any other result
                            // leaves the row as it was.
                            if (SilHareket == "1")
                            {
                                // Closing marks the order as fully produced, so Miktar 500 with
                                // Uretilen 320 becomes Uretilen 500.
                                uretimsiparisi.Uretilen = uretimsiparisi.Miktar;
                                uretimsiparisi.Kapandi = true;
                                entity.SaveChanges();
                            }


                        }
                    }
                    catch (Exception ett)
                    {
                        string Elemanlik2 = FormMesaj.ShowBox("Hata Oluştu :" + ett.ToString(), "Hata Oluştu", 100, Color.Red, FormMesaj.MesajTuru.Hata);
                    }
                }
                catch (Exception err)
                {
                    string ElemanlikHata = FormMesaj.ShowBox("Hata Oluştu :" + err.Message, "Hata Oluştu", 100, Color.Red, FormMesaj.MesajTuru.Hata);
                }
            }
        }

        private void kapatmaGeriAlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gridViewSiparisler.FocusedRowHandle > -1)
            {
                try
                {
                    int SiparisId = Convert.ToInt32(gridViewSiparisler.GetRowCellValue(gridViewSiparisler.FocusedRowHandle, "Id").ToString());
                    try
                    {
                        var entity = new OtomasyonSistemleriEntities();
                        if (SiparisId > 0)
                        {
                            var uretimsiparisi = entity.UretimSiparisDetaylari.Where(p => p.Id == SiparisId).SingleOrDefault();
                            // The confirming button of this dialog also reads "Kapat".
                            string SilHareket = FormMesaj.ShowBox(" Üretim Siparişi Kapatılması Geri Alınsın mı?", "Dikkat ?", 100, Color.Red, "Kapat", "İptal", FormMesaj.MesajTuru.Soru);
                            if (SilHareket == "1")
                            {
                                uretimsiparisi.Kapandi = false;
                                // Undoing resets Uretilen to 0 rather than to its value before
                                // closing, so 320 → 500 on close → 0 on undo.
                                uretimsiparisi.Uretilen = 0;

                                entity.SaveChanges();
                            }


                        }
                    }
                    catch (Exception ett)
                    {
                        string Elemanlik2 = FormMesaj.ShowBox("Hata Oluştu :" + ett.ToString(), "Hata Oluştu", 100, Color.Red, FormMesaj.MesajTuru.Hata);
                    }
                }
                catch (Exception err)
                {
                    string ElemanlikHata = FormMesaj.ShowBox("Hata Oluştu :" + err.Message, "Hata Oluştu", 100, Color.Red, FormMesaj.MesajTuru.Hata);
                }
            }
        }

        private void navBarItemKapandi_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // PerformClick runs the menu item's Click handler, so the nav link and the context
            // menu behave the same.
            kapandıToolStripMenuItem.PerformClick();
        }

        private void navBarItemKapatmaGerial_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            kapatmaGeriAlToolStripMenuItem.PerformClick();
        }

        private void navBarItemExcel_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            listeyiKaydetToolStripMenuItem.PerformClick();
        }

        private void navBarItemPdfKaydet_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            kaydetPdfToolStripMenuItem.PerformClick();
        }

        private void navBarItemYazdir_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            listeyiYazdırToolStripMenuItem.PerformClick();
        }

        private void listeyiKaydetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog save = new SaveFileDialog();
            // Only .xlsx files are offered, and the export takes the order grid, not the lot grid.
            save.Filter = "Excel Dosyası (2007-2013) (*.xlsx)|*.xlsx";
            save.ShowDialog();
            save.Title = "Excel Dosyası (2007-2013 Formatı) Olarak Kaydet.";
            if (save.FileName != null)
            {
                try
                {
                    // Any exception from the export is reported with the same save-cancelled
                    // message.
                    gridControlUretimSiparisleri.ExportToXlsx(save.FileName);
                }
                catch
                {

                    Kutuphanem.messageboxlarım.hata_mesaj("Dosya Kaydetmesi İptal Edildi.", "Hata Oluştu!");

                }
            }
        }

        private void kaydetPdfToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "Pdf Dosyası (Adobe Reader) (*.pdf)|*.pdf";
            save.ShowDialog();
            save.Title = "Pdf Dosyası (Adobe Reader) Olarak Kaydet.";
            if (save.FileName != null)
            {
                try
                {
                    // The PDF export also takes the order grid, and its failures get the same
                    // message as the Excel export.
                    gridControlUretimSiparisleri.ExportToPdf(save.FileName);

                }
                catch
                {

                    Kutuphanem.messageboxlarım.hata_mesaj("Dosya Kaydetmesi İptal Edildi.", "Hata Oluştu!");

                }
            }
        }

        private void listeyiYazdırToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This print preview shows the order grid.
            gridControlUretimSiparisleri.ShowRibbonPrintPreview();
        }

        private void detaylarıYazdırToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This print preview shows the lot grid for the focused order.
            gridControlLotlar.ShowRibbonPrintPreview();
        }

        private void gridViewSiparisler_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (gridViewSiparisler.FocusedRowHandle > -1)
            {
                // The null check keeps ToString from being called on an empty Id cell.
                if (gridViewSiparisler.GetRowCellValue(gridViewSiparisler.FocusedRowHandle, "Id") != null)
                {

                    // The Id goes to listele as a string, and listele parses it back to an
                    // integer.
                    listele(gridViewSiparisler.GetRowCellValue(gridViewSiparisler.FocusedRowHandle, "Id").ToString());
                }

            }
        }

        private void navBarItemHmmAnaliz_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // This link forwards to the raw-material analysis menu item's handler.
            hammaddeAnaliziYapToolStripMenuItem.PerformClick();
        }
    }
}
