/*
 * Gathers six filter values for a detailed risk report and passes them to an Excel report window.
 * Each lookup button opens a picker from FormRehber and writes the chosen code into its own
 * editor. The Raporla button then reads all six editor texts as they stand.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using LanneDex.ExcelReportEngine;

namespace LanneDex.Raporlama_Sistemi.Allenor
{
    public partial class FormCariHesapDetayliRiskAnalizi : Form
    {
        public FormCariHesapDetayliRiskAnalizi()
        {
            InitializeComponent();
        }

        private void simpleButtonRaporla_Click(object sender, EventArgs e)
        {
            // A new report window is created on every click, so repeated clicks open separate
            // windows.
            FormExcelReportEngine frm =new FormExcelReportEngine();
            frm.Show();
            // Argument order is account start, account end, Kod1 start, Kod1 end, plasiyer, group;
            // the group comes last even though it sits second on screen.
            frm.CariHesapDetayliRiskAnaliziNetsis(
                      buttonEditCaribas.Text,
                    buttonEditCariBit.Text,
                   buttonEdiCariKod1bas.Text,
                     buttonEditkod1bitis.Text,
                   buttonEditCariPlasiyer.Text,
                   
                     buttonEditCariGrup.Text
                );
        }

        private void buttonEditCaribas_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Whatever the picker returns overwrites the editor's current text.
            string Kod = FormRehber.ShowBoxCariRehber();

            buttonEditCaribas.Text = Kod;
        }

        private void buttonEditCariBit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            string Kod = FormRehber.ShowBoxCariRehber();

            buttonEditCariBit.Text = Kod;
        }

        private void buttonEditCariGrup_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            string Kod = FormRehber.ShowBoxCariGrupRehber();

            buttonEditCariGrup.Text = Kod;
        }

        /// <summary>
        /// The Kod1 start and end editors share this picker; the designer fills them with "1010"
        /// and "1100" until one is picked.
        /// </summary>
        private void buttonEdiCariKod1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            string Kod = FormRehber.ShowBoxCariKod1Rehber();

            buttonEdiCariKod1bas.Text = Kod;
        }

        private void buttonEditCariPlasiyer_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            string Kod = FormRehber.ShowBoxPlasiyerRehber();

            buttonEditCariPlasiyer.Text = Kod;
        }

        private void buttonEditkod1bitis_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void buttonEditkod1bitis_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            string Kod = FormRehber.ShowBoxCariKod1Rehber();

            buttonEditkod1bitis.Text = Kod;
        }
    }
}
