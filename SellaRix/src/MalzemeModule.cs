/*
 * Loads one material from company-specific LG_ tables into a Malzeme object using two SQL queries
 * built as strings. GetMalzeme first reads the item header row by code. It then reads the item's
 * unit lines ordered by LINENR and maps rows 0 to 3 onto the Birim1 to Birim4 groups, turning
 * weights into kilograms and sizes into metres before computing a volume. Each query goes to
 * data_table_islem.data_tablo_doldur_sql_d_source_met with an empty DataTable, and columns are
 * then read by position, so the SELECT order and the index reads must change together. TabloAdi
 * builds every table name, and GetAllMalzeme wraps GetMalzeme in a list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace SellaRix
{
    /// <summary>
    /// Holds no fields. Each call builds its own DataTables and query strings, so nothing carries
    /// over between calls.
    /// </summary>
    public class MalzemeModule
    {
        /// <summary>
        /// Builds a bracketed table name from the company number and a table suffix. For example,
        /// sirketno "001" and tablo "ITEMS" give [LG_001_ITEMS], and a null sirketno gives
        /// [LG__ITEMS]. Any ] in sirketno is doubled so it stays inside the identifier brackets.
        /// tablo is inserted as given, and every call here passes a fixed literal.
        /// </summary>
        private static string TabloAdi(string sirketno, string tablo)
        {
            return "[LG_" + (sirketno ?? "").Replace("]", "]]") + "_" + tablo + "]";
        }

        /// <summary>
        /// Returns a material built from the header row of the item whose CODE equals kodu, plus up
        /// to four of its unit lines. The header result must contain a row, because Rows[0] is read
        /// before any guard: an unknown code throws rather than returning an empty Malzeme. Header
        /// and unit numbers that do not parse fall back to 0, or to 1 for conversion factors,
        /// instead of failing.
        /// </summary>
        public Malzeme GetMalzeme(string sirketno, string kodu)
        {
            Malzeme m = new Malzeme();
            // Single quotes are doubled because the value is spliced into a T-SQL string literal
            // in both queries. For example, AB'C is written as AB''C inside the quotes. A null
            // code is treated as an empty string.
            string guvenliKodu = (kodu ?? "").Replace("'", "''");
            // Header column order is fixed and read by index below: 0 CODE, 1 NAME, 2 VAT, 3
            // RETURNVAT, 4 SELLVAT, 5 unit set code from a correlated subquery on UNITSETREF, 6
            // CARDTYPE, 7 SPECODE, 8 SPECODE2.
            string s_v = " SELECT CODE,NAME ,VAT ,RETURNVAT,SELLVAT ,(SELECT CODE FROM " + TabloAdi(sirketno, "UNITSETF") + "   WHERE LOGICALREF = IT.UNITSETREF  ),CARDTYPE ,SPECODE ,SPECODE2  ";
            // The alias IT declared here is what the unit set subquery in the column list refers
            // to. CODE is compared as an exact quoted string.
            s_v = s_v + "  FROM " + TabloAdi(sirketno, "ITEMS") + " IT  WHERE CODE ='" + guvenliKodu + "' ";
            DataTable dtblTalep = new DataTable();
            // The rows read next come from this table after the call. Only the first row is used,
            // even if several items matched.
            data_table_islem.data_tablo_doldur_sql_d_source_met(dtblTalep, s_v);
            // Code and name are read without a try, so they are the first reads that fail on an
            // empty result. A NULL column yields DBNull, whose ToString is an empty string.
            m.Kodu = dtblTalep.Rows[0][0].ToString();
            m.Adi = dtblTalep.Rows[0][1].ToString();
            try
            {
                m.Aliskdv = Convert.ToDouble(dtblTalep.Rows[0][3].ToString());
            }
            catch
            {
                m.Aliskdv = 0;
            }
            // Index 2 (VAT) becomes Kdv, with the same 0 fallback.
            try
            {
                m.Kdv = Convert.ToDouble(dtblTalep.Rows[0][2].ToString());
            }
            catch
            {
                m.Kdv = 0;
            }
            // Index 4 (SELLVAT) becomes SatisKdv, again 0 when not numeric.
            try
            {
                m.SatisKdv = Convert.ToDouble(dtblTalep.Rows[0][4].ToString());
            }
            catch
            {
                m.SatisKdv = 0;
            }
            // A default is set before each try so that an empty catch still leaves a known value.
            // The same pattern repeats for card type and both special codes.
            m.Birimsetikodu = "";
            try
            {
                m.Birimsetikodu = dtblTalep.Rows[0][5].ToString();
            }
            catch
            {

            }
            // Card type stays 0 when CARDTYPE is NULL or not an integer string.
            m.Cardtype = 0;
            try
            {
                m.Cardtype = Convert.ToInt32(dtblTalep.Rows[0][6].ToString());
            }
            catch
            {

            }
            // SPECODE and SPECODE2 (indices 7 and 8) default to empty strings.
            m.Ozelkodu = "";
            try
            {
                m.Ozelkodu = dtblTalep.Rows[0][7].ToString();
            }
            catch
            {

            }
            m.Ozelkodu2 = "";
            try
            {
                m.Ozelkodu2 = dtblTalep.Rows[0][8].ToString();
            }
            catch
            {

            }

            #region seçim sorgusu
            // Unit line query, whose indices the loop reads: 0 unit code, 1 CONVFACT1, 2
            // CONVFACT2, 3 WEIGHT, 4 weight unit code, 5 GROSSWEIGHT, 6 gross weight unit code, 7
            // HEIGHT, 8 its unit, 9 WIDTH, 10 its unit, 11 LENGTH, 12 its unit, 13 BARKOD.
            string s = " SELECT (SELECT CODE FROM " + TabloAdi(sirketno, "UNITSETL") + " WHERE LOGICALREF=UNITLINEREF ),CONVFACT1 ,CONVFACT2,WEIGHT, ";
            // Each size and weight pairs a number with a unit code looked up separately in
            // UNITSETL. A NULL reference yields a NULL code, and the number is then kept unscaled.
            s = s + " (SELECT CODE FROM " + TabloAdi(sirketno, "UNITSETL") + " WHERE LOGICALREF=IT.WEIGHTREF ),GROSSWEIGHT,(SELECT CODE FROM " + TabloAdi(sirketno, "UNITSETL") + " WHERE LOGICALREF=IT.GROSSWGHTREF ) , ";
            s = s + " HEIGHT ,(SELECT CODE FROM " + TabloAdi(sirketno, "UNITSETL") + " WHERE LOGICALREF=IT.HEIGHTREF )  ,WIDTH , (SELECT CODE FROM " + TabloAdi(sirketno, "UNITSETL") + " WHERE LOGICALREF=IT.WIDTHREF )  ";
            s = s + " ,LENGTH ,(SELECT CODE FROM " + TabloAdi(sirketno, "UNITSETL") + " WHERE LOGICALREF=IT.LENGTHREF ), ";
            // Only one barcode is taken per unit line, through TOP 1 without ORDER BY. It must
            // match both the item and this ITMUNITA row.
            s = s + " [BARKOD]=(SELECT TOP 1 BARCODE  FROM " + TabloAdi(sirketno, "UNITBARCODE") + "  WHERE ITEMREF =IT.ITEMREF AND ITMUNITAREF =IT.LOGICALREF ) ";
            // Unit rows of every item whose CODE matches are sorted by LINENR. That order decides
            // which row becomes Birim1, Birim2 and so on.
            s = s + "   FROM " + TabloAdi(sirketno, "ITMUNITA") + " IT WHERE ITEMREF IN( SELECT LOGICALREF  FROM " + TabloAdi(sirketno, "ITEMS") + "  WHERE CODE ='" + guvenliKodu + "') ORDER BY LINENR  ";
            #endregion
            s = s ?? "";
            DataTable dtblsatis = new DataTable();
            // An empty result skips the loop and leaves all four unit groups at their defaults.
            data_table_islem.data_tablo_doldur_sql_d_source_met(dtblsatis, s);
            // Row index j picks the target group: 0 fills Birim1 and 3 fills Birim4. Rows from
            // index 4 on match no branch and are ignored. With fewer than four rows, the later
            // groups stay null and 0.
            for (int j = 0; j < dtblsatis.Rows.Count; j++)
            {
                if (j == 0)
                {
                    #region Birinci Birim
                    // Net weight comes from index 3 and is 0 when not numeric.
                    try
                    {
                        m.Birim1_agirlik = Convert.ToDouble(dtblsatis.Rows[j][3].ToString());
                    }
                    catch
                    {
                        m.Birim1_agirlik = 0;
                    }
                    try
                    {
                        m.Birim1_agirlik = Convert.ToDouble(dtblsatis.Rows[j][3].ToString());
                    }
                    catch
                    {
                        m.Birim1_agirlik = 0;
                    }
                    // Weight unit defaults to KG, but that default only survives if reading column
                    // 4 throws, since a NULL code reads as an empty string. Any code other than
                    // GR, OZ, TON or LB, including empty or lower case, leaves the weight
                    // unchanged, so it is treated as kilograms.
                    string cins_kgwg = "KG";
                    try
                    {
                        cins_kgwg = dtblsatis.Rows[j][4].ToString();
                    }
                    catch
                    {

                    }
                    if (cins_kgwg == "GR")
                    {
                        // Converts to kilograms, so 500 GR becomes 0.5.
                        m.Birim1_agirlik = m.Birim1_agirlik / 1000;
                    }
                    else if (cins_kgwg == "OZ")
                    {
                        // 16 OZ becomes about 0.454 (16 / 35.27).
                        m.Birim1_agirlik = m.Birim1_agirlik / 35.27;
                    }
                    else if (cins_kgwg == "TON")
                    {
                        // 2 TON becomes 2000.
                        m.Birim1_agirlik = m.Birim1_agirlik * 1000;
                    }
                    else if (cins_kgwg == "LB")
                    {
                        // 10 LB becomes about 4.535 (10 / 2.205).
                        m.Birim1_agirlik = m.Birim1_agirlik / 2.205;
                    }
                    // Gross weight comes from index 5, with its own unit code at index 6. It is
                    // converted to kilograms by the same rule as the net weight, independently of
                    // the net weight's unit.
                    try
                    {
                        m.Birim1_brutagirlik = Convert.ToDouble(dtblsatis.Rows[j][5].ToString());
                    }
                    catch
                    {
                        m.Birim1_brutagirlik = 0;
                    }
                    try
                    {
                        m.Birim1_brutagirlik = Convert.ToDouble(dtblsatis.Rows[j][5].ToString());
                    }
                    catch
                    {
                        m.Birim1_brutagirlik = 0;
                    }
                    string cins_kgwg_2 = "KG";
                    try
                    {
                        cins_kgwg_2 = dtblsatis.Rows[j][6].ToString();
                    }
                    catch
                    {

                    }
                    if (cins_kgwg_2 == "GR")
                    {
                        m.Birim1_brutagirlik = m.Birim1_brutagirlik / 1000;
                    }
                    else if (cins_kgwg_2 == "OZ")
                    {
                        m.Birim1_brutagirlik = m.Birim1_brutagirlik / 35.27;
                    }
                    else if (cins_kgwg_2 == "TON")
                    {
                        m.Birim1_brutagirlik = m.Birim1_brutagirlik * 1000;
                    }
                    else if (cins_kgwg_2 == "LB")
                    {
                        m.Birim1_brutagirlik = m.Birim1_brutagirlik / 2.205;
                    }
                    // Unit code is read without a try, and a NULL code gives an empty string.
                    m.Birim1_kodu = dtblsatis.Rows[j][0].ToString();
                    try
                    {
                        m.Birim1_cevrim1 = Convert.ToDouble(dtblsatis.Rows[j][1].ToString());
                    }
                    catch
                    {
                        // Unparsable conversion factors default to 1 rather than 0, which gives a
                        // one-to-one factor.
                        m.Birim1_cevrim1 = 1;
                    }
                    try
                    {
                        m.Birim1_cevrim2 = Convert.ToDouble(dtblsatis.Rows[j][2].ToString());
                    }
                    catch
                    {
                        m.Birim1_cevrim2 = 1;
                    }
                    // Width (index 9), length (index 11) and height (index 7) start at 0, so any
                    // missing dimension makes the volume 0.
                    double en1 = 0, boy1 = 0, yukseklik1 = 0;
                    try
                    {
                        en1 = Convert.ToDouble(dtblsatis.Rows[j][9].ToString());

                    }
                    catch
                    {
                    }
                    // Size unit defaults to M. MM, CM, IN, FT and KM convert the value to metres,
                    // and any other code leaves it as metres.
                    string xet1 = "M";
                    try
                    {
                        xet1 = dtblsatis.Rows[j][10].ToString();
                    }
                    catch
                    {
                    }
                    if (xet1 == "MM")
                    {
                        // For example, 250 MM becomes 0.25 m.
                        en1 = en1 / 1000;
                    }
                    else if (xet1 == "CM")
                    {
                        en1 = en1 / 100;
                    }
                    else if (xet1 == "IN")
                    {
                        // 12 IN becomes about 0.305 m. FT divides by 3.281 and KM multiplies by
                        // 1000.
                        en1 = en1 / 39.37;

                    }
                    else if (xet1 == "FT")
                    {
                        en1 = en1 / 3.281;
                    }
                    else if (xet1 == "KM")
                    {
                        en1 = en1 * 1000;
                    }
                    // Length uses index 11, with its unit at index 12, converted the same way.
                    try
                    {
                        boy1 = Convert.ToDouble(dtblsatis.Rows[j][11].ToString());
                    }
                    catch
                    {
                    }
                    string xet2 = "M";
                    try
                    {
                        xet2 = dtblsatis.Rows[j][12].ToString();
                    }
                    catch
                    {

                    }
                    if (xet2 == "MM")
                    {
                        boy1 = boy1 / 1000;
                    }
                    else if (xet2 == "CM")
                    {
                        boy1 = boy1 / 100;
                    }
                    else if (xet2 == "IN")
                    {
                        boy1 = boy1 / 39.37;
                    }
                    else if (xet2 == "FT")
                    {
                        boy1 = boy1 / 3.281;
                    }
                    else if (xet2 == "KM")
                    {
                        boy1 = boy1 * 1000;
                    }
                    // Height is index 7 with its unit at index 8, so the dimensions are not read
                    // in SELECT order.
                    try
                    {
                        yukseklik1 = Convert.ToDouble(dtblsatis.Rows[j][7].ToString());
                    }
                    catch
                    {
                    }
                    string xet3 = "M";
                    try
                    {
                        xet3 = dtblsatis.Rows[j][8].ToString();
                    }
                    catch
                    {
                    }
                    if (xet3 == "MM")
                    {
                        yukseklik1 = yukseklik1 / 1000;
                    }
                    else if (xet3 == "CM")
                    {
                        yukseklik1 = yukseklik1 / 100;
                    }
                    else if (xet3 == "IN")
                    {
                        yukseklik1 = yukseklik1 / 39.37;
                    }
                    else if (xet3 == "FT")
                    {
                        yukseklik1 = yukseklik1 / 3.281;
                    }
                    else if (xet3 == "KM")
                    {
                        yukseklik1 = yukseklik1 * 1000;
                    }

                    // Metres are turned into centimetres before the volume is computed. Example:
                    // width 40 CM, length 0.5 M and height 300 MM become 0.4, 0.5 and 0.3 m, then
                    // 40, 50 and 30 cm. 40 × 50 × 30 = 60000, and dividing by 3000 gives
                    // Birim1_hacim = 20.
                    en1 = en1 * 100;
                    boy1 = boy1 * 100;
                    yukseklik1 = yukseklik1 * 100;
                    //DESİ CİNSİNDEN İSTENİRSE 
                     m.Birim1_hacim =( en1* boy1 * yukseklik1)/3000;
                    // Barcode comes from the BARKOD column and is empty when no barcode row
                    // exists.
                    m.Birim1_barkodu = "";
                    try
                    {
                        m.Birim1_barkodu = dtblsatis.Rows[j][13].ToString();
                    }
                    catch
                    {

                    }
                    #endregion

                }
                else if (j == 1)
                {
                    #region İkinci Birim
                    // The second row fills Birim2 with the same steps, indices and fallbacks as
                    // the first. Only the target properties and local names differ, so any change
                    // to the conversion rules must be made in all four blocks.
                    try
                    {
                        m.Birim2_agirlik = Convert.ToDouble(dtblsatis.Rows[j][3].ToString());
                    }
                    catch
                    {
                        m.Birim2_agirlik = 0;
                    }
                    try
                    {
                        m.Birim2_agirlik = Convert.ToDouble(dtblsatis.Rows[j][3].ToString());
                    }
                    catch
                    {
                        m.Birim2_agirlik = 0;
                    }
                    string cins_kgwg = "KG";
                    try
                    {
                        cins_kgwg = dtblsatis.Rows[j][4].ToString();
                    }
                    catch
                    {

                    }
                    // Same weight unit handling as Birim1: an empty or unknown code keeps the
                    // number as read.
                    if (cins_kgwg == "GR")
                    {
                        m.Birim2_agirlik = m.Birim2_agirlik / 1000;
                    }
                    else if (cins_kgwg == "OZ")
                    {
                        m.Birim2_agirlik = m.Birim2_agirlik / 35.27;
                    }
                    else if (cins_kgwg == "TON")
                    {
                        m.Birim2_agirlik = m.Birim2_agirlik * 1000;
                    }
                    else if (cins_kgwg == "LB")
                    {
                        m.Birim2_agirlik = m.Birim2_agirlik / 2.205;
                    }
                    try
                    {
                        m.Birim2_brutagirlik = Convert.ToDouble(dtblsatis.Rows[j][5].ToString());
                    }
                    catch
                    {
                        m.Birim2_brutagirlik = 0;
                    }
                    try
                    {
                        m.Birim2_brutagirlik = Convert.ToDouble(dtblsatis.Rows[j][5].ToString());
                    }
                    catch
                    {
                        m.Birim2_brutagirlik = 0;
                    }
                    string cins_kgwg_2 = "KG";
                    try
                    {
                        cins_kgwg_2 = dtblsatis.Rows[j][6].ToString();
                    }
                    catch
                    {

                    }
                    if (cins_kgwg_2 == "GR")
                    {
                        m.Birim2_brutagirlik = m.Birim2_brutagirlik / 1000;
                    }
                    else if (cins_kgwg_2 == "OZ")
                    {
                        m.Birim2_brutagirlik = m.Birim2_brutagirlik / 35.27;
                    }
                    else if (cins_kgwg_2 == "TON")
                    {
                        m.Birim2_brutagirlik = m.Birim2_brutagirlik * 1000;
                    }
                    else if (cins_kgwg_2 == "LB")
                    {
                        m.Birim2_brutagirlik = m.Birim2_brutagirlik / 2.205;
                    }
                    m.Birim2_kodu = dtblsatis.Rows[j][0].ToString();
                    try
                    {
                        m.Birim2_cevrim1 = Convert.ToDouble(dtblsatis.Rows[j][1].ToString());
                    }
                    catch
                    {
                        // Like Birim1, the factors fall back to 1 when they cannot be parsed.
                        m.Birim2_cevrim1 = 1;
                    }
                    try
                    {
                        m.Birim2_cevrim2 = Convert.ToDouble(dtblsatis.Rows[j][2].ToString());
                    }
                    catch
                    {
                        m.Birim2_cevrim2 = 1;
                    }
                    double en2 = 0, boy2 = 0, yukseklik2 = 0;
                    try
                    {
                        en2 = Convert.ToDouble(dtblsatis.Rows[j][9].ToString());

                    }
                    catch
                    {
                    }
                    string xet1 = "M";
                    try
                    {
                        xet1 = dtblsatis.Rows[j][10].ToString();
                    }
                    catch
                    {
                    }
                    if (xet1 == "MM")
                    {
                        en2 = en2 / 1000;
                    }
                    else if (xet1 == "CM")
                    {
                        en2 = en2 / 100;
                    }
                    else if (xet1 == "IN")
                    {
                        en2 = en2 / 39.37;

                    }
                    else if (xet1 == "FT")
                    {
                        en2 = en2 / 3.281;
                    }
                    else if (xet1 == "KM")
                    {
                        en2 = en2 * 1000;
                    }
                    try
                    {
                        boy2 = Convert.ToDouble(dtblsatis.Rows[j][11].ToString());
                    }
                    catch
                    {
                    }
                    string xet2 = "M";
                    try
                    {
                        xet2 = dtblsatis.Rows[j][12].ToString();
                    }
                    catch
                    {

                    }
                    if (xet2 == "MM")
                    {
                        boy2 = boy2 / 1000;
                    }
                    else if (xet2 == "CM")
                    {
                        boy2 = boy2 / 100;
                    }
                    else if (xet2 == "IN")
                    {
                        boy2 = boy2 / 39.37;
                    }
                    else if (xet2 == "FT")
                    {
                        boy2 = boy2 / 3.281;
                    }
                    else if (xet2 == "KM")
                    {
                        boy2 = boy2 * 1000;
                    }
                    try
                    {
                        yukseklik2 = Convert.ToDouble(dtblsatis.Rows[j][7].ToString());
                    }
                    catch
                    {
                    }
                    string xet3 = "M";
                    try
                    {
                        xet3 = dtblsatis.Rows[j][8].ToString();
                    }
                    catch
                    {
                    }
                    if (xet3 == "MM")
                    {
                        yukseklik2 = yukseklik2 / 1000;
                    }
                    else if (xet3 == "CM")
                    {
                        yukseklik2 = yukseklik2 / 100;
                    }
                    else if (xet3 == "IN")
                    {
                        yukseklik2 = yukseklik2 / 39.37;
                    }
                    else if (xet3 == "FT")
                    {
                        yukseklik2 = yukseklik2 / 3.281;
                    }
                    else if (xet3 == "KM")
                    {
                        yukseklik2 = yukseklik2 * 1000;
                    }

                    // Same centimetre scaling and divide-by-3000 volume as Birim1. A 1 m cube
                    // gives 100 × 100 × 100 / 3000 ≈ 333.33.
                    en2 = en2 * 100;
                    boy2 = boy2 * 100;
                    yukseklik2 = yukseklik2 * 100;
                    //DESİ CİNSİNDEN İSTENİRSE 
                     m.Birim2_hacim =( en2* boy2 * yukseklik2)/3000;
                    m.Birim2_barkodu = "";
                    try
                    {
                        m.Birim2_barkodu = dtblsatis.Rows[j][13].ToString();
                    }
                    catch
                    {

                    }
                    #endregion

                }
                else if (j == 2)
                {
                    #region Üçüncü Birim
                    // The third row (j == 2) fills Birim3 the same way.
                    try
                    {
                        m.Birim3_agirlik = Convert.ToDouble(dtblsatis.Rows[j][3].ToString());
                    }
                    catch
                    {
                        m.Birim3_agirlik = 0;
                    }
                    try
                    {
                        m.Birim3_agirlik = Convert.ToDouble(dtblsatis.Rows[j][3].ToString());
                    }
                    catch
                    {
                        m.Birim3_agirlik = 0;
                    }
                    string cins_kgwg = "KG";
                    try
                    {
                        cins_kgwg = dtblsatis.Rows[j][4].ToString();
                    }
                    catch
                    {

                    }
                    if (cins_kgwg == "GR")
                    {
                        m.Birim3_agirlik = m.Birim3_agirlik / 1000;
                    }
                    else if (cins_kgwg == "OZ")
                    {
                        m.Birim3_agirlik = m.Birim3_agirlik / 35.27;
                    }
                    else if (cins_kgwg == "TON")
                    {
                        m.Birim3_agirlik = m.Birim3_agirlik * 1000;
                    }
                    else if (cins_kgwg == "LB")
                    {
                        m.Birim3_agirlik = m.Birim3_agirlik / 2.205;
                    }
                    try
                    {
                        m.Birim3_brutagirlik = Convert.ToDouble(dtblsatis.Rows[j][5].ToString());
                    }
                    catch
                    {
                        m.Birim3_brutagirlik = 0;
                    }
                    try
                    {
                        m.Birim3_brutagirlik = Convert.ToDouble(dtblsatis.Rows[j][5].ToString());
                    }
                    catch
                    {
                        m.Birim3_brutagirlik = 0;
                    }
                    string cins_kgwg_2 = "KG";
                    try
                    {
                        cins_kgwg_2 = dtblsatis.Rows[j][6].ToString();
                    }
                    catch
                    {

                    }
                    if (cins_kgwg_2 == "GR")
                    {
                        m.Birim3_brutagirlik = m.Birim3_brutagirlik / 1000;
                    }
                    else if (cins_kgwg_2 == "OZ")
                    {
                        m.Birim3_brutagirlik = m.Birim3_brutagirlik / 35.27;
                    }
                    else if (cins_kgwg_2 == "TON")
                    {
                        m.Birim3_brutagirlik = m.Birim3_brutagirlik * 1000;
                    }
                    else if (cins_kgwg_2 == "LB")
                    {
                        m.Birim3_brutagirlik = m.Birim3_brutagirlik / 2.205;
                    }
                    m.Birim3_kodu = dtblsatis.Rows[j][0].ToString();
                    try
                    {
                        m.Birim3_cevrim1 = Convert.ToDouble(dtblsatis.Rows[j][1].ToString());
                    }
                    catch
                    {
                        m.Birim3_cevrim1 = 1;
                    }
                    try
                    {
                        m.Birim3_cevrim2 = Convert.ToDouble(dtblsatis.Rows[j][2].ToString());
                    }
                    catch
                    {
                        m.Birim3_cevrim2 = 1;
                    }
                    double en3 = 0, boy3 = 0, yukseklik3 = 0;
                    try
                    {
                        en3 = Convert.ToDouble(dtblsatis.Rows[j][9].ToString());

                    }
                    catch
                    {
                    }
                    string xet1 = "M";
                    try
                    {
                        xet1 = dtblsatis.Rows[j][10].ToString();
                    }
                    catch
                    {
                    }
                    if (xet1 == "MM")
                    {
                        en3 = en3 / 1000;
                    }
                    else if (xet1 == "CM")
                    {
                        en3 = en3 / 100;
                    }
                    else if (xet1 == "IN")
                    {
                        en3 = en3 / 39.37;

                    }
                    else if (xet1 == "FT")
                    {
                        en3 = en3 / 3.281;
                    }
                    else if (xet1 == "KM")
                    {
                        en3 = en3 * 1000;
                    }
                    try
                    {
                        boy3 = Convert.ToDouble(dtblsatis.Rows[j][11].ToString());
                    }
                    catch
                    {
                    }
                    string xet2 = "M";
                    try
                    {
                        xet2 = dtblsatis.Rows[j][12].ToString();
                    }
                    catch
                    {

                    }
                    if (xet2 == "MM")
                    {
                        boy3 = boy3 / 1000;
                    }
                    else if (xet2 == "CM")
                    {
                        boy3 = boy3 / 100;
                    }
                    else if (xet2 == "IN")
                    {
                        boy3 = boy3 / 39.37;
                    }
                    else if (xet2 == "FT")
                    {
                        boy3 = boy3 / 3.281;
                    }
                    else if (xet2 == "KM")
                    {
                        boy3 = boy3 * 1000;
                    }
                    try
                    {
                        yukseklik3 = Convert.ToDouble(dtblsatis.Rows[j][7].ToString());
                    }
                    catch
                    {
                    }
                    string xet3 = "M";
                    try
                    {
                        xet3 = dtblsatis.Rows[j][8].ToString();
                    }
                    catch
                    {
                    }
                    if (xet3 == "MM")
                    {
                        yukseklik3 = yukseklik3 / 1000;
                    }
                    else if (xet3 == "CM")
                    {
                        yukseklik3 = yukseklik3 / 100;
                    }
                    else if (xet3 == "IN")
                    {
                        yukseklik3 = yukseklik3 / 39.37;
                    }
                    else if (xet3 == "FT")
                    {
                        yukseklik3 = yukseklik3 / 3.281;
                    }
                    else if (xet3 == "KM")
                    {
                        yukseklik3 = yukseklik3 * 1000;
                    }

                    // Example with FT: 3 FT on each side is about 0.914 m, or 91.44 cm. The volume
                    // is then about 91.44³ / 3000 ≈ 254.8.
                    en3 = en3 * 100;
                    boy3 = boy3 * 100;
                    yukseklik3 = yukseklik3 * 100;
                    //DESİ CİNSİNDEN İSTENİRSE 
                     m.Birim3_hacim =( en3* boy3 * yukseklik3)/3000;
                    m.Birim3_barkodu = "";
                    try
                    {
                        m.Birim3_barkodu = dtblsatis.Rows[j][13].ToString();
                    }
                    catch
                    {

                    }
                    #endregion

                }
                else if (j == 3)
                {
                    #region Dördüncü Birim
                    // The fourth row (j == 3) fills Birim4. It is the last group, so any further
                    // unit lines are not stored.
                    try
                    {
                        m.Birim4_agirlik = Convert.ToDouble(dtblsatis.Rows[j][3].ToString());
                    }
                    catch
                    {
                        m.Birim4_agirlik = 0;
                    }
                    try
                    {
                        m.Birim4_agirlik = Convert.ToDouble(dtblsatis.Rows[j][3].ToString());
                    }
                    catch
                    {
                        m.Birim4_agirlik = 0;
                    }
                    string cins_kgwg = "KG";
                    try
                    {
                        cins_kgwg = dtblsatis.Rows[j][4].ToString();
                    }
                    catch
                    {

                    }
                    if (cins_kgwg == "GR")
                    {
                        m.Birim4_agirlik = m.Birim4_agirlik / 1000;
                    }
                    else if (cins_kgwg == "OZ")
                    {
                        m.Birim4_agirlik = m.Birim4_agirlik / 35.27;
                    }
                    else if (cins_kgwg == "TON")
                    {
                        m.Birim4_agirlik = m.Birim4_agirlik * 1000;
                    }
                    else if (cins_kgwg == "LB")
                    {
                        m.Birim4_agirlik = m.Birim4_agirlik / 2.205;
                    }
                    try
                    {
                        m.Birim4_brutagirlik = Convert.ToDouble(dtblsatis.Rows[j][5].ToString());
                    }
                    catch
                    {
                        m.Birim4_brutagirlik = 0;
                    }
                    try
                    {
                        m.Birim4_brutagirlik = Convert.ToDouble(dtblsatis.Rows[j][5].ToString());
                    }
                    catch
                    {
                        m.Birim4_brutagirlik = 0;
                    }
                    string cins_kgwg_2 = "KG";
                    try
                    {
                        cins_kgwg_2 = dtblsatis.Rows[j][6].ToString();
                    }
                    catch
                    {

                    }
                    if (cins_kgwg_2 == "GR")
                    {
                        m.Birim4_brutagirlik = m.Birim4_brutagirlik / 1000;
                    }
                    else if (cins_kgwg_2 == "OZ")
                    {
                        m.Birim4_brutagirlik = m.Birim4_brutagirlik / 35.27;
                    }
                    else if (cins_kgwg_2 == "TON")
                    {
                        m.Birim4_brutagirlik = m.Birim4_brutagirlik * 1000;
                    }
                    else if (cins_kgwg_2 == "LB")
                    {
                        m.Birim4_brutagirlik = m.Birim4_brutagirlik / 2.205;
                    }
                    m.Birim4_kodu = dtblsatis.Rows[j][0].ToString();
                    try
                    {
                        m.Birim4_cevrim1 = Convert.ToDouble(dtblsatis.Rows[j][1].ToString());
                    }
                    catch
                    {
                        m.Birim4_cevrim1 = 1;
                    }
                    try
                    {
                        m.Birim4_cevrim2 = Convert.ToDouble(dtblsatis.Rows[j][2].ToString());
                    }
                    catch
                    {
                        m.Birim4_cevrim2 = 1;
                    }
                    double en4 = 0, boy4 = 0, yukseklik4 = 0;
                    try
                    {
                        en4 = Convert.ToDouble(dtblsatis.Rows[j][9].ToString());

                    }
                    catch
                    {
                    }
                    string xet1 = "M";
                    try
                    {
                        xet1 = dtblsatis.Rows[j][10].ToString();
                    }
                    catch
                    {
                    }
                    if (xet1 == "MM")
                    {
                        en4 = en4 / 1000;
                    }
                    else if (xet1 == "CM")
                    {
                        en4 = en4 / 100;
                    }
                    else if (xet1 == "IN")
                    {
                        en4 = en4 / 39.37;

                    }
                    else if (xet1 == "FT")
                    {
                        en4 = en4 / 3.281;
                    }
                    else if (xet1 == "KM")
                    {
                        en4 = en4 * 1000;
                    }
                    try
                    {
                        boy4 = Convert.ToDouble(dtblsatis.Rows[j][11].ToString());
                    }
                    catch
                    {
                    }
                    string xet2 = "M";
                    try
                    {
                        xet2 = dtblsatis.Rows[j][12].ToString();
                    }
                    catch
                    {

                    }
                    if (xet2 == "MM")
                    {
                        boy4 = boy4 / 1000;
                    }
                    else if (xet2 == "CM")
                    {
                        boy4 = boy4 / 100;
                    }
                    else if (xet2 == "IN")
                    {
                        boy4 = boy4 / 39.37;
                    }
                    else if (xet2 == "FT")
                    {
                        boy4 = boy4 / 3.281;
                    }
                    else if (xet2 == "KM")
                    {
                        boy4 = boy4 * 1000;
                    }
                    try
                    {
                        yukseklik4 = Convert.ToDouble(dtblsatis.Rows[j][7].ToString());
                    }
                    catch
                    {
                    }
                    string xet3 = "M";
                    try
                    {
                        xet3 = dtblsatis.Rows[j][8].ToString();
                    }
                    catch
                    {
                    }
                    if (xet3 == "MM")
                    {
                        yukseklik4 = yukseklik4 / 1000;
                    }
                    else if (xet3 == "CM")
                    {
                        yukseklik4 = yukseklik4 / 100;
                    }
                    else if (xet3 == "IN")
                    {
                        yukseklik4 = yukseklik4 / 39.37;
                    }
                    else if (xet3 == "FT")
                    {
                        yukseklik4 = yukseklik4 / 3.281;
                    }
                    else if (xet3 == "KM")
                    {
                        yukseklik4 = yukseklik4 * 1000;
                    }

                    // Volume scaling for Birim4. For example, 10 IN on each side is about 25.4 cm,
                    // giving 25.4³ / 3000 ≈ 5.46.
                    en4 = en4 * 100;
                    boy4 = boy4 * 100;
                    yukseklik4 = yukseklik4 * 100;
                    //DESİ CİNSİNDEN İSTENİRSE 
                     m.Birim4_hacim =( en4* boy4 * yukseklik4)/3000;
                    m.Birim4_barkodu = "";
                    try
                    {
                        m.Birim4_barkodu = dtblsatis.Rows[j][13].ToString();
                    }
                    catch
                    {

                    }
                    #endregion

                }
            }
            // When the method returns, the header values are set. Unit groups past the rows found
            // keep their defaults.
            return m;
        }
        /// <summary>
        /// Builds a list with one entry: the result of GetMalzeme for company sirketno and an empty
        /// code string. GetMalzeme reads the first header row unconditionally, so this call throws
        /// when no item's CODE is empty.
        /// </summary>
        public List<Malzeme> GetAllMalzeme(string sirketno, bool SadeceAktif)
        {
            List<Malzeme> ana_liste = new List<Malzeme>();

            string talep = "";

            // The empty talep is escaped and placed as WHERE CODE ='' in both queries.
            ana_liste.Add(GetMalzeme(sirketno, talep));

            return ana_liste;   
        }


    }
}
