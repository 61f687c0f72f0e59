namespace LanneDex.MalzemeYonetimi
{
    using System.Windows.Forms.VisualStyles;

    /// <summary>
    /// Represents the form for creating new material in the system.
    /// </summary>
    public partial class FormMalzemeYeni : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds the purchase VAT rate and the general VAT rate used together when the form saves
        /// an item.
        /// </summary>
        private sealed class KdvOranlari
        {
            /// <summary>
            /// Defaults to zero until assigned.
            /// </summary>
            public decimal aliskdv;
            public decimal kdv;

            public KdvOranlari()
            {
            }
        }
    }
}
