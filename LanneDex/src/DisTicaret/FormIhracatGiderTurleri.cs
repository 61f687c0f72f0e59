/*
 * Shows the DisTicaretSevkGiderKalemleri records in a DevExpress grid where they can be listed,
 * edited, saved and deleted, and can also serve as a picker that returns the Id of the focused
 * row. ShowBox builds the form and, in picker mode, opens it modally and returns the static
 * TasimaId, which Load resets to 0 and the close button fills from the focused row. listele
 * reloads the whole set into a DataTable bound to the grid and locks editing. Düzenle unlocks
 * editing, Kaydet writes every grid row back, and Sil removes the focused record after a
 * confirmation. Each database action opens its own OtomasyonSistemleriEntities context.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using SeltaNo;
using Kutuphanem;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace LanneDex.DisTicaret
{
    public class FormIhracatGiderTurleri : XtraForm
    {
        /// <summary>
        /// Holds the instance most recently created by ShowBox; each call replaces it.
        /// </summary>
        private static FormIhracatGiderTurleri newTasimaSekilleri;
        /// <summary>
        /// Static, so ShowBox can read it after the dialog has closed; written by the close button
        /// and reset to 0 on Load.
        /// </summary>
        private static int TasimaId;
        /// <summary>
        /// Focused row handle remembered across a reload in listele so focus can be put back
        /// afterwards.
        /// </summary>
        private int seciliindexsatiri;
        private DevExpress.XtraGrid.GridControl gridControl;
        private GridView gridView1;
        private GridColumn colID;
        private GridColumn colKategorikodu;
        private GridColumn colAdi;
        private SimpleButton simpleButtonDuzenle;
        private SimpleButton simpleButtonKaydet;
        private SimpleButton simpleButtonKapat;
        private SimpleButton simpleButtonSil;
        private RepositoryItemSpinEdit repositoryItemSpinEdit1;
        /// <summary>
        /// Bound to the Sira field and edited through repositoryItemSpinEdit1.
        /// </summary>
        private GridColumn gridColumn1;
        private System.ComponentModel.IContainer components = null;

        public FormIhracatGiderTurleri()
        {
            this.InitializeComponent();
        }
        private void gridControl1_EmbeddedNavigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
        }

        private void gridControl1_EmbeddedNavigator_CausesValidationChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Only non-negative handles are data rows, so the new-item row and an empty grid leave
        /// TasimaId at its current value, 0 after Load. Every path ends by posting Close through
        /// BeginInvoke, so the form closes after this click handler has returned.
        /// </summary>
        private void simpleButtonKapat_Click(object sender, System.EventArgs e)
        {
            if (this.gridView1.FocusedRowHandle > -1)
            {
                try
                {
                    try
                    {
                        // An Id that cannot be converted, such as the empty Id of an unsaved row,
                        // is swallowed and the previous TasimaId is kept.
                        FormIhracatGiderTurleri.TasimaId = System.Convert.ToInt32(this.gridView1.GetRowCellValue(this.gridView1.FocusedRowHandle, "Id").ToString());
                    }
                    catch
                    {
                    }
                    base.BeginInvoke(new System.Windows.Forms.MethodInvoker(() =>
                    {
                        base.Close();
                    }));
                    return;
                }
                catch
                {
                    base.BeginInvoke(new System.Windows.Forms.MethodInvoker(() =>
                    {
                        base.Close();
                    }));
                    return;
                }
            }
            base.BeginInvoke(new System.Windows.Forms.MethodInvoker(() =>
            {
                base.Close();
            }));
        }

        private void simpleButtonDuzenle_Click(object sender, System.EventArgs e)
        {
            // Editing stays enabled only until the next listele, which locks the grid again after
            // saving or deleting.
            this.gridView1.OptionsBehavior.Editable = true;
        }

        /// <summary>
        /// TasimaId is reset after loading so that closing without a focused row returns 0 from
        /// ShowBox.
        /// </summary>
        private void FormKasalar_Load(object sender, System.EventArgs e)
        {
            this.listele();
            FormIhracatGiderTurleri.TasimaId = 0;
        }

        /// <summary>
        /// Re-queries the full entity set on every call, so unsaved grid edits are replaced by the
        /// database contents.
        /// </summary>
        private void listele()
        {
            try
            {
                this.seciliindexsatiri = this.gridView1.FocusedRowHandle;
            }
            catch
            {
            }
            using (OtomasyonSistemleriEntities erp = new OtomasyonSistemleriEntities())
            {
                var tasımasekilleri = from tes in erp.DisTicaretSevkGiderKalemleri
                                      select tes;
                DataTable dt = new DataTable();
                dt = EntityGerecleri.LINQToDataTable<DisTicaretSevkGiderKalemleri>(tasımasekilleri);
                // With no rows to list, the four fields the grid columns bind to are added by hand
                // so the new-item row can still be used to enter the first record.
                if (dt.Rows.Count == 0)
                {
                    // Id and Sira are typed Int32 so that the (int) casts on Id in Kaydet and Sil
                    // read a boxed int; Kodu and Adi default to string.
                    dt.Columns.Add("Id", System.Type.GetType("System.Int32"));
                    dt.Columns.Add("Kodu");
                    dt.Columns.Add("Adi");
                    dt.Columns.Add("Sira", System.Type.GetType("System.Int32"));
                }
                this.gridControl.DataSource = dt;
            }
            this.gridView1.OptionsBehavior.Editable = false;
            // Focus is restored in three tries: the remembered handle, then one row above it, then
            // the last data row.
            try
            {
                this.gridView1.FocusedRowHandle = this.seciliindexsatiri;
            }
            catch
            {
                try
                {
                    this.gridView1.FocusedRowHandle = this.seciliindexsatiri - 1;
                }
                catch
                {
                    this.gridView1.FocusedRowHandle = this.gridView1.DataRowCount - 1;
                }
            }
        }

        /// <summary>
        /// An empty text keeps the designer caption "İhracat Gider Türleri". With Secmekicinac
        /// true, the close button reads "Seç" and the call blocks until the form closes, returning
        /// the chosen Id. For example, focusing the row with Id 7 and pressing Seç returns 7. With
        /// false, the form opens modeless and 0 is returned at once. Any exception is shown through
        /// FormMesaj and also yields 0.
        /// </summary>
        public static int ShowBox(string text, bool Secmekicinac)
        {
            int result;
            try
            {
                FormIhracatGiderTurleri.newTasimaSekilleri = new FormIhracatGiderTurleri();
                if (text != "")
                {
                    FormIhracatGiderTurleri.newTasimaSekilleri.Text = text;
                }
                if (Secmekicinac)
                {
                    FormIhracatGiderTurleri.newTasimaSekilleri.simpleButtonKapat.Text = "Seç";
                    try
                    {
                        // ShowDialog returns only after the close handler has run, so TasimaId
                        // already holds the focused row's Id or the 0 set on Load.
                        FormIhracatGiderTurleri.newTasimaSekilleri.ShowDialog();
                    }
                    catch
                    {
                    }
                    result = FormIhracatGiderTurleri.TasimaId;
                }
                else
                {
                    FormIhracatGiderTurleri.newTasimaSekilleri.simpleButtonKapat.Text = "Kapat";
                    FormIhracatGiderTurleri.newTasimaSekilleri.Show();
                    result = 0;
                }
            }
            catch (System.Exception ex)
            {
                FormMesaj.ShowBox(ex.ToString() + " " + ex.InnerException + " " + ex.StackTrace + " " + ex.TargetSite, "Hata Oluştu", 30, System.Drawing.Color.Red, FormMesaj.MesajTuru.Hata);
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Walks the grid's data rows in order: rows with an empty Id are inserted, and the others
        /// update the record with that Id.
        /// </summary>
        private void simpleButtonKaydet_Click(object sender, System.EventArgs e)
        {
            try
            {
                using (OtomasyonSistemleriEntities erp = new OtomasyonSistemleriEntities())
                {
                    // DataRowCount leaves out the new-item row. SaveChanges runs after each row,
                    // so when a duplicate Kodu stops the loop, the rows before it are already
                    // stored.
                    for (int i = 0; i < this.gridView1.DataRowCount; i++)
                    {
                        string Kodu = this.gridView1.GetRowCellValue(i, "Kodu").ToString();
                        string Adi = this.gridView1.GetRowCellValue(i, "Adi").ToString();
                        int Sira = 0;
                        try
                        {
                            // An empty or non-numeric Sira is stored as 0.
                            Sira = System.Convert.ToInt32(this.gridView1.GetRowCellValue(i, "Sira").ToString());
                        }
                        catch
                        {
                        }
                        // A row typed into the grid has no Id yet, and its cell text is empty. It
                        // is inserted only when no stored record already uses its Kodu.
                        if (this.gridView1.GetRowCellValue(i, "Id").ToString() == "")
                        {
                            var tasıtipi = from h in erp.DisTicaretSevkGiderKalemleri
                                           where h.Kodu == Kodu
                                           select h;
                            if (tasıtipi.Count() == 0)
                            {
                                DisTicaretSevkGiderKalemleri TasimaSekli = new DisTicaretSevkGiderKalemleri();
                                TasimaSekli.Kodu = Kodu;
                                TasimaSekli.Adi = Adi;
                                TasimaSekli.Sira = Sira;
                                erp.DisTicaretSevkGiderKalemleri.Add(TasimaSekli);
                            }
                            else
                            {
                                // Focus moves to the offending row and the method returns without
                                // reloading, so the grid keeps the user's edits for correction.
                                FormMesaj.ShowBox(Kodu + " Kodlu Taşıma Şekli Zaten Kayıtlı Lütfen Kodunu Değiştirin!", "Dikkat!", 15, System.Drawing.Color.Red, FormMesaj.MesajTuru.Hata);
                                this.gridView1.FocusedRowHandle = i;
                                return;
                            }
                        }
                        else
                        {
                            // The cast needs the Id cell to hold an int, which the Int32 column
                            // typing in listele provides.
                            int Id = (int)this.gridView1.GetRowCellValue(i, "Id");
                            var tasımasekli = (from p in erp.DisTicaretSevkGiderKalemleri
                                               where p.Id == Id
                                               select p).SingleOrDefault<DisTicaretSevkGiderKalemleri>();
                            // The duplicate search runs only when Kodu has changed, and it
                            // excludes the record's own Id, so saving an unchanged code never
                            // conflicts with itself.
                            if (tasımasekli.Kodu != Kodu)
                            {
                                var tasımasekliwheer = from h in erp.DisTicaretSevkGiderKalemleri
                                                       where h.Kodu == Kodu && h.Id != Id
                                                       select h;
                                if (tasımasekliwheer.Count() > 0)
                                {
                                    FormMesaj.ShowBox(Kodu + " Kodlu Gider Türü Zaten Kayıtlı Lütfen Kodunu Değiştirin!", "Dikkat!", 15, System.Drawing.Color.Red, FormMesaj.MesajTuru.Hata);
                                    this.gridView1.FocusedRowHandle = i;
                                    return;
                                }
                            }
                            tasımasekli.Kodu = Kodu;
                            tasımasekli.Adi = Adi;
                            tasımasekli.Sira = Sira;
                        }
                        erp.SaveChanges();
                    }
                }
                this.listele();
            }
            catch (System.Exception ex)
            {
                string BulunanDeger = FormMesaj.ShowBox("Hata Oluştu :" + ex.ToString(), "Hata Oluştu", 100, System.Drawing.Color.Red, FormMesaj.MesajTuru.Hata);
                if (BulunanDeger.Equals("1"))
                {
                }
                if (BulunanDeger.Equals("2"))
                {
                }
            }
        }

        /// <summary>
        /// Acts only on a focused data row with a positive Id. The record is loaded again from the
        /// database so the confirmation shows its stored Kodu and Adi.
        /// </summary>
        private void simpleButtonSil_Click(object sender, System.EventArgs e)
        {
            if (this.gridView1.FocusedRowHandle > -1)
            {
                try
                {
                    int Id = (int)this.gridView1.GetRowCellValue(this.gridView1.FocusedRowHandle, "Id");
                    string TasimaKodu = this.gridView1.GetRowCellValue(this.gridView1.FocusedRowHandle, "Kodu").ToString();
                    OtomasyonSistemleriEntities erp = new OtomasyonSistemleriEntities();
                    if (Id > 0)
                    {
                        var Tasimasekilleri = (from p in erp.DisTicaretSevkGiderKalemleri
                                               where p.Id == Id
                                               select p).SingleOrDefault<DisTicaretSevkGiderKalemleri>();
                        // The removal and reload happen only when the dialog, which offers "Sil"
                        // and "İptal", returns "1".
                        string BulunanDeger = FormMesaj.ShowBox(Tasimasekilleri.Kodu + " Kodlu " + Tasimasekilleri.Adi + " İsimli İhracat Gideri Silinsinmi?", "Dikkat ?", 100, System.Drawing.Color.Red, "Sil", "İptal", FormMesaj.MesajTuru.Soru);
                        if (BulunanDeger == "1")
                        {
                            erp.DisTicaretSevkGiderKalemleri.Remove(Tasimasekilleri);
                            erp.SaveChanges();
                            this.listele();
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    string BulunanDeger = FormMesaj.ShowBox("Hata Oluştu :" + ex.ToString(), "Hata Oluştu", 100, System.Drawing.Color.Red, FormMesaj.MesajTuru.Hata);
                    if (BulunanDeger.Equals("1"))
                    {
                    }
                    if (BulunanDeger.Equals("2"))
                    {
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The navigator's move buttons are hidden, and the new-item row at the bottom of the view
        /// is how records are added. colID is never made visible, so the Id stays hidden while
        /// still bound for Kaydet, Sil and the close button.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIhracatGiderTurleri));
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new GridView();
            this.colID = new GridColumn();
            this.colKategorikodu = new GridColumn();
            this.colAdi = new GridColumn();
            this.repositoryItemSpinEdit1 = new RepositoryItemSpinEdit();
            this.simpleButtonDuzenle = new SimpleButton();
            this.simpleButtonKaydet = new SimpleButton();
            this.simpleButtonKapat = new SimpleButton();
            this.simpleButtonSil = new SimpleButton();
            this.gridColumn1 = new GridColumn();
            ((System.ComponentModel.ISupportInitialize)this.gridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.repositoryItemSpinEdit1).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridControl.EmbeddedNavigator.Buttons.First.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gridControl.EmbeddedNavigator.Cursor = Cursors.WaitCursor;
            this.gridControl.EmbeddedNavigator.TextLocation = NavigatorButtonsTextLocation.None;
            this.gridControl.EmbeddedNavigator.ButtonClick += new NavigatorButtonClickEventHandler(this.gridControl1_EmbeddedNavigator_ButtonClick);
            this.gridControl.EmbeddedNavigator.CausesValidationChanged += new System.EventHandler(this.gridControl1_EmbeddedNavigator_CausesValidationChanged);
            this.gridControl.Location = new System.Drawing.Point(1, 3);
            this.gridControl.LookAndFeel.SkinName = "Office 2013";
            this.gridControl.MainView = this.gridView1;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new RepositoryItem[] { this.repositoryItemSpinEdit1 });
            this.gridControl.Size = new System.Drawing.Size(456, 316);
            this.gridControl.TabIndex = 1;
            this.gridControl.ViewCollection.AddRange(new BaseView[] { this.gridView1 });
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new GridColumn[] { this.colID, this.colKategorikodu, this.colAdi, this.gridColumn1 });
            this.gridView1.GridControl = this.gridControl;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colID
            // 
            this.colID.FieldName = "Id";
            this.colID.Name = "colID";
            // 
            // colKategorikodu
            // 
            this.colKategorikodu.Caption = "Kodu";
            this.colKategorikodu.FieldName = "Kodu";
            this.colKategorikodu.Name = "colKategorikodu";
            this.colKategorikodu.Visible = true;
            this.colKategorikodu.VisibleIndex = 0;
            this.colKategorikodu.Width = 137;
            // 
            // colAdi
            // 
            this.colAdi.Caption = "Aciklama";
            this.colAdi.FieldName = "Adi";
            this.colAdi.Name = "colAdi";
            this.colAdi.Visible = true;
            this.colAdi.VisibleIndex = 1;
            this.colAdi.Width = 203;
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // simpleButtonDuzenle
            // 
            this.simpleButtonDuzenle.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.simpleButtonDuzenle.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("simpleButtonDuzenle.ImageOptions.Image");
            this.simpleButtonDuzenle.Location = new System.Drawing.Point(1, 325);
            this.simpleButtonDuzenle.Name = "simpleButtonDuzenle";
            this.simpleButtonDuzenle.Size = new System.Drawing.Size(99, 39);
            this.simpleButtonDuzenle.TabIndex = 2;
            this.simpleButtonDuzenle.Text = "Düzenle";
            this.simpleButtonDuzenle.Click += new System.EventHandler(this.simpleButtonDuzenle_Click);
            // 
            // simpleButtonKaydet
            // 
            this.simpleButtonKaydet.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.simpleButtonKaydet.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("simpleButtonKaydet.ImageOptions.Image");
            this.simpleButtonKaydet.Location = new System.Drawing.Point(106, 325);
            this.simpleButtonKaydet.Name = "simpleButtonKaydet";
            this.simpleButtonKaydet.Size = new System.Drawing.Size(99, 39);
            this.simpleButtonKaydet.TabIndex = 2;
            this.simpleButtonKaydet.Text = "Kaydet";
            this.simpleButtonKaydet.Click += new System.EventHandler(this.simpleButtonKaydet_Click);
            // 
            // simpleButtonKapat
            // 
            this.simpleButtonKapat.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.simpleButtonKapat.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("simpleButtonKapat.ImageOptions.Image");
            this.simpleButtonKapat.Location = new System.Drawing.Point(358, 325);
            this.simpleButtonKapat.Name = "simpleButtonKapat";
            this.simpleButtonKapat.Size = new System.Drawing.Size(99, 39);
            this.simpleButtonKapat.TabIndex = 2;
            this.simpleButtonKapat.Text = "Kapat";
            this.simpleButtonKapat.Click += new System.EventHandler(this.simpleButtonKapat_Click);
            // 
            // simpleButtonSil
            // 
            this.simpleButtonSil.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.simpleButtonSil.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("simpleButtonSil.ImageOptions.Image");
            this.simpleButtonSil.Location = new System.Drawing.Point(211, 325);
            this.simpleButtonSil.Name = "simpleButtonSil";
            this.simpleButtonSil.Size = new System.Drawing.Size(99, 39);
            this.simpleButtonSil.TabIndex = 2;
            this.simpleButtonSil.Text = "Sil";
            this.simpleButtonSil.Click += new System.EventHandler(this.simpleButtonSil_Click);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Sira No";
            this.gridColumn1.ColumnEdit = this.repositoryItemSpinEdit1;
            this.gridColumn1.FieldName = "Sira";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 2;
            // 
            // FormIhracatGiderTurleri
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(461, 368);
            this.Controls.Add(this.simpleButtonKapat);
            this.Controls.Add(this.simpleButtonSil);
            this.Controls.Add(this.simpleButtonKaydet);
            this.Controls.Add(this.simpleButtonDuzenle);
            this.Controls.Add(this.gridControl);
            this.Name = "FormIhracatGiderTurleri";
            this.Text = "İhracat Gider Türleri";
            this.Load += new System.EventHandler(this.FormKasalar_Load);
            ((System.ComponentModel.ISupportInitialize)this.gridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.gridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.repositoryItemSpinEdit1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
