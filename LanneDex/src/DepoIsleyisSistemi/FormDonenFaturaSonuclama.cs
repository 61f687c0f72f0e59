/*
 * A dialog that records what happened to one invoice or dispatch note that came back undelivered,
 * identified by gelenid. On load it reads that row from TBL_DEPO_DONENFATURALAR and fills the
 * read-only header boxes plus the editable reason, description and result. It also fills the
 * replacement-document lookup from the STFICHE or INVOICE table, chosen by the row's IRSALIYE
 * flag. Saving writes the four editable values back by ID, may also update the linked shipment
 * detail, refreshes the open list form and closes this dialog.
 */
namespace LanneDex.DepoIsleyisSistemi
{
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public class FormDonenFaturaSonuclama : XtraForm
    {
        private ComboBox comboBoxSonuc;
        private ComboBox comboBoxTeslimedememenedeni;
        /// <summary>
        /// ID of the TBL_DEPO_DONENFATURALAR row that both load and save use, so the caller must
        /// set it before the form is shown.
        /// </summary>
        public int gelenid;
        private GridColumn gridColumn1;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private IContainer components = null;
        private FormAssistant formAssistant1;
        private GridLookUpEdit gridLookUpEditFatura;
        private GridView gridView2;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label labelyenifatura;
        private Panel panel1;
        private SimpleButton simpleButtonKaydet;
        private TextBox textBoxAciklama;
        private TextBox textBoxcarihesap;
        private TextBox textBoxFaturaNo;
        private TextBox textBoxTarih;

        public FormDonenFaturaSonuclama()
        {
            this.InitializeComponent();
            // This sets the UI culture of the whole calling thread, not just this form, and it
            // stays in effect after the dialog closes.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("tr");
        }

        private void comboBoxSonuc_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 2 is "İptal Edildi Yerine Yeni Fatura Düzenlendi.", the one result that shows
            // the replacement lookup. Hiding the lookup does not clear its EditValue, so a
            // replacement chosen earlier is still saved.
            if (this.comboBoxSonuc.SelectedIndex == 2)
            {
                this.gridLookUpEditFatura.Visible = true;
                this.labelyenifatura.Visible = true;
            }
            else
            {
                this.gridLookUpEditFatura.Visible = false;
                this.labelyenifatura.Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FrmDonenFaturaSonuclama_Load(object sender, EventArgs e)
        {
            // Selecting index 0 raises SelectedIndexChanged, which hides the lookup. It also
            // leaves "Bekliyor.." as the result for rows whose SONUC is empty.
            this.comboBoxSonuc.SelectedIndex = 0;
            DataTable table = new DataTable();
            string commandText = "SELECT  ";
            // The code below reads the columns by position, so their order must stay NO, TARIH,
            // CARI, NEDEN, ACIKLAMA, SONUC, YERINEDUZENLENENFATURALOGREF, IRSALIYE (0 to 7). When
            // IRSALIYE=1, number, date and account come from STFICHE; otherwise they come from
            // INVOICE.
            commandText = 
                commandText + " [NO]=CASE WHEN IRSALIYE=1 THEN (SELECT FICHENO FROM  LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WHERE LOGICALREF=DET.FATURALOGREF ) ELSE  (SELECT FICHENO FROM  LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE LOGICALREF=DET.FATURALOGREF ) END," + 
                " [TARIH]= CASE WHEN IRSALIYE=1 THEN  (SELECT DATE_ FROM  LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WHERE LOGICALREF=DET.FATURALOGREF )  ELSE (SELECT DATE_ FROM  LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE LOGICALREF=DET.FATURALOGREF ) END ," + 
                " [CARI]=CASE WHEN IRSALIYE=1 THEN  (SELECT DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE LOGICALREF =(SELECT CLIENTREF FROM  LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WHERE LOGICALREF=DET.FATURALOGREF )) ELSE (SELECT DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE LOGICALREF =(SELECT CLIENTREF FROM  LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE LOGICALREF=DET.FATURALOGREF )) END , " + 
                " NEDEN,ACIKLAMA,SONUC,YERINEDUZENLENENFATURALOGREF,IRSALIYE " + 
                " FROM " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_DONENFATURALAR DET WHERE TUR=1 AND ID=" + this.gelenid;
            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(table, commandText);
            // If no row matches gelenid, every field stays empty and the lookup gets no data
            // source.
            if (table.Rows.Count > 0)
            {
                DataTable table2 = new DataTable();
                // Index 7 is IRSALIYE, compared as text, so only the value 1 selects the
                // dispatch-note branch.
                if (table.Rows[0][7].ToString() == "1")
                {
                    this.labelyenifatura.Text = "Yeni İrsaliye";
                    // Candidate replacements are non-cancelled STFICHE rows with TRCODE=8, sorted
                    // by date and then number.
                    Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(table2, "SELECT LOGICALREF,[TARIH]=DATE_,[FISNO]=FICHENO,[CARI]=(SELECT DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE LOGICALREF =INV.CLIENTREF),[TUTAR]=TRNET FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE INV  WHERE CANCELLED=0 AND TRCODE=8 ORDER BY DATE_,FICHENO");
                }
                else
                {
                    this.labelyenifatura.Text = "Yeni Fatura";
                    // This is the same candidate query run against the INVOICE table.
                    Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(table2, "SELECT LOGICALREF,[TARIH]=DATE_,[FISNO]=FICHENO,[CARI]=(SELECT DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE LOGICALREF =INV.CLIENTREF),[TUTAR]=TRNET FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE  INV  WHERE CANCELLED=0 AND TRCODE=8 ORDER BY DATE_,FICHENO");
                }
                this.gridLookUpEditFatura.Properties.DataSource = table2;
                this.gridLookUpEditFatura.Properties.DisplayMember = "FISNO";
                this.gridLookUpEditFatura.Properties.ValueMember = "LOGICALREF";
                this.textBoxAciklama.Text = table.Rows[0][4].ToString();
                this.textBoxFaturaNo.Text = table.Rows[0][0].ToString();
                this.textBoxTarih.Text = table.Rows[0][1].ToString();
                this.textBoxcarihesap.Text = table.Rows[0][2].ToString();
                // The reason combo accepts free text, so a stored reason that is not in its item
                // list still appears.
                this.comboBoxTeslimedememenedeni.Text = table.Rows[0][3].ToString();
                // The result combo is a DropDownList, so setting Text selects the matching item. A
                // stored index-2 result raises the change event and shows the lookup.
                if (table.Rows[0][5].ToString() != "")
                {
                    this.comboBoxSonuc.Text = table.Rows[0][5].ToString();
                }
                // The stored reference is assigned as a string, matched against the LOGICALREF
                // value member.
                this.gridLookUpEditFatura.EditValue = table.Rows[0][6].ToString();
            }
        }
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.textBoxFaturaNo = new TextBox();
            this.label2 = new Label();
            this.textBoxTarih = new TextBox();
            this.label3 = new Label();
            this.textBoxcarihesap = new TextBox();
            this.panel1 = new Panel();
            this.gridLookUpEditFatura = new GridLookUpEdit();
            this.gridView2 = new GridView();
            this.gridColumn4 = new GridColumn();
            this.gridColumn5 = new GridColumn();
            this.gridColumn1 = new GridColumn();
            this.gridColumn6 = new GridColumn();
            this.textBoxAciklama = new TextBox();
            this.comboBoxSonuc = new ComboBox();
            this.comboBoxTeslimedememenedeni = new ComboBox();
            this.labelyenifatura = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.simpleButtonKaydet = new SimpleButton();
            this.formAssistant1 = new FormAssistant();
            this.panel1.SuspendLayout();
            this.gridLookUpEditFatura.Properties.BeginInit();
            this.gridView2.BeginInit();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x36, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Fatura No";
            this.textBoxFaturaNo.Location = new System.Drawing.Point(0x45, 12);
            this.textBoxFaturaNo.Name = "textBoxFaturaNo";
            this.textBoxFaturaNo.ReadOnly = true;
            this.textBoxFaturaNo.Size = new System.Drawing.Size(0xa6, 20);
            this.textBoxFaturaNo.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 0x29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x1f, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Tarih";
            this.textBoxTarih.Location = new System.Drawing.Point(0x45, 0x26);
            this.textBoxTarih.Name = "textBoxTarih";
            this.textBoxTarih.ReadOnly = true;
            this.textBoxTarih.Size = new System.Drawing.Size(0xa6, 20);
            this.textBoxTarih.TabIndex = 1;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 0x43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0x3b, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Cari Hesap";
            this.textBoxcarihesap.Location = new System.Drawing.Point(0x45, 0x40);
            this.textBoxcarihesap.Name = "textBoxcarihesap";
            this.textBoxcarihesap.ReadOnly = true;
            this.textBoxcarihesap.Size = new System.Drawing.Size(0x196, 20);
            this.textBoxcarihesap.TabIndex = 1;
            this.panel1.BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            this.panel1.Controls.Add(this.gridLookUpEditFatura);
            this.panel1.Controls.Add(this.textBoxAciklama);
            this.panel1.Controls.Add(this.comboBoxSonuc);
            this.panel1.Controls.Add(this.comboBoxTeslimedememenedeni);
            this.panel1.Controls.Add(this.labelyenifatura);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Location = new System.Drawing.Point(0x43, 0x6c);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(0x198, 0xa7);
            this.panel1.TabIndex = 2;
            this.gridLookUpEditFatura.Location = new System.Drawing.Point(0x9c, 0x88);
            this.gridLookUpEditFatura.Name = "gridLookUpEditFatura";
            this.gridLookUpEditFatura.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.gridLookUpEditFatura.Properties.NullText = "";
            this.gridLookUpEditFatura.Properties.View = this.gridView2;
            this.gridLookUpEditFatura.Size = new System.Drawing.Size(0xf5, 20);
            this.gridLookUpEditFatura.TabIndex = 0x2c;
            this.gridView2.Columns.AddRange(new GridColumn[] { this.gridColumn4, this.gridColumn5, this.gridColumn1, this.gridColumn6 });
            this.gridView2.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ShowAutoFilterRow = true;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridColumn4.Caption = "Fiş No";
            this.gridColumn4.FieldName = "FISNO";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 0;
            this.gridColumn5.Caption = "Tarih";
            this.gridColumn5.DisplayFormat.FormatString = "d";
            this.gridColumn5.DisplayFormat.FormatType = FormatType.DateTime;
            this.gridColumn5.FieldName = "TARIH";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 1;
            this.gridColumn1.Caption = "Cari Hesap";
            this.gridColumn1.FieldName = "CARI";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 3;
            this.gridColumn6.Caption = "Tutar";
            this.gridColumn6.FieldName = "TUTAR";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 2;
            this.textBoxAciklama.Location = new System.Drawing.Point(0x9c, 0x31);
            this.textBoxAciklama.Multiline = true;
            this.textBoxAciklama.Name = "textBoxAciklama";
            this.textBoxAciklama.Size = new System.Drawing.Size(0xf6, 0x34);
            this.textBoxAciklama.TabIndex = 2;
            this.comboBoxSonuc.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSonuc.FormattingEnabled = true;
            this.comboBoxSonuc.Items.AddRange(new object[] { "Bekliyor..", "İptal Edildi.", "İptal Edildi Yerine Yeni Fatura Düzenlendi.", "Plasiyer İle Gönderildi.", "Bir sonraki sevkiyatta teslim edilecek." });
            this.comboBoxSonuc.Location = new System.Drawing.Point(0x9c, 0x6b);
            this.comboBoxSonuc.Name = "comboBoxSonuc";
            this.comboBoxSonuc.Size = new System.Drawing.Size(0xf6, 0x15);
            this.comboBoxSonuc.TabIndex = 1;
            this.comboBoxSonuc.SelectedIndexChanged += new EventHandler(this.comboBoxSonuc_SelectedIndexChanged);
            this.comboBoxTeslimedememenedeni.FormattingEnabled = true;
            this.comboBoxTeslimedememenedeni.Items.AddRange(new object[] { "Siparişim Yok.", "Hatalı Fatura.", "İçinde Yanlış Ürünler Var.", "İçinde Eksik Ürün Olduğundan.", "Barkod Okumuyor.", "Müşteri Yerinde Yok.", "Geç Teslim Edildiğinden.", "Sevkiyatta Yetişmedi.", "Bazı Ürünlerde Siparişim Yok.", "Plasiyer Emriyle Sevk İptali.", "Muhasebe Emri İle Sevk İptali.", "Yönetim Emri İle Sevk İptali.", "Diğer." });
            this.comboBoxTeslimedememenedeni.Location = new System.Drawing.Point(0x9c, 13);
            this.comboBoxTeslimedememenedeni.Name = "comboBoxTeslimedememenedeni";
            this.comboBoxTeslimedememenedeni.Size = new System.Drawing.Size(0xf6, 0x15);
            this.comboBoxTeslimedememenedeni.TabIndex = 1;
            this.labelyenifatura.AutoSize = true;
            this.labelyenifatura.Location = new System.Drawing.Point(12, 0x8b);
            this.labelyenifatura.Name = "labelyenifatura";
            this.labelyenifatura.Size = new System.Drawing.Size(0x3d, 13);
            this.labelyenifatura.TabIndex = 0;
            this.labelyenifatura.Text = "Yeni Fatura";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 110);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(0x26, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Sonuç";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 0x31);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0x55, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Detaylı Açıklama";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 0x10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0x7c, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Teslim Edememe Nedeni";
            this.simpleButtonKaydet.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.simpleButtonKaydet.Location = new System.Drawing.Point(400, 0x11a);
            this.simpleButtonKaydet.Name = "simpleButtonKaydet";
            this.simpleButtonKaydet.Size = new System.Drawing.Size(0x4b, 0x25);
            this.simpleButtonKaydet.TabIndex = 3;
            this.simpleButtonKaydet.Text = "Kaydet";
            this.simpleButtonKaydet.Click += new EventHandler(this.simpleButtonKaydet_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(480, 0x144);
            base.Controls.Add(this.simpleButtonKaydet);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.textBoxcarihesap);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.textBoxTarih);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.textBoxFaturaNo);
            base.Controls.Add(this.label1);
            base.Name = "FrmDonenFaturaSonuclama";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Teslim Edilemeyen Faturalar";
            base.Load += new EventHandler(this.FrmDonenFaturaSonuclama_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gridLookUpEditFatura.Properties.EndInit();
            this.gridView2.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void simpleButtonKaydet_Click(object sender, EventArgs e)
        {
            // The reason is the one required field; description and result may be empty.
            if (this.comboBoxTeslimedememenedeni.Text == "")
            {
                Kutuphanem.messageboxlarım.hata_mesaj("Teslim Edilmeme Nedeni Boş Olamaz!", "Dikkat");
            }
            else
            {
                SqlCommand command = new SqlCommand();
                command.CommandText = "UPDATE " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_DONENFATURALAR SET NEDEN=@P1,ACIKLAMA=@P2,SONUC=@P3,YERINEDUZENLENENFATURALOGREF=@P4 WHERE ID=@P99";
                command.Parameters.Add("@P1", SqlDbType.VarChar).Value = this.comboBoxTeslimedememenedeni.Text;
                command.Parameters.Add("@P2", SqlDbType.VarChar).Value = this.textBoxAciklama.Text;
                command.Parameters.Add("@P3", SqlDbType.VarChar).Value = this.comboBoxSonuc.Text;
                // 0 stands for no replacement. For example, an empty lookup stores 0, while an
                // EditValue of "1234" stores 1234.
                int num = 0;
                if ((this.gridLookUpEditFatura.EditValue != null) && (this.gridLookUpEditFatura.EditValue.ToString() != ""))
                {
                    num = Convert.ToInt32(this.gridLookUpEditFatura.EditValue.ToString());
                }
                command.Parameters.Add("@P4", SqlDbType.Int).Value = num;
                command.Parameters.Add("@P99", SqlDbType.Int).Value = this.gelenid;
                if (Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne_islem_durumu(command, true))
                {
                    // Index 4 is "Bir sonraki sevkiyatta teslim edilecek.". Only after the main
                    // update succeeds, it sets TESLIMDURUMU=2 on the shipment detail row linked
                    // through SEVKIYATDETAYID. The result of this second update is not checked.
                    if (this.comboBoxSonuc.SelectedIndex == 4)
                    {
                        Kutuphanem.sqlsorgularım.sqlKomutCalistir_DurumGetir("UPDATE " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_SEVKIYATLARDETAY SET TESLIMDURUMU=2 WHERE ID IN( SELECT SEVKIYATDETAYID FROM " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_DONENFATURALAR WHERE ID=" + this.gelenid.ToString() + ") ", true);
                    }
                    // The list form is found by its Name and reloaded so it shows the new result
                    // before this dialog closes.
                    FormDonenFaturalar openForm = (FormDonenFaturalar) Application.OpenForms["FrmDonenFaturalar"];
                    openForm.listele();
                    base.Close();
                }
            }
        }
    }
}
