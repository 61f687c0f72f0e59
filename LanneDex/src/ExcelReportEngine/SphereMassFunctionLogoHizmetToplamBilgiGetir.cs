/*
 * Provides the spreadsheet function ENGINE_LOGOHIZMETBILGIGETIR, which returns one figure over the
 * lines of an LG_..._STLINE table joined to the LG_..._SRVCARD cards: a signed sum of an amount
 * column or a count of distinct client or stock references. Evaluate turns each argument into a
 * plain value with a fallback, builds the SELECT, date range and optional filters as SQL text,
 * runs it through Kutuphanem.Datatable_islem and returns the first cell as a double. Code lists
 * are quoted, numeric lists are reduced by SadeceSayiListesi. Nothing is kept between calls except
 * the fixed name and parameter list.
 */
using DevExpress.Spreadsheet.Functions;
using Kutuphanem;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace LanneDex.ExcelReportEngine
{
    public class SphereMassFunctionLogoHizmetToplamBilgiGetir : ICustomFunction
    {
        const string functionName = "ENGINE_LOGOHIZMETBILGIGETIR";
        readonly ParameterInfo[] functionParameters;

        public SphereMassFunctionLogoHizmetToplamBilgiGetir()
        {
            // Five required slots feed baslangic_tarihi, bitis_tarihi, alan, donem_ns and
            // evrak_ns; six optional ones follow, with index 5 to 8 read into CARI_HESAP_KODLARI,
            // malzeme_kodlari, ozel_kodlar and evrak_tipleri.
            functionParameters = new ParameterInfo[] { new ParameterInfo(ParameterType.Any, ParameterAttributes.Required),
                new ParameterInfo(ParameterType.Any, ParameterAttributes.Required),new ParameterInfo(ParameterType.Any, ParameterAttributes.Required),new ParameterInfo(ParameterType.Any, ParameterAttributes.Required),
                new ParameterInfo(ParameterType.Any, ParameterAttributes.Required),new ParameterInfo(ParameterType.Any, ParameterAttributes.Optional),new ParameterInfo(ParameterType.Any, ParameterAttributes.Optional),new ParameterInfo(ParameterType.Any, ParameterAttributes.Optional),new ParameterInfo(ParameterType.Any, ParameterAttributes.Optional),new ParameterInfo(ParameterType.Any, ParameterAttributes.Optional),new ParameterInfo(ParameterType.Any, ParameterAttributes.Optional)};
        }
        #region IFunction Members
        string IFunction.GetName(CultureInfo culture)
        {
            return functionName;
        }
        public string Name { get { return functionName; } }
        DevExpress.Spreadsheet.Functions.ParameterInfo[] IFunction.Parameters { get { return functionParameters; } }
        ParameterType IFunction.ReturnType { get { return ParameterType.Any; } }
        bool IFunction.Volatile { get { return false; } }
        ParameterValue IFunction.Evaluate(IList<ParameterValue> parameters, EvaluationContext context)
        {
            ParameterValue baslangic_tarihi;
            ParameterValue bitis_tarihi;
            ParameterValue alan;
            ParameterValue donem_ns;
            ParameterValue evrak_ns;
            ParameterValue CARI_HESAP_KODLARI = null;
            ParameterValue malzeme_kodlari = null;
            ParameterValue ozel_kodlar = null;
            ParameterValue evrak_tipleri = null;
            ParameterValue sorumluluk_merkezi_kodu = null;
            ParameterValue nedenkoduislemkodu = null;



            baslangic_tarihi = parameters[0];
            bitis_tarihi = parameters[1];
            alan = parameters[2];
            donem_ns = parameters[3];
            evrak_ns = parameters[4];

            try { CARI_HESAP_KODLARI = parameters[5]; } catch { }
            try { malzeme_kodlari = parameters[6]; } catch { }
            try { ozel_kodlar = parameters[7]; } catch { }
            try { evrak_tipleri = parameters[8]; } catch { }
            // The last two slots are read out of order: index 10 feeds sorumluluk_merkezi_kodu and
            // index 9 feeds nedenkoduislemkodu. A missing optional argument throws on indexing and
            // is left null, which skips its filter.
            try { sorumluluk_merkezi_kodu = parameters[10]; } catch { }
            try { nedenkoduislemkodu = parameters[9]; } catch { }



            DateTime baslangic_tarihi_d = DateTime.MinValue;
            // Text is parsed with Convert.ToDateTime under the current culture; on failure the
            // start stays MinValue and, on the next line, the end stays MaxValue.
            try { if (baslangic_tarihi.IsText) { baslangic_tarihi_d = Convert.ToDateTime(baslangic_tarihi.TextValue); } else { baslangic_tarihi_d = baslangic_tarihi.DateTimeValue; } } catch { }

            DateTime bitis_tarihi_d = DateTime.MaxValue;
            try { if (bitis_tarihi.IsText) { bitis_tarihi_d = Convert.ToDateTime(bitis_tarihi.TextValue); } else { bitis_tarihi_d = bitis_tarihi.DateTimeValue; } } catch { }

            int alan_t = 1;
            try
            {
                // A failed conversion leaves 1. The number then picks the aggregate in the SELECT
                // below, where 1 to 7 each have a branch.
                if (alan.IsRange)
                { alan_t = alan.RangeValue.Value.IsNumeric ? Convert.ToInt32(alan.RangeValue.Value.NumericValue) : Convert.ToInt32(alan.RangeValue.Value.TextValue); }
                else if (alan.IsText)
                { alan_t = Convert.ToInt32(alan.TextValue); }
                else if (alan.IsNumeric)
                { alan_t = Convert.ToInt32(alan.NumericValue); }
            }
            catch { }

            string donem_ns_str = "000";
            // The argument's string form is prefixed with zeros and passed to stringislem.Sagdan
            // with widths 3 and 2; donem_ns_str goes into every table name, firma_ns_str only into
            // the STLINE name.
            try { donem_ns_str = donem_ns_str + donem_ns; donem_ns_str = stringislem.Sagdan(donem_ns_str, 3); } catch { }
            string firma_ns_str = "00";
            try { firma_ns_str = firma_ns_str + evrak_ns; firma_ns_str = stringislem.Sagdan(firma_ns_str, 2); } catch { }



            bool herhangibir_kod = false;
            string CARI_HESAP_KODLARI2 = "";
            if (CARI_HESAP_KODLARI != null)
            {
                if (CARI_HESAP_KODLARI.IsRange)
                { CARI_HESAP_KODLARI2 = CARI_HESAP_KODLARI.RangeValue.Value.TextValue; }
                else if (CARI_HESAP_KODLARI.IsText)
                { CARI_HESAP_KODLARI2 = CARI_HESAP_KODLARI.TextValue; }
                else if (CARI_HESAP_KODLARI.IsNumeric)
                { CARI_HESAP_KODLARI2 = CARI_HESAP_KODLARI.NumericValue.ToString(); }
            }
            if (CARI_HESAP_KODLARI2.Length > 0)
            {
                // A trailing * requests a prefix match on client card codes, handled below;
                // otherwise each comma separated code is quoted with single quotes doubled, so
                // A1,B'2 becomes 'A1','B''2'.
                if (stringislem.Sagdan(CARI_HESAP_KODLARI2, 1) == "*")
                {
                    herhangibir_kod = true;
                }
                else
                {
                    CARI_HESAP_KODLARI2 = "'" + CARI_HESAP_KODLARI2.Replace("'", "''").Replace(",", "','") + "'";
                }
            }


            string MALZEME_KODLARI2 = "";
            if (malzeme_kodlari != null)
            {
                if (malzeme_kodlari.IsRange)
                { MALZEME_KODLARI2 = malzeme_kodlari.RangeValue.Value.TextValue; }
                else if (malzeme_kodlari.IsText)
                { MALZEME_KODLARI2 = malzeme_kodlari.TextValue; }
                else if (malzeme_kodlari.IsNumeric)
                { MALZEME_KODLARI2 = malzeme_kodlari.NumericValue.ToString(); }
            }
            if (MALZEME_KODLARI2.Length > 0)
            {
                // Product codes are quoted the same way, but here a * has no special meaning and
                // is matched literally by the IN list.
                MALZEME_KODLARI2 = "'" + MALZEME_KODLARI2.Replace("'", "''").Replace(",", "','") + "'";
            }


            string SPECODE_KODLARI = "";
            if (ozel_kodlar != null)
            {
                if (ozel_kodlar.IsRange)
                { SPECODE_KODLARI = ozel_kodlar.RangeValue.Value.TextValue; }
                else if (ozel_kodlar.IsText)
                { SPECODE_KODLARI = ozel_kodlar.TextValue; }
                else if (ozel_kodlar.IsNumeric)
                { SPECODE_KODLARI = ozel_kodlar.NumericValue.ToString(); }
            }
            if (SPECODE_KODLARI.Length > 0)
            {
                // Special codes get the same quoting and are compared with MALZ.SPECODE.
                SPECODE_KODLARI = "'" + SPECODE_KODLARI.Replace("'", "''").Replace(",", "','") + "'";
            }

            string EVRAKTIPLERI = "";
            if (evrak_tipleri != null)
            {
                if (evrak_tipleri.IsRange)
                { EVRAKTIPLERI = evrak_tipleri.RangeValue.Value.TextValue; }
                else if (evrak_tipleri.IsText)
                { EVRAKTIPLERI = evrak_tipleri.TextValue; }
                else if (evrak_tipleri.IsNumeric)
                { EVRAKTIPLERI = evrak_tipleri.NumericValue.ToString(); }
            }
            // Type, department and SOURCEINDEX lists are cut to digits, commas and spaces, so they
            // go into IN clauses unquoted; an empty result drops the filter.
            EVRAKTIPLERI = SadeceSayiListesi(EVRAKTIPLERI);

            string SORUMLULUKMERKEZI = "";
            if (sorumluluk_merkezi_kodu != null)
            {
                if (sorumluluk_merkezi_kodu.IsRange)
                { SORUMLULUKMERKEZI = sorumluluk_merkezi_kodu.RangeValue.Value.TextValue; }
                else if (sorumluluk_merkezi_kodu.IsText)
                { SORUMLULUKMERKEZI = sorumluluk_merkezi_kodu.TextValue; }
                else if (sorumluluk_merkezi_kodu.IsNumeric)
                { SORUMLULUKMERKEZI = sorumluluk_merkezi_kodu.NumericValue.ToString(); }
            }
            SORUMLULUKMERKEZI = SadeceSayiListesi(SORUMLULUKMERKEZI);




            string NEDENKODUISLEMKODU = "";
            if (nedenkoduislemkodu != null)
            {
                if (nedenkoduislemkodu.IsRange)
                { NEDENKODUISLEMKODU = nedenkoduislemkodu.RangeValue.Value.TextValue; }
                else if (nedenkoduislemkodu.IsText)
                { NEDENKODUISLEMKODU = nedenkoduislemkodu.TextValue; }
                else if (nedenkoduislemkodu.IsNumeric)
                { NEDENKODUISLEMKODU = nedenkoduislemkodu.NumericValue.ToString(); }
            }
            NEDENKODUISLEMKODU = NEDENKODUISLEMKODU.Replace(",", ",");
            NEDENKODUISLEMKODU = SadeceSayiListesi(NEDENKODUISLEMKODU);



            string sql_sorgu = "SELECT  ";
            if (alan_t == 1) //net tutar veriyi aliyorsan
            {
                // Lines with TRCODE 2, 3 or 6 count negative, all others positive: VATMATRAH of
                // 100 and 30 on TRCODE 1 lines and 20 on a TRCODE 3 line give 110. Options 2 to 5
                // apply the same sign rule to other columns.
                sql_sorgu = sql_sorgu + "[Net]=SUM ( CASE WHEN TRCODE NOT IN (2,3,6) THEN VATMATRAH ELSE VATMATRAH*-1 END)  ";
            }
            else if (alan_t == 2) //brut
            {
                sql_sorgu = sql_sorgu + "[Brut]=SUM ( CASE WHEN TRCODE NOT IN (2,3,6) THEN TOTAL ELSE TOTAL*-1 END)  ";
            }
            else if (alan_t == 3) //brut-net
            {
                // Per line this is TOTAL minus VATMATRAH: TOTAL 120 with VATMATRAH 100 adds 20, or
                // -20 under TRCODE 2, 3 or 6.
                sql_sorgu = sql_sorgu + "[IskTutar]=SUM ( CASE WHEN TRCODE NOT IN (2,3,6) THEN (TOTAL-VATMATRAH) ELSE (TOTAL-VATMATRAH)*-1 END)  ";
            }
            else if (alan_t == 4) //kdv
            {
                sql_sorgu = sql_sorgu + "[KdvTutar]= sum (CASE WHEN TRCODE NOT IN (2,3,6) THEN  VATAMNT ELSE (VATAMNT)*-1 END) ";
            }
            else if (alan_t == 5) //genel devir
            {
                sql_sorgu = sql_sorgu + "[Genel]= sum (CASE WHEN TRCODE NOT IN (2,3,6) THEN VATMATRAH+VATAMNT ELSE (VATMATRAH+VATAMNT)*-1 END) ";
            }
            else if (alan_t == 6) //nokta sayisi
            {
                // The counts ignore the sign rule, so a client or stock reference counts once
                // whatever TRCODE its lines carry.
                sql_sorgu = sql_sorgu + "[Nokta]=COUNT( DISTINCT T1.CLIENTREF) ";
            }
            else if (alan_t == 7) //urun sayisi
            {
                sql_sorgu = sql_sorgu + "[Ürün Sayisi]=COUNT(DISTINCT T1.STOCKREF) ";
            }


            // Comma join of lines and cards; the first WHERE condition ties T1.STOCKREF to
            // MALZ.LOGICALREF, so only lines with a matching card row are included.
            sql_sorgu += " FROM LG_" + donem_ns_str + "_" + firma_ns_str + "_STLINE T1 WITH(NOLOCK) ,LG_" + donem_ns_str + "_SRVCARD MALZ WITH(NOLOCK)  where ";
            // The document type list, like the other lists, is added only when non-empty. Lines
            // with LINETYPE 2 are left out of every result.
            sql_sorgu += " T1.STOCKREF= MALZ.LOGICALREF " + (EVRAKTIPLERI != "" ? "AND T1.TRCODE IN(" + EVRAKTIPLERI + ") " : "") + " AND CANCELLED=0  AND T1.LINETYPE  NOT IN(2) ";

            // Dates are written day-month-year without leading zeros for SQL Server style 103; the
            // time of day of both arguments is dropped and both ends are inclusive.
            sql_sorgu += " AND T1.DATE_>=CONVERT(datetime,'" + baslangic_tarihi_d.Date.Day.ToString() +
                "-" + baslangic_tarihi_d.Date.Month.ToString() + "-" + baslangic_tarihi_d.Date.Year.ToString() + "',103)  AND T1.DATE_<=CONVERT(datetime,'" + bitis_tarihi_d.Date.Day.ToString() +
                "-" + bitis_tarihi_d.Date.Month.ToString() + "-" + bitis_tarihi_d.Date.Year.ToString() + "',103)  ";


            if (CARI_HESAP_KODLARI2 != "")
            {
                if (herhangibir_kod)
                {
                    // The star is removed and quotes doubled: 120* becomes CODE LIKE '120%' on the
                    // client cards, and a lone * matches every client code.
                    CARI_HESAP_KODLARI2 = CARI_HESAP_KODLARI2.Replace("*", "").Replace("'", "''");
                    sql_sorgu = sql_sorgu + " AND T1.CLIENTREF IN (SELECT LOGICALREF FROM LG_" + donem_ns_str +
                        "_CLCARD WHERE CODE LIKE '" + CARI_HESAP_KODLARI2 + "%' )  ";
                }
                else
                {
                    sql_sorgu = sql_sorgu + " AND T1.CLIENTREF IN (SELECT LOGICALREF FROM LG_" + donem_ns_str +
                        "_CLCARD WHERE CODE IN (" + CARI_HESAP_KODLARI2 + ") )  ";
                }
            }
            if (MALZEME_KODLARI2 != "")
            {
                // Product codes and special codes are compared on the joined card, not on the
                // line.
                sql_sorgu = sql_sorgu + " AND MALZ.CODE IN (" + MALZEME_KODLARI2 + ")   ";
            }
            if (SPECODE_KODLARI != "")
            {
                sql_sorgu = sql_sorgu + " AND  MALZ.SPECODE IN (" + SPECODE_KODLARI + ")   ";
            }
            if (SORUMLULUKMERKEZI != "")
            {
                sql_sorgu = sql_sorgu + " AND  T1.DEPARTMENT IN (" + SORUMLULUKMERKEZI + ")   ";
            }
            if (NEDENKODUISLEMKODU != "")
            {
                sql_sorgu = sql_sorgu + " AND T1.SOURCEINDEX IN (" + NEDENKODUISLEMKODU + ")  ";
            }




            DataTable dt_sonuc = new DataTable();
            dt_sonuc = Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(sql_sorgu);
            double dsonuc = 0;
            try { dsonuc = dsonuc + Convert.ToDouble(dt_sonuc.Rows[0][0].ToString()); ; } catch { }



            return dsonuc;
        }
        #endregion

        /// <summary>
        /// Keeps only digits, commas and spaces: "1, 2;x3" becomes "1, 23". Null gives an empty
        /// string.
        /// </summary>
        static string SadeceSayiListesi(string deger)
        {
            if (deger == null) { return ""; }
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char ch in deger)
            {
                if ((ch >= '0' && ch <= '9') || ch == ',' || ch == ' ') { sb.Append(ch); }
            }
            return sb.ToString();
        }
    }
}
