using System;
using DevExpress.XtraEditors;
using SeltaNo;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.IO;
using System.Drawing.Drawing2D;
using System.Data;
using System.Collections.Generic;
using DevExpress.Diagram.Core;
using System.Data.Entity;
using Kutuphanem;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using System.IO.Ports;
using LanneDex.Raporlama_Sistemi;

namespace LanneDex
{
    public partial class FormYeniAnaMenu : DevExpress.XtraEditors.XtraForm
    {
        #region Kısayollar
        public void MenuListele()
        {
            this.tileControl1.Groups.Clear();
            using (OtomasyonSistemleriEntities entity = new OtomasyonSistemleriEntities())
            {
                int tumkullanici = -1;
                if (checkEditTumKullanicilarinkisayolunugizle.Checked)
                {
                    tumkullanici = -2;
                }
                // Shared shortcuts are stored with KullaniciId -1. When the hide box is checked,
                // -2 is matched instead; the save path never writes that value, so only the user's
                // own shortcuts are listed.
                var Kisayollar = entity.Kisayollar.Where(v => v.KullaniciId == tumkullanici || v.KullaniciId == FormMenu.AktifKullanici.ID).GroupBy(v => v.GrupAdi).Select(g => new { name = g.Key }).ToList();
                foreach (var grup in Kisayollar)
                {
                    DevExpress.XtraEditors.TileGroup group = new DevExpress.XtraEditors.TileGroup();
                    group.Text = grup.name;
                    var MenuListe = entity.Kisayollar.Where(v => v.GrupAdi == grup.name && (v.KullaniciId == tumkullanici || v.KullaniciId == FormMenu.AktifKullanici.ID)).ToList();
                    foreach (var menu in MenuListe)
                    {
                        TileItem _item = new TileItem();
                       
                        // The shortcut Id is stored as a string. The click handlers convert it
                        // back and treat anything unparsable as 0, meaning no shortcut.
                        _item.Tag = menu.Id.ToString();
                        if (menu.Dasboard==true)
                        {
                            _item.Text = "(Dashboard)" + menu.Name;
                            // Checked marks dashboard tiles, separately from the "(Dashboard)"
                            // text prefix.
                            _item.Checked = true;
                        }
                        else
                        {
                            _item.Text = menu.Name;
                        }
                        
                        // A missing or unreadable image leaves the tile without one instead of
                        // stopping the whole menu build.
                        try
                        {
                            _item.Image = EntityGerecleri.ByteToImage(menu.Image);
                            _item.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.StretchVertical;
                        }
                        catch
                        {

                        }


                        // Colours are stored as Color.ToArgb ints, e.g. opaque red is -65536. A
                        // null column makes the cast throw, and the tile keeps its default
                        // colours.
                        try
                        {
                            _item.AppearanceItem.Normal.BackColor = Color.FromArgb((int)menu.ArkaplanRengi);
                            _item.AppearanceItem.Normal.BorderColor = Color.FromArgb((int)menu.ArkaplanRengi);
                        }
                        catch
                        {

                        }

                        try
                        {
                            _item.AppearanceItem.Normal.ForeColor = Color.FromArgb((int)menu.YaziRengi);
                           
                        }
                        catch
                        {

                        }
                        // Size codes: 0 Small, 1 Medium, 2 Wide. Any other value, including -1
                        // from an empty combo, falls back to Default.
                        if (menu.BoyutTuru==0)
                        {
                            _item.ItemSize = DevExpress.XtraEditors.TileItemSize.Small;
                        }
                        else if (menu.BoyutTuru == 1)
                        {
                            _item.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
                        }
                        else if (menu.BoyutTuru == 2)
                        {
                            _item.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
                        }
                        else
                        {
                            _item.ItemSize = DevExpress.XtraEditors.TileItemSize.Default;
                        }
                    
                        // Admins see every tile. Other users see only tiles whose ModuleNo they
                        // have access to. A group is still added when none of its tiles pass.
                        if (FormMenu.AktifKullanici.AdminYetki.Value == true)
                        {
                            group.Items.Add(_item);
                        }
                        else
                        {
                            if (YetkiVarYok(menu.ModuleNo) == true)
                            {
                                group.Items.Add(_item);
                            }
                        }

                    }
                    this.tileControl1.Groups.Add(group);
                }

            }
        }
        private void tileControl1_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            try
            {
                Kisayolid = Convert.ToInt32(e.Item.Tag);
            }
            catch
            {
                Kisayolid = 0;
            }
            Ortak git = new Ortak();
            if (Kisayolid>0)
            {
                using (OtomasyonSistemleriEntities entity = new OtomasyonSistemleriEntities())
                {
                    Kisayollar _kisayollar = entity.Kisayollar.Where(l => l.Id == Kisayolid).FirstOrDefault();
                    

                    if (_kisayollar.Dasboard == true)
                    {
                        try
                        {
                            // The file is looked up under the Dashboard folder next to the
                            // executable. If it is absent, the click does nothing and shows no
                            // message.
                            if (File.Exists(Application.StartupPath + "\\Dashboard\\" + _kisayollar.DosyaKonumu))
                            {
#if DERLENMEZ
                                FormDashboardViewer dashboardview = new FormDashboardViewer();
                                dashboardview.GelenDasboardName = _kisayollar.DosyaKonumu;
                                dashboardview.WindowState = FormWindowState.Maximized;
                                dashboardview.Show();
#endif
                            }
                        }
                        catch (Exception ex)
                        {

                            FormMesaj.ShowBox(ex.ToString(), "Dasboard Yüklenemedi.", 90, Color.Red, FormMesaj.MesajTuru.Hata);
                        }
                        
                    }
                    else
                    {
                        // NameProgram holds the report name taken from the tree when the shortcut
                        // was saved.
                        git.MenuyeGit(_kisayollar.NameProgram);
                    }
                }
            }

        }
        /// <summary>
        /// Only records which tile was right-clicked so the context menu's delete and edit actions
        /// know their target.
        /// </summary>
        private void tileControl1_RightItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            try
            {
                Kisayolid = Convert.ToInt32(e.Item.Tag);
            }
            catch
            {
                Kisayolid = 0;
            }
            
        }

        private void simpleButtonKisayolKaydet_Click(object sender, EventArgs e)
        {
            MenuListele();
        }

        private void silToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Kisayolid>0)
            {
                using (OtomasyonSistemleriEntities entity = new OtomasyonSistemleriEntities())
                {
                    Kisayollar _kisayollar = entity.Kisayollar.Where(l => l.Id == Kisayolid).FirstOrDefault();
                    if (_kisayollar != null)
                    {
                        // Shared shortcuts (KullaniciId -1) can be deleted only by an admin.
                        // Personal ones need just a confirmation. "1" is the first button, "Sil".
                        if (_kisayollar.KullaniciId == -1)
                        {
                            if (FormMenu.AktifKullanici.AdminYetki.Value == true)
                            {
                                if (FormMesaj.ShowBox(_kisayollar.Name + " Kısayol  Tüm Kullanıcılar İçin Geçerli Silinsin mi ?", "Dikkat Silinecek", 9999, Color.Red, "Sil", "İptal", FormMesaj.MesajTuru.Soru) == "1")
                                {
                                    entity.Kisayollar.Remove(_kisayollar);
                                    entity.SaveChanges();
                                    MenuListele();
                                }
                            }
                            else
                            {
                                FormMesaj.ShowBox(_kisayollar.Name + " Tüm Kullanıcılar İçin Geçerli Silmek İçin Admin Yetkisi Gerekli!!!", "Dikkat Yetkileriniz Yetersiz!", 9999, Color.Red, "Kapat", "İptal", FormMesaj.MesajTuru.Hata);
                            }

                        }
                        else
                        {
                            if (FormMesaj.ShowBox(_kisayollar.Name + " Kısayol Silinsin mi ?", "Dikkat Silinecek", 9999, Color.Red, "Sil", "İptal", FormMesaj.MesajTuru.Soru) == "1")
                            {
                                entity.Kisayollar.Remove(_kisayollar);
                                entity.SaveChanges();
                                MenuListele();
                            }
                        }
                    }
                }
            }
          
        }

        #region TreeListEvent
        private void kısayollaraEkleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Resetting the id makes the save button insert a new shortcut rather than overwrite
            // the last right-clicked one.
            Kisayolid = 0;
            if (treeList1.FocusedNode!=null)
            {
                try
                {
                    // These fields are read later by the save button as ModuleNo and NameProgram.
                    kisayolraporno = treeList1.FocusedNode[treeListColumnReportNo].ToString();
                    kisayolraporadi = treeList1.FocusedNode[treeListColumn1].ToString();
                    popupContainerControl1.Show();
                    textEdikisayoltIsmi.Text = kisayolraporadi;
                    using (OtomasyonSistemleriEntities entity = new OtomasyonSistemleriEntities())
                    {
                        // Offers group names from every user's shortcuts, not only the current
                        // user's.
                        var groupKisayol = entity.Kisayollar.GroupBy(v => v.GrupAdi).Select(g => new { name = g.Key }).ToList();
                        comboBoxEditKisayolGrup.Properties.Items.Clear();
                        foreach (var grup in groupKisayol)
                        {
                            comboBoxEditKisayolGrup.Properties.Items.Add(grup.name);
                        }
                    }
                }
                catch 
                {

                    
                }
             
            }
            
        }
        private void yetkiVarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeList1.FocusedNode != null)
            {
                string deger = "";
                try
                {
                    deger = treeList1.FocusedNode[treeListColumnReportNo].ToString();
                    YetkiAyarla(deger, true);
                }
                catch
                {

                    deger = "";

                }
            }
        }

        private void yetkiYokToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeList1.FocusedNode != null)
            {
                string deger = "";
                try
                {
                    deger = treeList1.FocusedNode[treeListColumnReportNo].ToString();
                    YetkiAyarla(deger, false);
                }
                catch
                {

                    deger = "";

                }
            }
        }
        private void YetkiDurumListele(bool yetkiayarla)
        {
            string deger = "";
            // Only the second, third and fourth tree levels are checked. Top-level nodes are never
            // hidden or marked. Within each branch, children are handled before their parent.
            for (int i = 0; i < treeList1.Nodes.Count; i++)
            {
                for (int j = 0; j < treeList1.Nodes[i].Nodes.Count; j++)
                {

                    for (int k = 0; k < treeList1.Nodes[i].Nodes[j].Nodes.Count; k++)
                    {


                        for (int l = 0; l < treeList1.Nodes[i].Nodes[j].Nodes[k].Nodes.Count; l++)
                        {

                            // A node without a report number throws here, and the catch skips just
                            // that node.
                            try
                            {
                                deger = treeList1.Nodes[i].Nodes[j].Nodes[k].Nodes[l][treeListColumnReportNo].ToString();
                                if (YetkiVarYok(deger))
                                {
                                    if (!yetkiayarla)
                                    {
                                        treeList1.Nodes[i].Nodes[j].Nodes[k].Nodes[l].ImageIndex = 19;
                                    }


                                }
                                else
                                {
                                    // With yetkiayarla true, nodes without access are hidden. With
                                    // false, every node is kept and gets icon 19 for granted or 20
                                    // for not granted.
                                    if (yetkiayarla)
                                    {
                                        treeList1.Nodes[i].Nodes[j].Nodes[k].Nodes[l].Visible = false;
                                    }
                                    else
                                    {
                                        treeList1.Nodes[i].Nodes[j].Nodes[k].Nodes[l].ImageIndex = 20;
                                    }

                                }

                            }
                            catch
                            {

                                deger = "";

                            }


                        }



                        try
                        {
                            deger = treeList1.Nodes[i].Nodes[j].Nodes[k][treeListColumnReportNo].ToString();
                            if (YetkiVarYok(deger))
                            {
                                if (!yetkiayarla)
                                {
                                    treeList1.Nodes[i].Nodes[j].Nodes[k].ImageIndex = 19;
                                }


                            }
                            else
                            {
                                if (yetkiayarla)
                                {
                                    treeList1.Nodes[i].Nodes[j].Nodes[k].Visible = false;
                                }
                                else
                                {
                                    treeList1.Nodes[i].Nodes[j].Nodes[k].ImageIndex = 20;
                                }

                            }

                        }
                        catch
                        {

                            deger = "";

                        }









                    }



                    try
                    {
                        deger = treeList1.Nodes[i].Nodes[j][treeListColumnReportNo].ToString();
                        if (YetkiVarYok(deger))
                        {
                            if (!yetkiayarla)
                            {
                                treeList1.Nodes[i].Nodes[j].ImageIndex = 19;
                            }


                        }
                        else
                        {
                            if (yetkiayarla)
                            {
                                treeList1.Nodes[i].Nodes[j].Visible = false;
                            }
                            else
                            {
                                treeList1.Nodes[i].Nodes[j].ImageIndex = 20;
                            }
                        }

                    }
                    catch
                    {

                        deger = "";

                    }

                }






            }

        }
        private bool YetkiVarYok(string raporno)
        {
            bool durum = false;
            using (OtomasyonSistemleriEntities entity = new OtomasyonSistemleriEntities())
            {

                // Access is checked for the user named in KullaniciAdi, not for
                // FormMenu.AktifKullanici, so tile filtering and tree marking follow whichever
                // user that field holds.
                Kullanicilar kullanici = entity.Kullanicilar.Where(kul => kul.KullaniciAdi == KullaniciAdi).FirstOrDefault();
                REPORT_TBL_KULLANICIYETKI yetki = entity.REPORT_TBL_KULLANICIYETKI.Where(yet => (yet.KULID == kullanici.ID) && (yet.RAPORNO == raporno)).FirstOrDefault();

                // There is at most one row per user and report number. No row means no access, the
                // same as a row with YETKIVAR false.
                if (yetki != null)
                {
                    durum = yetki.YETKIVAR.Value;
                }
                else
                {
                    durum = false;
                }
            };
            return durum;

        }
        private void YetkiAyarla(string menuno, bool yetkivar)
        {
            using (OtomasyonSistemleriEntities entity = new OtomasyonSistemleriEntities())
            {

                Kullanicilar kullanici = entity.Kullanicilar.Where(kul => kul.KullaniciAdi == KullaniciAdi).FirstOrDefault();
                REPORT_TBL_KULLANICIYETKI yetki = entity.REPORT_TBL_KULLANICIYETKI.Where(yet => (yet.KULID == kullanici.ID) && (yet.RAPORNO == menuno)).FirstOrDefault();
                // Inserts on the first grant or revoke and updates afterwards, which keeps one row
                // per user and report.
                if (yetki == null)
                {
                    yetki = new REPORT_TBL_KULLANICIYETKI();
                    yetki.KULID = kullanici.ID;
                    yetki.RAPORNO = menuno;
                    yetki.YETKIVAR = yetkivar;
                    entity.REPORT_TBL_KULLANICIYETKI.Add(yetki);
                }
                else
                {
                    yetki.YETKIVAR = yetkivar;

                }
                entity.SaveChanges();
                // Refreshes in marking mode so revoked nodes stay visible and can be granted
                // again.
                YetkiDurumListele(false);
            };
        }

        #endregion TreeListEvent
        #endregion KısaYollar

        #region İmageEvent
        /// <summary>
        /// Always produces a square of size by size without keeping the aspect ratio: a 200x100
        /// image at size 64 becomes 64x64, stretched vertically.
        /// </summary>
        public static Image GetResizedImage(Image img, int size)
        {
            Bitmap b = new Bitmap(size, size);
            Graphics g = Graphics.FromImage((Image)b);

            g.InterpolationMode = InterpolationMode.HighQualityBicubic;

            g.DrawImage(img, 0, 0, size, size);
            g.Dispose();

            try
            {
                // Returns a clone so the caller owns an independent bitmap while the working
                // bitmap is disposed here.
                return (Image)b.Clone();
            }
            finally
            {
                b.Dispose();
                b = null;
                g = null;
            }
        }

        #endregion İmageEvent

        private void simpleButtonKisayolKaydet_Click_1(object sender, EventArgs e)
        {
            using (OtomasyonSistemleriEntities entity = new OtomasyonSistemleriEntities())
            {
                // With an empty name nothing is saved and the popup stays open.
                if (textEdikisayoltIsmi.Text!="")
                {
                    Kisayollar kisayol =null;
                    // Id 0 means a new shortcut, which is never a dashboard or Excel entry.
                    // Otherwise the existing row is loaded and edited in place.
                    if (Kisayolid==0)
                    {
                        kisayol = new Kisayollar();
                        kisayol.Dasboard = false;
                        kisayol.Excel = false;
                    }
                    else
                    {
                        kisayol = entity.Kisayollar.Where(k => k.Id == Kisayolid).FirstOrDefault();
                    }

                    kisayol.GrupAdi = comboBoxEditKisayolGrup.Text;
                    try
                    {
                        
                        Image img = (Image)ımageEdit1.EditValue;
                        kisayol.Image = Kutuphanem.EntityGerecleri.ConvertImageToByteArray(img);
                    }
                    catch 
                    {

                        // If the editor holds no usable image, the shortcut is saved without one
                        // and its tile shows none.
                        kisayol.Image = null;
                    }

                    kisayol.ArkaplanRengi = colorEditKisayolRengi.Color.ToArgb();
                    kisayol.YaziRengi = colorEditYazi.Color.ToArgb();
                    // The stored size code is the combo's SelectedIndex, so the combo order must
                    // stay Small, Medium, Wide to match the switch in MenuListele. With no
                    // selection the code is -1, which shows as Default.
                    kisayol.BoyutTuru = comboBoxEditBoyut.SelectedIndex;
                    kisayol.ModuleNo = kisayolraporno;
                   
                    kisayol.Name =textEdikisayoltIsmi.Text;
                    kisayol.NameProgram =kisayolraporadi;
                    
                    // -1 makes the shortcut shared with all users, which MenuListele matches
                    // separately from the user's own id.
                    if (checkEditTumKullanici.Checked == true)
                    {
                        kisayol.KullaniciId = -1;
                    }
                    else
                    {
                        kisayol.KullaniciId = FormMenu.AktifKullanici.ID;
                    }
                    // Only new rows are added. An edited row is already tracked by this context,
                    // so SaveChanges writes it.
                    if (Kisayolid == 0)
                    {
                        entity.Kisayollar.Add(kisayol);
                    }

                    entity.SaveChanges();
                    popupContainerControl1.Hide();
                    MenuListele();
                }
            }
        }

        private void simpleButtonKapat_Click_1(object sender, EventArgs e)
        {
            popupContainerControl1.Hide();
        }
    }
}
