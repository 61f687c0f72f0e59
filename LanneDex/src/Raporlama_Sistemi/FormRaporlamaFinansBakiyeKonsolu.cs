/*
 * Shows a widget dashboard form whose layout comes entirely from designer setup.
 */
namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaFinansBakiyeKonsolu : DevExpress.XtraEditors.XtraForm
    {
        public FormRaporlamaFinansBakiyeKonsolu()
        {
            InitializeComponent();
        }
    }
}
