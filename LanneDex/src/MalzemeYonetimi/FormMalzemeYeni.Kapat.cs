/*
 * Closes the whole form when this click handler runs.
 */
using DevExpress.XtraEditors;
using SeltaNo;
using SellaRix;
using System;
using System.Windows.Forms;

namespace LanneDex.MalzemeYonetimi
{
    public partial class FormMalzemeYeni : XtraForm
    {
        private void simpleButtonKapat_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing first, so a handler there can still cancel it.
            this.Close();
        }
    }
}
