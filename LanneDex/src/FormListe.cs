using System;
using System.Windows.Forms;

namespace LanneDex
{
    /// <summary>
    /// Menüden açılan sade liste ekranı: tablonun satırlarını gösterir, seçilen satırı (çift tık
    /// veya "Aç") ya da yeni kaydı ("Yeni", id 0) ilgili ekranda açar ve o ekran kapanınca listeyi
    /// yeniler.
    /// </summary>
    public abstract class FormListe : Form
    {
        protected readonly DataGridView dataGridViewListe = new DataGridView
        {
            Name = "dataGridViewListe", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false,
            AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false
        };

        protected FormListe(string baslik, bool yeniKayit)
        {
            Text = baslik;
            Size = new System.Drawing.Size(900, 550);
            ToolStrip arac = new ToolStrip { Name = "toolStripListe" };
            if (yeniKayit) arac.Items.Add("Yeni", null, (s, e) => Ac(0));
            arac.Items.Add("Aç", null, (s, e) => { if (SeciliId > 0) Ac(SeciliId); });
            arac.Items.Add("Yenile", null, (s, e) => listele());
            Controls.Add(dataGridViewListe);
            Controls.Add(arac);
            dataGridViewListe.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0 && SeciliId > 0) Ac(SeciliId); };
            Load += (s, e) => listele();
        }

        /// <summary>Listelenecek satırlar (DataTable ya da liste).</summary>
        protected abstract object Kayitlar();

        /// <summary>Seçilen kaydı (yeni kayıt için 0) gösterecek ekran; böyle bir ekran yoksa null.</summary>
        protected abstract Form Ekran(int id);

        public void listele()
        {
            dataGridViewListe.DataSource = Kayitlar();
        }

        /// <summary>Seçili satırın Id/ID sütunu; satır yoksa 0.</summary>
        public int SeciliId
        {
            get
            {
                DataGridViewRow satir = dataGridViewListe.CurrentRow;
                if (satir == null) return 0;
                foreach (DataGridViewCell hucre in satir.Cells)
                    if (string.Equals(hucre.OwningColumn.DataPropertyName, "Id", StringComparison.OrdinalIgnoreCase))
                        return Convert.ToInt32(hucre.Value);
                return 0;
            }
        }

        public void Ac(int id)
        {
            Form ekran = Ekran(id);
            if (ekran == null) return;
            ekran.MdiParent = MdiParent;
            ekran.FormClosed += (s, e) => listele();
            ekran.Show();
        }
    }
}
