/*
 * Saves one currency rate row per currency sequence number and day in the DOVIZ table. It checks
 * for an existing row, then either updates the buying and selling prices or inserts a new row. All
 * statements run through sqlsorgularım on the shared connection mytype.SqlBaglanti, which must be
 * set up first.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace Netsis_Kutuphanesi
{
    public class NetsisIslemlerSql
    {
        public static void KurKaydet(DateTime tarih, int dovizsirano, double alisfiyat, double satisfiyat)
        {
            //KAYIT VARSA UPDATE, YOKSA INSERT
            SqlCommand komutumdolarsonuc = new SqlCommand();
            // The lookup key is SIRA plus the date. tarih.Date drops the time of day, so any time
            // on the same day matches the stored SmallDateTime.
            komutumdolarsonuc.CommandText = "SELECT TARIH FROM [NETSIS].[dbo].[DOVIZ] WHERE SIRA=@P0 AND TARIH=@P1";

            komutumdolarsonuc.Parameters.Add("@P1", SqlDbType.SmallDateTime).Value = tarih.Date;
            komutumdolarsonuc.Parameters.Add("@P0", SqlDbType.Int).Value =dovizsirano;

            // kayıtkont_komut_nesne returns true when the lookup returns at least one row. A
            // failed lookup also returns false, which sends the call to the INSERT branch.
            if (sqlsorgularım.kayıtkont_komut_nesne(komutumdolarsonuc, true) == true)//EGER EŞlEŞEN KAYIT VARSA UPDATE
            {
                SqlCommand komutum = new SqlCommand();

                // The effective rates EFF_ALIS and EFF_SATIS are reset to 0 on every update, the
                // same values the insert writes.
                komutum.CommandText = "UPDATE [NETSIS].[dbo].[DOVIZ] SET DOV_ALIS=@P2,DOV_SATIS=@P3,EFF_ALIS=0,EFF_SATIS=0 WHERE SIRA=@P0 AND TARIH=@P1";

                komutum.Parameters.Add("@P1", SqlDbType.SmallDateTime).Value = tarih.Date;
                komutum.Parameters.Add("@P0", SqlDbType.Int).Value =dovizsirano;
                komutum.Parameters.Add("@P2", SqlDbType.Float).Value = alisfiyat;
                komutum.Parameters.Add("@P3", SqlDbType.Float).Value = satisfiyat;
              bool kurkontrol=  sqlsorgularım.sqlkomutcalistir_komut_nesne_islem_durumu(komutum, true);
            }
            else//EGER EŞlEŞEN KAYIT YOKSA INSERT
            {
                SqlCommand komutum = new SqlCommand();
                // The insert writes 0 to the effective rates and to F_YEDEK1, F_YEDEK2 and
                // I_YEDEK1. Parameters are matched by name, so adding @P1 before @P0 has no effect
                // on the result.
                komutum.CommandText = "INSERT INTO [NETSIS].[dbo].[DOVIZ] (TARIH,SIRA,DOV_ALIS,DOV_SATIS,EFF_ALIS,EFF_SATIS,F_YEDEK1,F_YEDEK2,I_YEDEK1) VALUES(@P1,@P0,@P2,@P3,0,0,0,0,0)";
                komutum.Parameters.Add("@P1", SqlDbType.SmallDateTime).Value = tarih.Date;
                komutum.Parameters.Add("@P0", SqlDbType.Int).Value = dovizsirano;
                komutum.Parameters.Add("@P2", SqlDbType.Float).Value = alisfiyat;
                komutum.Parameters.Add("@P3", SqlDbType.Float).Value = satisfiyat;
                bool kurkontrol = sqlsorgularım.sqlkomutcalistir_komut_nesne_islem_durumu(komutum, true);
            }
        }
    }
}
