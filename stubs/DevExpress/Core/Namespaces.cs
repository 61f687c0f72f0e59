// Stand-in for DevExpress (outside library, not served): the MVVM context.
namespace DevExpress.Utils.MVVM
{
    public class MVVMContext : System.ComponentModel.Component
    {
        /// <summary>Dialogs open as plain forms here: nothing to register.</summary>
        public static void RegisterFlyoutDialogService() { }
    }
}
