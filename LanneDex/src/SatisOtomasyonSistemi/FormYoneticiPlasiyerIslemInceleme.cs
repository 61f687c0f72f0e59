/*
 * Shows one salesperson's orders, collections and visits in a date range, with one tab for each.
 * The caller sets gelenplasiyerkodu, gelentarihbas and gelentarihbit before the form loads,
 * because Load runs listele. listele clears the tabs before rebuilding them, so calling it again
 * does not duplicate pages. Sayfa binds the same three parameters to each query and puts the
 * result in a read-only grid.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Kutuphanem;

namespace LanneDex.SatisOtomasyonSistemi
{
    /// <summary>Yönetici konsolundan açılan plasiyer detayı: dönemdeki siparişleri, tahsilatları ve ziyaretleri.</summary>
    public class FormYoneticiPlasiyerIslemInceleme : Form
    {
        public string gelenplasiyerkodu = "";
        /// <summary>
        /// The start is used exactly as given, including any time part. The end is widened in Sayfa
        /// to the last second of its day.
        /// </summary>
        public DateTime gelentarihbas, gelentarihbit;
        readonly TabControl tabControl1 = new TabControl { Name = "tabControl1", Dock = DockStyle.Fill };

        public FormYoneticiPlasiyerIslemInceleme()
        {
            Text = "Plasiyer İşlem İnceleme";
            Size = new System.Drawing.Size(900, 550);
            Controls.Add(tabControl1);
            Load += (s, e) => listele();
        }

        public void listele()
        {
            Text = "Plasiyer İşlem İnceleme - " + gelenplasiyerkodu;
            tabControl1.TabPages.Clear();
            // Orders and collections are filtered by STKOD and TARIH.
            Sayfa("Siparişler", "SELECT ID,TARIH,FISNO,CARIKOD,NET,KDV,GENELTOP,ACIKLAMA,DURUMU,NETSISFISNO FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS WHERE STKOD=@P1 AND TARIH>=@P2 AND TARIH<=@P3 ORDER BY TARIH");
            Sayfa("Tahsilatlar", "SELECT ID,TARIH,FISNO,CARIKOD,TOPLAM,ACIKLAMA,DURUMU,NETSISFISNO FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_TAHSILATFIS WHERE STKOD=@P1 AND TARIH>=@P2 AND TARIH<=@P3 ORDER BY TARIH");
            // Visits are filtered on ZIYARETZAMAN instead of TARIH.
            Sayfa("Ziyaretler", "SELECT ID,ZIYARETZAMAN,CARIKOD,SIPNO,TAHNO,SIPARISALMAMANEDEN,ACIKLAMA FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_ZIYARET WHERE STKOD=@P1 AND ZIYARETZAMAN>=@P2 AND ZIYARETZAMAN<=@P3 ORDER BY ZIYARETZAMAN");
        }

        void Sayfa(string baslik, string sorgu)
        {
            SqlCommand komut = new SqlCommand(sorgu);
            komut.Parameters.Add("@P1", SqlDbType.VarChar).Value = gelenplasiyerkodu ?? "";
            komut.Parameters.Add("@P2", SqlDbType.DateTime).Value = gelentarihbas;
            // The end value is cut to midnight, moved forward one day and then back one second.
            // For example, an end at 14:30 becomes 23:59:59 of the same day, so the whole end day
            // is included.
            komut.Parameters.Add("@P3", SqlDbType.DateTime).Value = gelentarihbit.Date.AddDays(1).AddSeconds(-1);
            TabPage sayfa = new TabPage(baslik);
            sayfa.Controls.Add(new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, DataSource = Datatable_islem.data_tablo_doldur_sql_d_source_met(komut) });
            tabControl1.TabPages.Add(sayfa);
        }
    }
}
