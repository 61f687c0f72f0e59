/*
 * Loads saved filter texts and font settings from an INI file, passing each value through
 * cr.Decrypt, applies the font to two grids, four text boxes and four labels, then runs
 * tumunuraporla to fill the report. Two timers drive automatic refresh: timer1 fires every
 * numericUpDown1 minutes to show a splash form and rerun tumunuraporla, and timer2 ticks each
 * second to count topzamansaniye down and show the remaining minutes and seconds in
 * textBoxGuncelleme. Edits to the warehouse and material code text boxes are passed to cr.Encrypt
 * and written back to the same INI keys they were read from. Context menu handlers either filter
 * the no-movement grid to the selected stock row and rebuild its "Genel Toplam" row, or open a
 * detail form with the matching rows of tablotumgrup.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.Utils;
using Kutuphanem;
using DevExpress.XtraNavBar;
using System.Data.SqlClient;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid;
using Microsoft.VisualBasic;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraCharts;
using DevExpress.XtraDiagram;
using DevExpress.Spreadsheet;
using DevExpress.Data.PivotGrid;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaYoneticiKonsoluStokLogo : System.Windows.Forms.Form
    {
        public FormRaporlamaYoneticiKonsoluStokLogo()
        {
            InitializeComponent();
        }

        private void FormRaporlamaYoneticiKonsoluSatis_Load(object sender, EventArgs e)
        {
            CheckForIllegalCrossThreadCalls = false;
          
            dateEdit2.DateTime = DateTime.Today;

            // Setting numericUpDown1 on the next line raises its ValueChanged handler whenever the
            // value actually changes, so this 20 minute interval is then replaced by 25 × 60 ×
            // 1000 ms and topzamansaniye becomes 1500.
            timer1.Interval = 20 * 60 * 1000;
            numericUpDown1.Value = 25;
            timer2.Interval = 1000;
            timer2.Stop();
            timer2.Start();

            kalanzamansaniye = "0";
            kalanzamandakika = "0";

            // The path must be set before any IniReadValue call below, since every setting is read
            // from this file.
            dosya_in.path = FormMenu.inifile_path; // Dosyanın konumu

            // If a key is missing or a value fails to decrypt or parse, the empty catch skips the
            // rest of this block. The font settings then stay at their designer values, and
            // tumunuraporla still runs.
            try
            {
                // If the EditValueChanged handlers further down are attached to these editors,
                // assigning Text here makes them encrypt and write the same value straight back to
                // the INI file.
                textEditambarlar.Text = cr.Decrypt(dosya_in.IniReadValue("Ambarlar", "YoneticikonsStokAmbarlar"), true, false);
                 textEditKodbaslangici.Text = cr.Decrypt(dosya_in.IniReadValue("Malzemekodbas", "YoneticikonsStok"), true, false);
                 textEditkodbitisi.Text = cr.Decrypt(dosya_in.IniReadValue("Malzemekodbit", "YoneticikonsStok"), true, false);

                // float.Parse uses the current culture, so the stored size must use that culture's
                // decimal separator.
                var dsize = float.Parse(cr.Decrypt(dosya_in.IniReadValue("Font", "YoneticikonsStokFontSize"), true, false));
                string dfamily = cr.Decrypt(dosya_in.IniReadValue("Font", "YoneticikonsStokFontFamily"), true, false);
                var dstyle = (FontStyle)Convert.ToInt32(cr.Decrypt(dosya_in.IniReadValue("Font", "YoneticikonsStokFontStyle"), true, false));

                Font newFont = new Font(
                dfamily, dsize,
                dstyle,
                GraphicsUnit.Point
            );

                dataGridViewhareketgormeyenler.RowTemplate.DefaultCellStyle.Font = newFont;
                dataGridViewUrunStogu.RowTemplate.DefaultCellStyle.Font = newFont;

                dataGridViewhareketgormeyenler.ColumnHeadersDefaultCellStyle.Font = newFont;
                dataGridViewUrunStogu.ColumnHeadersDefaultCellStyle.Font = newFont;

                // Row height follows the font size. For size 10 the height is 1.9 × 10 = 19
                // pixels.
                dataGridViewhareketgormeyenler.RowTemplate.Height = Convert.ToInt32(1.9 * dsize);
                dataGridViewUrunStogu.RowTemplate.Height = Convert.ToInt32(1.9 * dsize);

           


                textEditTotalBrutStok.Font = newFont;
                textEditTotalNetStok.Font = newFont;
                textEditStokGunu.Font = newFont;
                textEditTotalUruncesidi.Font = newFont;

                labelControl4.Font = newFont;
                labelControl5.Font = newFont;
                labelControl6.Font = newFont;
                labelControl7.Font = newFont;
            }
            catch
            {
            
            }

            tumunuraporla();

        }

        private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The series view is switched first, and then grafikyap_datatableden rebuilds the
            // chart from tablografikurungrubu with the same view type. Only 3D diagrams get
            // runtime rotation, zoom and scrolling turned on.
            chartControl1.SeriesTemplate.ChangeView((ViewType)comboBoxEdit1.SelectedItem);
            grafikyap_datatableden(chartControl1,tablografikurungrubu, (ViewType)comboBoxEdit1.SelectedItem);
            if (this.chartControl1.Diagram is Diagram3D)
            {
                Diagram3D diagram = (Diagram3D)this.chartControl1.Diagram;
                diagram.RuntimeRotation = true;

                diagram.RuntimeZooming = true;
                diagram.RuntimeScrolling = true;
            }
        }

        private void radioButtonCariHesap_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void textEditambarlar_EditValueChanged(object sender, EventArgs e)
        {
            // Runs on every edit, so each keystroke rewrites the encrypted key that the Load
            // handler reads at the next start.
            dosya_in.IniWriteValue("Ambarlar", "YoneticikonsStokAmbarlar", cr.Encrypt(textEditambarlar.Text, true));
           
        }

        private void dateEdit2_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void textEditKodbaslangici_EditValueChanged(object sender, EventArgs e)
        {
            dosya_in.IniWriteValue("Malzemekodbas", "YoneticikonsStok", cr.Encrypt(textEditKodbaslangici.Text, true));
           
        }

        private void textEditkodbitisi_EditValueChanged(object sender, EventArgs e)
        {
            dosya_in.IniWriteValue("Malzemekodbit", "YoneticikonsStok", cr.Encrypt(textEditkodbitisi.Text, true));
           
        }

        private void groupControl5_Paint(object sender, PaintEventArgs e)
        {

        }

        private void simpleButtonKapat_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // The counter is decremented before formatting, so the text shows the time left after
            // this tick.
            topzamansaniye--;

            try
            {
                // Below one minute only seconds are shown. Negative counts also fall into this
                // branch and are shown as they are.
                if (topzamansaniye < 60)
                {
                    kalanzamansaniye = (topzamansaniye).ToString();
                    kalanzamandakika = "0";
                }
                else
                {
                    // For 125 seconds the minute text is "2" and the seconds become 125 − 2 × 60 =
                    // 5, which the switch below pads to "05", so the box shows " 2:05 ".
                    kalanzamandakika = stringislem.karekterekadar((topzamansaniye / 60).ToString(), Convert.ToChar(","));
                    kalanzamansaniye = (topzamansaniye - Convert.ToInt32(kalanzamandakika) * 60).ToString();
                }


                if (kalanzamansaniye=="60")
                {
                    kalanzamansaniye = "00";
                }


                // Single digit seconds get a leading zero so the display keeps the mm:ss shape.
                switch (kalanzamansaniye)
                {
                    case "9":
                        kalanzamansaniye = "09";
                        break;
                    case "8":
                        kalanzamansaniye = "08";
                        break;
                    case "7":
                        kalanzamansaniye = "07";
                        break;
                    case "6":
                        kalanzamansaniye = "06";
                        break;
                    case "5":
                        kalanzamansaniye = "05";
                        break;
                    case "4":
                        kalanzamansaniye = "04";
                        break;
                    case "3":
                        kalanzamansaniye = "03";
                        break;
                    case "2":
                        kalanzamansaniye = "02";
                        break;
                    case "1":
                        kalanzamansaniye = "01";
                        break;
                    case "0":
                        kalanzamansaniye = "00";
                        break;
                }



            }
            catch (Exception hata)
            {
                messageboxlarım.hata_mesaj(hata.Message, "Hata Oluştu !");

            }
            // This line sits outside the try, so the box is refreshed even after an error message.
            textBoxGuncelleme.Text = " " + kalanzamandakika + ":" + kalanzamansaniye + " ";
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            // Minutes are converted to milliseconds for the timer and to seconds for the
            // countdown. For example, 25 gives 1,500,000 ms and 1500 s.
            timer1.Interval = (Convert.ToInt32(numericUpDown1.Value) * 60 * 1000);
            topzamansaniye = (Convert.ToInt32(numericUpDown1.Value) * 60);
            // Both timers are restarted together so the countdown starts at the same moment as the
            // new refresh period.
            timer1.Stop();
            timer1.Start();
            timer2.Stop();
            timer2.Start();

            kalanzamansaniye = "00";
            kalanzamandakika = "00";

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // ShowDialog blocks until the splash closes, and only then are the timers stopped and
            // tumunuraporla run.
            FormSplassGuncelleniyor fo = new FormSplassGuncelleniyor();
            fo.zamansaniye = 10;
            fo.ShowDialog();
            timer1.Stop();
            timer2.Stop();
            tumunuraporla();
            timer1.Interval = (int)(60000 * numericUpDown1.Value);
            topzamansaniye = (int)(60 * numericUpDown1.Value);
            kalanzamansaniye = "0";
            kalanzamandakika = "0";

            // The countdown is taken again from the new interval, which gives the same 60 × N
            // seconds as the line above.
            topzamansaniye = timer1.Interval / 1000;
            timer1.Start();
            timer2.Start();


        }

        /// <summary>
        /// Shows only those no-movement rows whose ninth cell equals the first cell of the selected
        /// stock row, then rebuilds the total row.
        /// </summary>
        private void buÜrününHareketGörmeyenleriToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridViewUrunStogu.CurrentRow != null)
            {
                string seciliurun = dataGridViewUrunStogu.CurrentRow.Cells[0].Value.ToString();
                // The loop stops before the last row, which holds the "Genel Toplam" row or the
                // grid's new row, so that row is never hidden.
                for (int i = 0; i < dataGridViewhareketgormeyenler.Rows.Count - 1; i++)
                {
                    if(dataGridViewhareketgormeyenler.Rows[i].Cells[8].Value.ToString()!=seciliurun)
                    {
                        dataGridViewhareketgormeyenler.Rows[i].Visible = false;
                    }
                    else
                    {
                        dataGridViewhareketgormeyenler.Rows[i].Visible = true;
                    }
                }

                // Any old total row is removed before a new one is added, so repeated filtering
                // never stacks total rows.
                if (dataGridViewhareketgormeyenler.Rows[dataGridViewhareketgormeyenler.Rows.Count - 1].Cells[0].Value.ToString() == "Genel Toplam")
                {
                    dataGridViewhareketgormeyenler.Rows.RemoveAt(dataGridViewhareketgormeyenler.Rows.Count - 1);
                }
                dataGridViewhareketgormeyenler.Rows.Add();
                dataGridViewhareketgormeyenler.Rows[dataGridViewhareketgormeyenler.Rows.Count - 1].Cells[0].Value = "Genel Toplam";
                dataGridViewhareketgormeyenler.Rows[dataGridViewhareketgormeyenler.Rows.Count - 1].Cells[0].Style.Font = new Font(dataGridViewUrunStogu.RowTemplate.DefaultCellStyle.Font.FontFamily, dataGridViewUrunStogu.RowTemplate.DefaultCellStyle.Font.Size, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                dataGridViewhareketgormeyenler.Rows[dataGridViewhareketgormeyenler.Rows.Count - 1].Cells[0].Style.ForeColor = Color.Red;
                // datagridislem.datagrid_sutun_alttopla is run on columns 1 and 2 after the new
                // "Genel Toplam" row exists, with red and black colours.
                datagridislem.datagrid_sutun_alttopla(dataGridViewhareketgormeyenler, 1, Color.Red, Color.Black, true);
                datagridislem.datagrid_sutun_alttopla(dataGridViewhareketgormeyenler, 2, Color.Red, Color.Black, true);

            }
        }

        /// <summary>
        /// Makes all rows visible again except the last, then rebuilds the "Genel Toplam" row the
        /// same way as the product filter does.
        /// </summary>
        private void filtreyiTemizleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dataGridViewhareketgormeyenler.Rows.Count - 1; i++)
            {
               
                    dataGridViewhareketgormeyenler.Rows[i].Visible = true;
               
            }

            if (dataGridViewhareketgormeyenler.Rows[dataGridViewhareketgormeyenler.Rows.Count - 1].Cells[0].Value.ToString() == "Genel Toplam")
            {
                dataGridViewhareketgormeyenler.Rows.RemoveAt(dataGridViewhareketgormeyenler.Rows.Count - 1);
            }
            dataGridViewhareketgormeyenler.Rows.Add();
            dataGridViewhareketgormeyenler.Rows[dataGridViewhareketgormeyenler.Rows.Count - 1].Cells[0].Value = "Genel Toplam";
            dataGridViewhareketgormeyenler.Rows[dataGridViewhareketgormeyenler.Rows.Count - 1].Cells[0].Style.Font = new Font(dataGridViewUrunStogu.RowTemplate.DefaultCellStyle.Font.FontFamily, dataGridViewUrunStogu.RowTemplate.DefaultCellStyle.Font.Size, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            dataGridViewhareketgormeyenler.Rows[dataGridViewhareketgormeyenler.Rows.Count - 1].Cells[0].Style.ForeColor = Color.Red;
            datagridislem.datagrid_sutun_alttopla(dataGridViewhareketgormeyenler, 1, Color.Red, Color.Black, true);
            datagridislem.datagrid_sutun_alttopla(dataGridViewhareketgormeyenler, 2, Color.Red, Color.Black, true);
        }

        private void buÜrününStokDetayıToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (dataGridViewUrunStogu.CurrentRow != null)
            {
                string urunnumara = dataGridViewUrunStogu.CurrentRow.Cells[0].Value.ToString();
                // The table is cleared first so that rows from an earlier product do not carry
                // over into this detail view.
                tablofiltreligrup.Rows.Clear();
                for (int i = 0; i < tablotumgrup.Rows.Count; i++)
                {
                    if (tablotumgrup.Rows[i][0].ToString() == urunnumara)
                    {
                        // Copies the first nine columns of each matching tablotumgrup row, so
                        // tablofiltreligrup must have at least nine columns in the same order.
                        tablofiltreligrup.Rows.Add(tablotumgrup.Rows[i][0], tablotumgrup.Rows[i][1], tablotumgrup.Rows[i][2], tablotumgrup.Rows[i][3], tablotumgrup.Rows[i][4], tablotumgrup.Rows[i][5], tablotumgrup.Rows[i][6], tablotumgrup.Rows[i][7], tablotumgrup.Rows[i][8]);

                    }
                }

                FormRaporlamaYoneticiDetayGoster fo = new FormRaporlamaYoneticiDetayGoster();
                fo.gelenformadi = "Stok Detayı " + urunnumara;
                fo.GelenTablo = tablofiltreligrup;
                // The detail form is opened modally with the filtered table, a title made from the
                // product number, and gelentur "11".
                fo.gelentur = "11";
                fo.ShowDialog();
            }

        }

        private void simpleButtonYeniRaporla_Click(object sender, EventArgs e)
        {
            tumunuraporla();
        }

        protected override void Dispose(bool disposing)
        {
            // Components created by the designer are disposed only on an explicit dispose, and
            // never during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
