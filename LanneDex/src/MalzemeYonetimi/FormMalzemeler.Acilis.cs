/*
 * Shows item cards in a grid next to a tree of group cards, and also works as a modal picker that
 * hands back one item id. ShowBox puts the wanted types on a new instance and blocks in
 * ShowDialog. The chosen id comes back through the static RehberDonenMalzemeid. On load the tree
 * is built first, then listele fills the grid for the focused node. Only after that is the user's
 * saved grid layout restored from KullaniciRehberGorunum.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using SeltaNo;

namespace LanneDex.MalzemeYonetimi
{
    public partial class FormMalzemeler
    {
        private DataTable tablo = new DataTable();
        private List<int> malzemeler;
        private static FormMalzemeler newMalzemeler;
        /// <summary>
        /// Static so ShowBox can still read it after the dialog instance has closed; 0 means
        /// nothing was picked.
        /// </summary>
        private static int RehberDonenMalzemeid;
        private int seciliindexsatiri;
        private int[] listelenecekturler;
        private bool GridLayoutKaydedilmeyecek;
        /// <summary>
        /// The MDI parent when there is one, otherwise the open form named "FormMenu"; null when
        /// neither exists.
        /// </summary>
        private Form frmana => MdiParent ?? Application.OpenForms["FormMenu"];

        public FormMalzemeler()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the list as a picker of the given item types (none: all) and returns the chosen MalzemeId, 0 when
        /// nothing was chosen. With Secmekicinac the "Seç ve Kapat" button picks the focused row.
        /// </summary>
        public static int ShowBox(string text, bool Secmekicinac, params int[] turler)
        {
            // Reset first, because the field is static and would otherwise still hold the id
            // picked in an earlier call.
            RehberDonenMalzemeid = 0;
            newMalzemeler = new FormMalzemeler { listelenecekturler = turler };
            // An empty caption keeps the designer title "Malzemeler".
            if (text != "")
                newMalzemeler.Text = text;
            newMalzemeler.buttonSecveKapat.Visible = Secmekicinac;
            newMalzemeler.ShowDialog();
            return RehberDonenMalzemeid;
        }

        private void FormCariler_Load(object sender, EventArgs e)
        {
            // The class tree: "Tüm Malzemeler", under it the group cards (Turu 5) nested by MalzemeSinifId.
            treeListSinifAgaci.BeginUnboundLoad();
            TreeListNode kok = treeListSinifAgaci.AppendNode(new object[] { "Tüm Malzemeler" }, null, 0);
            using (var db = new OtomasyonSistemleriEntities())
            {
                var gruplar = db.Malzemeler.Where(m => m.Turu == 5 && m.SirketKodu == FormMenu.SirketNo).Select(m => new { m.MalzemeId, m.MalzemeSinifId, m.Kodu, m.Adi }).ToList();
                // Walks the group list recursively. Each call appends the groups whose
                // MalzemeSinifId equals sinif, with null treated as 0, and then descends into each
                // one; every node's tag is its MalzemeId. Example: group 7 with no class lands
                // under the root, and group 9 with MalzemeSinifId 7 lands under node 7.
                void Ekle(TreeListNode ust, int? sinif)
                {
                    // The MalzemeId != sinif test stops a group that names itself as its own class
                    // from recursing into itself forever.
                    foreach (var g in gruplar.Where(g => (g.MalzemeSinifId ?? 0) == (sinif ?? 0) && g.MalzemeId != sinif))
                        Ekle(treeListSinifAgaci.AppendNode(new object[] { g.Kodu + " " + g.Adi }, ust, g.MalzemeId), g.MalzemeId);
                }
                Ekle(kok, null);
                var kullanici = db.Kullanicilar.FirstOrDefault(k => k.ID == FormMenu.AktifKullanici.ID);
                // The tree is shown when the user's MalzemeSinifAgaciniGoster is anything but
                // true, including when no user row is found.
                treeListSinifAgaci.Visible = kullanici?.MalzemeSinifAgaciniGoster != true;
            }
            treeListSinifAgaci.EndUnboundLoad();
            // The root's tag is 0, so focusing it makes the first listele call cover all items.
            treeListSinifAgaci.FocusedNode = kok;
            listele();
            // The saved layout is not applied while FormMenu.GridKolonlarınıYenidenAyarla is set.
            if (!FormMenu.GridKolonlarınıYenidenAyarla)
                gridlayoutduzenle(false);
        }

        /// <summary>Lists the items of the focused class of the tree (with its sub-groups), or all items.</summary>
        public void listele()
        {
            // The root node and a missing focus both give 0, which lists everything; any other
            // node's tag is a group's MalzemeId.
            int sinif = treeListSinifAgaci.FocusedNode?.Tag is int t ? t : 0;
            if (sinif > 0)
                MainCategoryGetAll(sinif);
            else
                listeleIc(null);
        }

        /// <summary>Saves (true) or restores (false) the user's layout of the item grid (KullaniciRehberGorunum).</summary>
        private void gridlayoutduzenle(bool save)
        {
            try
            {
                using (var db = new OtomasyonSistemleriEntities())
                {
                    // There is one layout row per form name, grid name and user.
                    var kayit = db.KullaniciRehberGorunum.FirstOrDefault(k => k.FormName == Name && k.GridName == gridControlListe.Name && k.KullaniciId == FormMenu.AktifKullanici.ID);
                    if (save)
                    {
                        var ms = new MemoryStream();
                        gridViewliste.SaveLayoutToStream(ms);
                        if (kayit == null)
                            db.KullaniciRehberGorunum.Add(kayit = new KullaniciRehberGorunum { KullaniciId = FormMenu.AktifKullanici.ID, GridName = gridControlListe.Name, FormName = Name, Versiyon = "1" });
                        kayit.LayoutStream = ms.ToArray();
                        db.SaveChanges();
                    }
                    else if (kayit?.LayoutStream != null)
                        gridViewliste.RestoreLayoutFromStream(new MemoryStream(kayit.LayoutStream));
                }
            }
            catch (Exception ex)
            {
                // Any failure, on save or on restore, is shown to the user with the full exception
                // text instead of being thrown.
                FormMesaj.ShowBox(ex.ToString(), "Hata oluştu ", 99, FormMesaj.MesajTuru.Hata);
            }
        }
    }
}
