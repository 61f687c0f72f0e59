namespace LanneDex.OnlineMutabakat
{
    using System;
    using System.Linq;

    /// <summary>
    /// Edits the single online reconciliation settings record for one reconciliation type, creating
    /// it on first save.
    /// </summary>
    public class FormOnlineMutabakatParametreleri : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Selects which record is loaded and saved. Set it before the form is shown, because Load
        /// reads it.
        /// </summary>
        public int GelenTur;
        private DevExpress.XtraBars.FormAssistant formAssistant1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEditEmailAdres;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textEditKullanici;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textEditParola;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit textEditPort;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit textEditFirmaUnvani;
        private DevExpress.XtraEditors.SimpleButton simpleButtonKaydet;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit textEditMutabakatAdresi;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit textEditMailServer;
        private DevExpress.XtraEditors.LabelControl labelControlcari;
        private DevExpress.XtraEditors.TextEdit textEditMailYaziAna;
        private DevExpress.XtraEditors.LabelControl labelControlbabs;
        private DevExpress.XtraEditors.TextEdit textEditMailYaziAnaBaBs;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit textEditMailYaziButce;
        private DevExpress.XtraEditors.CheckEdit checkEditssl;
        private DevExpress.XtraEditors.CheckEdit checkEditDEfaultCredeantial;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit textEditWebKullaniciAdi;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit textEditWebParola;
        private System.ComponentModel.IContainer components = null;

        public FormOnlineMutabakatParametreleri()
        {
            InitializeComponent();
        }

        private void simpleButtonKaydet_Click(object sender, EventArgs e)
        {
            using (SeltaNo.OtomasyonSistemleriEntities db = new SeltaNo.OtomasyonSistemleriEntities())
            {
                // Only the first record of this type is read or updated, so one record per Turu is
                // assumed.
                var get = db.OnlineMutabakatParametreleri.Where(mutabakatform => mutabakatform.Turu == GelenTur).FirstOrDefault();
                if (get != null)
                {
                    get.MailYaziButce = textEditMailYaziButce.Text;
                    get.MailAdresi = textEditEmailAdres.Text;
                    get.FirmaUnvani = textEditFirmaUnvani.Text;
                    get.MailKullaniciAdi = textEditKullanici.Text;
                    get.MailServer = textEditMailServer.Text;
                    get.MailYaziAna = textEditMailYaziAna.Text;
                    get.MailYaziAnaBaBs = textEditMailYaziAnaBaBs.Text;
                    get.MutabakatAdresi = textEditMutabakatAdresi.Text;
                    get.MailParola = textEditParola.Text;
                    // The port is stored as entered text with no numeric check.
                    get.MailPort = textEditPort.Text;
                    get.MailSsl = checkEditssl.Checked;
                    get.UseDefaultCreadential = checkEditDEfaultCredeantial.Checked;

                    get.WebKullaniciAdi = textEditWebKullaniciAdi.Text;
                    get.WebParola = textEditWebParola.Text;

                    // The record keeps GelenTur as its Turu, as a new record takes it below.
                    switch (GelenTur)
                    {
                        case 0:
                            get.Turu = GelenTur;
                            break;
                        default:
                            break;
                    }
                    // If SaveChanges throws, Close is skipped and the form stays open with the
                    // user's input.
                    db.SaveChanges();
                    Close();
                }
                else
                {
                    // A new record takes GelenTur as its Turu unchanged.
                    get = new SeltaNo.OnlineMutabakatParametreleri();
                    get.MailYaziButce = textEditMailYaziButce.Text;
                    get.MailAdresi = textEditEmailAdres.Text;
                    get.FirmaUnvani = textEditFirmaUnvani.Text;
                    get.MailKullaniciAdi = textEditKullanici.Text;
                    get.MailServer = textEditMailServer.Text;
                    get.MailYaziAna = textEditMailYaziAna.Text;
                    get.MailYaziAnaBaBs = textEditMailYaziAnaBaBs.Text;
                    get.MutabakatAdresi = textEditMutabakatAdresi.Text;
                    get.MailParola = textEditParola.Text;
                    get.MailPort = textEditPort.Text;
                    get.MailSsl = checkEditssl.Checked;
                    get.UseDefaultCreadential = checkEditDEfaultCredeantial.Checked;
                    get.Turu = GelenTur;
                    get.WebKullaniciAdi = textEditWebKullaniciAdi.Text;
                    get.WebParola = textEditWebParola.Text;

                    db.OnlineMutabakatParametreleri.Add(get);
                    db.SaveChanges();
                    Close();
                }

            }
        }

        private void FormOnlineMutabakatParametreleri_Load(object sender, EventArgs e)
        {
            using (SeltaNo.OtomasyonSistemleriEntities db = new SeltaNo.OtomasyonSistemleriEntities())
            {
                // With no record of this type, the fields stay empty, but the letter fields are
                // still hidden below.
                var get = db.OnlineMutabakatParametreleri.Where(mutabakatform => mutabakatform.Turu == GelenTur).FirstOrDefault();
                if (get != null)
                {
                    textEditMailYaziButce.Text = get.MailYaziButce;
                    textEditEmailAdres.Text =  get.MailAdresi;
                    textEditFirmaUnvani.Text = get.FirmaUnvani;
                    textEditKullanici.Text = get.MailKullaniciAdi;
                    textEditMailServer.Text =  get.MailServer;
                    textEditMailYaziAna.Text =  get.MailYaziAna;
                    textEditMailYaziAnaBaBs.Text = get.MailYaziAnaBaBs;
                    textEditMutabakatAdresi.Text = get.MutabakatAdresi;
                    textEditParola.Text = get.MailParola;
                    textEditPort.Text = get.MailPort;

                    try
                    {
                        textEditWebKullaniciAdi.Text = get.WebKullaniciAdi;
                        textEditWebParola.Text = get.WebParola;
                    }
                    catch
                    {

                    }

                    try
                    {
                        // MailSsl is nullable and .Value throws when it holds no value; the empty
                        // catch then leaves the box unchecked.
                        checkEditssl.Checked = get.MailSsl.Value;
                    }
                    catch
                    {

                    }

                    try
                    {
                        // Same as MailSsl: a null UseDefaultCreadential leaves the box unchecked.
                        checkEditDEfaultCredeantial.Checked = get.UseDefaultCreadential.Value;
                    }
                    catch
                    {

                    }
                }

                // Type 1 shows only the current-account letter and every other type only the BaBs
                // letter. A hidden field still holds its loaded text, and Save writes it back
                // unchanged.
                if (GelenTur == 1)
                {
                    textEditMailYaziAnaBaBs.Visible = false;
                    labelControlbabs.Visible = false;
                }
                else
                {
                    textEditMailYaziAna.Visible = false;
                    labelControlcari.Visible = false;
                }


            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOnlineMutabakatParametreleri));
            formAssistant1 = new DevExpress.XtraBars.FormAssistant();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            textEditEmailAdres = new DevExpress.XtraEditors.TextEdit();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            textEditKullanici = new DevExpress.XtraEditors.TextEdit();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            textEditParola = new DevExpress.XtraEditors.TextEdit();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            textEditPort = new DevExpress.XtraEditors.TextEdit();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            textEditFirmaUnvani = new DevExpress.XtraEditors.TextEdit();
            simpleButtonKaydet = new DevExpress.XtraEditors.SimpleButton();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            textEditMutabakatAdresi = new DevExpress.XtraEditors.TextEdit();
            labelControl7 = new DevExpress.XtraEditors.LabelControl();
            textEditMailServer = new DevExpress.XtraEditors.TextEdit();
            labelControlcari = new DevExpress.XtraEditors.LabelControl();
            textEditMailYaziAna = new DevExpress.XtraEditors.TextEdit();
            labelControlbabs = new DevExpress.XtraEditors.LabelControl();
            textEditMailYaziAnaBaBs = new DevExpress.XtraEditors.TextEdit();
            labelControl10 = new DevExpress.XtraEditors.LabelControl();
            textEditMailYaziButce = new DevExpress.XtraEditors.TextEdit();
            checkEditssl = new DevExpress.XtraEditors.CheckEdit();
            checkEditDEfaultCredeantial = new DevExpress.XtraEditors.CheckEdit();
            labelControl8 = new DevExpress.XtraEditors.LabelControl();
            textEditWebKullaniciAdi = new DevExpress.XtraEditors.TextEdit();
            labelControl9 = new DevExpress.XtraEditors.LabelControl();
            textEditWebParola = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)textEditEmailAdres.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditKullanici.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditParola.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditPort.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditFirmaUnvani.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditMutabakatAdresi.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditMailServer.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditMailYaziAna.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditMailYaziAnaBaBs.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditMailYaziButce.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditssl.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditDEfaultCredeantial.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditWebKullaniciAdi.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditWebParola.Properties).BeginInit();
            SuspendLayout();
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(12, 27);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(57, 13);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "Email Adresi";
            // 
            // textEditEmailAdres
            // 
            textEditEmailAdres.Location = new System.Drawing.Point(117, 24);
            textEditEmailAdres.Name = "textEditEmailAdres";
            textEditEmailAdres.Size = new System.Drawing.Size(217, 20);
            textEditEmailAdres.TabIndex = 0;
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(12, 53);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(55, 13);
            labelControl2.TabIndex = 0;
            labelControl2.Text = "Kullanıcı Adı";
            // 
            // textEditKullanici
            // 
            textEditKullanici.Location = new System.Drawing.Point(117, 50);
            textEditKullanici.Name = "textEditKullanici";
            textEditKullanici.Size = new System.Drawing.Size(217, 20);
            textEditKullanici.TabIndex = 1;
            // 
            // labelControl3
            // 
            labelControl3.Location = new System.Drawing.Point(12, 79);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(30, 13);
            labelControl3.TabIndex = 0;
            labelControl3.Text = "Parola";
            // 
            // textEditParola
            // 
            textEditParola.Location = new System.Drawing.Point(117, 76);
            textEditParola.Name = "textEditParola";
            textEditParola.Properties.PasswordChar = '*';
            textEditParola.Size = new System.Drawing.Size(141, 20);
            textEditParola.TabIndex = 2;
            // 
            // labelControl4
            // 
            labelControl4.Location = new System.Drawing.Point(12, 105);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(20, 13);
            labelControl4.TabIndex = 0;
            labelControl4.Text = "Port";
            // 
            // textEditPort
            // 
            textEditPort.Location = new System.Drawing.Point(117, 102);
            textEditPort.Name = "textEditPort";
            textEditPort.Size = new System.Drawing.Size(141, 20);
            textEditPort.TabIndex = 3;
            // 
            // labelControl5
            // 
            labelControl5.Location = new System.Drawing.Point(12, 157);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(62, 13);
            labelControl5.TabIndex = 0;
            labelControl5.Text = "Firma Ünvanı";
            // 
            // textEditFirmaUnvani
            // 
            textEditFirmaUnvani.Location = new System.Drawing.Point(117, 154);
            textEditFirmaUnvani.Name = "textEditFirmaUnvani";
            textEditFirmaUnvani.Size = new System.Drawing.Size(317, 20);
            textEditFirmaUnvani.TabIndex = 5;
            // 
            // simpleButtonKaydet
            // 
            simpleButtonKaydet.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
#if DERLENMEZ // .resx dosyası yok: eksik resim formun açılmasını durdurmasın
            simpleButtonKaydet.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("simpleButtonKaydet.ImageOptions.Image");
#endif
            simpleButtonKaydet.Location = new System.Drawing.Point(333, 356);
            simpleButtonKaydet.Name = "simpleButtonKaydet";
            simpleButtonKaydet.Size = new System.Drawing.Size(106, 49);
            simpleButtonKaydet.TabIndex = 12;
            simpleButtonKaydet.Text = "Kaydet";
            simpleButtonKaydet.Click += new System.EventHandler(simpleButtonKaydet_Click);
            // 
            // labelControl6
            // 
            labelControl6.Location = new System.Drawing.Point(12, 184);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new System.Drawing.Size(28, 13);
            labelControl6.TabIndex = 0;
            labelControl6.Text = "Adres";
            // 
            // textEditMutabakatAdresi
            // 
            textEditMutabakatAdresi.Location = new System.Drawing.Point(117, 180);
            textEditMutabakatAdresi.Name = "textEditMutabakatAdresi";
            textEditMutabakatAdresi.Size = new System.Drawing.Size(317, 20);
            textEditMutabakatAdresi.TabIndex = 6;
            // 
            // labelControl7
            // 
            labelControl7.Location = new System.Drawing.Point(12, 131);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new System.Drawing.Size(53, 13);
            labelControl7.TabIndex = 0;
            labelControl7.Text = "Mail Server";
            // 
            // textEditMailServer
            // 
            textEditMailServer.Location = new System.Drawing.Point(117, 128);
            textEditMailServer.Name = "textEditMailServer";
            textEditMailServer.Size = new System.Drawing.Size(217, 20);
            textEditMailServer.TabIndex = 4;
            // 
            // labelControlcari
            // 
            labelControlcari.Location = new System.Drawing.Point(12, 210);
            labelControlcari.Name = "labelControlcari";
            labelControlcari.Size = new System.Drawing.Size(98, 13);
            labelControlcari.TabIndex = 0;
            labelControlcari.Text = "Cari Mutabaka Yazısı";
            // 
            // textEditMailYaziAna
            // 
            textEditMailYaziAna.Location = new System.Drawing.Point(117, 206);
            textEditMailYaziAna.Name = "textEditMailYaziAna";
            textEditMailYaziAna.Size = new System.Drawing.Size(317, 20);
            textEditMailYaziAna.TabIndex = 7;
            // 
            // labelControlbabs
            // 
            labelControlbabs.Location = new System.Drawing.Point(12, 236);
            labelControlbabs.Name = "labelControlbabs";
            labelControlbabs.Size = new System.Drawing.Size(102, 13);
            labelControlbabs.TabIndex = 0;
            labelControlbabs.Text = "BaBs Mutabaka Yazısı";
            // 
            // textEditMailYaziAnaBaBs
            // 
            textEditMailYaziAnaBaBs.Location = new System.Drawing.Point(117, 232);
            textEditMailYaziAnaBaBs.Name = "textEditMailYaziAnaBaBs";
            textEditMailYaziAnaBaBs.Size = new System.Drawing.Size(317, 20);
            textEditMailYaziAnaBaBs.TabIndex = 8;
            // 
            // labelControl10
            // 
            labelControl10.Location = new System.Drawing.Point(12, 262);
            labelControl10.Name = "labelControl10";
            labelControl10.Size = new System.Drawing.Size(106, 13);
            labelControl10.TabIndex = 0;
            labelControl10.Text = "Bütçe Mutabaka Yazısı";
            // 
            // textEditMailYaziButce
            // 
            textEditMailYaziButce.Location = new System.Drawing.Point(117, 258);
            textEditMailYaziButce.Name = "textEditMailYaziButce";
            textEditMailYaziButce.Size = new System.Drawing.Size(317, 20);
            textEditMailYaziButce.TabIndex = 9;
            // 
            // checkEditssl
            // 
            checkEditssl.Location = new System.Drawing.Point(264, 103);
            checkEditssl.Name = "checkEditssl";
            checkEditssl.Properties.Caption = "Ssl Kullan";
            checkEditssl.Size = new System.Drawing.Size(135, 19);
            checkEditssl.TabIndex = 3;
            // 
            // checkEditDEfaultCredeantial
            // 
            checkEditDEfaultCredeantial.Location = new System.Drawing.Point(264, 78);
            checkEditDEfaultCredeantial.Name = "checkEditDEfaultCredeantial";
            checkEditDEfaultCredeantial.Properties.Caption = "Use Default Creadential";
            checkEditDEfaultCredeantial.Size = new System.Drawing.Size(135, 19);
            checkEditDEfaultCredeantial.TabIndex = 3;
            // 
            // labelControl8
            // 
            labelControl8.Location = new System.Drawing.Point(12, 303);
            labelControl8.Name = "labelControl8";
            labelControl8.Size = new System.Drawing.Size(76, 13);
            labelControl8.TabIndex = 0;
            labelControl8.Text = "Web Musteri No";
            // 
            // textEditWebKullaniciAdi
            // 
            textEditWebKullaniciAdi.Location = new System.Drawing.Point(117, 300);
            textEditWebKullaniciAdi.Name = "textEditWebKullaniciAdi";
            textEditWebKullaniciAdi.Size = new System.Drawing.Size(217, 20);
            textEditWebKullaniciAdi.TabIndex = 10;
            // 
            // labelControl9
            // 
            labelControl9.Location = new System.Drawing.Point(12, 329);
            labelControl9.Name = "labelControl9";
            labelControl9.Size = new System.Drawing.Size(93, 13);
            labelControl9.TabIndex = 0;
            labelControl9.Text = "Web Musteri Parola";
            // 
            // textEditWebParola
            // 
            textEditWebParola.Location = new System.Drawing.Point(117, 326);
            textEditWebParola.Name = "textEditWebParola";
            textEditWebParola.Properties.PasswordChar = '*';
            textEditWebParola.Size = new System.Drawing.Size(141, 20);
            textEditWebParola.TabIndex = 11;
            // 
            // FormOnlineMutabakatParametreleri
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(443, 410);
            Controls.Add(checkEditDEfaultCredeantial);
            Controls.Add(checkEditssl);
            Controls.Add(simpleButtonKaydet);
            Controls.Add(textEditMailYaziButce);
            Controls.Add(labelControl10);
            Controls.Add(textEditMailYaziAnaBaBs);
            Controls.Add(labelControlbabs);
            Controls.Add(textEditMailYaziAna);
            Controls.Add(labelControlcari);
            Controls.Add(textEditMutabakatAdresi);
            Controls.Add(labelControl6);
            Controls.Add(textEditFirmaUnvani);
            Controls.Add(labelControl5);
            Controls.Add(textEditPort);
            Controls.Add(labelControl4);
            Controls.Add(textEditWebParola);
            Controls.Add(labelControl9);
            Controls.Add(textEditParola);
            Controls.Add(labelControl3);
            Controls.Add(textEditMailServer);
            Controls.Add(labelControl7);
            Controls.Add(textEditKullanici);
            Controls.Add(labelControl2);
            Controls.Add(textEditWebKullaniciAdi);
            Controls.Add(labelControl8);
            Controls.Add(textEditEmailAdres);
            Controls.Add(labelControl1);
            Name = "FormOnlineMutabakatParametreleri";
            Text = "Online Mutabakat Parametreleri";
            Load += new System.EventHandler(FormOnlineMutabakatParametreleri_Load);
            ((System.ComponentModel.ISupportInitialize)textEditEmailAdres.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditKullanici.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditParola.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditPort.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditFirmaUnvani.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditMutabakatAdresi.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditMailServer.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditMailYaziAna.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditMailYaziAnaBaBs.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditMailYaziButce.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditssl.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditDEfaultCredeantial.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditWebKullaniciAdi.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditWebParola.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
