/*
 * Builds stock valuation tables and average due dates from Netsis tables. Each method assembles
 * SQL text, loads the result into a DataTable through library helpers, then reshapes or aggregates
 * the rows in C#. The FIFO method reads stock master rows with subqueries for signed quantity,
 * prices, descriptions and last sale data. It computes per-row values using a cost from
 * MaliyetBulAnabrm_Fifo and can upsert each code into FifoMaliyet. The three due-date methods read
 * one account's open debit rows and return today shifted by the amount-weighted mean of days to
 * due date. Company names and list parameters are inserted into the SQL as given, so callers must
 * pass them already in SQL form.
 */
namespace LanneDex.MobilRaporSistemi
{
    using DevExpress.XtraEditors;
    using System;
    using System.Data;
    using System.Data.Entity;
    using System.Linq;

    public partial class FormMobilRaporGoruntuleyici : XtraForm
    {
        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted SQL literal; for example
        /// O'Brien becomes O''Brien. A null value is returned unchanged.
        /// </summary>
        private static string SqlMetniKacir(string deger)
        {
            return deger == null ? deger : deger.Replace("'", "''");
        }

        public static DataTable OzelFonksiyonStokMaliyetiFiFoHesaplaYeni(string kod1, string kod5, string grupkod, string malzemeambarlar, DateTime sonhartarhi, string sirket, string donem, bool databasedepola)
        {
            string sqlsorgu = "";
            sqlsorgu = " SELECT [Kodu]=STOK_KODU,[Adi]=DBO.TRK(STOK_ADI),";
            // This flag is fixed at true. The query therefore selects a 0 placeholder for Brm
            // Maliyeti, and the row loop replaces it with the result of MaliyetBulAnabrm_Fifo.
            bool ilkharekglangornesnedenfiyatal = true;
            if (ilkharekglangornesnedenfiyatal)
            {
                sqlsorgu = sqlsorgu + "[Brm Maliyeti]=0.00000000,";
            }
            else
            {
                sqlsorgu = sqlsorgu + "[Brm Maliyeti]=(SELECT TOP 1 STHAR_NF FROM " + sirket + ".DBO.TBLSTHAR WHERE  ";
                sqlsorgu = sqlsorgu + " STHAR_HTUR IN('H','J','A') AND STHAR_GCKOD='G'  AND STOK_KODU=ST.STOK_KODU ";
                if (malzemeambarlar != "")
                {
                    sqlsorgu = sqlsorgu + " AND DEPO_KODU IN (" + malzemeambarlar + ")  ";
                }
                // SQL Server style 103 reads the text as day/month/year. The parts are unpadded
                // numbers joined with hyphens, in day-month-year order, so the C# culture does not
                // affect how the date is parsed.
                sqlsorgu = sqlsorgu + " AND STHAR_TARIH<=CONVERT(DATETIME,'" + sonhartarhi.Day.ToString() + "-" + sonhartarhi.Month.ToString() + "-" + sonhartarhi.Year.ToString() + "',103)";
                sqlsorgu = sqlsorgu + "ORDER BY STHAR_TARIH DESC), ";
            }
            // STOKGIRIS1 is a signed net quantity: rows with STHAR_GCKOD 'G' add and every other
            // row subtracts. For example, 10 in and 3 out gives 7. Only rows up to the cutoff date
            // count, and the warehouse list limits them when it is given.
            sqlsorgu = sqlsorgu + "[STOKGIRIS1]=( SELECT SUM(CASE WHEN STHAR_GCKOD = 'G' THEN CONVERT(DECIMAL(15,5),STHAR_GCMIK) ELSE " +
                "  CONVERT(DECIMAL(15,5),STHAR_GCMIK) * -1 END )";
            sqlsorgu = sqlsorgu + "FROM " + sirket + ".DBO.TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU " +
                " AND STHAR_TARIH<=CONVERT(DATETIME,'" + sonhartarhi.Day.ToString() + "-" + sonhartarhi.Month.ToString() + "-" + sonhartarhi.Year.ToString() + "',103) " +
                " ";
            // malzemeambarlar goes straight into an IN list, so it must already be comma-separated
            // SQL values. An empty string means no warehouse filter, and the same rule applies to
            // each subquery below.
            if (malzemeambarlar != "")
            {
                sqlsorgu = sqlsorgu + " AND DEPO_KODU IN (" + malzemeambarlar + ")  ";
            }
            sqlsorgu = sqlsorgu + "  ), ";
            sqlsorgu = sqlsorgu + "[Stok MiktarıCikis]=0, ";
            sqlsorgu = sqlsorgu + "[SFIYAT]=SATIS_FIAT1,";
            sqlsorgu = sqlsorgu + "[AFIYAT]=ALIS_FIAT1,";
            sqlsorgu = sqlsorgu + "KOD_1, KOD_2, KOD_3, GRUP_KODU ,KDV_ORANI,";
            sqlsorgu = sqlsorgu + "[OZELKOD ACIKLAMA1]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + ".DBO.TBLSTOKKOD1 WHERE GRUP_KOD=ST.KOD_1 ),";
            sqlsorgu = sqlsorgu + "[OZELKOD ACIKLAMA2]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + ".DBO.TBLSTOKKOD2 WHERE GRUP_KOD=ST.KOD_2 ),";
            sqlsorgu = sqlsorgu + "[OZELKOD ACIKLAMA3]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + ".DBO.TBLSTOKKOD3 WHERE GRUP_KOD=ST.KOD_3 ),";
            sqlsorgu = sqlsorgu + "[BIRIMSETITERS]=0,";
            // The multiplier is PAYDA_1 divided by PAY_1, falling back to PAYDA_1 when PAY_1 is 0.
            // For example, PAY_1 = 2 and PAYDA_1 = 10 gives 5.
            sqlsorgu = sqlsorgu + "[CARPANI]=(CASE WHEN PAY_1=0 THEN PAYDA_1/1 ELSE PAYDA_1/PAY_1 END),";
            sqlsorgu = sqlsorgu + "[BRM1]=OLCU_BR1,";
            sqlsorgu = sqlsorgu + "[BRM2]=OLCU_BR2,";
            // Takes STHAR_NF from the newest row (by STHAR_TARIH) with STHAR_FTIRSIP '2', type J
            // or H and direction 'G'. If nothing matches, the value is NULL and the row loop
            // leaves the price at 0.
            sqlsorgu = sqlsorgu + "[SONALISFIYAT]=(SELECT TOP 1  (STHAR_NF)   FROM " + sirket + ".DBO.TBLSTHAR WHERE " +
                "STOK_KODU=ST.STOK_KODU AND STHAR_FTIRSIP='2' " +
                "AND STHAR_HTUR IN ('J','H') and STHAR_GCKOD='G'  ";
            if (malzemeambarlar != "")
            {
                sqlsorgu = sqlsorgu + " AND DEPO_KODU IN (" + malzemeambarlar + ")  ";
            }
            sqlsorgu = sqlsorgu + " ORDER BY STHAR_TARIH DESC ), ";
            // Same pattern as the purchase price, but for STHAR_FTIRSIP '1' or '3' and direction
            // 'C'. SONSATISTARIHI below uses the identical filter, so the price and the date come
            // from the same newest matching row.
            sqlsorgu = sqlsorgu + "[SONSATISFIYAT]=(SELECT TOP 1  (STHAR_NF)   FROM " + sirket + ".DBO.TBLSTHAR WHERE " +
                "STOK_KODU=ST.STOK_KODU AND STHAR_FTIRSIP IN('1','3') " +
                "AND  STHAR_HTUR IN ('J','H') and STHAR_GCKOD='C'  ";
            if (malzemeambarlar != "")
            {
                sqlsorgu = sqlsorgu + " AND DEPO_KODU IN (" + malzemeambarlar + ")  ";
            }
            sqlsorgu = sqlsorgu + " ORDER BY STHAR_TARIH DESC ), ";
            sqlsorgu = sqlsorgu + "[BARKOD1]=(BARKOD1),";
            sqlsorgu = sqlsorgu + "[BARKOD2]=(BARKOD2), ";
            sqlsorgu = sqlsorgu + "[OZELKOD ACIKLAMA4]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + ".DBO.TBLSTOKKOD4 WHERE GRUP_KOD=ST.KOD_4 ),";
            sqlsorgu = sqlsorgu + "[OZELKOD ACIKLAMA5]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + ".DBO.TBLSTOKKOD5 WHERE GRUP_KOD=ST.KOD_5 ), ";

            sqlsorgu = sqlsorgu + "[GRUP ACIKLAMA]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + ".DBO.TBLSTGRUP WHERE GRUP_KOD=ST.GRUP_KODU ) ,";

            sqlsorgu = sqlsorgu + "[SONSATISTARIHI]=(SELECT TOP 1  (STHAR_TARIH)   FROM " + sirket + ".DBO.TBLSTHAR WHERE " +
                "STOK_KODU=ST.STOK_KODU AND STHAR_FTIRSIP IN('1','3') " +
                "AND  STHAR_HTUR IN ('J','H') and STHAR_GCKOD='C'  ";
            if (malzemeambarlar != "")
            {
                sqlsorgu = sqlsorgu + " AND DEPO_KODU IN (" + malzemeambarlar + ")  ";
            }
            sqlsorgu = sqlsorgu + " ORDER BY STHAR_TARIH DESC )  ";
            sqlsorgu = sqlsorgu + "";
            sqlsorgu = sqlsorgu + "";
            sqlsorgu = sqlsorgu + "";
            // donem is inserted as a raw IN list of SUBE_KODU values.
            sqlsorgu = sqlsorgu + "  FROM " + sirket + ".DBO.TBLSTSABIT ST WHERE " +
                " SUBE_KODU IN (" + donem + ")  ";
            // Filters use LIKE, and SqlMetniKacir only doubles quotes, so a caller can pass % or _
            // wildcards. An empty string skips the filter.
            if (kod1 != "")
            {
                sqlsorgu = sqlsorgu + " AND KOD_1 LIKE '" + SqlMetniKacir(kod1) + "' ";
            }
            if (kod5 != "")
            {
                sqlsorgu = sqlsorgu + " AND KOD_5 LIKE '" + SqlMetniKacir(kod5) + "' ";
            }
            if (grupkod != "")
            {
                sqlsorgu = sqlsorgu + " AND GRUP_KODU LIKE '" + SqlMetniKacir(grupkod) + "' ";
            }

            // Rows come back ordered by stock code, and the output table keeps that order because
            // it adds one row per source row.
            sqlsorgu = sqlsorgu + " ORDER BY  STOK_KODU ";
            DataTable netsisstoktablosu = new DataTable();
            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(netsisstoktablosu, sqlsorgu, false);


            // The loop writes cells by position 0 to 33. Inserting or reordering a column here
            // shifts every later index and silently writes values into the wrong columns.
            DataTable stokmaliyettablosu = new DataTable();
            stokmaliyettablosu.Columns.Add("Malzeme Kodu");
            stokmaliyettablosu.Columns.Add("Malzeme Açıklaması");
            stokmaliyettablosu.Columns.Add("Stok Kod1");
            stokmaliyettablosu.Columns.Add("Stok Kod1 Açıklaması");
            stokmaliyettablosu.Columns.Add("Stok Kod2");
            stokmaliyettablosu.Columns.Add("Stok Kod2 Açıklaması");
            stokmaliyettablosu.Columns.Add("Stok Kod3");
            stokmaliyettablosu.Columns.Add("Stok Kod3 Açıklaması");
            stokmaliyettablosu.Columns.Add("Grup Kodu");
            stokmaliyettablosu.Columns.Add("Birim1");
            stokmaliyettablosu.Columns.Add("Birim2");
            stokmaliyettablosu.Columns.Add("Çarpan", Type.GetType("System.Double"));
            stokmaliyettablosu.Columns.Add("Alış Fiyatı", Type.GetType("System.Double"));
            stokmaliyettablosu.Columns.Add("Satış Fiyatı", Type.GetType("System.Double"));
            stokmaliyettablosu.Columns.Add("StokAnaBrm", Type.GetType("System.Double"));
            stokmaliyettablosu.Columns.Add("StokBrm2", Type.GetType("System.Double"));
            stokmaliyettablosu.Columns.Add("Brüt(Satış Fiyatı) Stok", Type.GetType("System.Double"));
            stokmaliyettablosu.Columns.Add("Brüt(Alış Fiyatı) Stok", Type.GetType("System.Double"));
            stokmaliyettablosu.Columns.Add("Net (Ort.Değer) Stok", Type.GetType("System.Double"));
            stokmaliyettablosu.Columns.Add("Kdv Dahil (Ort.Değer) Stok", Type.GetType("System.Double"));
            stokmaliyettablosu.Columns.Add("Kdv Dahil Brüt(Alış Fiyatı) Stok", Type.GetType("System.Double"));
            stokmaliyettablosu.Columns.Add("Kdv Dahil Brüt(Satış Fiyatı) Stok", Type.GetType("System.Double"));
            stokmaliyettablosu.Columns.Add("Kdv Oranı", Type.GetType("System.Double"));
            stokmaliyettablosu.Columns.Add("Son Alış Fiyatı", Type.GetType("System.Double"));
            stokmaliyettablosu.Columns.Add("Son Satış Fiyatı", Type.GetType("System.Double"));
            stokmaliyettablosu.Columns.Add("Barkod1");
            stokmaliyettablosu.Columns.Add("Barkod2");
            stokmaliyettablosu.Columns.Add("Son Alış Fiyatlı Stok", Type.GetType("System.Double"));
            stokmaliyettablosu.Columns.Add("Son Satış Fiyatlı Stok", Type.GetType("System.Double"));
            stokmaliyettablosu.Columns.Add("Özel Kod4 Açıklaması");
            stokmaliyettablosu.Columns.Add("Özel Kod5 Açıklaması");
            stokmaliyettablosu.Columns.Add("Alış Satış Farkı");
            stokmaliyettablosu.Columns.Add("Grup Açıklaması");
            stokmaliyettablosu.Columns.Add("Son Satış Tarihi", Type.GetType("System.DateTime"));
            // One context is kept open for the whole loop so FifoMaliyet lookups and saves share
            // it.
            using (var ctx = new SeltaNo.OtomasyonSistemleriEntities()) {
                for (int i = 0; i < netsisstoktablosu.Rows.Count; i++) {
                    double MalzemeGir = 0;
                    double MalzemeCik = 0;
                    double MalzemeStok = 0;
                    double Carpan = 1;
                    double BrmMaliyeti = 0;
                    double AlinanBirimFiyat = 0;
                    double SatilanBirimFiyat = 0;
                    double SonAlinanBirimFiyat = 0;
                    double SonSatilanBirimFiyat = 0;
                    DateTime SonSatisTarihi = DateTime.MinValue;

                    // Exactly one row is added per source row, so output row i always matches
                    // source row i.
                    stokmaliyettablosu.Rows.Add();
                    string stokkodu = netsisstoktablosu.Rows[i]["Kodu"].ToString();
                    stokmaliyettablosu.Rows[i][0] = stokkodu;
                    stokmaliyettablosu.Rows[i][1] = netsisstoktablosu.Rows[i]["Adi"].ToString();
                    stokmaliyettablosu.Rows[i][2] = netsisstoktablosu.Rows[i]["KOD_1"].ToString();
                    stokmaliyettablosu.Rows[i][3] = netsisstoktablosu.Rows[i]["OZELKOD ACIKLAMA1"].ToString();
                    stokmaliyettablosu.Rows[i][4] = netsisstoktablosu.Rows[i]["KOD_2"].ToString();
                    stokmaliyettablosu.Rows[i][5] = netsisstoktablosu.Rows[i]["OZELKOD ACIKLAMA2"].ToString();
                    stokmaliyettablosu.Rows[i][6] = netsisstoktablosu.Rows[i]["KOD_3"].ToString();
                    stokmaliyettablosu.Rows[i][7] = netsisstoktablosu.Rows[i]["OZELKOD ACIKLAMA3"].ToString();
                    stokmaliyettablosu.Rows[i][8] = netsisstoktablosu.Rows[i]["GRUP_KODU"].ToString();
                    stokmaliyettablosu.Rows[i][9] = netsisstoktablosu.Rows[i]["BRM1"].ToString();
                    stokmaliyettablosu.Rows[i][10] = netsisstoktablosu.Rows[i]["BRM2"].ToString();
                    // Each numeric field is parsed from its string form. A NULL or unparsable
                    // value throws, the empty catch swallows it, and the field keeps its default:
                    // 0, or 1 for Carpan.
                    try {
                        MalzemeGir = Convert.ToDouble(netsisstoktablosu.Rows[i]["STOKGIRIS1"].ToString());
                    } catch { }
                    double KdvOran =0;
                    try
                    {
                        KdvOran = Convert.ToDouble(netsisstoktablosu.Rows[i]["KDV_ORANI"].ToString());
                    }
                    catch { }
                    try {
                        // The query selects no STOKCIKIS1 column, so this lookup throws and
                        // MalzemeCik stays 0. The stock figure therefore comes from the signed
                        // STOKGIRIS1 alone.
                        MalzemeCik = Convert.ToDouble(netsisstoktablosu.Rows[i]["STOKCIKIS1"].ToString());
                    } catch { }

                    try
                        {
                            Carpan = Convert.ToDouble(netsisstoktablosu.Rows[i]["CARPANI"].ToString());
                        }
                        catch { }
                    try {
                        BrmMaliyeti = Convert.ToDouble(netsisstoktablosu.Rows[i]["Brm Maliyeti"].ToString());
                    } catch { }
                    if (ilkharekglangornesnedenfiyatal) {
                        // The unit cost comes from the FIFO helper for the active user's Netsis
                        // branch, the same warehouse list and cutoff date, and this stock code. It
                        // is called once per row, so it runs one extra lookup per stock item.
                        BrmMaliyeti = Netsis_Kutuphanesi.NetsisRaporlari.MaliyetBulAnabrm_Fifo(FormMenu.AktifKullanici.NetsisSube,
                        malzemeambarlar, sonhartarhi, true, stokkodu, false, false);
                    }
                    try
                    {
                        AlinanBirimFiyat = Convert.ToDouble(netsisstoktablosu.Rows[i]["AFIYAT"].ToString());
                    }
                    catch { }
                    try
                    {
                        SatilanBirimFiyat = Convert.ToDouble(netsisstoktablosu.Rows[i]["SFIYAT"].ToString());
                    }
                    catch { }

                    MalzemeStok = MalzemeGir + MalzemeCik;

                    try
                    {
                        SonAlinanBirimFiyat = Convert.ToDouble(netsisstoktablosu.Rows[i]["SONALISFIYAT"].ToString());
                    }
                    catch { }
                    try
                    {
                        SonSatilanBirimFiyat = Convert.ToDouble(netsisstoktablosu.Rows[i]["SONSATISFIYAT"].ToString());
                    }
                    catch { }
                    try
                    {
                        SonSatisTarihi = Convert.ToDateTime(netsisstoktablosu.Rows[i]["SONSATISTARIHI"].ToString());
                    }
                    catch { }
                    // When the flag is "1", the two unit names swap, the quantity is expressed in
                    // the second unit and the cost is spread over it. For example, a stock of 4
                    // with Carpan 12 becomes 48, and a cost of 24 becomes 2.
                    if (netsisstoktablosu.Rows[i]["BIRIMSETITERS"].ToString() == "1")
                    {
                        stokmaliyettablosu.Rows[i][9] = netsisstoktablosu.Rows[i]["BRM2"].ToString();
                        stokmaliyettablosu.Rows[i][10] = netsisstoktablosu.Rows[i]["BRM1"].ToString();
                        MalzemeStok = MalzemeStok * Carpan;
                        BrmMaliyeti = BrmMaliyeti / Carpan;
                    }

                    stokmaliyettablosu.Rows[i][11] = Carpan;
                    stokmaliyettablosu.Rows[i][12] = AlinanBirimFiyat;
                    stokmaliyettablosu.Rows[i][13] = SatilanBirimFiyat;
                    stokmaliyettablosu.Rows[i][14] = MalzemeStok;
                    // Column 15 gives the same quantity divided by the multiplier: 48 with Carpan
                    // 12 gives 4.
                    stokmaliyettablosu.Rows[i][15] = MalzemeStok / Carpan;
                    stokmaliyettablosu.Rows[i][16] = (MalzemeStok * SatilanBirimFiyat);
                    stokmaliyettablosu.Rows[i][17] = (MalzemeStok * AlinanBirimFiyat);
                    stokmaliyettablosu.Rows[i][18] = (MalzemeStok * BrmMaliyeti);
                    // VAT-inclusive values add KdvOran percent to the unit price before
                    // multiplying by stock. For example, cost 50 at rate 18 gives 59, and a stock
                    // of 10 gives 590.
                    stokmaliyettablosu.Rows[i][19] = (MalzemeStok * (BrmMaliyeti + ((BrmMaliyeti / 100) * KdvOran)));
                    stokmaliyettablosu.Rows[i][20] = (MalzemeStok * (AlinanBirimFiyat + ((AlinanBirimFiyat / 100) * KdvOran)));
                    stokmaliyettablosu.Rows[i][21] = (MalzemeStok * (SatilanBirimFiyat + ((SatilanBirimFiyat / 100) * KdvOran)));
                    stokmaliyettablosu.Rows[i][22] = KdvOran;
                    stokmaliyettablosu.Rows[i][23] = SonAlinanBirimFiyat;
                    stokmaliyettablosu.Rows[i][24] = SonSatilanBirimFiyat;
                    stokmaliyettablosu.Rows[i][25] = netsisstoktablosu.Rows[i]["BARKOD1"].ToString();
                    stokmaliyettablosu.Rows[i][26] = netsisstoktablosu.Rows[i]["BARKOD2"].ToString();
                    stokmaliyettablosu.Rows[i][27] = (SonAlinanBirimFiyat * MalzemeStok);
                    stokmaliyettablosu.Rows[i][28] = (SonSatilanBirimFiyat * MalzemeStok);
                    stokmaliyettablosu.Rows[i][29] = netsisstoktablosu.Rows[i]["OZELKOD ACIKLAMA4"].ToString();
                    stokmaliyettablosu.Rows[i][30] = netsisstoktablosu.Rows[i]["OZELKOD ACIKLAMA5"].ToString();
                    // Markup of the sale price over the purchase price as text. For example,
                    // purchase 80 and sale 100 give 100/80*100-100 = 25, shown as "% 25.00", with
                    // separators following the current culture.
                    stokmaliyettablosu.Rows[i][31] = "% " + ((SatilanBirimFiyat / AlinanBirimFiyat * 100) - 100).ToString("N2");
                    stokmaliyettablosu.Rows[i][32] = netsisstoktablosu.Rows[i]["GRUP ACIKLAMA"].ToString();
                    stokmaliyettablosu.Rows[i][33] = SonSatisTarihi;
                    // Upserts one FifoMaliyet record per stock code, matched by the first record
                    // with the same MalzemeKodu. A failed lookup is treated as no match and leads
                    // to an insert.
                    if (databasedepola) {
                        SeltaNo.FifoMaliyet fif = null;
                        try {
                            fif = ctx.FifoMaliyet.Where(mal => mal.MalzemeKodu == stokkodu).FirstOrDefault();
                        } catch { fif = null; }
                        if (fif == null) {
                            fif = new SeltaNo.FifoMaliyet();
                            fif.MalzemeKodu = stokkodu;
                            fif.MalzemeAdi = netsisstoktablosu.Rows[i]["Adi"].ToString();
                            fif.StokMiktar = Convert.ToDecimal(MalzemeStok);
                            // For a new record, a cost that Convert.ToDecimal cannot represent is
                            // stored as 0 instead of stopping the loop.
                            try { fif.FifoMaliyet1 = Convert.ToDecimal(BrmMaliyeti); } catch { fif.FifoMaliyet1 = 0; }
                            fif.Tarih = DateTime.Now;
                            ctx.FifoMaliyet.Add(fif);

                        } else {
                            fif.MalzemeKodu = stokkodu;
                            fif.MalzemeAdi = netsisstoktablosu.Rows[i]["Adi"].ToString();
                            fif.StokMiktar = Convert.ToDecimal(MalzemeStok);
                            fif.FifoMaliyet1 = Convert.ToDecimal(BrmMaliyeti);
                            fif.Tarih = DateTime.Now;
                        }
                        // Changes are saved after every row, so rows already processed stay stored
                        // even if a later row throws.
                        ctx.SaveChanges();
                    }
                }
            }
            return stokmaliyettablosu;
        }

        /// <summary>
        /// Returns the amount-weighted average due date of one account's open debits dated on or
        /// before Sontarih. It returns DateTime.MinValue when the open total is not positive.
        /// </summary>
        public static DateTime OzelFonksiyonKapanmamisBorcOrtalamVadeNetsisFaturaOzelKodunaGore(
            string Param1CariKodu, DateTime Sontarih, string OzelKod,
            string sirket, string subekodu, string Projekodu)
        {

            // Each row's open amount is BORC minus KAPATILMIS_TUTAR, and only rows with a positive
            // remainder are read. SUBE_KODU -1 is always included next to the given branch list.
            string sqlsorgu1 = "SELECT TARIH,VADE_TARIHI,(BORC-KAPATILMIS_TUTAR )  FROM " + sirket + ".DBO.TBLCAHAR WHERE  " +
                " TARIH<=CONVERT(DATETIME,'" + Sontarih.Day.ToString() + "-" + Sontarih.Month.ToString() + "-" + Sontarih.Year.ToString() + "',103) " +
                " and CARI_KOD='" + SqlMetniKacir(Param1CariKodu) + "' and " +
                " BORC >0 AND (BORC-KAPATILMIS_TUTAR )>0  "
                + "and " +
                " SUBE_KODU IN (-1," + subekodu + ")    ";
            if (Projekodu != "")
            {
                sqlsorgu1 = sqlsorgu1 + "  and PROJE_KODU='" + SqlMetniKacir(Projekodu) + "'  ";
            }
            // A non-empty OzelKod keeps only rows whose BELGE_NO is an invoice number with that
            // KOD1.
            if (OzelKod != "")
            {
                sqlsorgu1 = sqlsorgu1 + " and BELGE_NO IN (SELECT FATIRS_NO FROM  " +
                    " " + sirket + ".DBO.TBLFATUIRS WHERE KOD1='" + SqlMetniKacir(OzelKod) + "') ";
            }
            sqlsorgu1 = sqlsorgu1 + "  order by TARIH DESC  ";
            DataTable gelen = new DataTable();
            Netsis_Kutuphanesi.Datatable_islem.data_tablo_doldur_sql_d_source_met(gelen, sqlsorgu1);
            DateTime simdivade = DateTime.Today.Date;
            double sayac2 = 0; double Stoplam = 0;
            foreach (DataRow item in gelen.Rows)
            {
                double borc = 0;
                try
                {
                    // Columns are read by position: index 1 is VADE_TARIHI and index 2 is the
                    // unnamed open amount.
                    borc = Convert.ToDouble(item[2].ToString());
                }
                catch { }
                // A due date that cannot be parsed counts as today. Such a row still adds its
                // amount to the total but adds 0 days.
                DateTime vadetarih = DateTime.Today;
                try
                {
                    vadetarih = Convert.ToDateTime(item[1].ToString());
                }
                catch { }

                // Days from today to the due date, negative when the debt is overdue. The loop
                // sums amount times days; for example, 100 due in 10 days and 300 overdue by 2
                // days give 1000 - 600 = 400.
                TimeSpan fark = vadetarih.Date - simdivade;
                sayac2 = sayac2 + (borc * fark.TotalDays);
                Stoplam = Stoplam + borc;
            }
            // Dividing the weighted sum by the total gives the mean offset: 400 / 400 = 1 day.
            // With no rows, this is 0/0, so the NaN is turned into 0.
            double ortalamVade = sayac2 / Stoplam;
            if (Double.IsNaN(ortalamVade))
            {
                ortalamVade = 0;
            }
            DateTime benimgoster1 = DateTime.MinValue;
            // Only a positive total produces a date; otherwise MinValue is returned. AddDays
            // accepts a fractional offset, and an out-of-range result also leaves MinValue.
            if (Stoplam > 0)
            {
                try
                {
                    benimgoster1 = simdivade.AddDays(ortalamVade);
                }
                catch { }
            }
            return benimgoster1;
        }
        /// <summary>
        /// Same weighted average as the method above, but it only keeps invoices whose KOD1 is
        /// empty, or is not in the excluded list when one is given.
        /// </summary>
        public static DateTime OzelFonksiyonKapanmamisBorcOrtalamVadeNetsisFaturaOzelKodunaGoreKod1Boslar(
             string Param1CariKodu, DateTime Sontarih,
            string sirket, string subekodu, string Projekodu ,string HaricOzelKodlar)
        {
            string sqlsorgu1 = "SELECT TARIH,VADE_TARIHI,(BORC-KAPATILMIS_TUTAR )  FROM " + sirket + ".DBO.TBLCAHAR WHERE " +
                "TARIH<=CONVERT(DATETIME,'" + Sontarih.Day.ToString() + "-" + Sontarih.Month.ToString() + "-" + Sontarih.Year.ToString() + "',103) " +
                " and " +
                " CARI_KOD='" + SqlMetniKacir(Param1CariKodu) + "' and " +
                " BORC >0 AND (BORC-KAPATILMIS_TUTAR )>0  " +
                "and " +
                " SUBE_KODU IN (-1," + subekodu + ")    ";
            if (Projekodu != "")
            {
                sqlsorgu1 = sqlsorgu1 + "  and PROJE_KODU='" + SqlMetniKacir(Projekodu) + "'  ";
            }
            // HaricOzelKodlar is inserted as a raw IN list, so it must already be quoted,
            // comma-separated SQL values. The OR conditions stay inside the subquery's
            // parentheses, so they do not widen the outer filter.
            if (HaricOzelKodlar != "")
            {
                sqlsorgu1 = sqlsorgu1 + " and BELGE_NO IN (SELECT FATIRS_NO FROM  " +
                    " " + sirket + ".DBO.TBLFATUIRS WHERE KOD1 NOT IN (" + HaricOzelKodlar + ") OR  KOD1 IS NULL OR KOD1='' ) ";
            }
            else
            {
                sqlsorgu1 = sqlsorgu1 + " and BELGE_NO IN (SELECT FATIRS_NO FROM  " +
                    " " + sirket + ".DBO.TBLFATUIRS WHERE KOD1 IS NULL OR KOD1='' ) ";
            }
            sqlsorgu1 = sqlsorgu1 + "  order by TARIH DESC  ";
            DataTable gelen = new DataTable();
            Netsis_Kutuphanesi.Datatable_islem.data_tablo_doldur_sql_d_source_met(gelen, sqlsorgu1);
            DateTime simdivade = DateTime.Today.Date;
            double sayac2 = 0; double Stoplam = 0;
            foreach (DataRow item in gelen.Rows)
            {
                double borc = 0;
                try
                {
                    borc = Convert.ToDouble(item[2].ToString());
                }
                catch { }
                DateTime vadetarih = DateTime.Today;
                try
                {
                    vadetarih = Convert.ToDateTime(item[1].ToString());
                }
                catch { }

                TimeSpan fark = vadetarih.Date - simdivade;
                sayac2 = sayac2 + (borc * fark.TotalDays);
                Stoplam = Stoplam + borc;
            }
            // An empty result gives NaN, which becomes 0. The Stoplam check below then returns
            // MinValue.
            double ortalamVade = sayac2 / Stoplam;
            if (Double.IsNaN(ortalamVade))
            {
                ortalamVade = 0;
            }
            DateTime benimgoster1 = DateTime.MinValue; 
            if (Stoplam > 0) {
                try {
                    benimgoster1 = simdivade.AddDays(ortalamVade);
                } catch { }
            }
                return benimgoster1;
        }
        /// <summary>
        /// This variant has no date cutoff. It first sums the account's open amount with the same
        /// KOD1 and project filters, then weights rows newest first until that sum is used up.
        /// </summary>
        public static DateTime OzelFonksiyonKapanmamisBorcOrtalamVadeNetsisFaturaOzelKodunaGoreKod1BoslarEski(
            string Param1CariKodu, 
           string sirket, string subekodu, string Projekodu, string HaricOzelKodlar)
        {
            string genelcari = "SELECT SUM(BORC-KAPATILMIS_TUTAR) FROM " + sirket + ".DBO.TBLCAHAR" +
                " WHERE CARI_KOD='" + SqlMetniKacir(Param1CariKodu) + "' and  BORC >0 AND (BORC-KAPATILMIS_TUTAR )>0  " +
                "and " +
                " SUBE_KODU IN (-1," + subekodu + ")  ";
            if (HaricOzelKodlar != "")
            {
                genelcari = genelcari + " and BELGE_NO IN (SELECT FATIRS_NO FROM  " +
                     sirket + ".DBO.TBLFATUIRS WHERE  KOD1 NOT IN (" + HaricOzelKodlar + ") OR  KOD1 IS NULL OR KOD1=''  )  ";
            }
            else
            {
                genelcari = genelcari + " and BELGE_NO IN (SELECT FATIRS_NO FROM  " +
                    sirket + ".DBO.TBLFATUIRS WHERE KOD1 IS NULL OR KOD1='' )  ";
            }

            if (Projekodu != "")
            {
                genelcari = genelcari + "  and PROJE_KODU='" + SqlMetniKacir(Projekodu) + "' ";
            }
            double maksborculacak = 0;
            try
            {
                // If the sum is NULL or cannot be converted, maksborculacak stays 0 and the method
                // returns MinValue.
                maksborculacak = Convert.ToDouble(Netsis_Kutuphanesi.sqlsorgularım.sqloku_sorgu(genelcari, false));
            }
            catch { }
            if (maksborculacak == 0)
            {
                return DateTime.MinValue;
            }

            // The rows are ordered by TARIH descending, so newer documents take their share of the
            // cap before older ones.
            string sqlsorgu1 = "SELECT TARIH,VADE_TARIHI,(BORC-KAPATILMIS_TUTAR )  FROM " + sirket + ".DBO.TBLCAHAR WHERE" +
                " CARI_KOD='" + SqlMetniKacir(Param1CariKodu) + "' and  BORC >0 AND (BORC-KAPATILMIS_TUTAR )>0  "
                + "and " +
                " SUBE_KODU IN (-1," + subekodu + ")    ";
            if (Projekodu != "")
            {
                sqlsorgu1 = sqlsorgu1 + "  and PROJE_KODU='" + SqlMetniKacir(Projekodu) + "'  ";
            }
            if (HaricOzelKodlar != "")
            {
                sqlsorgu1 = sqlsorgu1 + " and BELGE_NO IN (SELECT FATIRS_NO FROM  " +
                    " " + sirket + ".DBO.TBLFATUIRS WHERE KOD1 NOT IN (" + HaricOzelKodlar + ") OR  KOD1 IS NULL OR KOD1='' ) ";
            }
            else
            {
                sqlsorgu1 = sqlsorgu1 + " and BELGE_NO IN (SELECT FATIRS_NO FROM  " +
                    " " + sirket + ".DBO.TBLFATUIRS WHERE KOD1 IS NULL OR KOD1='' ) ";
            }
            sqlsorgu1 = sqlsorgu1 + "  order by TARIH DESC  ";
            DataTable gelen = new DataTable();
            Netsis_Kutuphanesi.Datatable_islem.data_tablo_doldur_sql_d_source_met(gelen, sqlsorgu1);
            DateTime simdivade = DateTime.Today.Date;
            double sayac2 = 0; double Stoplam = 0;
            foreach (DataRow item in gelen.Rows)
            {
                // Once the cap reaches 0, the remaining, older rows are skipped.
                if (maksborculacak > 0)
                {
                    double borc = 0;
                    try
                    {
                        borc = Convert.ToDouble(item[2].ToString());
                    }
                    catch { }
                    DateTime vadetarih = DateTime.Today;
                    try
                    {
                        vadetarih = Convert.ToDateTime(item[1].ToString());
                    }
                    catch { }

                    TimeSpan fark = vadetarih.Date - simdivade;
                    // A row counts in full while the remaining cap exceeds its amount; otherwise
                    // only the remainder counts. For example, with cap 500 and rows 300 at +5 days
                    // and 400 at -10 days: 1500 - 2000 = -500, divided by 500 gives -1, which is
                    // yesterday.
                    if (maksborculacak > borc)
                    {
                        sayac2 = sayac2 + (borc * fark.TotalDays);
                        Stoplam = Stoplam + borc;
                        maksborculacak = maksborculacak - borc;
                    }
                    else
                    {
                        Stoplam = Stoplam + maksborculacak;
                        sayac2 = sayac2 + (maksborculacak * fark.TotalDays);
                        maksborculacak = 0;
                    }


                }

            }
            // If no rows come back, NaN becomes 0 and today is returned, because this method has
            // no Stoplam check before AddDays.
            double ortalamVade = sayac2 / Stoplam;
            if (Double.IsNaN(ortalamVade))
            {
                ortalamVade = 0;
            }
            return simdivade.AddDays(ortalamVade);
        }



    }

}
