/*
 * Declares a private delegate type, nested in the form, that takes no arguments and returns
 * nothing.
 */
namespace LanneDex
{
	public partial class FormYeniAnaMenu : DevExpress.XtraEditors.XtraForm
	{
		private delegate void EmptyDelegate();
	}
}
