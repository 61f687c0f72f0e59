/*
 * A Windows Forms dialog that creates or edits one CrmMusteriGorusme record. Load binds the
 * account lookup to active rows of the company's CLCARD table, then either copies an existing
 * record into the controls or sets the date to now. Choosing an account copies its name into the
 * name box, and the check box lets that name be typed by hand instead. Save copies every control
 * and the current user onto a loaded or new entity, writes it and closes the form. The public
 * gelenid field, set before the form loads, chooses between editing and creating in both Load and
 * Save.
 */
namespace LanneDex.DisTicaret.Yeni
{
    using SeltaNo;
    using Kutuphanem;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Entity;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class FormCrmGorusmeYeni : Form
    {
        /// <summary>
        /// Id of the record to edit. Load and Save both read it, so set it before showing the form.
        /// Zero or less means a new record is created.
        /// </summary>
        public int gelenid;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditKayitliCari;
        private DevExpress.XtraEditors.CheckEdit checkEditYeniCari;
        private DevExpress.XtraEditors.TextEdit textEditCariAdi;
        private DevExpress.XtraEditors.TextEdit textEditgorusulen;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit textEditkonu;
        private DevExpress.XtraEditors.SimpleButton simpleButtonKapat;
        private DevExpress.XtraEditors.SimpleButton simpleButtonKaydet;
        private DevExpress.XtraRichEdit.RichEditControl richEditControlAciklama;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private IContainer components = null;

        public FormCrmGorusmeYeni()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The name box starts disabled in the designer, so it can only be typed into while this
        /// box is ticked. Otherwise it is filled from the lookup.
        /// </summary>
        private void checkEditYeniCari_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkEditYeniCari.Checked)
            {
                this.textEditCariAdi.Enabled = true;
            }
            else
            {
                this.textEditCariAdi.Enabled = false;
            }
        }

        private void FormCrmGorusmeYeni_Load(object sender, EventArgs e)
        {
            DataTable table = new DataTable();
            // Accounts are only queried when TicariProgramTuru is 1 or 2. In any other case the
            // lookup is bound to an empty table. The table name is built from SirketNo, so "001"
            // would give LG_001_CLCARD.
            if ((FormMenu.TicariProgramTuru == 1) || (FormMenu.TicariProgramTuru == 2))
            {
                Datatable_islem.data_tablo_doldur_sql_d_source_met(table, "SELECT [Logicref]=LOGICALREF,[Kodu]=CODE,[Adı]=DEFINITION_ ,[Vergi No]=TAXNR,[TckNo]=TCKNO,[VergiDairesi]=TAXOFFICE FROM  LG_" + FormMenu.SirketNo + "_CLCARD where  ACTIVE=0 ORDER BY CODE ");
            }
            // EditValue holds the Logicref column. Save unboxes it to int for CariLogref, and the
            // displayed Kodu text becomes CariKodu.
            this.lookUpEditKayitliCari.Properties.DataSource = table;
            this.lookUpEditKayitliCari.Properties.DisplayMember = "Kodu";
            this.lookUpEditKayitliCari.Properties.ValueMember = "Logicref";
            if (this.gelenid > 0)
            {
                using (OtomasyonSistemleriEntities entities = new OtomasyonSistemleriEntities())
                {
                    CrmMusteriGorusme gorusme = entities.CrmMusteriGorusme.Where<CrmMusteriGorusme>(g => g.Id == this.gelenid).FirstOrDefault<CrmMusteriGorusme>();
                    if (gorusme != null)
                    {
                        // These are filled before EditValue is set. Setting EditValue runs
                        // lookUpEditKayitliCari_EditValueChanged, which replaces the saved name
                        // with the account card's current name when a row is found.
                        this.textEditCariAdi.Text = gorusme.CariAdi;
                        this.textEditgorusulen.Text = gorusme.GorusulenKisi;
                        this.textEditkonu.Text = gorusme.Konu;
                        this.richEditControlAciklama.Text = gorusme.Aciklamalar;
                        this.dateEdit1.DateTime = gorusme.Tarih.Value;
                        try
                        {
                            // A failure while assigning the stored reference is swallowed, so the
                            // rest of the record still shows.
                            this.lookUpEditKayitliCari.EditValue = gorusme.CariLogref;
                        }
                        catch
                        {
                        }
                    }
                }
            }
            else
            {
                this.dateEdit1.DateTime = DateTime.Now;
            }
        }

        private void labelControl1_Click(object sender, EventArgs e)
        {
        }

        private void lookUpEditKayitliCari_EditValueChanged(object sender, EventArgs e)
        {
            if ((FormMenu.TicariProgramTuru == 1) || (FormMenu.TicariProgramTuru == 2))
            {
                if (this.lookUpEditKayitliCari.EditValue != null)
                {
                    DataTable table = new DataTable();
                    int logicalRef;
                    // Only a value that parses as an int triggers the query. Otherwise the table
                    // stays empty and the name is left as it was.
                    if (int.TryParse(this.lookUpEditKayitliCari.EditValue.ToString(), out logicalRef))
                    {
                        Datatable_islem.data_tablo_doldur_sql_d_source_met(table, "SELECT CODE,DEFINITION_,COUNTRY,ADDR1+' '+ADDR2,CITY,TELNRS1,TOWN FROM LG_" + FormMenu.SirketNo + "_CLCARD IT WHERE LOGICALREF =" + logicalRef.ToString() + " ");
                    }
                    if (table.Rows.Count > 0)
                    {
                        // Column 1 is DEFINITION_, the account's name.
                        this.textEditCariAdi.Text = table.Rows[0][1].ToString();
                    }
                }
                else
                {
                    // Clearing the selection also clears the name box.
                    this.textEditCariAdi.Text = "";
                }
            }
        }

        private void simpleButtonKaydet_Click(object sender, EventArgs e)
        {
            using (OtomasyonSistemleriEntities entities = new OtomasyonSistemleriEntities())
            {
                CrmMusteriGorusme gorusme;
                if (this.gelenid > 0)
                {
                    gorusme = entities.CrmMusteriGorusme.Where<CrmMusteriGorusme>(g => g.Id == this.gelenid).FirstOrDefault<CrmMusteriGorusme>();
                }
                else
                {
                    gorusme = new CrmMusteriGorusme();
                }
                gorusme.Tarih = new DateTime?(this.dateEdit1.DateTime);
                gorusme.Aciklamalar = this.richEditControlAciklama.Text;
                gorusme.CariAdi = this.textEditCariAdi.Text;
                gorusme.CariKodu = this.lookUpEditKayitliCari.Text;
                try
                {
                    // With no account chosen EditValue is null, the unboxing cast throws, and -1
                    // is stored instead.
                    gorusme.CariLogref = new int?((int)this.lookUpEditKayitliCari.EditValue);
                }
                catch
                {
                    gorusme.CariLogref = -1;
                }
                gorusme.Konu = this.textEditkonu.Text;
                // The current user is stamped on every save, so editing replaces the earlier user
                // and GorusmeYapan.
                gorusme.KullaniciId = new int?(FormMenu.AktifKullanici.ID);
                gorusme.GorusmeYapan = FormMenu.AktifKullanici.AdiSoyadi;
                gorusme.GorusulenKisi = this.textEditgorusulen.Text;
                // Only a new entity is added. An existing one was loaded by this same context, so
                // it is already tracked and SaveChanges writes its changes.
                if (this.gelenid <= 0)
                {
                    entities.CrmMusteriGorusme.Add(gorusme);
                }
                entities.SaveChanges();
                // Close is reached only after SaveChanges returns. If saving throws, the form
                // stays open.
                base.Close();
            }
        }

        private void simpleButtonKapat_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormCrmGorusmeYeni));
            this.lookUpEditKayitliCari = new DevExpress.XtraEditors.LookUpEdit();
            this.checkEditYeniCari = new DevExpress.XtraEditors.CheckEdit();
            this.textEditCariAdi = new DevExpress.XtraEditors.TextEdit();
            this.textEditgorusulen = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.textEditkonu = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonKapat = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonKaydet = new DevExpress.XtraEditors.SimpleButton();
            this.richEditControlAciklama = new DevExpress.XtraRichEdit.RichEditControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            ((ISupportInitialize)this.lookUpEditKayitliCari.Properties).BeginInit();
            ((ISupportInitialize)this.checkEditYeniCari.Properties).BeginInit();
            ((ISupportInitialize)this.textEditCariAdi.Properties).BeginInit();
            ((ISupportInitialize)this.textEditgorusulen.Properties).BeginInit();
            ((ISupportInitialize)this.textEditkonu.Properties).BeginInit();
            ((ISupportInitialize)this.dateEdit1.Properties.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)this.dateEdit1.Properties).BeginInit();
            this.SuspendLayout();
            // 
            // lookUpEditKayitliCari
            // 
            this.lookUpEditKayitliCari.Location = new Point(99, 42);
            this.lookUpEditKayitliCari.Name = "lookUpEditKayitliCari";
            this.lookUpEditKayitliCari.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEditKayitliCari.Properties.NullText = "Cari Hesap Seçiniz";
            this.lookUpEditKayitliCari.Size = new Size(210, 20);
            this.lookUpEditKayitliCari.TabIndex = 1;
            this.lookUpEditKayitliCari.EditValueChanged += new EventHandler(this.lookUpEditKayitliCari_EditValueChanged);
            // 
            // checkEditYeniCari
            // 
            this.checkEditYeniCari.Location = new Point(99, 68);
            this.checkEditYeniCari.Name = "checkEditYeniCari";
            this.checkEditYeniCari.Properties.Caption = "Yeni Cari";
            this.checkEditYeniCari.Size = new Size(75, 19);
            this.checkEditYeniCari.TabIndex = 2;
            this.checkEditYeniCari.CheckedChanged += new EventHandler(this.checkEditYeniCari_CheckedChanged);
            // 
            // textEditCariAdi
            // 
            this.textEditCariAdi.Enabled = false;
            this.textEditCariAdi.Location = new Point(99, 93);
            this.textEditCariAdi.Name = "textEditCariAdi";
            this.textEditCariAdi.Size = new Size(210, 20);
            this.textEditCariAdi.TabIndex = 3;
            // 
            // textEditgorusulen
            // 
            this.textEditgorusulen.Location = new Point(99, 119);
            this.textEditgorusulen.Name = "textEditgorusulen";
            this.textEditgorusulen.Size = new Size(210, 20);
            this.textEditgorusulen.TabIndex = 4;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new Point(20, 45);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(50, 13);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "Kayıtlı Cari";
            this.labelControl2.Click += new EventHandler(this.labelControl1_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new Point(20, 96);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(70, 13);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "Cari Hesap Adı";
            this.labelControl3.Click += new EventHandler(this.labelControl1_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new Point(20, 122);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(66, 13);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "Görüşülen Kişi";
            this.labelControl4.Click += new EventHandler(this.labelControl1_Click);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new Point(20, 148);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new Size(24, 13);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "Konu";
            this.labelControl5.Click += new EventHandler(this.labelControl1_Click);
            // 
            // textEditkonu
            // 
            this.textEditkonu.Location = new Point(99, 145);
            this.textEditkonu.Name = "textEditkonu";
            this.textEditkonu.Size = new Size(491, 20);
            this.textEditkonu.TabIndex = 5;
            // 
            // simpleButtonKapat
            // 
            this.simpleButtonKapat.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.simpleButtonKapat.ImageOptions.Image = (Image)resources.GetObject("simpleButton1.ImageOptions.Image");
            this.simpleButtonKapat.Location = new Point(504, 436);
            this.simpleButtonKapat.Name = "simpleButtonKapat";
            this.simpleButtonKapat.Size = new Size(86, 37);
            this.simpleButtonKapat.TabIndex = 8;
            this.simpleButtonKapat.Text = "Kapat";
            this.simpleButtonKapat.Click += new EventHandler(this.simpleButtonKapat_Click);
            // 
            // simpleButtonKaydet
            // 
            this.simpleButtonKaydet.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.simpleButtonKaydet.ImageOptions.Image = (Image)resources.GetObject("simpleButton2.ImageOptions.Image");
            this.simpleButtonKaydet.Location = new Point(412, 436);
            this.simpleButtonKaydet.Name = "simpleButtonKaydet";
            this.simpleButtonKaydet.Size = new Size(86, 37);
            this.simpleButtonKaydet.TabIndex = 7;
            this.simpleButtonKaydet.Text = "Kaydet";
            this.simpleButtonKaydet.Click += new EventHandler(this.simpleButtonKaydet_Click);
            // 
            // richEditControlAciklama
            // 
            this.richEditControlAciklama.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.richEditControlAciklama.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.richEditControlAciklama.Location = new Point(99, 172);
            this.richEditControlAciklama.Name = "richEditControlAciklama";
            this.richEditControlAciklama.Size = new Size(491, 258);
            this.richEditControlAciklama.TabIndex = 6;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new Point(20, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(49, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Tarih Saat";
            this.labelControl1.Click += new EventHandler(this.labelControl1_Click);
            // 
            // dateEdit1
            // 
            this.dateEdit1.EditValue = new DateTime(2018, 10, 5, 9, 2, 4, 0);
            this.dateEdit1.Location = new Point(99, 9);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit1.Properties.DisplayFormat.FormatString = "g";
            this.dateEdit1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEdit1.Properties.Mask.EditMask = "g";
            this.dateEdit1.Size = new Size(133, 20);
            this.dateEdit1.TabIndex = 0;
            // 
            // FormCrmGorusmeYeni
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(613, 479);
            this.Controls.Add(this.dateEdit1);
            this.Controls.Add(this.richEditControlAciklama);
            this.Controls.Add(this.simpleButtonKaydet);
            this.Controls.Add(this.simpleButtonKapat);
            this.Controls.Add(this.textEditkonu);
            this.Controls.Add(this.textEditgorusulen);
            this.Controls.Add(this.textEditCariAdi);
            this.Controls.Add(this.checkEditYeniCari);
            this.Controls.Add(this.lookUpEditKayitliCari);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl2);
            this.Name = "FormCrmGorusmeYeni";
            this.Text = "Yeni Görüşme";
            this.Load += new EventHandler(this.FormCrmGorusmeYeni_Load);
            ((ISupportInitialize)this.lookUpEditKayitliCari.Properties).EndInit();
            ((ISupportInitialize)this.checkEditYeniCari.Properties).EndInit();
            ((ISupportInitialize)this.textEditCariAdi.Properties).EndInit();
            ((ISupportInitialize)this.textEditgorusulen.Properties).EndInit();
            ((ISupportInitialize)this.textEditkonu.Properties).EndInit();
            ((ISupportInitialize)this.dateEdit1.Properties.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)this.dateEdit1.Properties).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
