/*
 * A dialog for picking message recipients. On load it lists accounts from two user tables as
 * "code- ( name )" entries and checks those whose key is in FormYeniMesaj.alicilar. Closing with
 * the button writes the checked keys back to that shared static array and sets
 * FormYeniMesaj.guncellemevar. Keys are compared by the result of stringislem.karekterekadar with
 * '-'.
 */
using DevExpress.XtraEditors;
using Kutuphanem;
using System;
using System.Windows.Forms;

namespace LanneDex.SatisOtomasyonSistemi
{
	public class FormMesajAlicilar : XtraForm
	{
		private CheckedListBox checkedListBox1;

		private Button buttonClose;

		private CheckBox checkBoxTumu;

		private DevExpress.XtraBars.FormAssistant formAssistant1;

		private System.ComponentModel.IContainer components = null;

		public FormMesajAlicilar()
		{
			this.InitializeComponent();
		}

		private void FrmMesajAlicilar_Load(object sender, EventArgs e)
		{
			// UNION ALL keeps duplicates, so an account found in both tables appears twice.
			string sqlquery = "SELECT KullaniciAdi+'- ( '+AdiSoyadi+' )' FROM " + FormMenu.SqlDatabaseName + ".DBO.Kullanicilar  UNION ALL  SELECT KODU+'- ( '+AD+' )' FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_KULLANICI  ";
			checkboxlistislem.checklistbox_sqldoldur_isim(this.checkedListBox1, sqlquery);
			// Null means nothing was chosen before, so no items start checked.
			if (FormYeniMesaj.alicilar != null)
			{
				for (int i = 0; i < FormYeniMesaj.alicilar.Length; i++)
				{
					string text = FormYeniMesaj.alicilar[i];
					// The inner loop does not stop at the first match, so every duplicate entry
					// with the same key is checked.
					for (int j = 0; j < this.checkedListBox1.Items.Count; j++)
					{
						string value = stringislem.karekterekadar(this.checkedListBox1.Items[j].ToString(), Convert.ToChar("-"));
						if (value == text)
						{
							this.checkedListBox1.SetItemChecked(j, true);
						}
					}
				}
			}
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			// Only this button writes back; closing the form any other way leaves alicilar
			// unchanged.
			string[] array = new string[this.checkedListBox1.CheckedItems.Count];
			for (int i = 0; i < this.checkedListBox1.CheckedItems.Count; i++)
			{
				array[i] = stringislem.karekterekadar(this.checkedListBox1.CheckedItems[i].ToString(), Convert.ToChar("-"));
			}
			FormYeniMesaj.alicilar = array;
			FormYeniMesaj.guncellemevar = true;
			base.Close();
		}

		private void checkBoxTumu_CheckedChanged(object sender, EventArgs e)
		{
			// Unchecking the box clears every item, including ones the user checked one by one.
			if (this.checkBoxTumu.Checked)
			{
				checkboxlistislem.check_tumunu_sec_temizle(this.checkedListBox1, true);
			}
			else
			{
				checkboxlistislem.check_tumunu_sec_temizle(this.checkedListBox1, false);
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

		private void InitializeComponent()
		{
			this.checkedListBox1 = new CheckedListBox();
			this.buttonClose = new Button();
			this.checkBoxTumu = new CheckBox();
			this.formAssistant1 = new DevExpress.XtraBars.FormAssistant();
			base.SuspendLayout();
			this.checkedListBox1.Anchor = (AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom);
			this.checkedListBox1.ForeColor = System.Drawing.Color.Black;
			this.checkedListBox1.FormattingEnabled = true;
			this.checkedListBox1.Location = new System.Drawing.Point(5, 2);
			this.checkedListBox1.Name = "checkedListBox1";
			this.checkedListBox1.Size = new System.Drawing.Size(295, 260);
			this.checkedListBox1.TabIndex = 0;
			this.buttonClose.Anchor = (AnchorStyles.Right | AnchorStyles.Bottom);
			this.buttonClose.Location = new System.Drawing.Point(225, 282);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.TabIndex = 1;
			this.buttonClose.Text = "Kapat";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
			this.checkBoxTumu.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
			this.checkBoxTumu.AutoSize = true;
			this.checkBoxTumu.Location = new System.Drawing.Point(5, 282);
			this.checkBoxTumu.Name = "checkBoxTumu";
			this.checkBoxTumu.Size = new System.Drawing.Size(84, 17);
			this.checkBoxTumu.TabIndex = 2;
			this.checkBoxTumu.Text = "Tümünü Seç";
			this.checkBoxTumu.UseVisualStyleBackColor = true;
			this.checkBoxTumu.CheckedChanged += new EventHandler(this.checkBoxTumu_CheckedChanged);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(306, 308);
			base.Controls.Add(this.checkBoxTumu);
			base.Controls.Add(this.buttonClose);
			base.Controls.Add(this.checkedListBox1);
			base.Name = "FormMesajAlicilar";
			this.Text = "Alıcılar";
			base.Load += new EventHandler(this.FrmMesajAlicilar_Load);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
