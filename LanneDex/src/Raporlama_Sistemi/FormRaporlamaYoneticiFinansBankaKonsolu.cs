using System.Windows.Forms;

namespace LanneDex.Raporlama_Sistemi
{
    /// <summary>Yönetici konsolu banka durum raporu: üç banka durumu paneli yan yana; her panel kendi ayarıyla (Bank01, Bank02, Bank03) raporlar.</summary>
    public partial class FormRaporlamaYoneticiFinansBankaKonsolu : Form
    {
        public FormRaporlamaYoneticiFinansBankaKonsolu()
        {
            InitializeComponent();
        }
    }
}
