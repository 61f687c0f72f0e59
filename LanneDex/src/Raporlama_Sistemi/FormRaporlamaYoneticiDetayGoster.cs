/*
 * Shows a DataTable handed in by another form in a grid beside a navigation bar, and lets the user
 * export or print it. The caller fills GelenTablo, gelenformadi and gelentur before the form is
 * shown. On Load, the title comes from gelenformadi and gelentur picks one of eleven column
 * layouts; each layout binds the table and then formats, renames or hides columns by position. The
 * nav bar items wired in InitializeComponent call the handlers below, which either write the grid
 * to Xls, Xlsx, Pdf, text or Html through a save dialog or open a print preview. Errors during
 * layout and export are reported through messageboxlarım.hata_mesaj instead of propagating.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using Kutuphanem;
using System;
using System.Data;
using System.Windows.Forms;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaYoneticiDetayGoster : Form
    {
        /// <summary>
        /// The table to display. It is bound to the grid only inside a matching gelentur branch, so
        /// it must hold at least as many columns as that branch indexes.
        /// </summary>
        public System.Data.DataTable GelenTablo;
        /// <summary>
        /// Copied into the window title once on Load; assigning it after the form has loaded does
        /// not change the title.
        /// </summary>
        public string gelenformadi;
        /// <summary>
        /// Layout selector, compared by string equality against "1" to "11". Any other value,
        /// including null, matches no branch, so the grid is left without a data source and shows
        /// nothing.
        /// </summary>
        public string gelentur;

        public FormRaporlamaYoneticiDetayGoster()
        {
            // InitializeComponent creates the grid, nav bar and image list and subscribes Load and
            // the LinkClicked handlers, so nothing in this form responds until it has run.
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form first loads, which is why the caller's public fields must be set
        /// before Show or ShowDialog.
        /// </summary>
        private void FormRaporlamaYoneticiDetayGoster_Load(object sender, EventArgs e)
        {
            // A failure below, such as a column index beyond the bound table's column count, stops
            // at that statement. Formatting already applied stays, and the remaining columns keep
            // their defaults.
            try
            {
                this.Text = gelenformadi;
                if (gelentur == "1") //havale makbuzu
                {
                    // Binding comes first in every branch because the grid generates its columns
                    // from the DataTable when DataSource is set. The designer defines no columns,
                    // so Columns[i] would have nothing to index before this.
                    gridControl1.DataSource = GelenTablo;
                    // "N0" shows a whole number with group separators and no decimals; "C2" shows
                    // currency with two decimals. Both follow the current culture, so under en-US
                    // 1234.5 becomes "1,235" and "$1,234.50".
                    gridView1.Columns[2].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[2].DisplayFormat.FormatString = "N0";
                    gridView1.Columns[3].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[3].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[4].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[4].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[5].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[5].DisplayFormat.FormatString = "C2";
                }
                else if (gelentur == "2") //Emiş-Çek Gerçek Mevcut Raporu
                {
                    gridControl1.DataSource = GelenTablo;
                    // Currency format on columns 2 through 9, so this layout needs a table with at
                    // least ten columns.
                    gridView1.Columns[2].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[2].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[3].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[3].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[4].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[4].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[5].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[5].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[6].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[6].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[7].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[7].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[8].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[8].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[9].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[9].DisplayFormat.FormatString = "C2";
                }
                else if (gelentur == "3") //Emiş-Çek Gerçek Bekleyen Raporu
                {
                    gridControl1.DataSource = GelenTablo;
                    // Currency on columns 2 through 7; the table needs at least eight columns.
                    gridView1.Columns[2].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[2].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[3].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[3].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[4].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[4].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[5].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[5].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[6].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[6].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[7].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[7].DisplayFormat.FormatString = "C2";
                }
                else if (gelentur == "4") //Emiş-Çek Gerçek Ödenen Raporu
                {
                    gridControl1.DataSource = GelenTablo;
                    // Currency on columns 2 through 6; the table needs at least seven columns.
                    gridView1.Columns[2].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[2].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[3].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[3].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[4].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[4].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[5].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[5].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[6].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[6].DisplayFormat.FormatString = "C2";
                }
                else if (gelentur == "5") //Emiş-Çek Gerçek Portföy Raporu
                {
                    gridControl1.DataSource = GelenTablo;
                    // Unlike the other currency layouts, this one starts at column 1, leaving only
                    // column 0 unformatted among the leading columns.
                    gridView1.Columns[1].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[1].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[2].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[2].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[3].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[3].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[4].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[4].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[5].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[5].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[6].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[6].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[7].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[7].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[8].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[8].DisplayFormat.FormatString = "C2";
                }
                else if (gelentur == "6") //cariekstresi
                {
                    gridControl1.DataSource = GelenTablo;
                    // This layout renames, reformats and hides columns by position. Columns 0 and
                    // 3 get a date display with the grid's default pattern, since no FormatString
                    // is given. Columns 4 to 6 and 8 to 17 are hidden, leaving 0 to 3, 7, 18 and
                    // 19 visible.
                    gridView1.Columns[0].DisplayFormat.FormatType = FormatType.DateTime; gridView1.Columns[0].Caption = "Tarih";
                    gridView1.Columns[1].Caption = "Fiş Numarası";
                    gridView1.Columns[2].Caption = "Açıklama";
                    gridView1.Columns[3].Caption = "Vade"; gridView1.Columns[3].DisplayFormat.FormatType = FormatType.DateTime;
                    // Column 6 gets a currency format but is hidden on the same line, so the
                    // format only matters if the column is made visible again.
                    gridView1.Columns[6].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[6].DisplayFormat.FormatString = "C2"; gridView1.Columns[6].Visible = false;
                    gridView1.Columns[7].Caption = "Kapanmamış Tutar (Borç)"; gridView1.Columns[7].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[7].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[4].Visible = false;
                    gridView1.Columns[5].Visible = false;
                    gridView1.Columns[8].Visible = false; gridView1.Columns[9].Visible = false; gridView1.Columns[10].Visible = false; gridView1.Columns[11].Visible = false;
                    gridView1.Columns[12].Visible = false; gridView1.Columns[13].Visible = false; gridView1.Columns[14].Visible = false; gridView1.Columns[15].Visible = false;
                    // Column 19 is the highest index touched in any branch, so this layout needs a
                    // table with at least 20 columns.
                    gridView1.Columns[16].Visible = false; gridView1.Columns[17].Visible = false; gridView1.Columns[18].Caption = "Ürün Grubu"; gridView1.Columns[19].Caption = "Ödeme Günü Geç";
                }
                else if (gelentur == "7") //Veresiye Satış-Alım Raporu
                {
                    gridControl1.DataSource = GelenTablo;
                    // Currency on columns 2 through 14; the table needs at least fifteen columns.
                    gridView1.Columns[2].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[2].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[3].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[3].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[4].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[4].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[5].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[5].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[6].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[6].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[7].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[7].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[8].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[8].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[9].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[9].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[10].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[10].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[11].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[11].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[12].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[12].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[13].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[13].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[14].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[14].DisplayFormat.FormatString = "C2";
                }
                else if (gelentur == "8") //Kasa Mutabakat Raporu
                {
                    gridControl1.DataSource = GelenTablo;
                    // Column 3 shows a whole number and column 2 currency. The two statements
                    // touch different columns, so their order does not matter.
                    gridView1.Columns[3].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[3].DisplayFormat.FormatString = "N0";
                    gridView1.Columns[2].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[2].DisplayFormat.FormatString = "C2";
                }
                else if (gelentur == "9") //Cari Borç Alacak Bakiye Raporu 
                {
                    gridControl1.DataSource = GelenTablo;
                    // Columns 3 and 4 show whole numbers and column 2 currency; the table needs at
                    // least five columns.
                    gridView1.Columns[3].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[3].DisplayFormat.FormatString = "N0";
                    gridView1.Columns[4].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[4].DisplayFormat.FormatString = "N0";
                    gridView1.Columns[2].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[2].DisplayFormat.FormatString = "C2";
                }
                else if (gelentur == "10") //Stok Raf Hareket Raporu 
                {
                    gridControl1.DataSource = GelenTablo;
                    // Here column 1 carries the currency format, while columns 2 and 3 show whole
                    // numbers.
                    gridView1.Columns[2].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[2].DisplayFormat.FormatString = "N0";
                    gridView1.Columns[3].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[3].DisplayFormat.FormatString = "N0";
                    gridView1.Columns[1].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[1].DisplayFormat.FormatString = "C2";
                }
                else if (gelentur == "11") //Personel Kartviziti Raporu 
                {
                    gridControl1.DataSource = GelenTablo;
                    // Resizes each column to fit its header and cell text; this is the only layout
                    // that does so.
                    gridView1.BestFitColumns();
                    gridView1.Columns[3].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[3].DisplayFormat.FormatString = "N0";
                    gridView1.Columns[5].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[5].DisplayFormat.FormatString = "C2";
                    gridView1.Columns[6].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[6].DisplayFormat.FormatString = "C2";
                    // "N1" shows one decimal place, so 3.14 displays as "3.1" in a culture that
                    // uses a period.
                    gridView1.Columns[8].DisplayFormat.FormatType = FormatType.Numeric; gridView1.Columns[8].DisplayFormat.FormatString = "N1";
                }
            }
            catch (Exception hata)
            {
                // Shows the exception text under a fixed title. The form stays open with whatever
                // was bound and formatted before the failure.
                messageboxlarım.hata_mesaj(hata.Message, "Hata Oluştu!");
            }
        }

        /// <summary>
        /// Each export handler builds a fresh SaveFileDialog, waits for it to close and then asks
        /// the grid to write its contents in one format. All five handlers share this shape and
        /// differ only in filter, title and export call.
        /// </summary>
        private void navBarItem1_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            SaveFileDialog file = new SaveFileDialog();
            file.Filter = "Excel Dosyası (2003) (*.xls)|*.xls";
            file.ShowDialog();
            file.Title = "Excel Dosyası (2003 Ve Öncesi Formatı) Olarak Kaydet.";
            if (file.FileName != null)
            {
                try
                {
                    // ExportToXls writes the legacy binary Excel format through DevExpress. Any
                    // exception here, such as an unwritable path, lands in the catch below.
                    gridControl1.ExportToXls(file.FileName);
                }
                catch
                {
                    // Every export failure reports the same fixed text, so the exception's own
                    // detail is not shown to the user.
                    messageboxlarım.hata_mesaj("Dosya Kaydetmesi İptal Edildi.", "Hata Oluştu!");
                }
            }
        }

        private void navBarItem2_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            SaveFileDialog file = new SaveFileDialog();
            file.Filter = "Excel Dosyası (2007-2010) (*.xlsx)|*.xlsx";
            file.ShowDialog();
            file.Title = "Excel Dosyası (2007-2010 Formatı) Olarak Kaydet.";
            if (file.FileName != null)
            {
                try
                {
                    // Same flow as the Xls handler, but the grid is written in the Open XML Excel
                    // format.
                    gridControl1.ExportToXlsx(file.FileName);
                }
                catch
                {
                    messageboxlarım.hata_mesaj("Dosya Kaydetmesi İptal Edildi.", "Hata Oluştu!");
                }
            }
        }

        private void navBarItem3_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            SaveFileDialog file = new SaveFileDialog();
            file.Filter = "Pdf Dosyası (Adobe Reader) (*.pdf)|*.pdf";
            file.ShowDialog();
            file.Title = "Pdf Dosyası (Adobe Reader) Olarak Kaydet.";
            if (file.FileName != null)
            {
                try
                {
                    // Writes the grid as a PDF document; failures fall to the shared message
                    // below.
                    gridControl1.ExportToPdf(file.FileName);
                }
                catch
                {
                    messageboxlarım.hata_mesaj("Dosya Kaydetmesi İptal Edildi.", "Hata Oluştu!");
                }
            }
        }

        private void navBarItem5_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            SaveFileDialog file = new SaveFileDialog();
            file.Filter = "Txt File (*.txt)|*.txt";
            file.ShowDialog();
            file.Title = "Text Dosyası Olarak Kaydet.";
            if (file.FileName != null)
            {
                try
                {
                    // Writes the grid's rows as plain text to the chosen path.
                    gridControl1.ExportToText(file.FileName);
                }
                catch
                {
                    messageboxlarım.hata_mesaj("Dosya Kaydetmesi İptal Edildi.", "Hata Oluştu!");
                }
            }
        }

        private void navBarItem6_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            SaveFileDialog file = new SaveFileDialog();
            file.Filter = "Html Dosyası (İnternet Files) (*.html)|*.html";
            file.ShowDialog();
            file.Title = "Html Dosyası (İnternet Files) Olarak Kaydet.";
            if (file.FileName != null)
            {
                try
                {
                    // Writes the grid as an HTML page to the chosen path.
                    gridControl1.ExportToHtml(file.FileName);
                }
                catch
                {
                    messageboxlarım.hata_mesaj("Dosya Kaydetmesi İptal Edildi.", "Hata Oluştu!");
                }
            }
        }

        private void navBarItem4_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // Opens the DevExpress ribbon print preview for the grid, from which the user prints.
            // Unlike the export handlers, it has no try/catch, so a failure here propagates out of
            // the click handler.
            gridControl1.ShowRibbonPrintPreview();
        }
    }
}
