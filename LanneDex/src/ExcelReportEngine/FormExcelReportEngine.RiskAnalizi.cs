/*
 * Builds a per-account risk table. One query lists the accounts that match optional range and
 * equality filters, along with their summed debit-minus-credit balance. Each account then gets
 * three more figures from FormMailGonderici's helpers. The finished table is imported into the
 * first worksheet and also returned to the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using LanneDex.MailEngine;

namespace LanneDex.ExcelReportEngine
{
    public partial class FormExcelReportEngine
    {
        /// <summary>
        /// Netsis cari hesap detaylı risk analizi: süzgece uyan carilerin bakiyesi, vadesi geçen tutar ve günü, bakiye
        /// ortalama vadesi (cari hesap özel fonksiyonlarıyla) tablonun ilk sayfasına yazılır. Boş süzgeç sınır koymaz.
        /// </summary>
        public DataTable CariHesapDetayliRiskAnaliziNetsis(string caribas, string caribit, string kod1bas, string kod1bit, string plasiyer, string grup)
        {
            string sirket = FormMenu.SirketNo;
            // The company number becomes a bracketed database name, and doubling any ] keeps it
            // inside the brackets. Each filter is written as (@p='' OR condition), so an empty
            // parameter removes that condition.
            SqlCommand komut = new SqlCommand("SELECT C.CARI_KOD, C.CARI_ISIM, C.PLASIYER_KODU, C.GRUP_KODU, C.RAPOR_KODU1, (SELECT SUM(H.BORC-H.ALACAK) FROM [" + sirket.Replace("]", "]]") + "].DBO.TBLCAHAR H WHERE H.CARI_KOD=C.CARI_KOD) AS BAKIYE FROM [" + sirket.Replace("]", "]]") + "].DBO.TBLCASABIT C"
                + " WHERE (@caribas='' OR C.CARI_KOD>=@caribas) AND (@caribit='' OR C.CARI_KOD<=@caribit) AND (@kod1bas='' OR C.RAPOR_KODU1>=@kod1bas) AND (@kod1bit='' OR C.RAPOR_KODU1<=@kod1bit)"
                + " AND (@plasiyer='' OR C.PLASIYER_KODU=@plasiyer) AND (@grup='' OR C.GRUP_KODU=@grup) ORDER BY C.CARI_KOD");
            // Null arguments are turned into empty strings, so a null filter acts like an empty
            // one and sets no limit.
            komut.Parameters.AddWithValue("@caribas", caribas ?? "");
            komut.Parameters.AddWithValue("@caribit", caribit ?? "");
            komut.Parameters.AddWithValue("@kod1bas", kod1bas ?? "");
            komut.Parameters.AddWithValue("@kod1bit", kod1bit ?? "");
            komut.Parameters.AddWithValue("@plasiyer", plasiyer ?? "");
            komut.Parameters.AddWithValue("@grup", grup ?? "");
            DataTable cariler = new DataTable();
            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met_Command_Nesne(cariler, komut, false);

            DataTable rapor = new DataTable("Risk Analizi");
            foreach (string k in new[] { "Cari Kodu", "Cari Ünvanı", "Plasiyer", "Grup Kodu", "Kod1" }) rapor.Columns.Add(k);
            rapor.Columns.Add("Bakiye", typeof(double));
            rapor.Columns.Add("Vadesi Geçen Tutar", typeof(double));
            rapor.Columns.Add("Vadesi Geçen Gün", typeof(double));
            rapor.Columns.Add("Bakiye Ortalama Vade", typeof(DateTime));
            foreach (DataRow c in cariler.Rows)
            {
                string kod = c["CARI_KOD"].ToString();
                // An account with no movement rows gets a NULL subquery sum, which is written as
                // 0. The three helper results fill the two double columns and the DateTime column
                // declared above, in that order.
                rapor.Rows.Add(kod, c["CARI_ISIM"], c["PLASIYER_KODU"], c["GRUP_KODU"], c["RAPOR_KODU1"], c["BAKIYE"] == DBNull.Value ? 0 : Convert.ToDouble(c["BAKIYE"]),
                    FormMailGonderici.OzelFonksiyonCariHesapGunuGecTutarNetsis(kod, sirket), FormMailGonderici.OzelFonksiyonCariHesapGunuGecGunNetsis(kod, sirket),
                    FormMailGonderici.OzelFonksiyonCariHesapBakiyeOrtalamVadeNetsis(kod, sirket));
            }
            // Import writes the table with a header row starting at the sheet's top-left cell (row
            // 0, column 0), over the sheet's existing cells.
            DevExpress.Spreadsheet.Worksheet sayfa = spreadsheetControl1.Document.Worksheets[0];
            sayfa.Name = "Risk Analizi";
            sayfa.Import(rapor, true, 0, 0);
            return rapor;
        }
    }
}
