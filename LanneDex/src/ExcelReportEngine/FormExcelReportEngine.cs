/*
 * Windows form that builds its controls and holds a reference to an already open menu form.
 */
using System.Windows.Forms;

namespace LanneDex.ExcelReportEngine
{
    public partial class FormExcelReportEngine : Form
    {
        /// <summary>
        /// Yields null when no form named "FormMenu" is open.
        /// </summary>
        FormMenu frmana = (FormMenu)Application.OpenForms["FormMenu"];

        private System.ComponentModel.IContainer components = null;

        public FormExcelReportEngine()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so only later resource lookups on this thread use
            // Turkish.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("tr");
        }
    }
}
