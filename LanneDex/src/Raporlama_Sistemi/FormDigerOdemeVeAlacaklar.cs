/*
 * Edits the DigerOdemeVeAlacaklar table in a grid. On Load the entity set is read into the
 * context's local cache and bound through a binding list, so rows added, changed or deleted in the
 * grid become tracked changes. The button writes them all with one SaveChanges call. The form
 * keeps the context for its whole lifetime and disposes of it together with the form.
 */
using System;
using System.Data.Entity;
using System.Windows.Forms;
using SeltaNo;

namespace LanneDex.Raporlama_Sistemi
{
    /// <summary>Finans denge raporunun "Diğer Ödemeler / Diğer Alacaklar" satırlarını besleyen DigerOdemeVeAlacaklar kayıtlarının listesi; satır eklenir, düzeltilir, silinir, Kaydet ile yazılır.</summary>
    public class FormDigerOdemeVeAlacaklar : Form
    {
        readonly OtomasyonSistemleriEntities db = new OtomasyonSistemleriEntities();
        public DataGridView dataGridView1 = new DataGridView { Dock = DockStyle.Fill };
        public Button buttonKaydet = new Button { Text = "Kaydet", Dock = DockStyle.Bottom, Height = 32 };

        public FormDigerOdemeVeAlacaklar()
        {
            Text = "Diğer Ödeme ve Alacaklar";
            ClientSize = new System.Drawing.Size(700, 450);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(dataGridView1);
            Controls.Add(buttonKaydet);
            Load += (s, e) =>
            {
                // Load fills Local; without it, the binding list created from Local would stay
                // empty.
                db.DigerOdemeVeAlacaklar.Load();
                dataGridView1.DataSource = db.DigerOdemeVeAlacaklar.Local.ToBindingList();
                // Id is made read-only in the grid; the check skips this when the bound entity has
                // no Id column.
                if (dataGridView1.Columns.Contains("Id")) dataGridView1.Columns["Id"].ReadOnly = true;
            };
            buttonKaydet.Click += (s, e) =>
            {
                // EndEdit commits the cell still being edited, so its value reaches the entity
                // before SaveChanges writes.
                dataGridView1.EndEdit();
                db.SaveChanges();
                MessageBox.Show("Kayıtlar kaydedildi.", "Bilgi");
            };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) db.Dispose();
            base.Dispose(disposing);
        }
    }
}
