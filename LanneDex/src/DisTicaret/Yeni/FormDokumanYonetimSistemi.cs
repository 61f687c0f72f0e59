/*
 * Stores files in the database under a per-module folder tree. Folders are loaded into the tree
 * list, and the documents of the focused folder are loaded into the icon list box. Buttons add,
 * open and delete documents and folders. GelenModul filters both lists and is read on Load, so the
 * opener must set it before the form is shown. The rootid field carries the focused folder's Id
 * between the tree's focus handler, the folder popup and the document handlers. Each handler opens
 * its own short-lived OtomasyonSistemleriEntities context and reloads the affected list after
 * SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SeltaNo;
using System.IO;
namespace LanneDex.DisTicaret.Yeni
{
    public partial class FormDokumanYonetimSistemi : Form
    {
        public FormDokumanYonetimSistemi()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Module number that scopes the folders and documents listed and created here; it is
        /// public so the opener can assign it, and it defaults to 0.
        /// </summary>
        public int GelenModul;
        private void FormGenelSertifikalar_Load(object sender, EventArgs e)
        {
            // The folder tree is bound first, then the documents whose KlasorId is 0, meaning
            // documents not placed in any folder; ExpandAll only has nodes to expand once the
            // DataSource has been set.
            Klasorlerilistele();
            BelgeleriListele(0);
            treeListKlasorler.ExpandAll();
        }
        /// <summary>
        /// Binds the module's folders as a flat list, and the tree list builds the hierarchy from
        /// Id and UstKlasorId. Rows whose UstKlasorId equals RootValue 0 show at top level. It is
        /// called again after a folder is added or removed, which rebinds the whole tree.
        /// </summary>
        private void Klasorlerilistele()
        {
            using (var context = new OtomasyonSistemleriEntities())
            {
                var klasorler = context.DokumanYonetimKlasorler.Where(k => k.ModulNo == GelenModul);
                treeListKlasorler.KeyFieldName = "Id";
                treeListKlasorler.ParentFieldName = "UstKlasorId";
                treeListKlasorler.RootValue = 0;
                // ToList runs the query while the context is still open; binding the bare query
                // would make the tree enumerate it after the using block has disposed the context.
                treeListKlasorler.DataSource = klasorler.ToList();
            }
        }
        /// <summary>
        /// Inserts a folder named from the popup's text box. The parent is 0 when the Root box is
        /// checked, otherwise rootid. For example, with folder 7 focused when the popup opened and
        /// Root unchecked, the new row gets UstKlasorId 7 and appears under folder 7 after the
        /// reload.
        /// </summary>
        private void simpleButtonKlasorKaydet_Click(object sender, EventArgs e)
        {
            using (var context = new OtomasyonSistemleriEntities())
            {
                DokumanYonetimKlasorler klasor = new DokumanYonetimKlasorler();
                klasor.KlasorAdi = textEditKlasorAdi.Text;

                if (checkEdit1.Checked == true)
                {
                    klasor.UstKlasorId = 0;
                }
                else
                {
                    klasor.UstKlasorId = rootid;
                }
                klasor.ModulNo = GelenModul;
                context.DokumanYonetimKlasorler.Add(klasor);
                context.SaveChanges();
                // The name is cleared and the popup hidden only after SaveChanges returns; if
                // saving throws, both are left as they were.
                textEditKlasorAdi.Text = "";
                popupContainerControl1.Hide();
            }
            Klasorlerilistele();

        }
        /// <summary>
        /// Id of the folder last focused or chosen for deletion, 0 when none; new folders and
        /// uploaded documents are attached to it, and document deletion reloads this folder.
        /// </summary>
        int rootid = 0;
        /// <summary>
        /// Opens the new-folder popup after capturing the focused folder as the parent candidate;
        /// with no focused node the parent falls back to 0.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            rootid = 0;
            if (treeListKlasorler.FocusedNode != null)
            {
                // GetValue returns object, so this unboxing cast requires the bound Id to be an
                // int.
                rootid = (int)treeListKlasorler.FocusedNode.GetValue("Id");
            }
            popupContainerControl1.Show();
        }

        private void BelgeleriListele(int KlasorId)
        {
            // Clearing first keeps repeated calls from piling up items, and also removes the
            // placeholder item added in the designer.
            imageListBoxControlBelgeler.Items.Clear();
            using (var context = new OtomasyonSistemleriEntities())
            {
                var belgeler = context.DokumanYonetimBelgeleri.Where(b => b.ModulNo == GelenModul && b.KlasorId == KlasorId);

                foreach (var item in belgeler.ToList())
                {
                    // Index 9 is the last image slot, used for any other type. Each branch maps an
                    // extension to its slot in the ImageList order set in the designer. Only
                    // all-lowercase or all-uppercase forms match, so ".Pdf" falls through to 9.
                    int ımage = 9;
                    if (item.Uzanti == ".doc" || item.Uzanti == ".DOC")
                    {
                        ımage = 0;
                    }
                    else if (item.Uzanti == ".docx" || item.Uzanti == ".DOCX")
                    {
                        ımage = 1;
                    }
                    else if (item.Uzanti == ".xlsx" || item.Uzanti == ".XLSX")
                    {
                        ımage = 2;
                    }
                    else if (item.Uzanti == ".xls" || item.Uzanti == ".XLS")
                    {
                        ımage = 3;
                    }
                    else if (item.Uzanti == ".jpg" || item.Uzanti == ".JPG")
                    {
                        ımage = 4;
                    }
                    else if (item.Uzanti == ".png" || item.Uzanti == ".PNG")
                    {
                        ımage = 5;
                    }
                    else if (item.Uzanti == ".pdf" || item.Uzanti == ".PDF")
                    {
                        ımage = 6;
                    }
                    else if (item.Uzanti == ".zip" || item.Uzanti == ".ZIP")
                    {
                        ımage = 7;
                    }
                    else if (item.Uzanti == ".rar" || item.Uzanti == ".RAR")
                    {
                        ımage = 8;
                    }
                    DevExpress.XtraEditors.Controls.ImageListBoxItem ımageitem = new DevExpress.XtraEditors.Controls.ImageListBoxItem();
                    // The document Id is kept in Value; the open and delete handlers read it back
                    // with Convert.ToInt32.
                    ımageitem.Value = item.Id;
                    // A null and an empty Aciklama give the same text. With BelgeTuruYazi "",
                    // DosyaAdi "a.pdf" and Aciklama "x", the text is " (a.pdf )[x]"; without a
                    // description it is " (a.pdf )".
                    if (item.Aciklama != null)
                    {
                        if (item.Aciklama != "")
                        {
                            ımageitem.Description = item.BelgeTuruYazi + " (" + item.DosyaAdi + " )" + "[" + item.Aciklama + "]";
                        }
                        else
                        {
                            ımageitem.Description = item.BelgeTuruYazi + " (" + item.DosyaAdi + " )";
                        }
                    }
                    else
                    {
                        ımageitem.Description = item.BelgeTuruYazi + " (" + item.DosyaAdi + " )";
                    }

                    ımageitem.ImageOptions.ImageIndex = ımage;
                    imageListBoxControlBelgeler.Items.Add(ımageitem);
                }
            }
        }

        /// <summary>
        /// Writes the selected document's stored bytes to a file named after DosyaAdi in the temp
        /// directory, then opens that file with its associated program.
        /// </summary>
        private void simpleButtonBelgeAc_Click(object sender, EventArgs e)
        {
            if (imageListBoxControlBelgeler.SelectedItem != null)
            {
                using (var context = new OtomasyonSistemleriEntities())
                {
                    var item = (DevExpress.XtraEditors.Controls.ImageListBoxItem)imageListBoxControlBelgeler.SelectedItem;
                    int Id = Convert.ToInt32(item.Value);
                    var belge = context.DokumanYonetimBelgeleri.Where(b => b.Id == Id).FirstOrDefault();
                    if (belge != null)
                    {


                        // GetTempFileName creates an empty file and returns its path; only that
                        // file's directory is used. FileMode.Create then overwrites any earlier
                        // copy with the same name.
                        FileInfo tempfi = new FileInfo(Path.GetTempFileName());
                        string desPath = tempfi.DirectoryName + "\\" + belge.DosyaAdi;
                        int ChunkSize = 1048576;
                        byte[] Buffer = new byte[ChunkSize];
                        try
                        {
                            using (FileStream fs = new FileStream(desPath,
                            FileMode.Create, FileAccess.Write, FileShare.None))
                            {
                                fs.Write(belge.Belge.ToArray(), 0, belge.Belge.Length);
                            }
                        }
                        catch (IOException ex)
                        {
                            // Only IOException is caught here, and the return keeps a file that
                            // failed to write from being launched; other exceptions propagate.
                            FormMesaj.ShowBox(ex.Message, "Dikkat!", 999, FormMesaj.MesajTuru.Hata);
                            return;
                        }
                        // Starting a process with a file path opens it in the associated program;
                        // disposing the Process object does not close that program.
                        using (System.Diagnostics.Process p = new System.Diagnostics.Process())
                        {
                            p.StartInfo.FileName = desPath;
                            p.Start();
                        }
                    }
                }
            }
        }

        private void simpleButtonBelgeEkle_Click(object sender, EventArgs e)
        {
            // The upload itself happens in the FileOk handler, which runs only when the user
            // confirms a file in the dialog.
            xtraOpenFileDialog1.ShowDialog();
        }

        /// <summary>
        /// Reads the whole chosen file into memory, builds a document row in folder rootid and
        /// saves it. Afterwards it reloads that folder's list, whether or not the save succeeded.
        /// </summary>
        private void xtraOpenFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            using (var context = new OtomasyonSistemleriEntities())
            {
                if (xtraOpenFileDialog1.FileName != "")
                {

                    try
                    {
                        MemoryStream ms = new MemoryStream();
                        using (FileStream fs = File.OpenRead(xtraOpenFileDialog1.FileName))
                        {
                            fs.CopyTo(ms);
                        }
                        DokumanYonetimBelgeleri belge = new DokumanYonetimBelgeleri();
                        belge.Aciklama = "";
                        belge.Belge = ms.ToArray();
                        FileInfo fi = new FileInfo(xtraOpenFileDialog1.FileName);
                        belge.DosyaAdi = fi.Name;
                        belge.KlasorId = rootid;
                        belge.Uzanti = fi.Extension;
                        belge.BelgeTuru = 0;
                        belge.BelgeTuruYazi = "";
                        // This assignment replaces the empty Aciklama set above, so the text box's
                        // contents are what get stored.
                        belge.Aciklama = textEditBelgeAciklama.Text;
                        belge.YuklemeKonumu = xtraOpenFileDialog1.FileName;
                        // Same case rule as the icon mapping: ".pdf" or ".PDF" match, and any
                        // other spelling or extension is stored as "application/diger".
                        if (fi.Extension == ".pdf" || fi.Extension == ".PDF")
                        {
                            belge.DosyaTuru = "application/pdf";
                        }
                        else if (fi.Extension == ".xls" || fi.Extension == ".XLS")
                        {
                            belge.DosyaTuru = "application/xls";
                        }
                        else if (fi.Extension == ".xlsx" || fi.Extension == ".XLSX")
                        {
                            belge.DosyaTuru = "application/xlsx";
                        }
                        else if (fi.Extension == ".jpg" || fi.Extension == ".JPG")
                        {
                            belge.DosyaTuru = "application/jpg";
                        }
                        else if (fi.Extension == ".png" || fi.Extension == ".PNG")
                        {
                            belge.DosyaTuru = "application/png";
                        }
                        else if (fi.Extension == ".doc" || fi.Extension == ".DOC")
                        {
                            belge.DosyaTuru = "application/doc";
                        }
                        else if (fi.Extension == ".docx" || fi.Extension == ".DOCX")
                        {
                            belge.DosyaTuru = "application/docx";
                        }
                        else if (fi.Extension == ".zip" || fi.Extension == ".ZIP")
                        {
                            belge.DosyaTuru = "application/zip";
                        }
                        else if (fi.Extension == ".rar" || fi.Extension == ".RAR")
                        {
                            belge.DosyaTuru = "application/rar";
                        }
                        else
                        {
                            belge.DosyaTuru = "application/diger";
                        }
                        belge.Modul = GelenModul;
                        // Both Modul and ModulNo get the module number; the list queries filter on
                        // ModulNo.
                        belge.ModulNo = GelenModul;
                        belge.KlasorId = rootid;
                        context.DokumanYonetimBelgeleri.Add(belge);
                        context.SaveChanges();
                        textEditBelgeAciklama.Text = "";
                    }
                    catch (Exception ex)
                    {
                        // Any failure, from reading the file or from saving, is shown to the user;
                        // the description text box is then left unchanged.
                        FormMesaj.ShowBox(ex.Message, "Dikkat!", 999, FormMesaj.MesajTuru.Hata);
                    }


                    // Runs after both success and failure, so the list always reflects what is
                    // actually in the database.
                    BelgeleriListele(rootid);
                }
            }
        }

        private void treeListKlasorler_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // With no focused node, rootid drops to 0 but the document list keeps showing the
            // previous folder's items.
            rootid = 0;
            if (treeListKlasorler.FocusedNode != null)
            {
                rootid = (int)treeListKlasorler.FocusedNode.GetValue("Id");
                BelgeleriListele(rootid);
            }
        }

        private void simpleButtonBelgeSil_Click(object sender, EventArgs e)
        {
            if (imageListBoxControlBelgeler.SelectedItem != null)
            {
                using (var context = new OtomasyonSistemleriEntities())
                {
                    var item = (DevExpress.XtraEditors.Controls.ImageListBoxItem)imageListBoxControlBelgeler.SelectedItem;
                    int Id = Convert.ToInt32(item.Value);
                    // The lookup also checks ModulNo, so only a document belonging to this module
                    // can be removed.
                    var belge = context.DokumanYonetimBelgeleri.Where(b => b.Id == Id && b.ModulNo == GelenModul).FirstOrDefault();
                    if (belge != null)
                    {
                        // FormMesaj returns "1" for the first button, "Sil!"; any other answer
                        // leaves the document in place.
                        if (FormMesaj.ShowBox(belge.DosyaAdi + "Dosyası Silinsin mi?", "Dikkat!", 9999, Color.Red, "Sil!", "İptal", FormMesaj.MesajTuru.Soru) == "1")
                        {
                            context.DokumanYonetimBelgeleri.Remove(belge);
                            context.SaveChanges();
                            BelgeleriListele(rootid);
                        }
                    }
                }
            }
        }

        private void simpleButtonklasorEkleKapat_Click(object sender, EventArgs e)
        {
            // Hides the popup without saving, and the typed name stays for the next time it opens.
            popupContainerControl1.Hide();
        }

        /// <summary>
        /// Deletes the focused folder only when no document row has that KlasorId. It also sets
        /// rootid to that folder, so rootid still holds the deleted Id after removal until focus
        /// changes.
        /// </summary>
        private void simpleButtonKlasorSil_Click(object sender, EventArgs e)
        {
            using (var context = new OtomasyonSistemleriEntities())
            {
                if (treeListKlasorler.FocusedNode != null)
                {
                    rootid = (int)treeListKlasorler.FocusedNode.GetValue("Id");
                    var rootklasor = context.DokumanYonetimKlasorler.Where(k => k.Id == rootid).FirstOrDefault();
                    if (rootklasor != null)
                    {
                        var belgeler = context.DokumanYonetimBelgeleri.Where(b => b.KlasorId == rootid);
                        // Count runs a database count; even a single document blocks the deletion,
                        // and the tree is left untouched.
                        if (belgeler.Count() > 0)
                        {
                            FormMesaj.ShowBox("Klasörde Dosyalar Var Silinemez!", "Dikkat!", 999, FormMesaj.MesajTuru.Hata);
                            return;
                        }
                        context.DokumanYonetimKlasorler.Remove(rootklasor);
                        context.SaveChanges();
                        Klasorlerilistele();
                    }
                }
            }
        }
    }
}
