namespace LanneDex.Perakende {
    public partial class FormHuginOnlineEntegrasyon {
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.TextBox txtTcpPort;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox txtTCPIP;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtFiscalId;
        private System.Windows.Forms.RichTextBox txtLog;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing){
            if (disposing && components != null) {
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
            this.components = new System.ComponentModel.Container();
            this.simpleButtonBaglan = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.lblIP = new System.Windows.Forms.Label();
            this.txtTcpPort = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtTCPIP = new System.Windows.Forms.TextBox();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFiscalId = new System.Windows.Forms.TextBox();
            this.txtLog = new System.Windows.Forms.RichTextBox();
            this.simpleButtonTestBelgeBaslat = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonTestSatisYap = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonTestBelgeIptal = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonTestTamamla = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonTestOdemeAl = new DevExpress.XtraEditors.SimpleButton();
            this.cbxPaymentType = new System.Windows.Forms.ComboBox();
            this.cbxSubPayments = new System.Windows.Forms.ComboBox();
            this.btnRefreshCredit = new System.Windows.Forms.Button();
            this.lblPayIndx = new System.Windows.Forms.Label();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.simpleButtonzReport = new DevExpress.XtraEditors.SimpleButton();
            this.timerKapat = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // simpleButtonBaglan
            // 
            this.simpleButtonBaglan.Location = new System.Drawing.Point(388, 12);
            this.simpleButtonBaglan.Name = "simpleButtonBaglan";
            this.simpleButtonBaglan.Size = new System.Drawing.Size(107, 64);
            this.simpleButtonBaglan.TabIndex = 0;
            this.simpleButtonBaglan.Text = "Bağlan";
            this.simpleButtonBaglan.Click += new System.EventHandler(this.simpleButtonBaglan_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.tableLayoutPanel4);
            this.groupControl1.Location = new System.Drawing.Point(12, 8);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(185, 64);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "Bağlantı";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.lblIP, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.txtTcpPort, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.lblPort, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.txtTCPIP, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(2, 20);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(181, 42);
            this.tableLayoutPanel4.TabIndex = 5;
            // 
            // lblIP
            // 
            this.lblIP.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblIP.AutoSize = true;
            this.lblIP.Location = new System.Drawing.Point(33, 4);
            this.lblIP.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(24, 13);
            this.lblIP.TabIndex = 1;
            this.lblIP.Text = "IP :";
            // 
            // txtTcpPort
            // 
            this.txtTcpPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTcpPort.Location = new System.Drawing.Point(92, 23);
            this.txtTcpPort.Margin = new System.Windows.Forms.Padding(2);
            this.txtTcpPort.Name = "txtTcpPort";
            this.txtTcpPort.Size = new System.Drawing.Size(87, 21);
            this.txtTcpPort.TabIndex = 2;
            this.txtTcpPort.Text = "4444";
            // 
            // lblPort
            // 
            this.lblPort.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(28, 25);
            this.lblPort.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(34, 13);
            this.lblPort.TabIndex = 3;
            this.lblPort.Text = "Port :";
            // 
            // txtTCPIP
            // 
            this.txtTCPIP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTCPIP.Location = new System.Drawing.Point(92, 2);
            this.txtTCPIP.Margin = new System.Windows.Forms.Padding(2);
            this.txtTCPIP.Name = "txtTCPIP";
            this.txtTCPIP.Size = new System.Drawing.Size(87, 21);
            this.txtTCPIP.TabIndex = 0;
            this.txtTCPIP.Text = "127.0.0.1";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.tableLayoutPanel2);
            this.groupControl2.Location = new System.Drawing.Point(203, 10);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(181, 64);
            this.groupControl2.TabIndex = 2;
            this.groupControl2.Text = "Cihaz Id";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtFiscalId, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 20);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35.71429F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 64.28571F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(177, 42);
            this.tableLayoutPanel2.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(2, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(173, 15);
            this.label2.TabIndex = 6;
            this.label2.Text = "FISCAL ID :";
            // 
            // txtFiscalId
            // 
            this.txtFiscalId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFiscalId.Location = new System.Drawing.Point(2, 17);
            this.txtFiscalId.Margin = new System.Windows.Forms.Padding(2);
            this.txtFiscalId.Name = "txtFiscalId";
            this.txtFiscalId.Size = new System.Drawing.Size(173, 21);
            this.txtFiscalId.TabIndex = 5;
            this.txtFiscalId.Text = "FP11028289";
            // 
            // txtLog
            // 
            this.txtLog.BackColor = System.Drawing.Color.Black;
            this.txtLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLog.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtLog.ForeColor = System.Drawing.Color.White;
            this.txtLog.Location = new System.Drawing.Point(14, 79);
            this.txtLog.Margin = new System.Windows.Forms.Padding(2);
            this.txtLog.Name = "txtLog";
            this.txtLog.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.txtLog.Size = new System.Drawing.Size(481, 426);
            this.txtLog.TabIndex = 5;
            this.txtLog.Text = "";
            // 
            // simpleButtonTestBelgeBaslat
            // 
            this.simpleButtonTestBelgeBaslat.Location = new System.Drawing.Point(5, 23);
            this.simpleButtonTestBelgeBaslat.Name = "simpleButtonTestBelgeBaslat";
            this.simpleButtonTestBelgeBaslat.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonTestBelgeBaslat.TabIndex = 6;
            this.simpleButtonTestBelgeBaslat.Text = "Belge Başlat";
            this.simpleButtonTestBelgeBaslat.Click += new System.EventHandler(this.simpleButtonTestBelgeBaslat_Click);
            // 
            // simpleButtonTestSatisYap
            // 
            this.simpleButtonTestSatisYap.Location = new System.Drawing.Point(86, 23);
            this.simpleButtonTestSatisYap.Name = "simpleButtonTestSatisYap";
            this.simpleButtonTestSatisYap.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonTestSatisYap.TabIndex = 6;
            this.simpleButtonTestSatisYap.Text = "Satış Yap ";
            this.simpleButtonTestSatisYap.Click += new System.EventHandler(this.simpleButtonTestSatisYap_Click);
            // 
            // simpleButtonTestBelgeIptal
            // 
            this.simpleButtonTestBelgeIptal.Location = new System.Drawing.Point(167, 23);
            this.simpleButtonTestBelgeIptal.Name = "simpleButtonTestBelgeIptal";
            this.simpleButtonTestBelgeIptal.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonTestBelgeIptal.TabIndex = 6;
            this.simpleButtonTestBelgeIptal.Text = "BelgeIptal";
            this.simpleButtonTestBelgeIptal.Click += new System.EventHandler(this.simpleButtonTestBelgeIptal_Click);
            // 
            // simpleButtonTestTamamla
            // 
            this.simpleButtonTestTamamla.Location = new System.Drawing.Point(248, 23);
            this.simpleButtonTestTamamla.Name = "simpleButtonTestTamamla";
            this.simpleButtonTestTamamla.Size = new System.Drawing.Size(89, 23);
            this.simpleButtonTestTamamla.TabIndex = 7;
            this.simpleButtonTestTamamla.Text = "Belge Tamamla";
            this.simpleButtonTestTamamla.Click += new System.EventHandler(this.simpleButtonTestTamamla_Click);
            // 
            // simpleButtonTestOdemeAl
            // 
            this.simpleButtonTestOdemeAl.Location = new System.Drawing.Point(248, 52);
            this.simpleButtonTestOdemeAl.Name = "simpleButtonTestOdemeAl";
            this.simpleButtonTestOdemeAl.Size = new System.Drawing.Size(89, 23);
            this.simpleButtonTestOdemeAl.TabIndex = 8;
            this.simpleButtonTestOdemeAl.Text = "Ödeme Al";
            this.simpleButtonTestOdemeAl.Click += new System.EventHandler(this.simpleButtonTestOdemeAl_Click);
            // 
            // cbxPaymentType
            // 
            this.cbxPaymentType.FormattingEnabled = true;
            this.cbxPaymentType.Location = new System.Drawing.Point(5, 54);
            this.cbxPaymentType.Margin = new System.Windows.Forms.Padding(2);
            this.cbxPaymentType.Name = "cbxPaymentType";
            this.cbxPaymentType.Size = new System.Drawing.Size(76, 21);
            this.cbxPaymentType.TabIndex = 10;
            this.cbxPaymentType.SelectedIndexChanged += new System.EventHandler(this.cbxPaymentType_SelectedIndexChanged);
            // 
            // cbxSubPayments
            // 
            this.cbxSubPayments.FormattingEnabled = true;
            this.cbxSubPayments.Location = new System.Drawing.Point(86, 54);
            this.cbxSubPayments.Margin = new System.Windows.Forms.Padding(2);
            this.cbxSubPayments.Name = "cbxSubPayments";
            this.cbxSubPayments.Size = new System.Drawing.Size(131, 21);
            this.cbxSubPayments.TabIndex = 18;
            // 
            // btnRefreshCredit
            // 
            this.btnRefreshCredit.Location = new System.Drawing.Point(220, 54);
            this.btnRefreshCredit.Margin = new System.Windows.Forms.Padding(2);
            this.btnRefreshCredit.Name = "btnRefreshCredit";
            this.btnRefreshCredit.Size = new System.Drawing.Size(22, 21);
            this.btnRefreshCredit.TabIndex = 20;
            this.btnRefreshCredit.UseVisualStyleBackColor = true;
            this.btnRefreshCredit.Visible = false;
            // 
            // lblPayIndx
            // 
            this.lblPayIndx.AutoSize = true;
            this.lblPayIndx.Location = new System.Drawing.Point(83, 77);
            this.lblPayIndx.Name = "lblPayIndx";
            this.lblPayIndx.Size = new System.Drawing.Size(56, 13);
            this.lblPayIndx.TabIndex = 21;
            this.lblPayIndx.Text = "Para Birimi";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.simpleButtonzReport);
            this.groupControl3.Controls.Add(this.simpleButtonTestBelgeBaslat);
            this.groupControl3.Controls.Add(this.lblPayIndx);
            this.groupControl3.Controls.Add(this.simpleButtonTestSatisYap);
            this.groupControl3.Controls.Add(this.btnRefreshCredit);
            this.groupControl3.Controls.Add(this.simpleButtonTestBelgeIptal);
            this.groupControl3.Controls.Add(this.cbxSubPayments);
            this.groupControl3.Controls.Add(this.simpleButtonTestTamamla);
            this.groupControl3.Controls.Add(this.cbxPaymentType);
            this.groupControl3.Controls.Add(this.simpleButtonTestOdemeAl);
            this.groupControl3.Location = new System.Drawing.Point(14, 508);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(445, 96);
            this.groupControl3.TabIndex = 22;
            this.groupControl3.Text = "Test";
            // 
            // simpleButtonzReport
            // 
            this.simpleButtonzReport.Location = new System.Drawing.Point(343, 23);
            this.simpleButtonzReport.Name = "simpleButtonzReport";
            this.simpleButtonzReport.Size = new System.Drawing.Size(85, 23);
            this.simpleButtonzReport.TabIndex = 22;
            this.simpleButtonzReport.Text = "Z Raporu Al";
            this.simpleButtonzReport.Click += new System.EventHandler(this.simpleButtonzReport_Click);
            // 
            // timerKapat
            // 
            this.timerKapat.Interval = 20000;
            this.timerKapat.Tick += new System.EventHandler(this.timerKapat_Tick);
            // 
            // FormHuginOnlineEntegrasyon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(497, 616);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.txtLog);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.simpleButtonBaglan);
            this.Name = "FormHuginOnlineEntegrasyon";
            this.Text = "Hugin Online Entegrasyon";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormHuginOnlineEntegrasyon_FormClosing);
            this.Load += new System.EventHandler(this.FormHuginOnlineEntegrasyon_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButtonBaglan;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonTestBelgeBaslat;
        private DevExpress.XtraEditors.SimpleButton simpleButtonTestSatisYap;
        private DevExpress.XtraEditors.SimpleButton simpleButtonTestBelgeIptal;
        private DevExpress.XtraEditors.SimpleButton simpleButtonTestTamamla;
        private DevExpress.XtraEditors.SimpleButton simpleButtonTestOdemeAl;
        private System.Windows.Forms.ComboBox cbxPaymentType;
        private System.Windows.Forms.ComboBox cbxSubPayments;
        private System.Windows.Forms.Button btnRefreshCredit;
        private System.Windows.Forms.Label lblPayIndx;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private System.Windows.Forms.Timer timerKapat;
        private DevExpress.XtraEditors.SimpleButton simpleButtonzReport;
    }
}
