/*
 * Shows the mapping table in a grid and writes edits back through an OleDb adapter: the form's
 * Load fills the grid, and the bottom button saves it. The adapter and the table are fields shared
 * by both steps. Saving therefore depends on the adapter that loading built; if loading failed,
 * that adapter is missing.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace LanneDex.ExceldenSiparisAktarim
{
    /// <summary>
    /// Malzeme eşleştirme: sipariş dosyasındaki kodların (siparis_kod1, siparis_kod1_1) Logo malzeme referansına
    /// (mal_logo_logref) eşleştiği TBL_LOGO_URUN_ESLESTIRME2 tablosu, OleDb bağlantısı üzerinde düzenlenir ve kaydedilir.
    /// </summary>
    public class Frm_malzeme_eslestirme : Form
    {
        readonly DataGridView dataGridView1 = new DataGridView { Name = "dataGridView1", Dock = DockStyle.Fill };
        OleDbDataAdapter adaptor;
        DataTable tablo = new DataTable();

        public Frm_malzeme_eslestirme()
        {
            Text = "Malzeme Eşleştirme";
            Size = new System.Drawing.Size(800, 500);
            Button buttonKaydet = new Button { Name = "buttonKaydet", Text = "Kaydet", Dock = DockStyle.Bottom };
            buttonKaydet.Click += (s, e) => Kaydet();
            Controls.Add(dataGridView1);
            Controls.Add(buttonKaydet);
            Load += (s, e) => Listele();
        }

        void Listele()
        {
            try
            {
                adaptor = new OleDbDataAdapter("SELECT * FROM TBL_LOGO_URUN_ESLESTIRME2", Kutuphanem.mytype.olebaglanti);
                // The command builder attaches to the adapter and derives insert, update and
                // delete commands from the SELECT. Without it, Update has no commands for changed
                // rows.
                new OleDbCommandBuilder(adaptor);
                tablo = new DataTable();
                adaptor.Fill(tablo);
                dataGridView1.DataSource = tablo;
            }
            catch (Exception hata)
            {
                Kutuphanem.messageboxlarım.hata_mesaj(hata.Message, "Eşleştirme Tablosu Okunamadı!");
            }
        }

        void Kaydet()
        {
            try
            {
                // EndEdit pushes a cell that is still being edited into the table first, so Update
                // also sees that last change.
                dataGridView1.EndEdit();
                adaptor.Update(tablo);
                Kutuphanem.messageboxlarım.bilgi_mesaj("Eşleştirmeler Kaydedildi.", "Bilgi");
            }
            catch (Exception hata)
            {
                Kutuphanem.messageboxlarım.hata_mesaj(hata.Message, "Kaydetme Hatası!");
            }
        }
    }
}
