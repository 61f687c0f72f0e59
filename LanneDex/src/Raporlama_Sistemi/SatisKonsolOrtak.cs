/*
 * Builds and runs the sales-console queries against either the Logo tables or the Netsis tables,
 * and returns each result as a DataTable. Top100 picks the query dialect from its logo flag and
 * ranks products or customers by net sales. UrunGrupLogo groups Logo sales by a product code
 * column chosen from FormMenu. The two Logo queries share the table-name helper, the sales-line
 * WHERE clause and the signed net expression. Every query goes through Doldur, which binds the
 * @bas and @bit date bounds.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Kutuphanem;

namespace LanneDex.Raporlama_Sistemi
{
    /// <summary>Satış konsollarının ilk 100 ürün/cari ve Logo ürün grubu satış sorguları (Netsis sorgusu FormRaporlamaYoneticiKonsoluSatis2.Top100Listele'deki, Logo sorguları PlasiyerSatishesaplaLogo'daki kurallarla).</summary>
    internal static class SatisKonsolOrtak
    {
        /// <summary>
        /// Builds the company-and-period table name: with SirketNo "001" and BolumNo "01", "STLINE"
        /// becomes LG_001_01_STLINE. The ITEMS and CLCARD lookups below use only the company
        /// number, so they build their names without this helper.
        /// </summary>
        static string Logo(string tablo) => "LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_" + tablo;

        /// <summary>Logo satış satırlarının koşulu: satış ve satış iadesi faturaları, iptal ve devir hariç, @bas-@bit arası.</summary>
        static string LogoSatisKosulu => " FROM " + Logo("STLINE") + " T1 WITH(NOLOCK) WHERE T1.TRCODE IN(7,8,3,2) AND T1.CANCELLED=0 AND T1.LINETYPE NOT IN(4,2)" +
            " AND T1.INVOICEREF NOT IN (SELECT LOGICALREF FROM " + Logo("INVOICE") + " WHERE DEVIR=3) AND T1.DATE_>=@bas AND T1.DATE_<=@bit ";

        /// <summary>
        /// Gives a signed net: lines with TRCODE 2 or 3 are subtracted and all others are added. A
        /// TRCODE 8 line with VATMATRAH 100 and a TRCODE 3 line with VATMATRAH 40 give 100 - 40 =
        /// 60.
        /// </summary>
        const string LogoNet = "SUM(CASE WHEN T1.TRCODE NOT IN (2,3) THEN T1.VATMATRAH ELSE T1.VATMATRAH*-1 END)";

        static DataTable Doldur(string sorgu, DateTime bas, DateTime bit)
        {
            SqlCommand komut = new SqlCommand(sorgu);
            komut.Parameters.AddWithValue("@bas", bas.Date);
            komut.Parameters.AddWithValue("@bit", bit.Date);
            DataTable tablo = new DataTable();
            Datatable_islem.data_tablo_doldur_sql_d_source_met_Command_Nesne(tablo, komut, false);
            return tablo;
        }

        /// <summary>Net satışa göre ilk 100 ürün (ya da cari): ad, net tutar, nokta (ürün için) ya da ürün sayısı (cari için).</summary>
        public static DataTable Top100(DateTime bas, DateTime bit, bool urun, bool logo, string netsisSube)
        {
            // The Logo branch groups by the line's stock or client reference. It reads the name
            // through a correlated subquery on that same reference, which keeps the grouped SELECT
            // valid.
            if (logo)
            {
                string ad = urun ? "(SELECT NAME FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF)" : "(SELECT DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE LOGICALREF=T1.CLIENTREF)";
                return Doldur("SELECT TOP 100 [" + (urun ? "Urun" : "Cari") + "]=" + ad + ",[Net]=" + LogoNet + "," + (urun ? "[Nokta]=COUNT(DISTINCT T1.CLIENTREF)" : "[Ürün Sayisi]=COUNT(DISTINCT T1.STOCKREF)") +
                    LogoSatisKosulu + " GROUP BY " + (urun ? "T1.STOCKREF" : "T1.CLIENTREF") + " ORDER BY " + LogoNet + " DESC", bas, bit);
            }
            // Each Netsis line adds sign * ABS(STHAR_NF) * quantity, where quantity counts as 1
            // when STHAR_GCMIK is 0 and STHAR_HTUR is 'E'. Example: FTIRSIP '1', TIPI 2, STHAR_NF
            // 10 and STHAR_GCMIK 3 give +30; the same line with TIPI 4 gives -30.
            string net = "SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1 WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1 " +
                "WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1 ELSE -1 END*(ABS(TBLSTHAR.STHAR_NF))*(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))";
            string sorgu = "SELECT TOP 100 " + (urun ? "[Urun]=DBO.TRK(TBLSTSABIT.STOK_ADI)" : "[Cari]=DBO.TRK(TBLCASABIT.CARI_ISIM)") + ",[Net]=" + net + "," +
                (urun ? "[Nokta]=COUNT(DISTINCT CARI_KODU)" : "[Ürün Sayisi]=COUNT(DISTINCT TBLSTHAR.STOK_KODU)") +
                " FROM TBLSTHAR WITH (NOLOCK), TBLFATUIRS WITH (NOLOCK), TBLSTSABIT WITH (NOLOCK), TBLCASABIT WITH (NOLOCK)" +
                " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) AND (TBLSTSABIT.STOK_KODU=TBLSTHAR.STOK_KODU) AND (TBLCASABIT.CARI_KOD=TBLSTHAR.STHAR_ACIKLAMA)" +
                " AND (TBLSTHAR.SUBE_KODU=TBLFATUIRS.SUBE_KODU) AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) AND (TBLSTHAR.STHAR_HTUR<>'N')";
            // Both exclusion settings are pasted into NOT IN as they stand, so they must already
            // be SQL list text. An empty setting means nothing is excluded.
            if (!string.IsNullOrEmpty(FormMenu.YoneticiKonsHizmetbedelFfdeposu))
                sorgu += " AND (TBLSTSABIT.DEPO_KODU NOT IN(" + FormMenu.YoneticiKonsHizmetbedelFfdeposu + "))";
            // Items with a null group code stay in the result because of the OR IS NULL branch.
            if (!string.IsNullOrEmpty(FormMenu.YoneticiKonsHizmetbedelFfGrubu))
                sorgu += " AND (TBLSTSABIT.GRUP_KODU NOT IN(" + FormMenu.YoneticiKonsHizmetbedelFfGrubu + ") OR TBLSTSABIT.GRUP_KODU IS NULL)";
            // The branch filter always applies BolumNo, and netsisSube narrows it further only
            // when it is given. The CASE keeps FTIRSIP '1' only with TIPI outside 4 and 5, keeps
            // '2' only with TIPI 4 or 5, and keeps '3' with any TIPI. For the kept rows the net
            // sign is therefore +1, -1, and +1 or -1 by TIPI, in that order.
            sorgu += " AND (TBLSTHAR.SUBE_KODU IN (" + FormMenu.BolumNo + "))" + (string.IsNullOrEmpty(netsisSube) ? "" : " AND (TBLSTHAR.SUBE_KODU IN (" + netsisSube + "))") +
                " AND (CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE WHEN TBLFATUIRS.TIPI IN(4,5) THEN 0 ELSE 1 END) WHEN TBLFATUIRS.FTIRSIP='2' THEN (CASE WHEN TBLFATUIRS.TIPI IN(4,5) THEN 1 ELSE 0 END)" +
                " WHEN TBLFATUIRS.FTIRSIP='3' THEN 1 ELSE 0 END)=1 AND TBLFATUIRS.FTIRSIP NOT IN ('8','9') AND TBLFATUIRS.TARIH>=@bas AND TBLFATUIRS.TARIH<=@bit" +
                " GROUP BY " + (urun ? "TBLSTSABIT.STOK_ADI" : "TBLCASABIT.CARI_ISIM") + " ORDER BY " + net + " DESC";
            return Doldur(sorgu, bas, bit);
        }

        /// <summary>Logo ürün grubu (ana kategori türü 0: grup kodu, değilse özel kod) satışları: ad, net, nokta, ürün sayısı, kod, KDV dahil.</summary>
        public static DataTable UrunGrupLogo(DateTime bas, DateTime bit)
        {
            // Anakatagorituru "0" groups by STGRPCODE. Any other value, null included, groups by
            // SPECODE.
            string kolon = FormMenu.Anakatagorituru == "0" ? "STGRPCODE" : "SPECODE";
            string kod = "(SELECT " + kolon + " FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF)";
            // Items with no code fall into one group shown as an empty string. Genel uses the same
            // sign rule as Net but adds VATAMNT, so it is the VAT-inclusive total. Rows come out
            // ordered by code, not by amount.
            return Doldur("SELECT [Urun]=ISNULL(" + kod + ",''),[Net]=" + LogoNet + ",[Nokta]=COUNT(DISTINCT T1.CLIENTREF),[Ürün Sayisi]=COUNT(DISTINCT T1.STOCKREF),[Kodu]=ISNULL(" + kod + ",'')," +
                "[Genel]=SUM(CASE WHEN T1.TRCODE NOT IN (2,3) THEN T1.VATMATRAH+T1.VATAMNT ELSE (T1.VATMATRAH+T1.VATAMNT)*-1 END)" + LogoSatisKosulu + " GROUP BY " + kod + " ORDER BY " + kod, bas, bit);
        }
    }
}
