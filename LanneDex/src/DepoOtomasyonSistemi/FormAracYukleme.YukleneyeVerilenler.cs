using System.Data;
using System.Data.SqlClient;
using Kutuphanem;

namespace LanneDex.DepoOtomasyonSistemi
{
    public partial class FormAracYukleme
    {
        /// <summary>
        /// Yüklemeye verilmiş, henüz araca yüklenmemiş (YUKLEME_DURUM=0) belgeleri, her satırda yazılı belge kg ve tutarını bir kez alarak,
        /// listeler; YuklemeSekli 1 iken yalnız bu yükleme emrininkileri.
        /// </summary>
        void listeleYukleneyeVerilen()
        {
            SqlCommand komut = new SqlCommand("SELECT [Fiş No]=FISNO,[Tarih]=MIN(TARIH),[Tür]=TUR,[Cari Kodu]=CARIKOD,[Cari Adı]=MIN(CARIAD),[İl]=MIN(IL),[İlçe]=MIN(ILCE)," +
                "[Bölge]=MIN(BOLGE),[Kg]=MIN(KG),[Tutar]=MIN(TL),[Sıra]=MIN(YUKLEMESIRASI) FROM " + FormMenu.DepoOtomasyonSistemiSqlDatabase +
                ".DBO.TBL_MOBIL_YUKLEMELER WHERE FIRMANO=@P1 AND YUKLEME_DURUM=0" + (FormMenu.YuklemeSekli == 1 ? " AND YUKLEMEEMIRID=@P2" : "") +
                " GROUP BY FIS_LOGREF,FISNO,TUR,CARIKOD ORDER BY MIN(YUKLEMESIRASI)");
            komut.Parameters.Add("@P1", SqlDbType.VarChar).Value = FormMenu.SirketNo;
            komut.Parameters.Add("@P2", SqlDbType.Int).Value = gelenemirid;
            dataGridViewYuklenen.DataSource = Datatable_islem.data_tablo_doldur_sql_d_source_met(komut);
        }
    }
}
