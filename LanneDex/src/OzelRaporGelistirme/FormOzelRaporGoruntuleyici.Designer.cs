namespace LanneDex.OzelRaporGelistirme
{
    partial class FormOzelRaporGoruntuleyici
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.formAssistant1 = new DevExpress.XtraBars.FormAssistant();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.listBoxControl1 = new DevExpress.XtraEditors.ListBoxControl();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            this.labelControl1.Location = new System.Drawing.Point(12, 14);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Durum";
            this.progressBarControl1.Location = new System.Drawing.Point(12, 33);
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Size = new System.Drawing.Size(290, 22);
            this.listBoxControl1.Location = new System.Drawing.Point(12, 61);
            this.listBoxControl1.Name = "listBoxControl1";
            this.listBoxControl1.Size = new System.Drawing.Size(290, 149);
            this.simpleButtonClose.Location = new System.Drawing.Point(227, 216);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonClose.Text = "Kapat";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            this.ClientSize = new System.Drawing.Size(307, 245);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.labelControl1, this.progressBarControl1, this.listBoxControl1, this.simpleButtonClose });
            this.Name = "FormOzelRaporGoruntuleyici";
            this.Text = "Özel Rapor Görüntüleyici";
            this.Load += new System.EventHandler(this.FormMailGonderici_Load);
            this.ResumeLayout(false);
        }
    }
}
