/*
 * Runs Kutuphanem's static SQL helpers, sqlsorgularım and Datatable_islem, against a TdsServer
 * loaded with the program's and the ERP's schema scripts. SqlSunucu is a class fixture, built once
 * for the class: it starts the server and points the library's shared connection at it through
 * mytype.sqlbaglantiayarla. Every test then works in the same database, so each test uses rows it
 * can tell apart, such as the '120.T1' code or the 'T4' firm number.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Kutuphanem;
using Xunit;

namespace LanneDex.Tests.Yardimcilar
{
    /// <summary>The SQL Server stand-in with the shipped schemas (the program's and the ERP's), and Kutuphanem's connection on the Logo company database (as FormMenu sets it).</summary>
    public sealed class SqlSunucu : IDisposable
    {
        readonly SqlServerStandIn.TdsServer sunucu = new SqlServerStandIn.TdsServer();

        public SqlSunucu()
        {
            string kok = AppDomain.CurrentDomain.BaseDirectory; // the repository, above the test output
            while (!File.Exists(Path.Combine(kok, "LanneDex.sln"))) kok = Path.GetDirectoryName(kok.TrimEnd(Path.DirectorySeparatorChar));
            sunucu.LoadScripts(Path.Combine(kok, "SeltaNo", "Sql"), Path.Combine(kok, "stubs", "SqlServer", "Sql"));
            // The port is not fixed; the next line reads it back from sunucu.Port.
            sunucu.Start(0);
            mytype.sqlbaglantiayarla("127.0.0.1," + sunucu.Port, "sa", "LOGO", "x");
        }

        public void Dispose() => sunucu.Dispose();
    }

    /// <summary>The reads, commands and table fills the screens run through Kutuphanem on the program's connection.</summary>
    public class SqlSorgulariTests : IClassFixture<SqlSunucu>
    {
        const string Palet = "OtomasyonSistemleri.DBO.TBL_DEPO_PALETTAKIP";

        /// <summary>
        /// The fixture is taken only so that xUnit builds it, and so sets the connection, before
        /// any test in the class runs.
        /// </summary>
        public SqlSorgulariTests(SqlSunucu sunucu)
        {
        }

        [Fact]
        public void Cari_adi_okunur_kayit_kontrol_edilir_ve_silinir()
        {
            sqlsorgularım.sqlkomutcalistir("INSERT INTO LG_001_CLCARD (CODE, DEFINITION_) VALUES ('120.T1', 'Deneme Ltd.')");
            Assert.Equal("Deneme Ltd.", sqlsorgularım.sqloku_hata_dondermeyen("DEFINITION_", "LG_001_CLCARD", "CODE LIKE '120.T1'"));
            Assert.Equal("Deneme Ltd.", sqlsorgularım.sqloku("DEFINITION_", "LG_001_CLCARD", "CODE LIKE '120.T1'"));
            Assert.True(sqlsorgularım.kayıtkont("CODE", "LG_001_CLCARD", "CODE LIKE '120.T1'"));

            sqlsorgularım.sqldelete("LG_001_CLCARD", "CODE LIKE '120.T1'", true);
            Assert.False(sqlsorgularım.kayıtkont("CODE", "LG_001_CLCARD", "CODE LIKE '120.T1'"));
            Assert.Equal("", sqlsorgularım.sqloku_hata_dondermeyen("DEFINITION_", "LG_001_CLCARD", "CODE LIKE '120.T1'"));
        }

        [Fact]
        public void Okunamayan_deger_hata_vermeden_bos_doner()
        {
            // A missing column and a filter that matches no row both come back as the empty
            // string, so a caller can't tell a failed read from no data by the result.
            Assert.Equal("", sqlsorgularım.sqloku_hata_dondermeyen("OLMAYAN_KOLON", "LG_001_CLCARD", ""));
            Assert.Equal("", sqlsorgularım.sqloku_hata_dondermeyen("DEFINITION_", "LG_001_CLCARD", "CODE LIKE 'YOK'"));
        }

        [Fact]
        public void Eklenen_kaydin_kimligi_doner_ve_parametreler_yazilir()
        {
            // Inserts one pallet row with typed parameters and returns the identity value that
            // sqlkomutcalistir_komut_nesne_ScopeIdentiy reads back, as an int.
            int Ekle(string aciklama)
            {
                var komut = new SqlCommand("INSERT INTO " + Palet + " (FIRMNR, ACIKLAMA, CIKAN) VALUES (@P1, @P2, @P3)");
                komut.Parameters.Add("@P1", SqlDbType.VarChar).Value = "001";
                komut.Parameters.Add("@P2", SqlDbType.VarChar).Value = aciklama;
                komut.Parameters.Add("@P3", SqlDbType.Decimal).Value = 2.5m;
                return Convert.ToInt32(sqlsorgularım.sqlkomutcalistir_komut_nesne_ScopeIdentiy(komut, isAnaServer: true));
            }

            int bir = Ekle("Palet 'A'"), iki = Ekle("Palet B");
            // Consecutive IDs show the return value is this insert's identity, not a count or a
            // row number; the quote in Palet 'A' goes through as a parameter and is stored
            // unchanged.
            Assert.Equal(bir + 1, iki);
            Assert.Equal("Palet 'A'", sqlsorgularım.sqloku("ACIKLAMA", Palet, "ID=" + bir));

            var guncelle = new SqlCommand("UPDATE " + Palet + " SET SEVKIYATID=@P1 WHERE ID=@P2");
            guncelle.Parameters.Add("@P1", SqlDbType.Int).Value = 7;
            guncelle.Parameters.Add("@P2", SqlDbType.Int).Value = iki;
            Assert.True(sqlsorgularım.sqlkomutcalistir_komut_nesne_islem_durumu(guncelle, true));
            // The UPDATE sent as plain text finds its row only through the SEVKIYATID that the
            // parameterized UPDATE just set, so the order of these two calls matters.
            Assert.True(sqlsorgularım.sqlKomutCalistir_DurumGetir("UPDATE " + Palet + " SET GIREN=1 WHERE SEVKIYATID=7", isAnaServer: true));
            Assert.Equal("1", Convert.ToInt32(Convert.ToDecimal(sqlsorgularım.sqloku_sorgu("SELECT GIREN FROM " + Palet + " WHERE ID=" + iki))).ToString());
        }

        [Fact]
        public void Tablo_doldurulur_ve_sutun_toplanir()
        {
            sqlsorgularım.sqlkomutcalistir("INSERT INTO " + Palet + " (FIRMNR, CIKAN, GIREN) VALUES ('T4', 1.5, 2)");
            sqlsorgularım.sqlkomutcalistir("INSERT INTO " + Palet + " (FIRMNR, CIKAN, GIREN) VALUES ('T4', 2.5, 3)");
            string sorgu = "SELECT FIRMNR, CIKAN, GIREN FROM " + Palet + " WHERE FIRMNR='T4'";

            var iki = new DataTable();
            Datatable_islem.data_tablo_doldur_sql_d_source_met(iki, sorgu);
            Assert.Equal(4.0, Datatable_islem.datatable_sutun_alttopla(iki, 1), 6);
            // Column 1 (CIKAN) times column 2 (GIREN), summed over the rows: 1.5 × 2 + 2.5 × 3 =
            // 10.5; column 1 alone sums to 1.5 + 2.5 = 4.0.
            Assert.Equal(1.5 * 2 + 2.5 * 3, Datatable_islem.datatable_iki_sutun_carp_alttopla(iki, 1, 2), 6);

            var uc = new DataTable();
            uc.Rows.Add(uc.NewRow());
            // The table already holds one blank row, yet afterwards it has exactly the two query
            // rows. The last argument decides whether a query error reaches the caller, as the
            // final test shows.
            Datatable_islem.data_tablo_doldur_sql_d_source_met(uc, sorgu, false);
            Assert.Equal(2, uc.Rows.Count); // the old rows are cleared first
            Assert.Equal(2, Datatable_islem.data_tablo_doldur_sql_d_source_met(sorgu).Rows.Count);

            var komut = new SqlCommand("SELECT CIKAN FROM " + Palet + " WHERE FIRMNR=@P1 AND GIREN=@P2");
            komut.Parameters.Add("@P1", SqlDbType.VarChar).Value = "T4";
            komut.Parameters.Add("@P2", SqlDbType.Int).Value = 3;
            var tek = new DataTable();
            Datatable_islem.data_tablo_doldur_sql_d_source_met_Command_Nesne(tek, komut, false);
            Assert.Equal(2.5m, Convert.ToDecimal(tek.Rows[0][0]));
        }

        [Fact]
        public void Hatali_sorgu_hata_engelleme_kapaliyken_cagirana_ulasir()
        {
            var tablo = new DataTable();
            // With false the error from the bad column is swallowed and the table is left with no
            // rows. Only the same call with true tells a caller that the query failed.
            Datatable_islem.data_tablo_doldur_sql_d_source_met(tablo, "SELECT OLMAYAN FROM " + Palet, false);
            Assert.Equal(0, tablo.Rows.Count);
            Assert.ThrowsAny<Exception>(() => Datatable_islem.data_tablo_doldur_sql_d_source_met(tablo, "SELECT OLMAYAN FROM " + Palet, true));
            Assert.ThrowsAny<Exception>(() => Datatable_islem.data_tablo_doldur_sql_d_source_met_Command_Nesne(tablo, new SqlCommand("SELECT OLMAYAN FROM " + Palet), true));
        }
    }
}
