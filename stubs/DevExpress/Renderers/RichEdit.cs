// Stand-in for DevExpress XtraRichEdit (outside editor engine, not served): a rich-text box keeping the text and settings the code gives it; the grid cell editor keeps its settings.
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit
{
    public enum RichEditViewType { PrintLayout, Draft, Simple }
    public enum DocumentFormat { Undefined, PlainText, Rtf, Html, OpenXml, Mht, WordML, OpenDocument, Doc, ePub }

    public class RichEditControl : RichTextBox
    {
        public RichEditViewType ActiveViewType { get; set; } = RichEditViewType.PrintLayout;
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemRichTextEdit : RepositoryItem
    {
        public DevExpress.Utils.DefaultBoolean AllowHtmlDraw { get; set; }
        public DevExpress.XtraRichEdit.DocumentFormat DocumentFormat { get; set; }
        public bool ShowCaretInReadOnly { get; set; }
    }
}
