/*
 * Declares a private delegate type inside the partial form class, shared by its other partial
 * parts.
 */
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Windows;
using System.Windows.Forms;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormKarlilikAnalizi : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Any method with no parameters and a void return can be wrapped in this type.
        /// </summary>
        private delegate void EmptyDelegate();

    }

}
