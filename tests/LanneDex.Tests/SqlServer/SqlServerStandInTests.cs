using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using Netsis_Kutuphanesi;
using Xunit;

namespace LanneDex.Tests.SqlServer
{
    /// <summary>
    /// Every class in this collection shares the one SqlSunucuFixture server, so data written here
    /// is still present in later tests.
    /// </summary>
    [Collection("SqlSunucu")]
    public class SqlServerStandInTests
    {
        readonly SqlSunucuFixture f;
        public SqlServerStandInTests(SqlSunucuFixture f) { this.f = f; }

        object Tek(string sql, string db = "TEST", object p = null)
        {
            using (var c = new SqlConnection(f.Baglanti(db)))
            {
                c.Open(); var k = new SqlCommand(sql, c);
                if (p != null) k.Parameters.AddWithValue("@p", p);
                return k.ExecuteScalar();
            }
        }

        // The Netsis library's helpers (shared connection, parameterised command, DataTable fill of a DECLARE ... SELECT batch).
        [Fact]
        public void NetsisYardimcilariYazdiginiGeriOkur()
        {
            mytype.sqlbaglantiayarla("127.0.0.1," + f.Sunucu.Port, "sa", "NETSIS", "x");
            // The command is built without a connection; the test relies on the helper running it
            // on the library's shared one and returning true on success.
            var ekle = new SqlCommand("INSERT INTO TBLCASABIT (CARI_KOD, CARI_ISIM, PLASIYER_KODU) VALUES (@P1, @P2, @P3)");
            ekle.Parameters.AddWithValue("@P1", "120.01"); ekle.Parameters.AddWithValue("@P2", "Işık Ltd"); ekle.Parameters.AddWithValue("@P3", "P1");
            Assert.True(sqlsorgularım.sqlkomutcalistir_komut_nesne_islem_durumu(ekle, false));
            // Runs straight on mytype.SqlBaglanti; ExecuteNonQuery needs an open connection, so
            // that connection must already be open by this point.
            new SqlCommand("INSERT INTO TBLCAHAR (CARI_KOD, BORC, ALACAK, VADE_TARIHI) VALUES ('120.01', 100, 30, '2099-01-01')", mytype.SqlBaglanti).ExecuteNonQuery();

            var dt = new DataTable();
            // One batch that holds a DECLARE before the SELECT, three-part NETSIS.DBO names and a
            // tab before WHERE. With the due date 2099-01-01 and @GUNUNTARIHI read as 1 June 2024
            // (style 103 is day first), DATEDIFF is positive, so the not-yet-due sum is the full
            // BORC of 100.
            Datatable_islem.data_tablo_doldur_sql_d_source_met(dt,
                " DECLARE @GUNUNTARIHI DATETIME=CONVERT(DATETIME,'1-6-2024',103) SELECT [Kodu]=DBO.TRK(CARI_KOD),[Adi]=DBO.TRK(CARI_ISIM) ," +
                "[Bakiye]=(SELECT SUM(BORC-ALACAK) FROM NETSIS.DBO.TBLCAHAR WHERE CARI_KOD=CAR.CARI_KOD ), " +
                " [Gün Gelmemis]=(SELECT SUM(BORC)  FROM NETSIS.DBO.TBLCAHAR WHERE CARI_KOD=CAR.CARI_KOD AND DATEDIFF(dd,@GUNUNTARIHI,VADE_TARIHI)>0) " +
                " from NETSIS.DBO.TBLCASABIT CAR\tWHERE  1=1 AND PLASIYER_KODU='P1' ORDER BY CARI_KOD ");
            // Only the account inserted above has PLASIYER_KODU 'P1', so exactly one row is
            // expected.
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("Işık Ltd", dt.Rows[0]["Adi"]);
            // Balance is BORC minus ALACAK for the single movement: 100 - 30 = 70.
            Assert.Equal(70.0, Convert.ToDouble(dt.Rows[0]["Bakiye"]));
            Assert.Equal(100.0, Convert.ToDouble(dt.Rows[0]["Gün Gelmemis"]));
        }

        // The helpers keep a reader open on the shared connection while the next command runs (MultipleActiveResultSets).
        [Fact]
        public void AcikOkuyucuVarkenIkinciKomutCalisir()
        {
            mytype.sqlbaglantiayarla("127.0.0.1," + f.Sunucu.Port, "sa", "TEST", "x");
            // The first row by ID is KOD 'A', so the second command looks up 'A' and expects AD
            // 'Elma' while this reader is still open.
            using (var okuyucu = sqlsorgularım.sqloku_f_read("SELECT KOD FROM T ORDER BY ID", false))
            {
                Assert.True(okuyucu.Read());
                var komut = new SqlCommand("SELECT AD FROM T WHERE KOD = @k");
                komut.Parameters.AddWithValue("@k", okuyucu.GetString(0));
                Assert.Equal("Elma", sqlsorgularım.sqloku_komut_nesne(komut, false));
            }
        }

        /// <summary>
        /// Each result is turned into an invariant-culture string before comparing. Traced from the
        /// seed rows: TOP 1 by TUTAR desc picks 40 over 12.5, giving 'B'; ADET + 1 = 5 + 1 = 6;
        /// 12.5 &gt; 20 is false, so the CASE returns 'küçük'; CAST(12.5 AS INT) + 3 = 12 + 3 = 15.
        /// The last case writes the alias IT with a dotless lower-case ı, and it must still
        /// resolve.
        /// </summary>
        [Theory]
        [InlineData("SELECT TOP 1 KOD FROM T ORDER BY TUTAR DESC", "B")]
        [InlineData("SELECT X.K FROM (SELECT [K]=KOD FROM T WHERE ID=1) X", "A")]
        [InlineData("SELECT KOD + '-' + AD FROM T WHERE ID=1", "A-Elma")]
        [InlineData("SELECT ADET + 1 FROM T WHERE ID=1", "6")]
        [InlineData("SELECT CONVERT(VARCHAR, ADET) + 'x' FROM T WHERE ID=1", "5x")]
        [InlineData("SELECT ISNULL(NULL, N'Şç')", "Şç")]
        [InlineData("SELECT CASE WHEN TUTAR > 20 THEN 'büyük' ELSE 'küçük' END FROM T WHERE ID=1", "küçük")]
        [InlineData("SELECT dbo.TRK(AD) FROM T WHERE ID=2", "Şeftali")]
        [InlineData("SELECT CAST(TUTAR AS INT) + CAST('3' AS INT) FROM T WHERE ID=1", "15")]
        [InlineData("SELECT ıT.KOD FROM T IT WHERE ID=1", "A")]
        public void IfadeBicimleri(string sql, string beklenen) { Assert.Equal(beklenen, Convert.ToString(Tek(sql), CultureInfo.InvariantCulture)); }

        /// <summary>
        /// LEFT gives 'ab', RIGHT gives 'ef' and SUBSTRING from position 3 for 2 gives 'cd', so
        /// 'abefcd'. CHARINDEX finds 'c' at 3, so 30, and LEN(' ab  ') counts the leading space but
        /// not the trailing ones, so 3, giving 33.
        /// </summary>
        [Theory]
        [InlineData("SELECT LEFT('abcdef',2) + RIGHT('abcdef',2) + SUBSTRING('abcdef',3,2)", "abefcd")]
        [InlineData("SELECT CHARINDEX('c', 'abcdef') * 10 + LEN(' ab  ')", "33")]
        [InlineData("SELECT LTRIM(RTRIM('  x  ')) + REPLACE('a.b', '.', '-')", "xa-b")]
        public void MetinFonksiyonlari(string sql, string beklenen) { Assert.Equal(beklenen, Convert.ToString(Tek(sql), CultureInfo.InvariantCulture)); }

        /// <summary>
        /// Style 104 reads '02.01.2024' as 2 January, which only row 2 (10:30 that day) reaches;
        /// style 103 reads '2/1/2024' the same way, which only row 1 precedes. DATEADD of one month
        /// from 31 January 2024 lands on 29 February, which is 59 days after 1 January. Row 2 gives
        /// 2024*10000 + 1*100 + 2 = 20240102. '5-1-2024' in style 103 is 5 January, 4 days after
        /// row 1.
        /// </summary>
        [Theory]
        [InlineData("SELECT COUNT(*) FROM T WHERE TARIH >= CONVERT(datetime, '02.01.2024', 104)", "1")]
        [InlineData("SELECT COUNT(*) FROM T WHERE TARIH < CONVERT(DATETIME, '2/1/2024', 103)", "1")]
        [InlineData("SELECT CONVERT(VARCHAR, TARIH, 103) FROM T WHERE ID=1", "01/01/2024")]
        [InlineData("SELECT DATEDIFF(dd, '2024-01-01', DATEADD(month, 1, '2024-01-31'))", "59")]
        [InlineData("SELECT YEAR(TARIH) * 10000 + MONTH(TARIH) * 100 + DAY(TARIH) FROM T WHERE ID=2", "20240102")]
        [InlineData("SELECT DATEDIFF(dd, GETDATE(), GETDATE() + 1)", "1")]
        [InlineData("DECLARE @G DATETIME=CONVERT(DATETIME,'5-1-2024',103) SELECT DATEDIFF(dd, TARIH, @G) FROM T WHERE ID=1", "4")]
        public void TarihIfadeleri(string sql, string beklenen) { Assert.Equal(beklenen, Convert.ToString(Tek(sql), CultureInfo.InvariantCulture)); }

        // Dates stored as text in any form ('2024-01-01', '01.03.2024') compare with DateTime parameters as SQL Server's do,
        // also where no column's collation applies (functions, aggregates).
        [Theory]
        [InlineData("SELECT COUNT(*) FROM T WHERE ISNULL(TARIH, GETDATE()) >= @p", "2024-01-01", 2)]
        [InlineData("SELECT COUNT(*) FROM (SELECT MAX(TARIH) AS M FROM T) X WHERE X.M = @p", "2024-01-02 10:30", 1)]
        [InlineData("CREATE TABLE #TARIHLER (TARIH datetime) INSERT INTO #TARIHLER VALUES ('01.03.2024') UPDATE #TARIHLER SET TARIH = '02.03.2024' " +
                    "SELECT COUNT(*) FROM #TARIHLER WHERE TARIH > @p AND TARIH <= '2024-03-02'", "2024-03-01 23:59", 1)]
        public void TarihParametreKarsilastirmasi(string sql, string tarih, int beklenen)
        {
            // The text is parsed in the invariant culture, so '2024-01-02 10:30' is the same
            // instant on any machine before it is sent as @p. In the first case both rows are on
            // or after 1 January, giving 2. In the second, MAX(TARIH) is row 2's 10:30 value,
            // which equals @p, giving 1. In the third, the count of 1 holds only if '02.03.2024'
            // is read day first as 2 March, which is after 23:59 on 1 March and not after
            // '2024-03-02'.
            Assert.Equal(beklenen, Convert.ToInt32(Tek(sql, p: DateTime.Parse(tarih, CultureInfo.InvariantCulture))));
        }

        // Columns of the Logo system tables that the reports read, and the Netsis one-letter codes read back as text.
        [Theory]
        [InlineData("LOGO", "INSERT INTO L_CAPIWHOUSE (NR, FIRMNR, NAME) VALUES (3, 1, 'Depo') SELECT TOP 1 NAME FROM [LOGO].[dbo].L_CAPIWHOUSE WITH (NOLOCK) WHERE NR=3 AND FIRMNR=1", "Depo")]
        [InlineData("LOGO", "INSERT INTO LG_SLSMAN (FIRMNR, CODE, ACTIVE, DEFINITION_) VALUES (1, 'S1', 0, N'Satıcı') SELECT DEFINITION_ FROM LG_SLSMAN WITH(NOLOCK) WHERE FIRMNR=1 AND ACTIVE=0 AND CODE='S1'", "Satıcı")]
        [InlineData("NETSIS", "INSERT INTO TBLSTHAR (STHAR_BGTIP) VALUES ('F') SELECT STHAR_BGTIP FROM TBLSTHAR WHERE STHAR_BGTIP='F'", "F")]
        [InlineData("NETSIS", "INSERT INTO TBLFATUIRS (FTIRSIP) VALUES ('1') SELECT FTIRSIP FROM TBLFATUIRS WHERE FTIRSIP IN('1','3')", "1")]
        public void ErpTabloKolonlari(string db, string sql, string beklenen) { Assert.Equal(beklenen, Tek(sql, db)); }

        // What EF6 writes for FirstOrDefault() inside a projection: OUTER / CROSS APPLY, with TOP (1) or without.
        [Theory]
        [InlineData("SELECT [Limit1].[AD] AS [AD] FROM [dbo].[T] AS [Extent1] OUTER APPLY  (SELECT TOP (1) [Extent2].[AD] AS [AD] FROM [dbo].[T] AS [Extent2] WHERE [Extent2].[ID] > [Extent1].[ID] ORDER BY [Extent2].[ID] ) AS [Limit1] WHERE [Extent1].[ID] = 1", "Şeftali")]
        [InlineData("SELECT COUNT(*) FROM T AS X OUTER APPLY (SELECT TOP (1) Y.AD AS AD FROM T AS Y WHERE Y.ID > X.ID) AS L WHERE L.AD IS NULL", "1")]
        [InlineData("SELECT COUNT(*) FROM T AS X CROSS APPLY (SELECT TOP (1) Y.KOD AS K FROM T AS Y WHERE Y.ID > X.ID) AS L", "1")]
        [InlineData("SELECT COUNT(*) FROM T AS X CROSS APPLY (SELECT Y.KOD AS K FROM T AS Y WHERE Y.ID >= X.ID) AS L", "3")]
        [InlineData("SELECT SUM(X.ADET * L.A) FROM T AS X OUTER APPLY (SELECT Y.ADET AS A FROM T AS Y WHERE Y.ID = X.ID) AS L", "29")]
        public void ApplyBicimleri(string sql, string beklenen) { Assert.Equal(beklenen, Convert.ToString(Tek(sql), CultureInfo.InvariantCulture)); }

        // EF6 nests one derived table per FirstOrDefault() (FormFirmalarMain: 14), deeper than SQLite's parser takes unnested.
        [Fact]
        public void DerinIcIceApplySorgusu()
        {
            // The innermost query is level 0; each pass wraps the previous text as derived table
            // ProjectN with an OUTER APPLY LimitN that is joined back on ID.
            string s = "SELECT [Extent1].[KOD] AS [KOD], [Extent1].[ID] AS [ID] FROM [dbo].[T] AS [Extent1] WHERE [Extent1].[ID] > 0";
            // Sixteen levels, two more than the fourteen the comment above cites.
            for (int i = 1; i <= 16; i++)
                s = "SELECT [Limit" + i + "].[KOD] AS [KOD], [Project" + i + "].[ID] AS [ID] FROM (" + s + ") AS [Project" + i + "] OUTER APPLY (SELECT TOP (1) [E].[KOD] AS [KOD] FROM [dbo].[T] AS [E] WHERE [E].[ID] = [Project" + i + "].[ID]) AS [Limit" + i + "]";
            // The outer filter keeps ID 2, whose KOD read through every level is 'B'.
            Assert.Equal("B", Tek(s + " WHERE [Project16].[ID] = 2"));
        }

        // An APPLY's decimals in arithmetic and CASE: divided as decimals, typed as SQL Server types them (scale 4 over 0).
        [Fact]
        public void ApplyIleOndalikSonuclar()
        {
            using (var c = new SqlConnection(f.Baglanti("TEST")))
            {
                c.Open();
                // FIY gets one price row for T's ID 1 only: FIYAT 100, KDV 18.
                new SqlCommand("CREATE TABLE FIY ([ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [TID] int NULL, [FIYAT] decimal(18,4) NULL, [KDV] decimal(18,4) NULL) INSERT INTO FIY (TID, FIYAT, KDV) VALUES (1, 100, 18)", c).ExecuteNonQuery();
                using (var r = new SqlCommand("SELECT [Limit1].[FIYAT] * (cast(1 as decimal(18)) + ([Limit1].[KDV] / cast(100 as decimal(18)))) AS [C1], " +
                    "CASE WHEN ([Limit1].[ID] IS NULL) THEN cast(0 as decimal(18)) ELSE [Limit1].[KDV] / 8 END AS [C2] FROM [dbo].[T] AS [Extent1] " +
                    "OUTER APPLY (SELECT TOP (1) [Extent2].[ID] AS [ID], [Extent2].[FIYAT] AS [FIYAT], [Extent2].[KDV] AS [KDV] FROM [dbo].[FIY] AS [Extent2] WHERE [Extent2].[TID] = [Extent1].[ID]) AS [Limit1] ORDER BY [Extent1].[ID]", c).ExecuteReader())
                {
                    // Row 1 gives 100 * (1 + 18/100) = 118 for C1, and 18 / 8 = 2.25 for C2.
                    Assert.True(r.Read()); Assert.Equal(118m, r.GetDecimal(0)); Assert.Equal(2.25m, r.GetDecimal(1));
                    // Row 2 has no FIY row, so every Limit1 column is NULL: C1 is NULL and the
                    // CASE takes its NULL branch, giving 0.
                    Assert.True(r.Read()); Assert.True(r.IsDBNull(0)); Assert.Equal(0m, r.GetDecimal(1));
                }
            }
        }

        /// <summary>
        /// Every query counts TEST's T (2 rows) from another session database: a three-part name
        /// with a hint, the empty-schema form TEST..T, lower-case parts with an old-style (NOLOCK),
        /// and USE switching away from master in the same batch.
        /// </summary>
        [Theory]
        [InlineData("SELECT COUNT(*) FROM [TEST].[dbo].[T] WITH (NOLOCK)", "TEST")]
        [InlineData("SELECT COUNT(*) FROM TEST..T", "LOGO")]
        [InlineData("SELECT COUNT(*) FROM test.DBO.t (NOLOCK)", "NETSIS")]
        [InlineData("SELECT COUNT(*) FROM dbo.T", "TEST")]
        [InlineData("USE TEST SELECT COUNT(*) FROM T", "master")]
        public void TabloAdlari(string sql, string veritabani) { Assert.Equal(2, Convert.ToInt32(Tek(sql, veritabani))); }

        // LOGO holds a T of its own (one row): an unqualified name resolves in the session's database (also after a comma, before
        // a hint, as an INSERT target), a three-part one in its own database, whatever the session's.
        [Theory]
        [InlineData("TEST", "SELECT COUNT(*) FROM T (NOLOCK)", 2)]
        [InlineData("TEST", "SELECT COUNT(*) FROM T X, T Y", 4)]
        [InlineData("TEST", "BEGIN TRANSACTION INSERT INTO T (KOD) VALUES ('C') SELECT COUNT(*) FROM T ROLLBACK", 3)]
        [InlineData("LOGO", "SELECT COUNT(*) FROM T", 1)]
        [InlineData("LOGO", "SELECT COUNT(*) FROM TEST.DBO.T (NOLOCK)", 2)]
        public void TabloAdiOturumunVeritabanindaCozulur(string veritabani, string sql, int beklenen)
        {
            // Creates LOGO's own T and gives it one row 'L' only while it is empty, so however
            // many cases run, it stays at one row. Cases: the cross join T X, T Y gives 2*2 = 4;
            // the transactional insert is counted as 3 and then rolled back, so TEST's T is back
            // at 2 rows for later tests.
            Tek("CREATE TABLE T (KOD nvarchar(20) NULL) IF NOT EXISTS (SELECT 1 FROM T) INSERT INTO T (KOD) VALUES ('L')", "LOGO");
            Assert.Equal(beklenen, Convert.ToInt32(Tek(sql, veritabani)));
        }

        // Text written through a varchar parameter or a plain literal reads back with its Turkish letters.
        [Fact]
        public void VarcharMetinTurkceHarfleriKorur()
        {
            using (var c = new SqlConnection(f.Baglanti("TEST")))
            {
                c.Open();
                // Both rows match, one through the parameter and one through the literal, so the
                // count is 2.
                var k = new SqlCommand("CREATE TABLE KAMPANYA (AD varchar(50) NULL) INSERT INTO KAMPANYA (AD) VALUES (@p) INSERT INTO KAMPANYA (AD) VALUES ('Kış İndirimi ğüşöç') " +
                    "SELECT COUNT(*) FROM KAMPANYA WHERE AD = @p OR AD = 'Kış İndirimi ğüşöç'", c);
                // Typed explicitly as VarChar(50), unlike AddWithValue, which would send a string
                // as nvarchar.
                k.Parameters.Add("@p", SqlDbType.VarChar, 50).Value = "Yaz Kampanyası";
                Assert.Equal(2, (int)k.ExecuteScalar());
                // ORDER BY AD puts 'Kış…' before 'Yaz…', which fixes the order the two reads
                // check.
                using (var r = new SqlCommand("SELECT AD FROM KAMPANYA ORDER BY AD", c).ExecuteReader())
                {
                    r.Read(); Assert.Equal("Kış İndirimi ğüşöç", r.GetString(0));
                    r.Read(); Assert.Equal("Yaz Kampanyası", r.GetString(0));
                }
            }
        }

        // Logo tables and columns the reports read: the LG_ names that the code reads in place of the LV_ views (same rows),
        // service cards and the line price of the profit reports.
        [Theory]
        [InlineData("INSERT INTO LV_001_01_GNTOTCL (CARDREF, TOTTYP, DEBIT, CREDIT) VALUES (-7, 1, 500, 200) SELECT COUNT(*) FROM LG_001_01_GNTOTCL GNCLTOT WITH(NOLOCK) WHERE GNCLTOT.TOTTYP = 1 AND GNCLTOT.DEBIT - GNCLTOT.CREDIT = 300 AND GNCLTOT.CARDREF = -7", 1)]
        [InlineData("SELECT COUNT(*) FROM LG_001_01_STINVTOT STITOTS WHERE STITOTS.INVENNO = 0 AND STITOTS.PURAMNT + STITOTS.AVGVALUE > STITOTS.STOCKREF", 0)]
        [InlineData("SELECT COUNT(*) FROM LG_001_01_STLINE T JOIN LG_001_SRVCARD S ON S.LOGICALREF=T.STOCKREF WHERE S.CODE + S.DEFINITION_ + S.SPECODE <> '' AND T.PRICE + T.LINENET + T.DEPARTMENT + T.SOURCEINDEX > 0", 0)]
        [InlineData("SELECT COUNT(*) FROM LG_001_01_INVOICE INVFC, LG_001_01_ORFICHE O, LG_001_01_BNFLINE B WHERE INVFC.FROMKASA = 0 AND O.STATUS = O.SOURCEINDEX AND B.BANKPROCTYPE = B.TRCODE", 0)]
        [InlineData("SELECT COUNT(*) FROM LG_001_ITEMS I WHERE ISNULL(I.CAPIBLOCK_MODIFIEDDATE, I.CAPIBLOCK_CREADEDDATE) >= GETDATE()", 0)]
        public void LogoSemasiRaporKolonlariniTutar(string sql, int beklenen) { Assert.Equal(beklenen, Convert.ToInt32(Tek(sql, "LOGO"))); }

        // Entity Framework's database-exists check.
        [Theory]
        [InlineData("TEST", 1)]
        [InlineData("YOK", 0)]
        public void VeritabaniVarMiSorgusu(string ad, int beklenen)
        {
            // The name is spliced into N'' literals and the batch runs in master. For TEST, db_id
            // is not NULL, so the first SELECT returns 1. For YOK, the ELSE branch counts matching
            // rows in sys.databases, giving 0.
            Assert.Equal(beklenen, Convert.ToInt32(Tek("IF db_id(N'" + ad + "') IS NOT NULL SELECT 1 ELSE SELECT Count(*) FROM sys.databases WHERE [name]=N'" + ad + "'", "master")));
        }

        // Rows affected, several results in one batch, SCOPE_IDENTITY, and a transaction that rolls back.
        [Fact]
        public void TopluKomutSayilarVeKimlik()
        {
            using (var c = new SqlConnection(f.Baglanti("TEST")))
            {
                c.Open();
                // A command on a connection with a pending local transaction must be given that
                // transaction, which is why tr is passed to each command until Rollback.
                var tr = c.BeginTransaction();
                // ADET = ADET changes nothing, but both matching rows still count as affected,
                // giving 2.
                Assert.Equal(2, new SqlCommand("UPDATE T SET ADET = ADET WHERE ID IN (1, 2)", c, tr).ExecuteNonQuery());
                // The INSERT returns no result set, so the reader's first result is SCOPE_IDENTITY
                // and the second is the count.
                var ekle = new SqlCommand("INSERT INTO T (KOD) VALUES (@k); SELECT SCOPE_IDENTITY(); SELECT COUNT(*) FROM T", c, tr);
                ekle.Parameters.AddWithValue("@k", "C");
                using (var r = ekle.ExecuteReader())
                {
                    // SCOPE_IDENTITY returns a numeric value, not an int, so it goes through
                    // Convert.ToInt32; 3 follows the seeded identities 1 and 2.
                    Assert.True(r.Read()); Assert.Equal(3, Convert.ToInt32(r[0]));
                    Assert.True(r.NextResult()); Assert.True(r.Read()); Assert.Equal(3, r.GetInt32(0));
                }
                tr.Rollback();
                // After the rollback the inserted row is gone and T is back at its 2 seeded rows.
                Assert.Equal(2, (int)new SqlCommand("SELECT COUNT(*) FROM T", c).ExecuteScalar());
            }
        }

        // Column types as the readers get them, and parameters of each type read back.
        [Theory]
        [InlineData("int", "5", typeof(int))]
        [InlineData("bigint", "5", typeof(long))]
        [InlineData("smallint", "5", typeof(short))]
        [InlineData("tinyint", "5", typeof(byte))]
        [InlineData("bit", "1", typeof(bool))]
        [InlineData("decimal(18,4)", "1.25", typeof(decimal))]
        [InlineData("money", "1.25", typeof(decimal))]
        [InlineData("float", "1.25", typeof(double))]
        [InlineData("real", "1.25", typeof(float))]
        [InlineData("nvarchar(10)", "N'ğ'", typeof(string))]
        [InlineData("ntext", "N'ğ'", typeof(string))]
        [InlineData("datetime", "'2024-01-02 03:04:05'", typeof(DateTime))]
        [InlineData("uniqueidentifier", "'0F8FAD5B-D9CB-469F-A165-70867728950E'", typeof(Guid))]
        [InlineData("varbinary(max)", "0x0102", typeof(byte[]))]
        [InlineData("image", "0x0102", typeof(byte[]))]
        public void KolonTipleriVeParametreler(string tip, string deger, Type beklenen)
        {
            // The table name is the type up to its first parenthesis, so "decimal(18,4)" becomes
            // TIP_decimal, one distinct table per case.
            string tablo = "TIP_" + tip.Split('(')[0];
            using (var c = new SqlConnection(f.Baglanti("TEST")))
            {
                c.Open();
                new SqlCommand("CREATE TABLE " + tablo + " (V " + tip + ") INSERT INTO " + tablo + " VALUES (" + deger + ")", c).ExecuteNonQuery();
                object okunan;
                using (var r = new SqlCommand("SELECT V FROM " + tablo, c).ExecuteReader())
                {
                    // GetFieldType is read before Read, from the result's column metadata.
                    Assert.Equal(beklenen, r.GetFieldType(0)); r.Read(); okunan = r.GetValue(0);
                }
                var geri = new SqlCommand("SELECT COUNT(*) FROM " + tablo + " WHERE V = @v", c);
                // The value read back is sent as a parameter typed from its CLR type, so a count
                // of 1 means that type compares equal to the stored value.
                geri.Parameters.AddWithValue("@v", okunan);
                Assert.Equal(1, (int)geri.ExecuteScalar());
            }
        }

        [Theory]
        [InlineData("SELECT * FROM YOK_TABLO", "YOK_TABLO")]
        [InlineData("SELECT FROM T", "syntax")]
        public void HatalarSqlExceptionOlur(string sql, string mesajda)
        {
            // Tek lets the exception through, so the error surfaces as SqlException and its
            // message must contain the missing table's name or the word 'syntax'.
            var e = Assert.Throws<SqlException>(() => Tek(sql));
            Assert.Contains(mesajda, e.Message);
        }
    }
}
