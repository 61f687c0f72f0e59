/*
 * Reads one TBL_DEPO_URUNBORCLARI row by its ID, together with the shipment number, the first
 * driver, the LG_ invoice number, the account name and the item name. It hands that row to an
 * XtraReport as its data source, then previews it, prints it or both. With neither flag set the
 * query still runs but nothing is shown or printed.
 */
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraReports.UI;
using Kutuphanem;

namespace LanneDex.DepoIsleyisSistemi
{
    public partial class FormAracEksikCikanUrunler
    {
        /// <summary>Araçta eksik çıkan ürün tutanağı: kaydı (sevkiyat, şoför, fatura, cari, ürün) rapora koyar; yazdirilsin yazıcıya, dizayn önizlemeye.</summary>
        void tutanakyazdir(string id, bool yazdirilsin, bool dizayn)
        {
            string db = FormMenu.DepoOtomasyonSistemiSqlDatabase;
            // Each lookup is a scalar subquery, so a missing shipment, driver, invoice, account or
            // item gives NULL in that column while the row itself is still returned.
            SqlCommand komut = new SqlCommand("SELECT BRC.ID,BRC.TARIH,[SEVKNO]=(SELECT NO FROM " + db + ".DBO.TBL_DEPO_SEVKIYATLARFIS WHERE ID=BRC.SEVKIYATID)," +
                "[SOFOR1]=(SELECT TOP 1 ADI FROM " + db + ".DBO.TBL_MOBIL_SOFORLER WHERE ID=(SELECT SOFOR1 FROM " + db + ".DBO.TBL_DEPO_SEVKIYATLARFIS WHERE ID=BRC.SEVKIYATID))," +
                "[FATNO]=(SELECT FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE LOGICALREF=BRC.FATURALOGREF)," +
                "[CARI]=(SELECT DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE LOGICALREF=BRC.CARILOGREF)," +
                "[URUN]=(SELECT NAME FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=BRC.URUNLOGREF),BRC.ANAMIKTAR,BRC.BIRIMI,BRC.ACIKLAMA,BRC.SONUC" +
                " FROM " + db + ".DBO.TBL_DEPO_URUNBORCLARI BRC WHERE BRC.ID=@P1");
            // Convert.ToInt32 throws on a non-numeric id before any query runs.
            komut.Parameters.Add("@P1", SqlDbType.Int).Value = System.Convert.ToInt32(id);
            DataTable tablo = Datatable_islem.data_tablo_doldur_sql_d_source_met(komut);
            tablo.TableName = "Tutanak";
            XtraReport rapor = new XtraReport { Name = "Araçta Eksik Çıkan Ürün Tutanağı", DataSource = tablo };
            if (dizayn) rapor.ShowRibbonPreview();
            if (yazdirilsin) rapor.Print();
        }
    }
}
