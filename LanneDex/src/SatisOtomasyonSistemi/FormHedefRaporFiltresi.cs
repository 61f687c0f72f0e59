/*
 * Collects the filter options for a target report and then hands off to one of two report
 * routines. On load it picks Logo or Netsis mode from FormMenu.TicariProgramTuru. It then fills
 * the company and period boxes, sets the year and month to today and sets the target type to its
 * first entry. It also fills a code range with the lowest and highest code read from that system's
 * tables. Changing the month or the checkbox shows, hides, enables or disables the related inputs.
 * Btn_raporla then runs the report style picked by the radio buttons.
 */
using DevExpress.Spreadsheet;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using static System.String;

namespace LanneDex.SatisOtomasyonSistemi
{
    public partial class FormHedefRaporFiltresi : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Load sets these two flags as opposites, so after it runs exactly one of them is true and
        /// it chooses which queries and labels are used.
        /// </summary>
        bool Logoraporu;
        bool Netsisraporu;


        internal System.Windows.Forms.GroupBox GroupBox5;
        internal System.Windows.Forms.ComboBox ComboBox_hedef_tur;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.CheckBox CheckBox_ana;
        internal System.Windows.Forms.CheckBox CheckBox_diger;
        internal System.Windows.Forms.GroupBox GroupBox4;
        internal System.Windows.Forms.TextBox Text_stkodbit;
        internal System.Windows.Forms.TextBox Text_stkodbas;
        internal System.Windows.Forms.CheckBox CheckBox_satisolmayan_st_listele;
        internal System.Windows.Forms.Button Btn_raporla;
        internal System.Windows.Forms.RadioButton RadioBtn_cr_rapor;
        internal System.Windows.Forms.RadioButton RadioBtn_tablo_rapor;
        internal System.Windows.Forms.DateTimePicker DateTimePicker_bittarih;
        internal System.Windows.Forms.GroupBox GroupBox3;
        internal System.Windows.Forms.GroupBox GroupBox2;
        internal System.Windows.Forms.RadioButton Radiobtn_urune_gore;
        internal System.Windows.Forms.RadioButton RadioBtn_satistems_gore;
        private DevExpress.XtraBars.FormAssistant formAssistant1;
        internal System.Windows.Forms.ComboBox ComboBox_yil;
        internal System.Windows.Forms.ComboBox ComboBox_ay;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Label Label_tarih;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.TextBox Text_donemno1;
        internal System.Windows.Forms.TextBox Text_sirketno1;
        internal System.Windows.Forms.DateTimePicker DateTimePicker_bastarih;
        internal System.Windows.Forms.PictureBox PictureBox1;
        internal System.Windows.Forms.RadioButton radioButtonAnaTotal;
        private System.ComponentModel.IContainer components = null;

        public FormHedefRaporFiltresi()
        {
            InitializeComponent();
        }

        private void Btn_raporla_Click(object sender, EventArgs e)
        {
            // Only the RadioBtn_cr_rapor choice goes to raporlaCrreport; every other state, even
            // one where no radio is checked, falls through to raporlaTabloya.
            if (RadioBtn_cr_rapor.Checked == true)
                raporlaCrreport();
            else
                raporlaTabloya();
        }


        private void ComboBox_ay_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Load sets SelectedIndex to Month - 1, which is always 0 to 11, so index 12 is never
            // the default and is the only entry that shows the start and end date pickers.
            if (ComboBox_ay.SelectedIndex == 12)
            {
                Label_tarih.Visible = true;
                DateTimePicker_bastarih.Visible = true;
                DateTimePicker_bittarih.Visible = true;
            }
            else
            {
                Label_tarih.Visible = false;
                DateTimePicker_bastarih.Visible = false;
                DateTimePicker_bittarih.Visible = false;
            }
        }

        private void FrmHedefRaporFiltresi_Load(object sender, EventArgs e)
        {
            // Values 1 and 2 select Logo mode; any other value, including 0, selects Netsis.
            if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
            {
                Netsisraporu = false;
                Logoraporu = true;
            }
            else
            {
                Netsisraporu = true;
                Logoraporu = false;
            }

            if (Logoraporu == true)
            {
                this.Text_sirketno1.Text = FormMenu.SirketNo;
                this.Text_donemno1.Text = FormMenu.BolumNo;
            }
            if (Netsisraporu == true)
            {
                // In Netsis mode the first box holds the database name rather than a company
                // number, and its label is changed to match.
                this.Label9.Text = "Şubeler";
                this.Text_sirketno1.Text = FormMenu.TicariSqlDatabaseName;
                this.Text_donemno1.Text = FormMenu.BolumNo;
            }

            this.ComboBox_yil.Text = System.DateTime.Today.Year.ToString();
            // For example, in March Month is 3, so the month combo opens at index 2.
            this.ComboBox_ay.SelectedIndex = System.DateTime.Today.Month - 1;


            this.ComboBox_hedef_tur.SelectedIndex = 0;

            if (Logoraporu == true)
            {
                // Sorting CODE ascending here and descending in the next query, each with TOP 1,
                // gives the lowest and highest code of LG_SLSMAN rows with ACTIVE=0 for the firm.
                // Convert.ToInt32 throws if SirketNo is not numeric text.
                this.Text_stkodbas.Text = Kutuphanem.sqlsorgularım.sqloku_sorgu("SELECT TOP 1 CODE FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WHERE FIRMNR=" + Convert.ToInt32(FormMenu.SirketNo) + " AND ACTIVE=0  ORDER BY CODE ", false);

                this.Text_stkodbit.Text = Kutuphanem.sqlsorgularım.sqloku_sorgu("SELECT TOP 1 CODE FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WHERE FIRMNR=" + Convert.ToInt32(FormMenu.SirketNo) + " AND ACTIVE=0  ORDER BY CODE DESC ", false);
            }
            if (Netsisraporu == true)
            {
                // Codes come from rows whose SUBE_KODU is the current BolumNo or -1. BolumNo is
                // pasted directly into the IN list, so it must be text that SQL accepts there.
                this.Text_stkodbas.Text = Kutuphanem.sqlsorgularım.sqloku_sorgu("SELECT TOP 1 PLASIYER_KODU FROM TBLCARIPLASIYER WHERE SUBE_KODU IN(" + FormMenu.BolumNo + ",-1) ORDER BY PLASIYER_KODU ", true);

                this.Text_stkodbit.Text = Kutuphanem.sqlsorgularım.sqloku_sorgu("SELECT TOP 1 PLASIYER_KODU FROM TBLCARIPLASIYER WHERE SUBE_KODU IN(" + FormMenu.BolumNo + ",-1) ORDER BY PLASIYER_KODU DESC", true);
            }
        }

        private void CheckBox_satisolmayan_st_listele_CheckedChanged(object sender, EventArgs e)
        {
            // The code range boxes can only be edited while this checkbox is checked; unchecking
            // it disables them but keeps their text.
            if (this.CheckBox_satisolmayan_st_listele.Checked == true)
            {
                this.Text_stkodbas.Enabled = true;
                this.Text_stkodbit.Enabled = true;
            }
            else
            {
                this.Text_stkodbas.Enabled = false;
                this.Text_stkodbit.Enabled = false;
            }
        }
    }
}
