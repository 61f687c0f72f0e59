/*
 * Adds only a private nested delegate type, taking no arguments and returning nothing, to this
 * partial form class.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraEditors;
using System.Management;
using DevExpress.XtraEditors.Controls;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaYoneticiKonsoluSatisMukayese : Form
    {
        /// <summary>
        /// Being private, it is usable only within this form class.
        /// </summary>
        private delegate void EmptyDelegate();
    }
}
