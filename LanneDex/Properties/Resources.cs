using System.Drawing;

namespace LanneDex.Properties
{
    /// <summary>The program's images, blank placeholders of button size (the original art is not in the project).</summary>
    internal static class Resources
    {
        static Image Bos() => new Bitmap(16, 16);

        internal static Image Action_cancel_icon => Bos();
        internal static Image App_clean_icon => Bos();
        internal static Image Copy__2_ => Bos();
        internal static Image Inkjet_Printer_icon => Bos();
        internal static Image New_20File => Bos();
        internal static Image PDF_icon => Bos();
        internal static Image btn => Bos();
        internal static Image edit => Bos();
        internal static Image excelicon => Bos();
    }
}
