/*
 * Adds one private delegate type to the partial form class, so code within the class can hold a
 * parameterless, void-returning method in a variable.
 */
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using LanneDex.Tools;
using SeltaNo;
using Ionic.Zip;
using System.Collections.Concurrent;
using System.Data.Entity.Core.EntityClient;
using System.Data.SqlClient;
using System.Timers;
using System.Windows.Forms;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaYoneticiKonsoluSatis2 : Form
    {
        /// <summary>
        /// Fits only methods that take no arguments and return nothing; being private and nested,
        /// it is visible only inside this form class.
        /// </summary>
        private delegate void EmptyDelegate();
    }
}
