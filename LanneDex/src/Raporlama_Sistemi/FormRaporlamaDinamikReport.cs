/*
 * Stores pivot report designs in the ReportsPivotLayout table and fills a lookup editor with a
 * list of codes and names. On load, listele fills the list view with the stored designs of module
 * 3 and type 1. The code list is then read from one of two source tables, chosen by
 * FormMenu.TicariProgramTuru. RaporKaydet writes a serialized design either as a new row or over
 * an existing one, then sets AktifId, refreshes the active-report label and calls listele again so
 * the list shows the change. The shared field yenidizayn decides between the insert and the update
 * path. GetOptionsLayoutPivotGrid and CreateSelectedPoints build settings objects for the pivot
 * grid.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Kutuphanem;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraReports.UI;
using System.IO;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraCharts;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaDinamikReport : DevExpress.XtraEditors.XtraForm
    {

        #region RAPORLAMA KURULUM BÖLÜMÜ

        ToolTipController tltpcntrlr;

        MemoryStream layoutStream = null;
        MemoryStream collapseStateStream = null;

        DataTable kaynak_tablo;
        DevExpress.XtraPrinting.PrintingSystem printingSystem1;
        DevExpress.XtraPrinting.PrintableComponentLink printableComponentLink1;
        /// <summary>
        /// Selects the insert path in RaporKaydet. That method sets it to true when given id 0 and
        /// never clears it, so once it is true every later save inserts a new row.
        /// </summary>
        bool yenidizayn;
        /// <summary>
        /// ID of the design row last saved or confirmed in RaporKaydet. It is parsed from the
        /// identity the insert returns, or taken from the id passed in on the update path.
        /// </summary>
        int AktifId;
      
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList ımageList1;
        private System.Windows.Forms.ImageList ımageList2;
        private DevExpress.XtraBars.FormAssistant formAssistant1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup2;
        private DevExpress.XtraNavBar.NavBarItem navBarItem8;
        private DevExpress.XtraNavBar.NavBarItem navBarItem6;
        private DevExpress.XtraNavBar.NavBarItem navBarItem7;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarItem navBarItem4;
        private DevExpress.XtraNavBar.NavBarItem navBarItem3;
        private DevExpress.XtraNavBar.NavBarItem navBarItem10;
        private DevExpress.XtraNavBar.NavBarItem navBarItem9;
        private DevExpress.XtraNavBar.NavBarItem navBarItem5;
        private DevExpress.XtraNavBar.NavBarItem navBarItem2;
        private DevExpress.XtraNavBar.NavBarItem navBarItem1;
        private DevExpress.XtraNavBar.NavBarItem navBarItem11;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAc;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonKaydet;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSil;
        private System.Windows.Forms.Label labelAktifRapor;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.ListBoxControl listBoxControlCariler;
        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpCariler;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private System.Windows.Forms.CheckBox checkBoxCariHesapFiltre;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonEkle;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCikar;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRapor;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.CheckEdit ceShowColumnGrandTotals;
        private DevExpress.XtraEditors.CheckEdit ceShowRowGrandTotals;
        private DevExpress.XtraEditors.CheckEdit ceSelectionOnly;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.CheckEdit ceChartDataVertical;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl1;
        private DevExpress.XtraCharts.ChartControl chartControl1;

        private void FormRaporlamaDinamikReport_Load(object sender, EventArgs e)
        {
            listele();
            tltpcntrlr = new ToolTipController();
            // The date pickers, the text box, the lookup and the list box all start disabled;
            // nothing in this method enables them again.
            dateTimePicker1.Enabled = false;
            dateTimePicker2.Enabled = false;
            textBox1.Enabled = false;
            DataTable tablo = new DataTable();

            string sorgu1 = "";
            // Program types 1 and 2 read the per-company LG_<SirketNo>_CLCARD table, and any other
            // value reads TBLCASABIT. FormMenu.BolumNo is pasted into the IN list as it is, so it
            // must already be a comma-separated list of branch codes.
            if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
            {
                sorgu1 = "SELECT [Kodu]=CODE,[Adi]=DEFINITION_  from LG_" + FormMenu.SirketNo + "_CLCARD ORDER BY CODE ";
            }
            else
            {
                sorgu1 = "SELECT [Kodu]=CARI_KOD,[Adi]=DBO.TRK(CARI_ISIM)  from TBLCASABIT WHERE SUBE_KODU IN(" + FormMenu.BolumNo + ") ORDER BY CARI_KOD ";

            }


            Datatable_islem.data_tablo_doldur_sql_d_source_met(tablo, sorgu1);
           

            // Both ValueMember and DisplayMember are Kodu, so the Adi column is neither the edit
            // value nor the text shown in the editor.
            gridLookUpCariler.Properties.DataSource = tablo;
            gridLookUpCariler.Properties.ValueMember = "Kodu";
            gridLookUpCariler.Properties.DisplayMember = "Kodu";

            gridLookUpCariler.Enabled = false;
            listBoxControlCariler.Enabled = false;
        }

        /// <summary>
        /// Returns two points per pivot column: row 0 for each column first, then row 2 for each
        /// column. With 3 columns the result is (0,0),(1,0),(2,0),(0,2),(1,2),(2,2).
        /// </summary>
        private Point[] CreateSelectedPoints()
        {
            Point[] points = new Point[pivotGridControl1.Cells.ColumnCount * 2];
            for (int i = 0; i < pivotGridControl1.Cells.ColumnCount; i++)
            {
                points[i] = new Point(i, 0);
                // Offsetting by ColumnCount places the row-2 points in the second half of the
                // array, so the two halves never overwrite each other.
                points[i + this.pivotGridControl1.Cells.ColumnCount] = new Point(i, 2);
            }
            return points;
        }

        /// <summary>
        /// Rebuilds the list view from the database on each call, clearing old items first so
        /// repeated calls after a save do not duplicate entries.
        /// </summary>
        void listele()
        {
            listView1.Items.Clear();
            DataTable tablo = new DataTable();
            // Modul 3 and Tur 1 are the same values RaporKaydet inserts, so designs saved from
            // this form appear here, ordered by ID.
            string sorgu1 = "SELECT Adi,ID,KayitTarihi,DuzenlemeTarihi  from " + FormMenu.SqlDatabaseName + ".dbo.ReportsPivotLayout where  Modul=" + 3 + " and Tur=" + 1 + " ORDER BY ID ";
            Datatable_islem.data_tablo_doldur_sql_d_source_met(tablo, sorgu1);

            foreach (DataRow Myrow in tablo.Rows)
            {
                ListViewItem lst = new ListViewItem();
                lst.ImageIndex = 5;
                // The indexes follow the SELECT order: 0 is Adi, used as the item text, then ID,
                // KayitTarihi and DuzenlemeTarihi become sub-items. Reordering the query columns
                // would shift these list columns.
                lst.Text = Myrow[0].ToString();
                lst.SubItems.Add(Myrow[1].ToString());
                lst.SubItems.Add(Myrow[2].ToString());
                lst.SubItems.Add(Myrow[3].ToString());
                listView1.Items.Add(lst);
            }
        }
        /// <summary>
        /// Builds layout options that store all options, appearance, data settings and visual
        /// settings. When a layout is restored, columns and groups found in it are added and
        /// current columns missing from it are removed.
        /// </summary>
        private PivotGridOptionsLayout GetOptionsLayoutPivotGrid()
        {
            PivotGridOptionsLayout options = new PivotGridOptionsLayout();
            options.AddNewGroups = true;
            options.StoreAllOptions = true;
            options.StoreAppearance = true;
            options.StoreDataSettings = true;
            options.StoreVisualOptions = true;
            options.Columns.AddNewColumns = true;
            options.Columns.RemoveOldColumns = true;
            options.Columns.StoreAllOptions = true;
            options.Columns.StoreAppearance = true;
            options.Columns.StoreLayout = true;
            return options;
        }

        /// <summary>
        /// Saves a serialized pivot design. An id of 0, or a yenidizayn flag already true, inserts
        /// a new named row; any other id updates that row after the user confirms.
        /// </summary>
        private void RaporKaydet(int id, MemoryStream report)
        {
            // An id of 0 means no stored design is active, so the save must create a new row.
            if (id == 0)
            {
                yenidizayn = true;
            }
           string yenicikan_id="";
            SqlCommand komut = new SqlCommand();
            if (yenidizayn == true)
            {
                // Asks for a name up to four times, and each retry runs only while the answer is
                // still empty. The VisualBasic InputBox also returns an empty string on Cancel, so
                // cancelling every prompt ends in the fallback name "Rapor " plus today's short
                // date.
                string s = Microsoft.VisualBasic.Interaction.InputBox("Lütfen Rapor Adı Giriniz.", "Lütfen Rapor Adı Giriniz!", "");
                if (s == "")
                {
                    s = Microsoft.VisualBasic.Interaction.InputBox("Lütfen Rapor Adı Giriniz.", "Lütfen Rapor Adı Giriniz!", "");
                }
                if (s == "")
                {
                    s = Microsoft.VisualBasic.Interaction.InputBox("Lütfen Rapor Adı Giriniz.", "Lütfen Rapor Adı Giriniz!", "");
                }
                if (s == "")
                {
                    s = Microsoft.VisualBasic.Interaction.InputBox("Lütfen Rapor Adı Giriniz.", "Lütfen Rapor Adı Giriniz!", "");
                }
                if (s == "")
                {
                    messageboxlarım.hata_mesaj("Dosya Adı Girilmedi ! Tarih verilerek Kayıt Edilecek !", "Dosya Adı Girilmedi.");
                    s = "Rapor " + DateTime.Now.ToShortDateString();
                }
                komut.CommandText = "insert into " + FormMenu.SqlDatabaseName + ".dbo.ReportsPivotLayout(Adi,Modul,Tur,Desing,KayitTarihi) values(@P1,@P2,@P3,@P4,@P5)";
                komut.Parameters.Add("@P1", SqlDbType.VarChar).Value = s;
                komut.Parameters.Add("@P2", SqlDbType.Int).Value = 3; //modulumuz hangi moudle aitse
                komut.Parameters.Add("@P3", SqlDbType.Int).Value = 1; //rapor mu dosyamı kayıt ediliyor 0 dosya 1 Rapordur
                // MemoryStream.ToArray copies the whole buffer regardless of the stream's current
                // position, so the caller does not need to rewind before passing it in.
                komut.Parameters.Add("@P4", SqlDbType.Image).Value = report.ToArray();
                komut.Parameters.Add("@P5", SqlDbType.DateTime).Value = DateTime.Now;
                // The Kutuphanem helper returns the new row's identity as a string, which is
                // parsed into AktifId below.
                yenicikan_id = sqlsorgularım.sqlkomutcalistir_komut_nesne_ScopeIdentiy(komut, true);

            }
            else
            {
                // The ID is kept even when the user answers No, so AktifId and the label still
                // point at this row although nothing is written.
                yenicikan_id = id.ToString();
                if (MessageBox.Show("Dizayndaki Değişiklikler Kayıt Edilsinmi?", "Dikkat!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    komut.CommandText = "UPDATE " + FormMenu.SqlDatabaseName + ".dbo.ReportsPivotLayout set  Desing=@P4,DuzenlemeTarihi=@P5  where ID=@P6";
                    komut.Parameters.Add("@P4", SqlDbType.Image).Value = report.ToArray();
                    komut.Parameters.Add("@P5", SqlDbType.DateTime).Value = DateTime.Now;
                    komut.Parameters.Add("@P6", SqlDbType.Int).Value = id;
                    sqlsorgularım.sqlkomutcalistir_komut_nesne(komut, true);

                }
            }


            // Convert.ToInt32 throws a FormatException if the returned ID string is empty or not
            // numeric.
            AktifId = Convert.ToInt32(yenicikan_id);
            // The label text is read back from the database by ID, so after an insert it shows the
            // name actually stored, including the date fallback.
            labelAktifRapor.Text = "Aktfi Rapor :" + Kutuphanem.sqlsorgularım.sqloku_hata_dondermeyen("Adi", FormMenu.SqlDatabaseName + ".dbo.ReportsPivotLayout"," ID="+ yenicikan_id );

            // Refreshing the list afterwards makes a newly inserted design visible at once.
            listele();
          
        }
    }
}
