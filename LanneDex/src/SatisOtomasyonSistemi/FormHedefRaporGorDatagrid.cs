using System.Windows.Forms;

namespace LanneDex.SatisOtomasyonSistemi
{
    /// <summary>Hedef raporunun tablo çıktısı: her hedef (ya da plasiyer) bir sekmede bir tablo.</summary>
    public class FormHedefRaporGorDatagrid : Form
    {
        public TabControl TabControl1 = new TabControl { Name = "TabControl1", Dock = DockStyle.Fill };

        public FormHedefRaporGorDatagrid()
        {
            Text = "Hedef Raporu";
            Size = new System.Drawing.Size(900, 550);
            Controls.Add(TabControl1);
        }
    }
}
