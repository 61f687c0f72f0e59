using System.Windows.Forms;

namespace LanneDex.Raporlama_Sistemi
{
    partial class FormRaporlamaYoneticiFinansBankaKonsolu
    {
        private UserControlFinansBankaDurumu userControlFinansBankaDurumu1;
        private UserControlFinansBankaDurumu2 userControlFinansBankaDurumu2;
        private UserControlFinansBankaDurumu3 userControlFinansBankaDurumu3;

        private void InitializeComponent()
        {
            userControlFinansBankaDurumu1 = new UserControlFinansBankaDurumu { Dock = DockStyle.Fill };
            userControlFinansBankaDurumu2 = new UserControlFinansBankaDurumu2 { Dock = DockStyle.Fill };
            userControlFinansBankaDurumu3 = new UserControlFinansBankaDurumu3 { Dock = DockStyle.Fill };
            TableLayoutPanel paneller = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 1 };
            for (int i = 0; i < 3; i++) paneller.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
            paneller.Controls.Add(userControlFinansBankaDurumu1, 0, 0);
            paneller.Controls.Add(userControlFinansBankaDurumu2, 1, 0);
            paneller.Controls.Add(userControlFinansBankaDurumu3, 2, 0);
            ClientSize = new System.Drawing.Size(1360, 500);
            Controls.Add(paneller);
            Text = "Yönetici Konsolu Banka Durum Raporu";
        }
    }
}
