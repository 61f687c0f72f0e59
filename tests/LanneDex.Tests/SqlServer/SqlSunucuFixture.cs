using System;
using System.IO;
using SqlServerStandIn;
using Xunit;

namespace LanneDex.Tests.SqlServer
{
    /// <summary>Starts the SQL Server stand-in on a free port with the repository's schema scripts and a TEST database.</summary>
    public sealed class SqlSunucuFixture : IDisposable
    {
        /// <summary>
        /// Public, so tests can read Port and reach the running server.
        /// </summary>
        public readonly TdsServer Sunucu = new TdsServer();

        public SqlSunucuFixture()
        {
            string kok = AppDomain.CurrentDomain.BaseDirectory;
            while (kok != null && !File.Exists(Path.Combine(kok, "LanneDex.sln"))) kok = Path.GetDirectoryName(kok.TrimEnd(Path.DirectorySeparatorChar));
            Sunucu.LoadScripts(Path.Combine(kok, "SeltaNo", "Sql"), Path.Combine(kok, "stubs", "SqlServer", "Sql"));
            Sunucu.LoadScript("TEST", "CREATE TABLE [dbo].[T] ([ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [KOD] nvarchar(20) NULL, [AD] nvarchar(50) NULL, [TUTAR] float NULL, [ADET] int NULL, [TARIH] datetime NULL)\nGO\n" +
                "INSERT INTO T (KOD, AD, TUTAR, ADET, TARIH) VALUES (N'A', N'Elma', 12.5, 5, '2024-01-01')\nINSERT INTO T (KOD, AD, TUTAR, ADET, TARIH) VALUES (N'B', N'Şeftali', 40, 2, '2024-01-02 10:30:00')");
            Sunucu.Start(0);
        }

        /// <summary>
        /// MultipleActiveResultSets=True lets a reader stay open while another command runs on the
        /// same connection.
        /// </summary>
        public string Baglanti(string veritabani) { return "Data Source=127.0.0.1," + Sunucu.Port + ";Initial Catalog=" + veritabani + ";User ID=sa;Password=x;MultipleActiveResultSets=True"; }

        public void Dispose() { Sunucu.Dispose(); }
    }

    /// <summary>
    /// xUnit runs the tests of one collection one after another, so tests that share this server's
    /// data do not run at the same time.
    /// </summary>
    [CollectionDefinition("SqlSunucu")]
    public sealed class SqlSunucuKoleksiyonu : ICollectionFixture<SqlSunucuFixture> { }
}
