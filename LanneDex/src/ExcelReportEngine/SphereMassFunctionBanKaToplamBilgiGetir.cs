/*
 * Provides the spreadsheet function ENGINE_LOGOBANKAHAREKETGETIR, which sums one amount column of
 * an LG_..._BNFLINE table over a date range and returns the total as a number. Evaluate turns each
 * cell argument into a plain value with a fallback default, builds SQL text from them, runs it
 * through Kutuphanem.Datatable_islem and reads the first cell of the result. SadeceSayiListesi
 * cleans numeric lists before they enter IN clauses. Nothing is kept between calls except the
 * fixed name and parameter list.
 */
using DevExpress.Spreadsheet.Functions;
using Kutuphanem;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace LanneDex.ExcelReportEngine
{
    public class SphereMassFunctionBanKaToplamBilgiGetir : ICustomFunction
    {
        const string functionName = "ENGINE_LOGOBANKAHAREKETGETIR";
        readonly ParameterInfo[] functionParameters;

        public SphereMassFunctionBanKaToplamBilgiGetir()
        {
            // Five required slots feed baslangic_tarihi, bitis_tarihi, alan, donem_ns and
            // evrak_ns; three optional ones feed BANKA_HESAP_KODLARI, fatura_tipleri and PROCTYPE.
            // Type Any lets cells, text and numbers through.
            functionParameters = new ParameterInfo[] { new ParameterInfo(ParameterType.Any, ParameterAttributes.Required),
                new ParameterInfo(ParameterType.Any, ParameterAttributes.Required),new ParameterInfo(ParameterType.Any, ParameterAttributes.Required),new ParameterInfo(ParameterType.Any, ParameterAttributes.Required),
                new ParameterInfo(ParameterType.Any, ParameterAttributes.Required),new ParameterInfo(ParameterType.Any, ParameterAttributes.Optional),new ParameterInfo(ParameterType.Any, ParameterAttributes.Optional),new ParameterInfo(ParameterType.Any, ParameterAttributes.Optional)};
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
            ParameterValue BANKA_HESAP_KODLARI = null;
            ParameterValue fatura_tipleri = null;
            ParameterValue PROCTYPE = null;



            baslangic_tarihi = parameters[0];
            bitis_tarihi = parameters[1];
            alan = parameters[2];
            donem_ns = parameters[3];
            evrak_ns = parameters[4];

            // An omitted optional argument makes the index run past the list; the exception is
            // swallowed and the value stays null, which later skips that filter.
            try { BANKA_HESAP_KODLARI = parameters[5]; } catch { }
            try { fatura_tipleri = parameters[6]; } catch { }
            try { PROCTYPE = parameters[7]; } catch { }



            DateTime baslangic_tarihi_d = DateTime.MinValue;
            // Text goes through Convert.ToDateTime under the current culture, anything else is
            // read as a date; on any failure MinValue stays, and the end date below falls back to
            // MaxValue in the same way.
            try { if (baslangic_tarihi.IsText) { baslangic_tarihi_d = Convert.ToDateTime(baslangic_tarihi.TextValue); } else { baslangic_tarihi_d = baslangic_tarihi.DateTimeValue; } } catch { }

            DateTime bitis_tarihi_d = DateTime.MaxValue;
            try { if (bitis_tarihi.IsText) { bitis_tarihi_d = Convert.ToDateTime(bitis_tarihi.TextValue); } else { bitis_tarihi_d = bitis_tarihi.DateTimeValue; } } catch { }

            int alan_t = 1;
            try
            {
                if (alan.IsRange)
                { alan_t = alan.RangeValue.Value.IsNumeric ? Convert.ToInt32(alan.RangeValue.Value.NumericValue) : Convert.ToInt32(alan.RangeValue.Value.TextValue); }
                else if (alan.IsText)
                { alan_t = Convert.ToInt32(alan.TextValue); }
                else if (alan.IsNumeric)
                { alan_t = Convert.ToInt32(alan.NumericValue); }
            }
            catch { }
            // Only 1, 2 and 3 choose a column; any other number, such as 0 or 7, becomes 1, so the
            // SELECT always has exactly one SUM.
            if (alan_t < 1 || alan_t > 3) { alan_t = 1; }

            string donem_ns_str = "000";
            // The argument's string form is appended to "000" and passed with width 3 to
            // stringislem.Sagdan; the result is the first number in LG_xxx_yy_BNFLINE and
            // LG_xxx_BANKACC. firma_ns_str is built the same way from evrak_ns with width 2 and
            // appears only in the line table name.
            try { donem_ns_str = donem_ns_str + donem_ns; donem_ns_str = stringislem.Sagdan(donem_ns_str, 3); } catch { }
            string firma_ns_str = "00";
            try { firma_ns_str = firma_ns_str + evrak_ns; firma_ns_str = stringislem.Sagdan(firma_ns_str , 2); } catch { }


            bool herhangibir_kod = false;
            string BANKA_HESAP_KODLARI2 = "";
            if (BANKA_HESAP_KODLARI != null)
            {
                if (BANKA_HESAP_KODLARI.IsRange)
                { BANKA_HESAP_KODLARI2 = BANKA_HESAP_KODLARI.RangeValue.Value.IsNumeric ? BANKA_HESAP_KODLARI.RangeValue.Value.NumericValue.ToString() : BANKA_HESAP_KODLARI.RangeValue.Value.TextValue ?? ""; }
                else if (BANKA_HESAP_KODLARI.IsText)
                { BANKA_HESAP_KODLARI2 = BANKA_HESAP_KODLARI.TextValue; }
                else if (BANKA_HESAP_KODLARI.IsNumeric)
                { BANKA_HESAP_KODLARI2 = BANKA_HESAP_KODLARI.NumericValue.ToString(); }
            }
            if (BANKA_HESAP_KODLARI2.Length > 0)
            {
                // A trailing * switches to the prefix match below. Otherwise every comma separated
                // code is quoted and its single quotes doubled: 100,200 becomes '100','200', while
                // a space after a comma stays inside the next code.
                if (stringislem.Sagdan(BANKA_HESAP_KODLARI2, 1) == "*")
                {
                    herhangibir_kod = true;
                }
                else
                {
                    BANKA_HESAP_KODLARI2 = "'" + BANKA_HESAP_KODLARI2.Replace("'", "''").Replace(",", "','") + "'";
                }
            }



            string EVRAKTIPLERI = "";
            if (fatura_tipleri != null)
            {
                if (fatura_tipleri.IsRange)
                { EVRAKTIPLERI = fatura_tipleri.RangeValue.Value.TextValue; }
                else if (fatura_tipleri.IsText)
                { EVRAKTIPLERI = fatura_tipleri.TextValue; }
                else if (fatura_tipleri.IsNumeric)
                { EVRAKTIPLERI = fatura_tipleri.NumericValue.ToString(); }
            }
            // Only digits, commas and spaces remain, so the text can go straight into an IN list;
            // if nothing remains the filter is dropped.
            EVRAKTIPLERI = SadeceSayiListesi(EVRAKTIPLERI);

            string PROCTYPEE = "";
            if (PROCTYPE != null)
            {
                if (PROCTYPE.IsRange)
                { PROCTYPEE = PROCTYPE.RangeValue.Value.TextValue; }
                else if (PROCTYPE.IsText)
                { PROCTYPEE = PROCTYPE.TextValue; }
                else if (PROCTYPE.IsNumeric)
                { PROCTYPEE = PROCTYPE.NumericValue.ToString(); }
            }
            PROCTYPEE = SadeceSayiListesi(PROCTYPEE);






            string sql_sorgu = "SELECT  ";
            if (alan_t == 1) //tutar
            {
                sql_sorgu = sql_sorgu + "SUM (TRNET)  ";
            }
            else if (alan_t == 2) //NET
            {
                sql_sorgu = sql_sorgu + "SUM (REPORTNET)  ";
            }
            else if (alan_t == 3)
            {
                sql_sorgu = sql_sorgu + "SUM (AMOUNT)  ";
            }


            // Cancelled lines never enter the total.
            sql_sorgu += " FROM LG_" + donem_ns_str + "_" + firma_ns_str + "_BNFLINE T1 WITH(NOLOCK)   where CANCELLED=0  ";

            // Each date is written as day-month-year without leading zeros, which SQL Server style
            // 103 reads back; the time of day of both arguments is dropped and both ends are
            // inclusive.
            sql_sorgu += " and T1.DATE_>=CONVERT(datetime,'" + baslangic_tarihi_d.Date.Day.ToString() +
                "-" + baslangic_tarihi_d.Date.Month.ToString() + "-" + baslangic_tarihi_d.Date.Year.ToString() + "',103)  AND T1.DATE_<=CONVERT(datetime,'" + bitis_tarihi_d.Date.Day.ToString() +
                "-" + bitis_tarihi_d.Date.Month.ToString() + "-" + bitis_tarihi_d.Date.Year.ToString() + "',103)  ";




            if (BANKA_HESAP_KODLARI2 != "")
            {
                if (herhangibir_kod)
                {
                    // The star is removed and quotes doubled, so 10* becomes CODE LIKE '10%', and
                    // a lone * matches every account code.
                    BANKA_HESAP_KODLARI2 = BANKA_HESAP_KODLARI2.Replace("*", "").Replace("'", "''");
                    sql_sorgu = sql_sorgu + " AND T1.BNACCREF IN (SELECT LOGICALREF FROM LG_" + donem_ns_str +
                        "_BANKACC WHERE CODE LIKE '" + BANKA_HESAP_KODLARI2 + "%' )  ";
                }
                else
                {
                    sql_sorgu = sql_sorgu + " AND T1.BNACCREF IN (SELECT LOGICALREF FROM LG_" + donem_ns_str +
                        "_BANKACC WHERE CODE IN (" + BANKA_HESAP_KODLARI2 + ") )  ";
                }
            }
            if (EVRAKTIPLERI != "")
            {
                sql_sorgu = sql_sorgu + " AND T1.TRCODE IN (" + EVRAKTIPLERI + ")   ";
            }
            if (PROCTYPEE != "")
            {
                sql_sorgu = sql_sorgu + " AND  T1.BANKPROCTYPE IN (" + PROCTYPEE + ")   ";
            }




            DataTable dt_sonuc = new DataTable();
            dt_sonuc = Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(sql_sorgu);
            double dsonuc = 0;
            try { dsonuc = dsonuc + Convert.ToDouble(dt_sonuc.Rows[0][0].ToString()); } catch { }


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
