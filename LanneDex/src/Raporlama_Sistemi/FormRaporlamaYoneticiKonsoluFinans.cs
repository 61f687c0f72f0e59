/*
 * Builds a finance and collections reporting console as a Windows Form. The Load handler adapts
 * the choice controls to FormMenu.TicariProgramTuru, applies an encrypted font setting from an INI
 * file to four grids, reads a registry flag to pick the grouping mode, and then runs raporla once.
 * It then shows a splash form and sets up two timers. The fields declared after Load hold the
 * shared state: the chosen mode, the countdown strings, and the INI and crypto helpers that Load
 * relies on.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Kutuphanem;
using DevExpress.XtraCharts;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using System.Data.SqlClient;
using System.Drawing.Imaging;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaYoneticiKonsoluFinans : Form
    {
        private ToolTipController tltpcntrlr;
        /// <summary>
        /// Only builds the controls; all report setup waits until the Load event.
        /// </summary>
        public FormRaporlamaYoneticiKonsoluFinans()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Created with the form, so it is never null when later code reads it.
        /// </summary>
        DataTable tablografik = new DataTable();
       
        /// <summary>
        /// Order matters: the font, then the mode flag with raporla, then the splash, then the
        /// timers, so the first report runs before any timer is configured.
        /// </summary>
        private void FormRaporlamaYoneticiKonsoluFinans_Load(object sender, EventArgs e)
        {
            // Program types 1 and 2 hide the buyer and seller filters and relabel both grouping
            // radio buttons; other types keep the designer texts.
            if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
            {
                checkBoxAlicilar.Visible = false;
                checkBoxSaticilar.Visible = false;
                radioButtonCariPlasiyer.Text = "Cari Hesap ÖzelKod Bazlı";
                radioButtonHareketPlasiyer.Text = "Satış Plasiyer Rota Bazlı";
            }

            // The path has to be set before any IniReadValue call below, or those reads would not
            // use the menu's INI file.
            dosya_in.path = FormMenu.inifile_path;
            try
            {
                // Each value in the Font section is decrypted before parsing; a missing key, a bad
                // decrypt or a parse failure jumps to the empty catch, so the grids keep their
                // designer fonts.
                float FontSize = float.Parse(cr.Decrypt(dosya_in.IniReadValue("Font", "YoneticikonsTahsilatFontSize"), true, false));
                string FontFamily = cr.Decrypt(dosya_in.IniReadValue("Font", "YoneticikonsTahsilatFontFamily"), true, false);
                // The integer is cast straight to the FontStyle flags, so for example 3 gives Bold
                // plus Italic.
                FontStyle FontStyle = (FontStyle)Convert.ToInt32(cr.Decrypt(dosya_in.IniReadValue("Font", "YoneticikonsTahsilatFontStyle"), true, false));

                // GraphicsUnit.Point makes FontSize a point size, which Size below returns
                // unchanged.
                Font myFonti = new Font(FontFamily, FontSize, FontStyle, GraphicsUnit.Point);
                // RowTemplate only affects rows added afterwards, so headers get the same font
                // separately.
                dataGridViewSenet.RowTemplate.DefaultCellStyle.Font = myFonti;
                dataGridViewTahsilatAcik.RowTemplate.DefaultCellStyle.Font = myFonti;
                dataGridViewTahsilatIslemTarih.RowTemplate.DefaultCellStyle.Font = myFonti;
                dataGridViewGunuGecCariTop100.RowTemplate.DefaultCellStyle.Font = myFonti;
                dataGridViewSenet.ColumnHeadersDefaultCellStyle.Font = myFonti;
                dataGridViewTahsilatAcik.ColumnHeadersDefaultCellStyle.Font = myFonti;
                dataGridViewTahsilatIslemTarih.ColumnHeadersDefaultCellStyle.Font = myFonti;
                dataGridViewGunuGecCariTop100.ColumnHeadersDefaultCellStyle.Font = myFonti;

                // Row height is 1.7 times the font size; a 10 pt font gives 17, and 9.5 pt gives
                // 16.15, which Convert.ToInt32 rounds to 16.
                dataGridViewGunuGecCariTop100.RowTemplate.Height = Convert.ToInt32(1.7 * myFonti.Size);
                dataGridViewTahsilatIslemTarih.RowTemplate.Height = Convert.ToInt32(1.7 * myFonti.Size);
                dataGridViewTahsilatAcik.RowTemplate.Height = Convert.ToInt32(1.7 * myFonti.Size);
                dataGridViewSenet.RowTemplate.Height = Convert.ToInt32(1.7 * myFonti.Size);
            }
            catch
            {

            }

            // This property is static, so the cross-thread check is turned off for every control
            // in the process, not only this form.
            CheckForIllegalCrossThreadCalls = false;

            try
            {
                // Only the exact string "True" selects the customer-based mode; any other value,
                // including a missing one, falls to the else branch.
                if (regeditislem.reg_oku("Software\\EvroRel\\ReportSistem", "CariHesapCariPlasiyereGore") == "True")
                {
                    CariPlasiyerBazli = true;
                    radioButtonCariPlasiyer.Checked = true;
                    radioButtonHareketPlasiyer.Checked = false;
                    this.raporla();
                }
                else
                {
                    CariPlasiyerBazli = false;
                    radioButtonCariPlasiyer.Checked = false;
                    radioButtonHareketPlasiyer.Checked = true;
                    this.raporla();
                }
            }
            catch
            {
                // A registry failure gets the same defaults as the else branch, so raporla still
                // runs exactly once in every path.
                CariPlasiyerBazli = false;
                radioButtonCariPlasiyer.Checked = false;
                radioButtonHareketPlasiyer.Checked = true;
                this.raporla();
            }

            // The splash is created only after the first raporla call has returned, and it is
            // shown non-modally, so Load does not wait for it.
            FormSplassGuncelleniyor fr = new FormSplassGuncelleniyor();
            fr.zamansaniye = 20;
            fr.TopMost = true;
            fr.Show();
            
            // timer1 gets 900000 ms, which is 15 minutes, but it is not started here; timer2 ticks
            // each 1000 ms.
            numericUpDown1.Value = 60;
            timer1.Interval = 900000;
            timer2.Interval = 1000;
            // Stop then Start restarts timer2 from zero even if it was already running.
            timer2.Stop();
            timer2.Start();
            kalanzamansaniye = "0";
            kalanzamandakika = "0";
        }

        /// <summary>
        /// The remaining time is held as strings and reset to "0" at the end of Load.
        /// </summary>
        string kalanzamansaniye, kalanzamandakika;
        int topzamansaniye;
        /// <summary>
        /// Set in Load before raporla runs, so that call always sees the mode that matches the
        /// checked radio button.
        /// </summary>
        bool CariPlasiyerBazli;
        bool raporlamadurumu;
        /// <summary>
        /// Field initializers run before the constructor, so both helpers exist by the time Load
        /// reads the INI file.
        /// </summary>
        IniFile dosya_in = new IniFile();
        _CryptoEngine cr = new _CryptoEngine();

        private System.ComponentModel.IContainer components;
        private ToolStripMenuItem detaylarıGösterToolStripMenuItem;
        private DataGridViewTextBoxColumn Column22;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column17;
        private GroupControl groupControl2;
        /// <summary>
        /// One of the four grids that get the configured font and row height in Load.
        /// </summary>
        private DataGridView dataGridViewSenet;
        private ContextMenuStrip contextMenuStrip2;
        private DataGridViewTextBoxColumn Column27;
        private DataGridViewTextBoxColumn Column21;
        private DataGridViewTextBoxColumn Column14;
        private DataGridViewTextBoxColumn Column15;
        private DataGridViewTextBoxColumn Column13;
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewTextBoxColumn Column25;
        private DataGridViewTextBoxColumn Column24;
        private DataGridViewTextBoxColumn Column23;
        private DataGridViewTextBoxColumn Column3;
        private SplitContainer splitContainer3;
        private GroupControl groupControl5;
        private ChartControl chartControl1;
        private GroupControl groupControl3;
        /// <summary>
        /// Gets the same font and height rule as the other three grids.
        /// </summary>
        private DataGridView dataGridViewGunuGecCariTop100;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private DataGridViewTextBoxColumn Column19;
        private ContextMenuStrip contextMenuStrip3;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem hesapExtresiToolStripMenuItem;
        private ToolStripMenuItem mToolStripMenuItem;
        private FontDialog fontDialog1;
        /// <summary>
        /// Given a 15-minute interval in Load but left stopped there.
        /// </summary>
        private Timer timer1;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        /// <summary>
        /// Restarted in Load with a one-second tick.
        /// </summary>
        private Timer timer2;
        /// <summary>
        /// Hidden for program types 1 and 2.
        /// </summary>
        private CheckBox checkBoxSaticilar;
        private CheckBox checkBoxAlicilar;
        private GroupControl groupControl1;
        private DateTimePicker dateTimePicker1;
        private MarqueeProgressBarControl marqueeProgressBarControl1;
        private CheckBox checkBoxCheckBoxOtokapatmalar;
        private GroupBox groupBox1;
        /// <summary>
        /// Checked by default, and also whenever the registry flag is not "True" or cannot be read.
        /// </summary>
        private RadioButton radioButtonHareketPlasiyer;
        /// <summary>
        /// Checked only when the registry flag reads exactly "True".
        /// </summary>
        private RadioButton radioButtonCariPlasiyer;
        private TextBox textBoxGuncelleme;
        private Label label2;
        private Label label3;
        private Label label1;
        /// <summary>
        /// Set to 60 at the end of Load.
        /// </summary>
        private NumericUpDown numericUpDown1;
        private ComboBoxEdit comboBoxEdit1;
        private LabelControl labelControl3;
        private ImageList ımageList1;
        private NavBarItem navBarItem7;
        private NavBarItem navBarItem3;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer5;
        private NavBarControl navBarControl1;
        private NavBarGroup navBarGroup1;
        private NavBarItem navBarItem4;
        private NavBarItem navBarItem2;
        private NavBarItem navBarItem1;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer4;
        private GroupControl groupControl4;
        private RadioButton radioButtonIslemTarihi;
        /// <summary>
        /// Receives the same font and row-height settings in Load.
        /// </summary>
        private DataGridView dataGridViewTahsilatIslemTarih;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewTextBoxColumn Column18;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private DataGridViewTextBoxColumn Column20;
        private DataGridViewTextBoxColumn Column26;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem detayGösterToolStripMenuItem;
        private RadioButton radioButtonVadeTarihi;
        /// <summary>
        /// Also styled by the font block in Load; it keeps its designer font if that block fails.
        /// </summary>
        private DataGridView dataGridViewTahsilatAcik;
        private DataGridViewTextBoxColumn Column16;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
    }
}
