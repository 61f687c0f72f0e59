/*
 * Registers the engine's three custom functions with the spreadsheet document, skipping any name
 * the document already holds, so a repeated call adds no duplicates.
 */
namespace LanneDex.ExcelReportEngine
{
    partial class FormExcelReportEngine
    {
        partial void OzelFonksiyonlariKaydet()
        {
            DevExpress.Spreadsheet.Functions.ICustomFunction[] fonksiyonlar = { new SphereMassFunctionBanKaToplamBilgiGetir(), new SphereMassFunctionEvrorelHedefBilgiGetir(), new SphereMassFunctionLogoHizmetToplamBilgiGetir() };
            foreach (var f in fonksiyonlar)
                if (!spreadsheetControl1.Document.CustomFunctions.Contains(f.Name)) spreadsheetControl1.Document.CustomFunctions.Add(f);
        }
    }
}
