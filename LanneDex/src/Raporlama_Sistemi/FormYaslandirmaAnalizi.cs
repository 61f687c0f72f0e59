/*
 * A DevExpress form that holds the controls for a report screen and handles its two buttons. The
 * close button closes the form. The report button disables itself, then runs one of five report
 * routines, chosen by whichever of five radio buttons is checked. Those checks run in a fixed
 * order, and at most one routine runs per click.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Kutuphanem;
using System.Data.SqlClient;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormYaslandirmaAnalizi : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraBars.FormAssistant formAssistant1;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRaporla;
        private System.Windows.Forms.RadioButton radioButtonvade;
        private System.Windows.Forms.RadioButton radioButtonIslem;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonKapat;
        private DevExpress.XtraEditors.CheckEdit checkEditKapanmamisKapat;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDetayExcelKaydet;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDetayYaz;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textEditAktifFirma;
        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.CheckEdit checkEditGecenyildaRaporla;
        private System.Windows.Forms.RadioButton radioButtonIslemKapatmalariDikkateAlma;
        private System.Windows.Forms.RadioButton radioButtonIslemTarihineGore6Aylik;
        private System.Windows.Forms.RadioButton radioButtonVadeTarihineGore6Aylik;
        Kutuphanem.IniFile dosya_in = new Kutuphanem.IniFile();
        private System.ComponentModel.IContainer components = null;
        public FormYaslandirmaAnalizi()
        {

            // The control fields have no initializers, so they stay null until InitializeComponent
            // assigns them, and both click handlers depend on that.
            InitializeComponent();
        }
        private void simpleButtonKapat_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void simpleButtonRaporla_Click(object sender, EventArgs e)
        {
            // The button is disabled before any routine starts, so a second click cannot start
            // another report while this one is running; this handler never re-enables it.
            simpleButtonRaporla.Enabled = false;
            // The branches are tested top to bottom and only the first checked button counts. For
            // example, if both radioButtonIslem and radioButtonvade were checked, only
            // IslemTarihiRaporla would run.
            if (radioButtonIslem.Checked == true)
            {
                IslemTarihiRaporla();
            }
            else if (radioButtonvade.Checked == true)
            {
                VadeTarihiRaporla();
            }
            else if (radioButtonIslemKapatmalariDikkateAlma.Checked == true)
            {
                IslemTarihiRaporlaKapatmalariDikkateAlma();
            }
            else if (radioButtonIslemTarihineGore6Aylik.Checked == true)
            {
                IslemTarihiRaporla6Aylik();
            }
            else if (radioButtonVadeTarihineGore6Aylik.Checked == true)
            {
                // This is the last branch, and there is no final else: if none of the five radio
                // buttons is checked, no report routine runs.
                VadeTarihiRaporla6Aylik();
            }
        }
    }
}
