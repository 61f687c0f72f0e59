/*
 * Builds an aged open-debt report for active account cards. The three entry points differ only in
 * the date column and whether closures count. GunDilimliRaporla sends one SQL query with a
 * subquery per day band, copies each row into a report table and, when asked, fits the bands to
 * the balance, newest band first. It then binds the result to the grid.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormYaslandirmaAnalizi
    {
        /// <summary>İşlem tarihine göre gün dilimli yaşlandırma (açık kalan TOTAL-PAID).</summary>
        void IslemTarihiRaporla() => GunDilimliRaporla("PROCDATE", false);

        /// <summary>Vade tarihine göre gün dilimli yaşlandırma.</summary>
        void VadeTarihiRaporla() => GunDilimliRaporla("DATE_", false);

        /// <summary>İşlem tarihine göre, kapatmalar dikkate alınmadan: borç hareketlerinin tamamı (TOTAL) bakiyeye en yeniden başlanarak mahsup edilir.</summary>
        void IslemTarihiRaporlaKapatmalariDikkateAlma() => GunDilimliRaporla("PROCDATE", true);

        /// <summary>
        /// Upper limits of the bands. Five limits give six bands, and the last band is open-ended.
        /// </summary>
        static readonly int[] GunSinirlari = { 30, 60, 90, 120, 180 };

        /// <summary>
        /// Aktif cari kartların bakiyesi ve 0-30, 31-60, 61-90, 91-120, 121-180 ile 180 günden eski açık borç dilimleri (6 aylık raporlarla aynı
        /// ödeme tablosu ve kullanıcı filtresi); "kapanmamışları kapat" işaretliyse ya da kapatmalar dikkate alınmıyorsa dilimler bakiyeye en
        /// yeniden başlanarak mahsup edilir.
        /// </summary>
        void GunDilimliRaporla(string tarihKolonu, bool kapatmalariDikkateAlma)
        {
            try
            {
                // Table names are built from the active firm and period numbers in FormMenu.
                string odeme = "LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS";
                string tutar = kapatmalariDikkateAlma ? "TOTAL" : "TOTAL-PAID";
                // Only SIGN=0 rows that are not cancelled are counted. When closures count, only
                // items with TOTAL>PAID remain.
                string acik = "FROM " + odeme + " WHERE SIGN=0 AND CANCELLED=0" + (kapatmalariDikkateAlma ? "" : " AND TOTAL>PAID") + " AND CARDREF=CAR.LOGICALREF";
                string sorgu = "SELECT [Kodu]=CODE,[Adi]=DEFINITION_,[Grup Sirketi]=(SELECT DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE LOGICALREF=CAR.PARENTCLREF)," +
                    "[Bakiye]=(SELECT SUM(DEBIT-CREDIT) FROM LV_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_GNTOTCL WHERE TOTTYP=1 AND CARDREF=CAR.LOGICALREF)";
                // d runs one past the last index. d=0 has only "<=30", d=5 only ">180", and d=2
                // has ">60" and "<=90". Every band uses the same @bugun.
                for (int d = 0; d <= GunSinirlari.Length; d++)
                    sorgu += ",[D" + d + "]=(SELECT SUM(" + tutar + ") " + acik + (d > 0 ? " AND DATEDIFF(dd," + tarihKolonu + ",@bugun)>" + GunSinirlari[d - 1] : "") +
                        (d < GunSinirlari.Length ? " AND DATEDIFF(dd," + tarihKolonu + ",@bugun)<=" + GunSinirlari[d] : "") + ")";
                sorgu += ",[Özel Kodu]=CAR.SPECODE FROM LG_" + FormMenu.SirketNo + "_CLCARD CAR WHERE ACTIVE=0 AND CARDTYPE<>22";
                // Any AdminYetki other than true counts as non-admin, so the user's filter is
                // appended.
                if (FormMenu.AktifKullanici.AdminYetki != true && !string.IsNullOrEmpty(FormMenu.AktifKullanici.CariHesapRaporFiltresiSql))
                    sorgu += " AND " + FormMenu.AktifKullanici.CariHesapRaporFiltresiSql;
                sorgu += " ORDER BY CODE";
                SqlCommand komut = new SqlCommand(sorgu);
                komut.Parameters.AddWithValue("@bugun", DateTime.Today);
                DataTable kaynak = new DataTable();
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met_Command_Nesne(kaynak, komut, true);
                DataTable rapor = new DataTable();
                rapor.Columns.Add("CariKodu");
                rapor.Columns.Add("CariAdi");
                rapor.Columns.Add("GrupSirketi-Plasiyer");
                rapor.Columns.Add("Bakiyesi", typeof(decimal));
                string[] dilimler = { "0-30 Gün", "31-60 Gün", "61-90 Gün", "91-120 Gün", "121-180 Gün", "180 Günden Eski" };
                foreach (string dilim in dilimler)
                    rapor.Columns.Add(dilim, typeof(decimal));
                rapor.Columns.Add("Toplam", typeof(decimal));
                rapor.Columns.Add("Özel Kodu");
                foreach (DataRow satir in kaynak.Rows)
                {
                    // kalan starts at the balance and is used up band by band.
                    decimal bakiye = Sayi(satir["Bakiye"]), kalan = bakiye, toplam = 0;
                    DataRow yeni = rapor.NewRow();
                    yeni["CariKodu"] = satir["Kodu"];
                    yeni["CariAdi"] = satir["Adi"];
                    yeni["GrupSirketi-Plasiyer"] = satir["Grup Sirketi"];
                    yeni["Bakiyesi"] = bakiye;
                    for (int d = 0; d < dilimler.Length; d++)
                    {
                        decimal t = Sayi(satir["D" + d]);
                        // With balance 1000 and bands 300, 500, 400, the results are 300 (700
                        // left), 500 (200 left), then 200 (0 left), and later bands are 0. A
                        // balance of zero or less makes every band 0.
                        if (checkEditKapanmamisKapat.Checked || kapatmalariDikkateAlma)
                        {
                            if (kalan > t) kalan -= t;
                            else { t = Math.Max(kalan, 0); kalan = 0; }
                        }
                        yeni[dilimler[d]] = t;
                        // Toplam adds the values as shown, so when bands are fitted it never
                        // exceeds a positive balance.
                        toplam += t;
                    }
                    yeni["Toplam"] = toplam;
                    yeni["Özel Kodu"] = satir["Özel Kodu"];
                    rapor.Rows.Add(yeni);
                }
                gridControl1.DataSource = rapor;
                // Starting at 3 skips the three text columns, and stopping before the last skips
                // Özel Kodu. That leaves the balance, the bands and Toplam formatted as N2. The
                // grid's column count also bounds the loop.
                for (int k = 3; k < rapor.Columns.Count - 1 && k < gridView1.Columns.Count; k++)
                {
                    gridView1.Columns[k].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    gridView1.Columns[k].DisplayFormat.FormatString = "N2";
                }
                gridView1.BestFitColumns();
                simpleButtonRaporla.Enabled = true;
            }
            catch (Exception ex)
            {
                // The full exception text, with its stack trace, is shown to the user.
                Kutuphanem.FormMesaj.ShowBox(ex.ToString(), "Hata", 99, Kutuphanem.FormMesaj.MesajTuru.Hata);
            }
        }

        static decimal Sayi(object deger)
        {
            decimal d;
            // Null and DBNull become "" and then 0. Parsing uses the current culture.
            return decimal.TryParse(Convert.ToString(deger), out d) ? d : 0;
        }
    }
}
