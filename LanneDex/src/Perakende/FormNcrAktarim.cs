/*
 * Partial DevExpress XtraForm declaring a private delegate type for parameterless void methods.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace LanneDex.Perakende
{
    public partial class FormNcrAktarim : DevExpress.XtraEditors.XtraForm
    {
        private delegate void EmptyDelegate();

    }
}
