/*
 * Shows whatever DataTable the caller puts in GelenTablo in a read-only grid that fills the form.
 */
using System.Data;
using System.Windows.Forms;

namespace LanneDex.Perakende
{
    /// <summary>İnceleme: verilen tabloyu (ör. fişin satırları) salt okunur gösterir.</summary>
    public class FormIncele : Form
    {
        public DataTable GelenTablo;
        readonly DataGridView dataGridView1 = new DataGridView { Name = "dataGridView1", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };

        public FormIncele()
        {
            Text = "İncele";
            Size = new System.Drawing.Size(800, 450);
            Controls.Add(dataGridView1);
            // Binding waits for Load, so GelenTablo may be set after construction but must be set
            // before the form is shown.
            Load += (s, e) => dataGridView1.DataSource = GelenTablo;
        }
    }
}
