namespace LanneDex.Raporlama_Sistemi.Allenor
{
    partial class FormCariHesapDetayliRiskAnalizi
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCariHesapDetayliRiskAnalizi));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditCaribas = new DevExpress.XtraEditors.ButtonEdit();
            this.buttonEditCariBit = new DevExpress.XtraEditors.ButtonEdit();
            this.buttonEditCariGrup = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.buttonEdiCariKod1bas = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditCariPlasiyer = new DevExpress.XtraEditors.ButtonEdit();
            this.simpleButtonRaporla = new DevExpress.XtraEditors.SimpleButton();
            this.buttonEditkod1bitis = new DevExpress.XtraEditors.ButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditCaribas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditCariBit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditCariGrup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdiCariKod1bas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditCariPlasiyer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditkod1bitis.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 23);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(40, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Cari Kod";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 49);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(51, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Cari Grubu";
            // 
            // buttonEditCaribas
            // 
            this.buttonEditCaribas.Location = new System.Drawing.Point(109, 20);
            this.buttonEditCaribas.Name = "buttonEditCaribas";
            this.buttonEditCaribas.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditCaribas.Size = new System.Drawing.Size(100, 20);
            this.buttonEditCaribas.TabIndex = 0;
            this.buttonEditCaribas.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditCaribas_ButtonClick);
            // 
            // buttonEditCariBit
            // 
            this.buttonEditCariBit.Location = new System.Drawing.Point(215, 20);
            this.buttonEditCariBit.Name = "buttonEditCariBit";
            this.buttonEditCariBit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditCariBit.Size = new System.Drawing.Size(100, 20);
            this.buttonEditCariBit.TabIndex = 1;
            this.buttonEditCariBit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditCariBit_ButtonClick);
            // 
            // buttonEditCariGrup
            // 
            this.buttonEditCariGrup.Location = new System.Drawing.Point(109, 46);
            this.buttonEditCariGrup.Name = "buttonEditCariGrup";
            this.buttonEditCariGrup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditCariGrup.Size = new System.Drawing.Size(100, 20);
            this.buttonEditCariGrup.TabIndex = 2;
            this.buttonEditCariGrup.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditCariGrup_ButtonClick);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 75);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(49, 13);
            this.labelControl3.TabIndex = 1;
            this.labelControl3.Text = "Cari Kod 1";
            // 
            // buttonEdiCariKod1bas
            // 
            this.buttonEdiCariKod1bas.EditValue = "1010";
            this.buttonEdiCariKod1bas.Location = new System.Drawing.Point(109, 72);
            this.buttonEdiCariKod1bas.Name = "buttonEdiCariKod1bas";
            this.buttonEdiCariKod1bas.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdiCariKod1bas.Size = new System.Drawing.Size(100, 20);
            this.buttonEdiCariKod1bas.TabIndex = 3;
            this.buttonEdiCariKod1bas.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdiCariKod1_ButtonClick);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(12, 101);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(92, 13);
            this.labelControl4.TabIndex = 1;
            this.labelControl4.Text = "Cari Hesap Plasiyer";
            // 
            // buttonEditCariPlasiyer
            // 
            this.buttonEditCariPlasiyer.Location = new System.Drawing.Point(109, 98);
            this.buttonEditCariPlasiyer.Name = "buttonEditCariPlasiyer";
            this.buttonEditCariPlasiyer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditCariPlasiyer.Size = new System.Drawing.Size(100, 20);
            this.buttonEditCariPlasiyer.TabIndex = 5;
            this.buttonEditCariPlasiyer.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditCariPlasiyer_ButtonClick);
            // 
            // simpleButtonRaporla
            // 
            this.simpleButtonRaporla.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonRaporla.ImageOptions.Image")));
            this.simpleButtonRaporla.Location = new System.Drawing.Point(109, 137);
            this.simpleButtonRaporla.Name = "simpleButtonRaporla";
            this.simpleButtonRaporla.Size = new System.Drawing.Size(100, 37);
            this.simpleButtonRaporla.TabIndex = 6;
            this.simpleButtonRaporla.Text = "Raporla";
            this.simpleButtonRaporla.Click += new System.EventHandler(this.simpleButtonRaporla_Click);
            // 
            // buttonEditkod1bitis
            // 
            this.buttonEditkod1bitis.EditValue = "1100";
            this.buttonEditkod1bitis.Location = new System.Drawing.Point(215, 72);
            this.buttonEditkod1bitis.Name = "buttonEditkod1bitis";
            this.buttonEditkod1bitis.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditkod1bitis.Size = new System.Drawing.Size(100, 20);
            this.buttonEditkod1bitis.TabIndex = 4;
            this.buttonEditkod1bitis.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditkod1bitis_ButtonClick);
            this.buttonEditkod1bitis.EditValueChanged += new System.EventHandler(this.buttonEditkod1bitis_EditValueChanged);
            // 
            // FormCariHesapDetayliRiskAnalizi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 186);
            this.Controls.Add(this.simpleButtonRaporla);
            this.Controls.Add(this.buttonEditCariBit);
            this.Controls.Add(this.buttonEditCariPlasiyer);
            this.Controls.Add(this.buttonEditkod1bitis);
            this.Controls.Add(this.buttonEdiCariKod1bas);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.buttonEditCariGrup);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.buttonEditCaribas);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Name = "FormCariHesapDetayliRiskAnalizi";
            this.Text = "Cari Hesap Detaylı Risk Analizi";
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditCaribas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditCariBit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditCariGrup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdiCariKod1bas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditCariPlasiyer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditkod1bitis.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ButtonEdit buttonEditCaribas;
        private DevExpress.XtraEditors.ButtonEdit buttonEditCariBit;
        private DevExpress.XtraEditors.ButtonEdit buttonEditCariGrup;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ButtonEdit buttonEdiCariKod1bas;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ButtonEdit buttonEditCariPlasiyer;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRaporla;
        private DevExpress.XtraEditors.ButtonEdit buttonEditkod1bitis;
    }
}
