/*
 * Static helpers that show modal WinForms dialogs: three OK-only message boxes that differ only in
 * icon, and three diagnostic windows. Two of the windows split a new form horizontally, with an
 * exception's message, source, stack trace, inner exception, target site and help link in a
 * rich-text pane above a grid of the entries in its Data dictionary. The third shows arbitrary
 * text above a grid bound to a DataTable. Each window is built fresh on every call and shown with
 * ShowDialog, so the caller waits until the user closes it. Any exception thrown while building or
 * showing a window is caught and passed to hata_mesaj instead of reaching the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Data.Odbc;

namespace SellaRix
{
    /// <summary>
    /// Has only static members and no fields, so no state is shared between calls.
    /// </summary>
    public class messageboxlarım_logo
    {
        /// <summary>
        /// Error-icon box; the three window builders also use it as their fallback when building a
        /// window fails.
        /// </summary>
        public static void hata_mesaj(string Mesaj, string Baslik)
        {
            MessageBox.Show(Mesaj, Baslik, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Information-icon variant of the same OK-only box.
        /// </summary>
        public static void bilgi_mesaj(string Mesaj, string Baslik)
        {
            MessageBox.Show(Mesaj, Baslik, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// MessageBoxIcon.None shows the box with no icon at all.
        /// </summary>
        public static void islem_tamam_mesaj(string Mesaj, string Baslik)
        {
            MessageBox.Show(Mesaj, Baslik, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        /// <summary>
        /// Writes ex into the upper pane and its Data entries into the lower grid, then blocks
        /// until the window is closed.
        /// </summary>
        public static void EkranaHataDetaylalarınıVer(Exception ex, string Başlık){ 
            Form Pencere = new Form();      
            // Concatenating a null Başlık adds nothing, so the title becomes just the prefix.
            Pencere.Text = "Hata Raporlama :" + Başlık;       
            try
            {
                SplitContainer splitContainer1 = new SplitContainer();          
                splitContainer1.Dock = DockStyle.Fill;         
                splitContainer1.Orientation = Orientation.Horizontal;
                Pencere.Controls.Add(splitContainer1);
                // With horizontal orientation, the top pane (the text) is placed 190 pixels high
                // and the grid fills the rest.
                splitContainer1.SplitterDistance = 190;
                RichTextBox TextBox1 = new RichTextBox();          
                TextBox1.Multiline = true;          
                TextBox1.Dock = DockStyle.Fill;
                TextBox1.Text = "Hata Mesajı :";             
                TextBox1.Text += "\n\n";             
                TextBox1.Text += "================";             
                TextBox1.Text += "\n";             
                TextBox1.Text += ex.Message;             
                TextBox1.Text += "\n Hata Kaynağı :" + ex.Source;        
                TextBox1.Text += "\n Hata Kod Bloğu Yığın İzleme :";       
                TextBox1.Text += "\n";             
                TextBox1.Text += ex.StackTrace;            
                // Concatenating InnerException uses its ToString, which includes its type, message
                // and stack trace; a null inner exception adds nothing after the label.
                TextBox1.Text += "\n Hata İç İstisna :" + ex.InnerException;             
                TextBox1.Text += "\n Hata Hedef Sitesi :" + ex.TargetSite;           
                TextBox1.Text += "\n Hata Yardım Linki :" + ex.HelpLink;           
                splitContainer1.Panel1.Controls.Add(TextBox1);        
                DataGridView dataGridView1 = new DataGridView();              
                dataGridView1.Dock = DockStyle.Fill; 
                dataGridView1.Columns.Add("Key", "Hata Key");         
                dataGridView1.Columns.Add("Value", "Hata Değeri");              
                dataGridView1.Columns[0].Width = 100;             
                dataGridView1.Columns[1].Width = 400;           
                // If ex.Data is empty, the grid shows only its two headers. An entry Data["Id"] =
                // 5 becomes one row with "Id" under Hata Key and 5 under Hata Değeri.
                foreach (System.Collections.DictionaryEntry de in ex.Data) 
                {                 
                    // Rows.Add() returns the new row's index, and the values are written to that
                    // row. With AllowUserToAddRows still at its default of true, Rows.Count - 1
                    // would be the trailing new-row placeholder, not the row just
                    // added.
                    int satir = dataGridView1.Rows.Add();                 
                    dataGridView1.Rows[satir].Cells[0].Value = de.Key;             
                    dataGridView1.Rows[satir].Cells[1].Value = de.Value;    
                }
                splitContainer1.Panel2.Controls.Add(dataGridView1);             
                Pencere.ShowDialog();           
            }       
            catch (Exception e2) 
            {             
                // Only the message of the exception raised while building the window is reported
                // here; the original ex is not shown again.
                hata_mesaj(e2.Message, "Forma Çıktı Verme Hatası");         
            }     
        }
        /// <summary>
        /// Builds the same layout as EkranaHataDetaylalarınıVer step for step, so any change to
        /// that window's layout has to be made here too.
        /// </summary>
        public static void EkranaHataDetaylalarınıVerNullReferenceException(NullReferenceException ex, string Başlık)
        {
            Form Pencere = new Form();
            Pencere.Text = "Hata Raporlama :" + Başlık;
            try
            {
                SplitContainer splitContainer1 = new SplitContainer();
                splitContainer1.Dock = DockStyle.Fill;
                splitContainer1.Orientation = Orientation.Horizontal;
                Pencere.Controls.Add(splitContainer1);
                splitContainer1.SplitterDistance = 190;
                RichTextBox TextBox1 = new RichTextBox();
                TextBox1.Multiline = true;
                TextBox1.Dock = DockStyle.Fill;
                TextBox1.Text = "Hata Mesajı :";
                TextBox1.Text += "\n\n";
                TextBox1.Text += "================";
                TextBox1.Text += "\n";
                TextBox1.Text += ex.Message;
                TextBox1.Text += "\n Hata Kaynağı :" + ex.Source;
                TextBox1.Text += "\n Hata Kod Bloğu Yığın İzleme :";
                TextBox1.Text += "\n";
                TextBox1.Text += ex.StackTrace;
                TextBox1.Text += "\n Hata İç İstisna :" + ex.InnerException;
                TextBox1.Text += "\n Hata Hedef Sitesi :" + ex.TargetSite;
                TextBox1.Text += "\n Hata Yardım Linki :" + ex.HelpLink;
                splitContainer1.Panel1.Controls.Add(TextBox1);
                DataGridView dataGridView1 = new DataGridView();
                dataGridView1.Dock = DockStyle.Fill;
                dataGridView1.Columns.Add("Key", "Hata Key");
                dataGridView1.Columns.Add("Value", "Hata Değeri");
                dataGridView1.Columns[0].Width = 100;
                dataGridView1.Columns[1].Width = 400;
                foreach (System.Collections.DictionaryEntry de in ex.Data)
                {
                    int satir = dataGridView1.Rows.Add();
                    dataGridView1.Rows[satir].Cells[0].Value = de.Key;
                    dataGridView1.Rows[satir].Cells[1].Value = de.Value;
                }
                splitContainer1.Panel2.Controls.Add(dataGridView1);
                Pencere.ShowDialog();
            }
            catch (Exception e2)
            {
                hata_mesaj(e2.Message, "Forma Çıktı Verme Hatası");
            }
        }
        /// <summary>
        /// Places Yazi in a plain multiline TextBox above a grid bound to DataTablo, then shows the
        /// window modally.
        /// </summary>
        public static void EkranaDokumVeDataVer(string Yazi, DataTable DataTablo, string Başlık) {
            Form pencere = new Form();             
            try {                 
                SplitContainer splitContainer1 = new SplitContainer();              
                splitContainer1.Dock = DockStyle.Fill;             
                splitContainer1.Orientation = Orientation.Horizontal;             
                pencere.Controls.Add(splitContainer1);             
                splitContainer1.SplitterDistance = 190;              
                TextBox TextBox1 = new TextBox();             
                TextBox1.Multiline = true;             
                TextBox1.Dock = DockStyle.Fill;               
                TextBox1.Text = Yazi;                
                splitContainer1.Panel1.Controls.Add(TextBox1);               
                DataGridView _datagrid = new DataGridView();             
                _datagrid.Dock = DockStyle.Fill;                
                // Binding through DataSource lets the grid generate its columns from DataTablo's
                // columns, because AutoGenerateColumns defaults to true.
                _datagrid.DataSource = DataTablo;                  
                splitContainer1.Panel2.Controls.Add(_datagrid);              
                pencere.ShowDialog();           
            }       
            catch (Exception ex)         
            {             
                // Failures while building or showing this window end up in the same error box as
                // in the two exception viewers.
                hata_mesaj(ex.Message, "Forma Çıktı Verme Hatası");         
            }     
        }
    }
}
