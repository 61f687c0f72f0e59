/*
 * Builds the service-line report for either side: received services (expenses) go to
 * pivotGridControlAylikGiderler and given services (income) to pivotGridControlVerilenHizmet, read
 * from either the Logo or the Netsis tables. The four wrappers only choose the two flags.
 * HizmetRaporla picks the matching set of filter controls, builds a parameterized query, fills a
 * table and binds it through Invoke.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Kutuphanem;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormKarlilikAnalizi
    {
        /// <summary>Alınan hizmet faturalarının (gider) satırları, hizmet kod aralığı ve özel koduna göre, aylık giderler pivotuna.</summary>
        private void RaporlaGiderler() => HizmetRaporla(false, false);

        /// <summary>Verilen hizmet faturalarının (gelir) satırları, verilen hizmet kod aralığı ve özel koduna göre, verilen hizmet pivotuna.</summary>
        private void RaporlaGelirler() => HizmetRaporla(true, false);

        /// <summary>
        /// Expense report read from the Netsis tables instead of Logo.
        /// </summary>
        private void RaporlaGiderlerNetsis() => HizmetRaporla(false, true);

        /// <summary>
        /// Income report read from the Netsis tables instead of Logo.
        /// </summary>
        private void RaporlaGelirlerNetsis() => HizmetRaporla(true, true);

        /// <summary>
        /// Seçilen dönemin (ya da "tüm yıl" işaretliyse bitiş tarihinin yılının) hizmet satırları: Logo'da alınan (TRCODE 4) / verilen (TRCODE 9)
        /// hizmet faturalarının hizmet satırları, Netsis'te alış (2) / satış (1) faturalarının stok grup koduna göre seçilen kalemleri.
        /// </summary>
        void HizmetRaporla(bool gelir, bool netsis)
        {
            // Each of these four reads either the income or the expense set of filter controls,
            // chosen by gelir. The two date editors are shared by both sides.
            string kodBas = (gelir ? textEditVerilenHizmetKodBasi : textEditHizmetBaslangici).Text.Trim();
            string kodBit = (gelir ? textEditVerilenHizmetKodBitisi : textEditHizmetBitisi).Text.Trim();
            string ozelKod = (gelir ? textEditVerilenHizmetOzelKodu : textEditHizmetOzelKodu).Text.Trim();
            bool tumYil = (gelir ? checkEditVerilenHizmetTumyiliRaporla : checkEditTumYiliGiderRaporla).Checked;
            // With the whole-year box checked, only the year of dateEdit2 counts and dateEdit1 is
            // ignored. Any end date in year Y gives the range 1 January Y to 31 December Y.
            DateTime bas = tumYil ? new DateTime(dateEdit2.DateTime.Year, 1, 1) : dateEdit1.DateTime.Date;
            DateTime bit = tumYil ? new DateTime(dateEdit2.DateTime.Year, 12, 31) : dateEdit2.DateTime.Date;
            string sorgu;
            if (!netsis)
            {
                // Card tables (SRVCARD, CLCARD) carry only the firm prefix; the line and invoice
                // tables add FormMenu.BolumNo to it.
                string f = "LG_" + FormMenu.SirketNo + "_";
                // Keeps only non-cancelled lines with LINETYPE 4, of TRCODE 9 for income or 4 for
                // expense. The left join keeps lines that have no customer, with empty customer
                // columns. Belge No is looked up for each line from its invoice.
                sorgu = "SELECT [Hizmet Kodu]=S.CODE,[Hizmet Açıklaması]=S.DEFINITION_,[Hizmet ÖzelKod]=S.SPECODE,[Cari Kodu]=C.CODE,[Cari Ünvanı]=C.DEFINITION_," +
                    "[Yıl]=YEAR(T.DATE_),[Ay]=MONTH(T.DATE_),[Tarih]=T.DATE_,[Belge No]=(SELECT FICHENO FROM " + f + FormMenu.BolumNo + "_INVOICE WHERE LOGICALREF=T.INVOICEREF)," +
                    "[Miktar]=T.AMOUNT,[Birim Fiyat]=T.PRICE,[Tutar]=T.VATMATRAH,[Kdv Tutar]=T.VATAMNT,[Genel Tutar]=T.VATMATRAH+T.VATAMNT" +
                    " FROM " + f + FormMenu.BolumNo + "_STLINE T JOIN " + f + "SRVCARD S ON S.LOGICALREF=T.STOCKREF LEFT JOIN " + f + "CLCARD C ON C.LOGICALREF=T.CLIENTREF" +
                    " WHERE T.LINETYPE=4 AND T.CANCELLED=0 AND T.TRCODE=" + (gelir ? "9" : "4") + " AND T.DATE_>=@bas AND T.DATE_<=@bit";
                // Each code filter is appended only when its box has text, so an empty start code
                // leaves the range without a lower bound.
                if (kodBas != "") sorgu += " AND S.CODE>=@kod1";
                if (kodBit != "") sorgu += " AND S.CODE<=@kod2";
                if (ozelKod != "") sorgu += " AND S.SPECODE=@ozel";
            }
            else
            {
                // Line totals are computed from quantity, net price and VAT rate: 2 units at 100
                // with rate 20 give Tutar 200 and Kdv Tutar 40. Lines join their invoice on
                // number, type and customer code. FTIRSIP '1' is used for income and '2' for
                // expense.
                sorgu = "SELECT [Hizmet Kodu]=H.STOK_KODU,[Hizmet Açıklaması]=DBO.TRK(S.STOK_ADI),[Hizmet ÖzelKod]=S.GRUP_KODU,[Cari Kodu]=F.CARI_KODU," +
                    "[Cari Ünvanı]=(SELECT DBO.TRK(CARI_ISIM) FROM TBLCASABIT WHERE CARI_KOD=F.CARI_KODU),[Yıl]=YEAR(F.TARIH),[Ay]=MONTH(F.TARIH),[Tarih]=F.TARIH,[Belge No]=F.FATIRS_NO," +
                    "[Miktar]=H.STHAR_GCMIK,[Birim Fiyat]=H.STHAR_NF,[Tutar]=H.STHAR_GCMIK*H.STHAR_NF,[Kdv Tutar]=H.STHAR_GCMIK*H.STHAR_NF*H.STHAR_KDV/100,[Genel Tutar]=H.STHAR_GCMIK*H.STHAR_NF*(1+H.STHAR_KDV/100)" +
                    " FROM TBLSTHAR H JOIN TBLFATUIRS F ON F.FATIRS_NO=H.FISNO AND F.FTIRSIP=H.STHAR_FTIRSIP AND F.CARI_KODU=H.STHAR_ACIKLAMA JOIN TBLSTSABIT S ON S.STOK_KODU=H.STOK_KODU" +
                    " WHERE F.FTIRSIP='" + (gelir ? "1" : "2") + "' AND F.TARIH>=@bas AND F.TARIH<=@bit";
                if (kodBas != "") sorgu += " AND H.STOK_KODU>=@kod1";
                if (kodBit != "") sorgu += " AND H.STOK_KODU<=@kod2";
                if (ozelKod != "") sorgu += " AND S.GRUP_KODU=@ozel";
            }
            SqlCommand komut = new SqlCommand(sorgu);
            // All five parameters are always added, even when the query text does not reference
            // the code filters.
            komut.Parameters.AddWithValue("@bas", bas);
            komut.Parameters.AddWithValue("@bit", bit);
            komut.Parameters.AddWithValue("@kod1", kodBas);
            komut.Parameters.AddWithValue("@kod2", kodBit);
            komut.Parameters.AddWithValue("@ozel", ozelKod);
            DataTable tablo = new DataTable();
            Datatable_islem.data_tablo_doldur_sql_d_source_met_Command_Nesne(tablo, komut, false);
            // The pivot is bound through Invoke, so the assignment runs on the thread that owns
            // the controls.
            Invoke(new EmptyDelegate(delegate
            {
                if (gelir)
                    pivotGridControlVerilenHizmet.DataSource = tablo;
                else
                    pivotGridControlAylikGiderler.DataSource = tablo;
            }));
        }
    }
}
