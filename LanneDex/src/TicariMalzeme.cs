/*
 * Loads one material card by its code from the company's item tables and returns it as a
 * TicariMalzeme holding names, special codes and their descriptions, units, VAT rates, barcodes,
 * prices, stock quantities, an average value and per-unit weights. GetMalzeme builds a single SQL
 * query whose correlated subqueries compute each figure, with table names built from
 * FormMenu.SirketNo and FormMenu.BolumNo. It runs the query through Kutuphanem.Datatable_islem and
 * maps the first row onto a new object. StokAmbariListesi normalises the warehouse list before it
 * is spliced into that query. After mapping, quantities and the average value are rescaled for
 * materials whose special code marks a reversed unit set, and weights are converted to kilograms.
 */
using System;

namespace LanneDex
{
    /// <summary>
    /// Serves both as the result type and as the loader: GetMalzeme never reads the instance it is
    /// called on, it fills and returns a fresh object.
    /// </summary>
    class TicariMalzeme
    {
        public int MalzemeLogoId { get; set; }

        public Int16 Turu { get; set; }

        public bool? Aktif { get; set; }

        /// <summary>
        /// Kodu stays null on a returned object when no card matched or the program type is not 1
        /// or 2, so a caller can test it to see whether a card was found.
        /// </summary>
        public string Kodu { get; set; }
        public string Adi { get; set; }

        public string GrupKodu { get; set; }

        /// <summary>
        /// Ozelkod1 to Ozelkod3 come from SPECODE, SPECODE2 and SPECODE3; each matching Aciklamasi
        /// property holds the DEFINITION_ looked up for that code, or an empty string when no
        /// definition row exists.
        /// </summary>
        public string Ozelkod1 { get; set; }
        public string Ozelkod2 { get; set; }
        public string Ozelkod3 { get; set; }
        public string Ozelkod4 { get; set; }
        public string Ozelkod5 { get; set; }


        public string GrupKoduAciklamasi { get; set; }

        public string Ozelkod1Aciklamasi { get; set; }
        public string Ozelkod2Aciklamasi { get; set; }
        public string Ozelkod3Aciklamasi { get; set; }
        public string Ozelkod4Aciklamasi { get; set; }
        public string Ozelkod5Aciklamasi { get; set; }

        public string UreticiKodu { get; set; }
        /// <summary>
        /// Kdv is read from the item's SELLVAT column and AlisKdv from its VAT column; each stays
        /// null when the column is NULL, because Convert.ToDecimal of an empty string throws and
        /// the catch leaves the property unset.
        /// </summary>
        public decimal? Kdv { get; set; }
        public decimal? AlisKdv { get; set; }

        public string OdemeKodu { get; set; }

        public string Barkod1 { get; set; }
        public string Barkod2 { get; set; }

        /// <summary>
        /// Either the inflow-weighted average from the ORTDEGER subquery or, when OrtDegerFifoOlsun
        /// is true, the FIFO figure; in both cases divided by Brm2Carpan for reversed unit sets.
        /// </summary>
        public decimal? OrtalamdegerBrm { get; set; }
        /// <summary>
        /// Net stock in the base unit: the signed inflow sum plus the signed outflow sum, taken
        /// before ToplamCikisMiktarBrm is turned positive.
        /// </summary>
        public decimal? StokAnaBrm { get; set; }
        public decimal? ToplamGirisMiktarBrm { get; set; }
        public decimal? ToplamCikisMiktarBrm { get; set; }
        /// <summary>
        /// Filled from AFIYAT and SFIYAT, the price list entries of type 1 and 2, with VAT stripped
        /// when the entry includes it.
        /// </summary>
        public decimal? TanimliAlisFiyati { get; set; }
        public decimal? TanimliSatisFiyati { get; set; }
        public decimal? SonAlisFiyati { get; set; }
        public decimal? SonSatisFiyati { get; set; }

        public string Brm1 { get; set; }
        /// <summary>
        /// Net weight in kilograms per Brm1, chosen from the three unit lines as traced in
        /// GetMalzeme; Brm1BrutKg is the same for gross weight.
        /// </summary>
        public decimal? Brm1NetKg { get; set; }
        public decimal? Brm1BrutKg { get; set; }
        public decimal? Brm1Hacim { get; set; }

        public string Brm2 { get; set; }
        public decimal? Brm2Carpan { get; set; }

        public string Brm3 { get; set; }
        public decimal? Brm3Carpan { get; set; }

        public string Brm4 { get; set; }
        public decimal? Brm4Carpan { get; set; }

        /// <summary>
        /// Rewrites a comma-separated warehouse list so that each entry is a plain
        /// invariant-culture integer, e.g. " 1, 02 ,3" becomes "1,2,3", which is the form placed
        /// inside the IN (...) clauses. Null or empty input is returned unchanged. A non-numeric or
        /// empty entry (as in "1,,2") throws FormatException and an entry beyond int range throws
        /// OverflowException; neither is caught here, so GetMalzeme fails before any query runs.
        /// </summary>
        private static string StokAmbariListesi(string ambarlar)
        {
            if (string.IsNullOrEmpty(ambarlar))
                return ambarlar;
            string[] parcalar = ambarlar.Split(',');
            for (int i = 0; i < parcalar.Length; i++)
            {
                // NumberStyles.Integer allows surrounding whitespace and a leading sign, so "-5"
                // survives as "-5"; parsing and formatting with the invariant culture keeps the
                // result independent of the machine's regional settings.
                parcalar[i] = int.Parse(parcalar[i].Trim(), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            return string.Join(",", parcalar);
        }

        /// <summary>
        /// Returns a new TicariMalzeme for the card whose CODE equals Kodu, with stock and price
        /// figures limited to the warehouses in StokAmbari and to movements dated up to today. Only
        /// program types 1 and 2 run the query; type 3, any other value, and a code with no
        /// matching card all yield an object whose properties are null or default. Exceptions from
        /// the list normalisation, the query helper or the FIFO call reach the caller, while most
        /// single-column conversions are swallowed.
        /// </summary>
        public TicariMalzeme GetMalzeme(string Kodu, string StokAmbari, bool OrtDegerFifoOlsun)
        {
            // Sign flip applied to the outflow total once StokAnaBrm has been computed; see the
            // multiplication further down.
            int Carpan = -1;
            TicariMalzeme mlzm = new TicariMalzeme();
            if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
            {
                // Captured once so that every DATE_ cutoff in the query and the FIFO call use the
                // same moment.
                DateTime dt = System.DateTime.Now;
                // Has to run before any concatenation below, since the same text fills every
                // warehouse filter and is also passed to the FIFO cost call.
                StokAmbari = StokAmbariListesi(StokAmbari);

                string bulSateksinsiz = " SELECT  IT.CODE, IT.NAME,  ";
                // ORTDEGER is the average of AVGVALUE weighted by each row's inflow
                // (TRANSFERRED+PURAMNT+ACTPRODIN+ACTOTHERIN+ACTWHOUSEIN): rows with inflow 10 at 5
                // and 30 at 7 give (50+210)/40 = 6.5. Only rows with positive inflow are kept, so
                // the divisor cannot be zero; with no rows both sums are NULL and so is the
                // result.
                bulSateksinsiz += "[ORTDEGER]=(SELECT  SUM((STITOTS.TRANSFERRED+STITOTS.PURAMNT+STITOTS.ACTPRODIN+STITOTS.ACTOTHERIN+STITOTS.ACTWHOUSEIN)*STITOTS.AVGVALUE)";
                bulSateksinsiz += "/SUM((STITOTS.TRANSFERRED+STITOTS.PURAMNT+STITOTS.ACTPRODIN+STITOTS.ACTOTHERIN+STITOTS.ACTWHOUSEIN)) ";
                bulSateksinsiz = bulSateksinsiz + " FROM LG_" + FormMenu.SirketNo + "_ITEMS ITMSC WITH(NOLOCK) , LV_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STINVTOT STITOTS";
                bulSateksinsiz += " WITH(NOLOCK)  WHERE (ITMSC.CODE=IT.CODE) AND";
                bulSateksinsiz += " ((STITOTS.TRANSFERRED+STITOTS.PURAMNT+STITOTS.ACTPRODIN+STITOTS.ACTOTHERIN+STITOTS.ACTWHOUSEIN) > 0) ";
                bulSateksinsiz += " AND (STITOTS.STOCKREF = ITMSC.LOGICALREF) ";
                bulSateksinsiz += " AND (STITOTS.DATE_ >= CONVERT(dateTime, '5-19-1919', 101)) ";
                // For ORTDEGER, STOKGIRIS1 and STOKCIKIS1 an empty warehouse list does not mean
                // all warehouses: the filter falls back to number 0 alone. The last-price
                // subqueries further down instead drop the filter entirely when the list is empty.
                if (StokAmbari != "")
                {
                    bulSateksinsiz = bulSateksinsiz + " AND (STITOTS.INVENNO IN (" + StokAmbari + " ))  ";
                }
                else
                {
                    bulSateksinsiz += " AND (STITOTS.INVENNO IN (0)) ";
                }


                // The date is written as day-month-year without zero padding and read back with
                // style 103, which expects the day first; swapping the parts would shift or reject
                // the cutoff.
                bulSateksinsiz = bulSateksinsiz + "AND DATE_<=CONVERT(DATETIME,'" + dt.Date.Day.ToString() + "-" + dt.Date.Month.ToString() + "-" + dt.Date.Year.ToString() + "',103)";
                bulSateksinsiz += " ),";

                // (2.5-IOCODE)/ABS(2.5-IOCODE) yields +1 for IOCODE 1 and 2 and -1 for 3 and 4, so
                // STOKGIRIS1 sums inflows as positive and STOKCIKIS1 sums outflows as negative.
                // Each line's AMOUNT is scaled by UINFO2/UINFO1 into the base unit: AMOUNT 4 with
                // UINFO2 12 and UINFO1 1 counts as 48. NULLIF turns zero amounts or factors into
                // NULL, so those lines drop out of the SUM instead of dividing by zero.
                bulSateksinsiz += " [STOKGIRIS1]=(SELECT TOP 1 SUM(NULLIF(((2.5-STRNS.IOCODE)/ABS(2.5-STRNS.IOCODE)),0) * NULLIF(STRNS.AMOUNT,0)* ";
                bulSateksinsiz = bulSateksinsiz + " (NULLIF(STRNS.UINFO2,0)/NULLIF(STRNS.UINFO1,0))) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE STRNS WHERE LINETYPE<>2 AND ";
                if (StokAmbari != "")
                {
                    bulSateksinsiz = bulSateksinsiz + "SOURCEINDEX IN (" + StokAmbari + ")  ";
                }
                else
                {
                    bulSateksinsiz += "SOURCEINDEX IN (0)  ";
                }
                bulSateksinsiz = bulSateksinsiz + "AND DATE_<=CONVERT(DATETIME,'" + dt.Date.Day.ToString() + "-" + dt.Date.Month.ToString() + "-" + dt.Date.Year.ToString() + "',103)";
                // Cancelled lines and lines of LINETYPE 2 are left out of both movement totals.
                bulSateksinsiz += "   AND CANCELLED=0 AND IOCODE IN (1,2) AND STOCKREF=IT.LOGICALREF  ),";

                bulSateksinsiz += "[STOKCIKIS1]=(SELECT TOP 1 SUM(NULLIF(((2.5-STRNS.IOCODE)/ABS(2.5-STRNS.IOCODE)),0) * NULLIF(STRNS.AMOUNT,0)* ";
                bulSateksinsiz = bulSateksinsiz + "(NULLIF(STRNS.UINFO2,0)/NULLIF(STRNS.UINFO1,0))) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE STRNS WHERE LINETYPE<>2 AND ";
                if (StokAmbari != "")
                {
                    bulSateksinsiz = bulSateksinsiz + "SOURCEINDEX IN (" + StokAmbari + ")  ";
                }
                else
                {
                    bulSateksinsiz += "SOURCEINDEX IN (0)  ";
                }
                bulSateksinsiz = bulSateksinsiz + "AND DATE_<=CONVERT(DATETIME,'" + dt.Date.Day.ToString() + "-" + dt.Date.Month.ToString() + "-" + dt.Date.Year.ToString() + "',103)";
                bulSateksinsiz += "  AND CANCELLED=0 AND IOCODE IN (3,4) AND STOCKREF=IT.LOGICALREF   ),";
                // SFIYAT and AFIYAT take the first active price list entry of type 2 and 1
                // respectively, with no ORDER BY, so which row wins among several is left to the
                // server. When INCVAT=1 the price is divided by 1.01, 1.08 or 1.18 for item VAT 1,
                // 8 or 18 (118 at VAT 18 gives 100); any other VAT rate leaves it unchanged.
                bulSateksinsiz = bulSateksinsiz + "[SFIYAT]=(SELECT TOP 1 (CASE WHEN INCVAT=1 THEN  ((PRICE/ (CASE IT.VAT WHEN 1 THEN 1.01 WHEN 8 THEN 1.08 WHEN 18 THEN 1.18 ELSE 1 END))) ELSE PRICE END) FROM LG_" + FormMenu.SirketNo + "_PRCLIST  WITH(NOLOCK) WHERE (CARDREF=IT.LOGICALREF) AND PTYPE=2 AND ACTIVE=0),";
                bulSateksinsiz = bulSateksinsiz + "[AFIYAT]=(SELECT TOP 1 (CASE WHEN INCVAT=1 THEN  ((PRICE/ (CASE IT.VAT WHEN 1 THEN 1.01 WHEN 8 THEN 1.08 WHEN 18 THEN 1.18 ELSE 1 END))) ELSE PRICE END) FROM LG_" + FormMenu.SirketNo + "_PRCLIST  WITH(NOLOCK) WHERE (CARDREF=IT.LOGICALREF) AND PTYPE=1 AND ACTIVE=0),";
                bulSateksinsiz += "IT.SPECODE, IT.SPECODE2, IT.SPECODE3, IT.STGRPCODE ,IT.VAT,";
                // Each description is the DEFINITION_ of a SPECODES row whose SPETYPn flag matches
                // the position of the special code being described.
                bulSateksinsiz = bulSateksinsiz + "[OZELKOD ACIKLAMA1]=(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=IT.SPECODE AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP1 =1 ),";
                bulSateksinsiz = bulSateksinsiz + "[OZELKOD ACIKLAMA2]=(SELECT TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=IT.SPECODE2 AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP2 =1 ),";
                bulSateksinsiz = bulSateksinsiz + "[OZELKOD ACIKLAMA3]=(SELECT TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=IT.SPECODE3 AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP3 =1 ),";
                // BIRIMSETITERS is 1 when the item's first special code is in
                // FormMenu.BirimSetiTersMalzemeOzelKodlari; that value is placed verbatim inside
                // IN (...), so it must already be a list of SQL literals.
                bulSateksinsiz = bulSateksinsiz + "[BIRIMSETITERS]=CASE WHEN IT.SPECODE IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN 1 ELSE 0 END,";
                // ORDER BY RECSTATUS DESC picks the unit row with the highest RECSTATUS when an
                // item has more than one for the same line number.
                bulSateksinsiz = bulSateksinsiz + "[CARPANI]=(SELECT TOP 1 (CONVFACT1*CONVFACT2) FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=2 AND ITEMREF=ıt.LOGICALREF ORDER BY RECSTATUS DESC),";
                bulSateksinsiz = bulSateksinsiz + "[BRM1]=( SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF=(SELECT TOP 1 UNITLINEREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=1 AND ITEMREF=IT.LOGICALREF ORDER BY RECSTATUS DESC)),";
                bulSateksinsiz = bulSateksinsiz + "[BRM2]=( SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF=(SELECT TOP 1 UNITLINEREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=2 AND ITEMREF=IT.LOGICALREF ORDER BY RECSTATUS DESC)), ";
                // SONALISFIYAT is the unit price of the newest TRCODE 1 line (highest LOGICALREF):
                // VATMATRAH divided by AMOUNT and by UINFO1*UINFO2, each zero divisor replaced by
                // 1. VATMATRAH 500, AMOUNT 10 and factors 1 and 1 give 50; SONSATISFIYAT does the
                // same over TRCODE 7 and 8.
                bulSateksinsiz = bulSateksinsiz + "[SONALISFIYAT]=(SELECT TOP 1  [FIYAT]=(VATMATRAH /CASE WHEN AMOUNT=0 THEN 1 ELSE AMOUNT END /CASE WHEN (UINFO1 *UINFO2 )=0 THEN 1 ELSE (UINFO1 *UINFO2 ) END ) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE TRCODE=1 AND LINETYPE=0 AND STOCKREF=IT.LOGICALREF    ";
                if (StokAmbari != "")
                {
                    bulSateksinsiz = bulSateksinsiz + " AND SOURCEINDEX IN (" + StokAmbari + ")  ";
                }
                bulSateksinsiz += " ORDER BY LOGICALREF DESC ), ";
                bulSateksinsiz = bulSateksinsiz + "[SONSATISFIYAT]=(SELECT TOP 1  [FIYAT]=(VATMATRAH /CASE WHEN AMOUNT=0 THEN 1 ELSE AMOUNT END /CASE WHEN (UINFO1 *UINFO2 )=0 THEN 1 ELSE (UINFO1 *UINFO2 ) END ) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE TRCODE IN(7,8) AND LINETYPE=0 AND STOCKREF=IT.LOGICALREF  ";
                if (StokAmbari != "")
                {
                    bulSateksinsiz = bulSateksinsiz + " AND SOURCEINDEX IN (" + StokAmbari + ")  ";
                }
                bulSateksinsiz += " ORDER BY LOGICALREF DESC ),  ";
                bulSateksinsiz = bulSateksinsiz + "[BARKOD1]=(SELECT TOP 1 BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITEMREF IN(IT.LOGICALREF) ),";
                bulSateksinsiz = bulSateksinsiz + "[BARKOD2]=(SELECT TOP 1 BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=2 AND ITEMREF IN(IT.LOGICALREF) ), ";
                bulSateksinsiz = bulSateksinsiz + "[OZELKOD ACIKLAMA4]=(SELECT TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=IT.SPECODE4 AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP4 =1 ),";
                bulSateksinsiz = bulSateksinsiz + "[OZELKOD ACIKLAMA5]=(SELECT TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=IT.SPECODE5 AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP5 =1 ), ";
                bulSateksinsiz = bulSateksinsiz + "[CARPANI3]=(SELECT TOP 1 (CONVFACT1*CONVFACT2) FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=3 AND ITEMREF=ıt.LOGICALREF ORDER BY RECSTATUS DESC),";
                bulSateksinsiz = bulSateksinsiz + "[BRM1KGNET]=(SELECT TOP 1 WEIGHT FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=1 AND ITEMREF=ıt.LOGICALREF ),";
                bulSateksinsiz = bulSateksinsiz + "[BRM1KGNETBRM]=(SELECT TOP 1 (SELECT CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF=MUN.WEIGHTREF ) FROM LG_" + FormMenu.SirketNo + "_ITMUNITA MUN WHERE LINENR=1 AND ITEMREF=ıt.LOGICALREF ),";
                bulSateksinsiz = bulSateksinsiz + "[BRM2KGNET]=(SELECT TOP 1 WEIGHT FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=2 AND ITEMREF=ıt.LOGICALREF ),";
                bulSateksinsiz = bulSateksinsiz + "[BRM2KGNETBRM]=(SELECT TOP 1 (SELECT CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF=MUN.WEIGHTREF ) FROM LG_" + FormMenu.SirketNo + "_ITMUNITA MUN WHERE LINENR=2 AND ITEMREF=ıt.LOGICALREF ),";
                bulSateksinsiz = bulSateksinsiz + "[BRM3KGNET]=(SELECT TOP 1 WEIGHT FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=3 AND ITEMREF=ıt.LOGICALREF ),";
                bulSateksinsiz = bulSateksinsiz + "[BRM3KGNETBRM]=(SELECT TOP 1 (SELECT CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF=MUN.WEIGHTREF ) FROM LG_" + FormMenu.SirketNo + "_ITMUNITA MUN WHERE LINENR=3 AND ITEMREF=ıt.LOGICALREF ),";
                bulSateksinsiz = bulSateksinsiz + "[BRM1KGBRUT]=(SELECT TOP 1 GROSSWEIGHT FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=1 AND ITEMREF=ıt.LOGICALREF ),";
                bulSateksinsiz = bulSateksinsiz + "[BRM1KGBRUTBRM]=(SELECT TOP 1 (SELECT CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF=MUN.GROSSWGHTREF ) FROM LG_" + FormMenu.SirketNo + "_ITMUNITA MUN WHERE LINENR=1 AND ITEMREF=ıt.LOGICALREF ),";
                bulSateksinsiz = bulSateksinsiz + "[BRM2KGBRUT]=(SELECT TOP 1 GROSSWEIGHT FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=2 AND ITEMREF=ıt.LOGICALREF ),";
                bulSateksinsiz = bulSateksinsiz + "[BRM2KGBRUTBRM]=(SELECT TOP 1 (SELECT CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF=MUN.GROSSWGHTREF ) FROM LG_" + FormMenu.SirketNo + "_ITMUNITA MUN WHERE LINENR=2 AND ITEMREF=ıt.LOGICALREF ),";
                bulSateksinsiz = bulSateksinsiz + "[BRM3KGBRUT]=(SELECT TOP 1 GROSSWEIGHT FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=3 AND ITEMREF=ıt.LOGICALREF ),";
                bulSateksinsiz = bulSateksinsiz + "[BRM3KGBRUTBRM]=(SELECT TOP 1 (SELECT CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF=MUN.GROSSWGHTREF ) FROM LG_" + FormMenu.SirketNo + "_ITMUNITA MUN WHERE LINENR=3 AND ITEMREF=ıt.LOGICALREF ), ";
                bulSateksinsiz += "IT.SELLVAT, ";
                bulSateksinsiz = bulSateksinsiz + "[ODEMEKODU]=(SELECT CODE FROM LG_" + FormMenu.SirketNo + "_PAYPLANS WHERE LOGICALREF=IT.PAYMENTREF  ), ";
                bulSateksinsiz += "[URETICIKODU]=PRODUCERCODE ";
                // Cards of CARDTYPE 20 are never returned.
                bulSateksinsiz = bulSateksinsiz + " FROM LG_" + FormMenu.SirketNo + "_ITEMS IT   WHERE CARDTYPE NOT IN (20) ";
                // Quotes in Kodu are doubled so the value stays one string literal; a null Kodu is
                // searched as an empty code.
                bulSateksinsiz = bulSateksinsiz + " AND CODE ='" + (Kodu ?? "").Replace("'", "''") + "' ";
                System.Data.DataTable dt_bul = new System.Data.DataTable();

                // When FormMenu.TicariProgramLogoTuru is 1 every LV_ prefix, which only the
                // STINVTOT source uses, is changed to LG_ so the stock totals are read from a
                // table of that name instead.
                if (FormMenu.TicariProgramLogoTuru == 1)
                {
                    bulSateksinsiz = bulSateksinsiz.Replace("LV_", "LG_");
                }

                // Fills dt_bul with the result; only the first row is read, so if several cards
                // share the code the others are ignored.
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt_bul, bulSateksinsiz, true);
                if (dt_bul.Rows.Count >= 1)
                {
                    mlzm.Kodu = dt_bul.Rows[0]["CODE"].ToString();
                    mlzm.Adi = dt_bul.Rows[0]["NAME"].ToString();
                    mlzm.Ozelkod1 = dt_bul.Rows[0]["SPECODE"].ToString();
                    mlzm.Ozelkod1Aciklamasi = dt_bul.Rows[0]["OZELKOD ACIKLAMA1"].ToString();
                    mlzm.Ozelkod2 = dt_bul.Rows[0]["SPECODE2"].ToString();
                    mlzm.Ozelkod2Aciklamasi = dt_bul.Rows[0]["OZELKOD ACIKLAMA2"].ToString();
                    mlzm.Ozelkod3 = dt_bul.Rows[0]["SPECODE3"].ToString();
                    mlzm.Ozelkod3Aciklamasi = dt_bul.Rows[0]["OZELKOD ACIKLAMA3"].ToString();
                    mlzm.GrupKodu = dt_bul.Rows[0]["STGRPCODE"].ToString();

                    // Set here before the reversed-unit check, which may swap them.
                    mlzm.Brm1 = dt_bul.Rows[0]["BRM1"].ToString();
                    mlzm.Brm2 = dt_bul.Rows[0]["BRM2"].ToString();

                    // Each numeric column goes through ToString and Convert.ToDecimal inside its
                    // own try: a NULL column becomes an empty string, the conversion throws, and
                    // the property keeps its null value instead of becoming 0.
                    try
                    {
                        mlzm.ToplamGirisMiktarBrm = Convert.ToDecimal(dt_bul.Rows[0]["STOKGIRIS1"].ToString());
                    }
                    catch { }

                    try
                    {
                        mlzm.AlisKdv = Convert.ToDecimal(dt_bul.Rows[0]["VAT"].ToString());
                    }
                    catch { }

                    try
                    {
                        mlzm.Kdv = Convert.ToDecimal(dt_bul.Rows[0]["SELLVAT"].ToString());
                    }
                    catch { }

                    try
                    {
                        mlzm.ToplamCikisMiktarBrm = Convert.ToDecimal(dt_bul.Rows[0]["STOKCIKIS1"].ToString());
                    }
                    catch { }


                    try
                    {
                        mlzm.Brm2Carpan = Convert.ToDecimal(dt_bul.Rows[0]["CARPANI"].ToString());
                    }
                    catch { }

                    try
                    {
                        mlzm.Brm3Carpan = Convert.ToDecimal(dt_bul.Rows[0]["CARPANI3"].ToString());
                    }
                    catch { }

                    try
                    {
                        mlzm.OrtalamdegerBrm = Convert.ToDecimal(dt_bul.Rows[0]["ORTDEGER"].ToString());
                    }
                    catch { }

                    // With OrtDegerFifoOlsun the weighted average is replaced by the result of
                    // SellaRix.logo_rapor.MaliyetBulAnabrm_Fifo for the same warehouse list, date
                    // and code, after the company and period numbers are copied into
                    // SellaRix.mytype_logo. This call has no try, so its exceptions reach the
                    // caller; it runs before the reversed-unit step, which divides its result by
                    // Brm2Carpan like the ORTDEGER value.
                    if (OrtDegerFifoOlsun == true)
                    {
                        SellaRix.mytype_logo.Sirketno = FormMenu.SirketNo;
                        SellaRix.mytype_logo.Donemno = FormMenu.BolumNo;
                        mlzm.OrtalamdegerBrm = Convert.ToDecimal(SellaRix.logo_rapor.MaliyetBulAnabrm_Fifo(StokAmbari, dt, true, dt_bul.Rows[0]["CODE"].ToString(), false));
                    }


                    try
                    {
                        mlzm.TanimliAlisFiyati = Convert.ToDecimal(dt_bul.Rows[0]["AFIYAT"].ToString());
                    }
                    catch { }

                    try
                    {
                        mlzm.TanimliSatisFiyati = Convert.ToDecimal(dt_bul.Rows[0]["SFIYAT"].ToString());
                    }
                    catch { }

                    // Must stay before the sign flip below: with inflow 100 and STOKCIKIS1 -30
                    // this gives 70, whereas after the flip it would give 130. If either total is
                    // null the lifted addition makes StokAnaBrm null.
                    mlzm.StokAnaBrm = mlzm.ToplamGirisMiktarBrm + mlzm.ToplamCikisMiktarBrm;

                    try
                    {
                        mlzm.SonAlisFiyati = Convert.ToDecimal(dt_bul.Rows[0]["SONALISFIYAT"].ToString());
                    }
                    catch { }

                    try
                    {
                        mlzm.SonSatisFiyati = Convert.ToDecimal(dt_bul.Rows[0]["SONSATISFIYAT"].ToString());
                    }
                    catch { }
                    decimal carpann;

                    try
                    {
                        carpann = Carpan;
                        // Carpan is -1, so -30 becomes 30 and ToplamCikisMiktarBrm reports outflow
                        // as a positive quantity; a null total stays null.
                        mlzm.ToplamCikisMiktarBrm = mlzm.ToplamCikisMiktarBrm * carpann;
                    }
                    catch { }

                    // For reversed unit sets the two unit codes swap and the figures are rescaled
                    // by Brm2Carpan: with a factor of 12, a stock of 5 becomes 60 and an average
                    // value of 24 becomes 2. A null Brm2Carpan turns all four figures null.
                    if (dt_bul.Rows[0]["BIRIMSETITERS"].ToString() == "1")
                    {

                        mlzm.Brm1 = dt_bul.Rows[0]["BRM2"].ToString();
                        mlzm.Brm2 = dt_bul.Rows[0]["BRM1"].ToString();
                        mlzm.StokAnaBrm = mlzm.StokAnaBrm * mlzm.Brm2Carpan;
                        mlzm.ToplamGirisMiktarBrm = mlzm.ToplamGirisMiktarBrm * mlzm.Brm2Carpan;
                        mlzm.ToplamCikisMiktarBrm = mlzm.ToplamCikisMiktarBrm * mlzm.Brm2Carpan;

                        mlzm.OrtalamdegerBrm = mlzm.OrtalamdegerBrm / mlzm.Brm2Carpan;


                    }

                    mlzm.Barkod1 = dt_bul.Rows[0]["BARKOD1"].ToString();
                    mlzm.Barkod2 = dt_bul.Rows[0]["BARKOD2"].ToString();
                    mlzm.Ozelkod4Aciklamasi = dt_bul.Rows[0]["OZELKOD ACIKLAMA4"].ToString();
                    mlzm.Ozelkod5Aciklamasi = dt_bul.Rows[0]["OZELKOD ACIKLAMA5"].ToString();

                    // Str_birim starts as KG so that an unreadable unit column leaves the weight
                    // unconverted; any code other than GR, OZ, TON or LB, including KG and the
                    // empty string from a NULL column, also leaves it as it is.
                    string Str_birim = "KG";
                    decimal Secilen_Birim = 0;
                    try
                    {
                        Secilen_Birim = Convert.ToDecimal(dt_bul.Rows[0]["BRM1KGNET"].ToString());
                    }
                    catch
                    {

                    }
                    try
                    {
                        Str_birim = dt_bul.Rows[0]["BRM1KGNETBRM"].ToString();
                    }
                    catch
                    {

                    }

                    // Conversion to kilograms: 500 GR gives 0.5, 2 TON gives 2000, 10 LB gives
                    // about 4.535, and OZ divides by 35.27.
                    if (Str_birim == "GR")
                    {
                        Secilen_Birim = Secilen_Birim / 1000;
                    }
                    else if (Str_birim == "OZ")
                    {
                        Secilen_Birim = Secilen_Birim / 35.27M;
                    }
                    else if (Str_birim == "TON")
                    {
                        Secilen_Birim = Secilen_Birim * 1000;
                    }
                    else if (Str_birim == "LB")
                    {
                        Secilen_Birim = Secilen_Birim / 2.205M;
                    }



                    // Str_birim is not reset here, but the assignment below overwrites it whenever
                    // the column exists, so the first unit's code does not carry over.
                    decimal Secilen_Birim2 = 0;
                    try
                    {
                        Secilen_Birim2 = Convert.ToDecimal(dt_bul.Rows[0]["BRM2KGNET"].ToString());
                    }
                    catch
                    {

                    }

                    try
                    {
                        Str_birim = dt_bul.Rows[0]["BRM2KGNETBRM"].ToString();
                    }
                    catch
                    {

                    }

                    if (Str_birim == "GR")
                    {
                        Secilen_Birim2 = Secilen_Birim2 / 1000;
                    }
                    else if (Str_birim == "OZ")
                    {
                        Secilen_Birim2 = Secilen_Birim2 / 35.27M;
                    }
                    else if (Str_birim == "TON")
                    {
                        Secilen_Birim2 = Secilen_Birim2 * 1000;
                    }
                    else if (Str_birim == "LB")
                    {
                        Secilen_Birim2 = Secilen_Birim2 / 2.205M;
                    }

                    decimal Secilen_Birim3 = 0;
                    try
                    {
                        Secilen_Birim3 = Convert.ToDecimal(dt_bul.Rows[0]["BRM3KGNET"].ToString());
                    }
                    catch
                    {

                    }
                    try
                    {
                        Str_birim = dt_bul.Rows[0]["BRM3KGNETBRM"].ToString();
                    }
                    catch
                    {

                    }

                    if (Str_birim == "GR")
                    {
                        Secilen_Birim3 = Secilen_Birim3 / 1000;
                    }
                    else if (Str_birim == "OZ")
                    {
                        Secilen_Birim3 = Secilen_Birim3 / 35.27M;
                    }
                    else if (Str_birim == "TON")
                    {
                        Secilen_Birim3 = Secilen_Birim3 * 1000;
                    }
                    else if (Str_birim == "LB")
                    {
                        Secilen_Birim3 = Secilen_Birim3 / 2.205M;
                    }

                    // Brm1NetKg starts from the first unit's weight and is replaced by a larger
                    // unit's weight divided back by its factor. With weights 0, 6, 0 and
                    // Brm2Carpan 12 only the second test passes, giving 0.5; with weights 0, 0, 24
                    // and Brm3Carpan 48 the first and third tests pass, both giving 0.5. Later
                    // tests override earlier ones, so the third unit wins whenever its weight
                    // exceeds the second's, and a null factor makes the result null.
                    mlzm.Brm1NetKg = Secilen_Birim;
                    if (Secilen_Birim3 > Secilen_Birim)
                    {
                        mlzm.Brm1NetKg = Secilen_Birim3 / mlzm.Brm3Carpan;
                    }

                    if (Secilen_Birim2 > Secilen_Birim)
                    {
                        mlzm.Brm1NetKg = Secilen_Birim2 / mlzm.Brm2Carpan;
                    }

                    if (Secilen_Birim3 > Secilen_Birim2)
                    {
                        mlzm.Brm1NetKg = Secilen_Birim3 / mlzm.Brm3Carpan;
                    }



                    // Gross weights repeat the net-weight steps using the GROSSWEIGHT columns;
                    // here Str_birim is reset to KG before each unit.
                    Secilen_Birim = 0;
                    Str_birim = "KG";
                    try
                    {
                        Secilen_Birim = Convert.ToDecimal(dt_bul.Rows[0]["BRM1KGBRUT"].ToString());
                    }
                    catch
                    {

                    }
                    try
                    {
                        Str_birim = dt_bul.Rows[0]["BRM1KGBRUTBRM"].ToString();
                    }
                    catch
                    {

                    }

                    if (Str_birim == "GR")
                    {
                        Secilen_Birim = Secilen_Birim / 1000;
                    }
                    else if (Str_birim == "OZ")
                    {
                        Secilen_Birim = Secilen_Birim / 35.27M;
                    }
                    else if (Str_birim == "TON")
                    {
                        Secilen_Birim = Secilen_Birim * 1000;
                    }
                    else if (Str_birim == "LB")
                    {
                        Secilen_Birim = Secilen_Birim / 2.205M;
                    }

                    Secilen_Birim2 = 0;
                    Str_birim = "KG";
                    try
                    {
                        Secilen_Birim2 = Convert.ToDecimal(dt_bul.Rows[0]["BRM2KGBRUT"].ToString());
                    }
                    catch
                    {

                    }
                    try
                    {
                        Str_birim = dt_bul.Rows[0]["BRM2KGBRUTBRM"].ToString();
                    }
                    catch
                    {

                    }

                    if (Str_birim == "GR")
                    {
                        Secilen_Birim2 = Secilen_Birim2 / 1000;
                    }
                    else if (Str_birim == "OZ")
                    {
                        Secilen_Birim2 = Secilen_Birim2 / 35.27M;
                    }
                    else if (Str_birim == "TON")
                    {
                        Secilen_Birim2 = Secilen_Birim2 * 1000;
                    }
                    else if (Str_birim == "LB")
                    {
                        Secilen_Birim2 = Secilen_Birim2 / 2.205M;
                    }


                    Secilen_Birim3 = 0;
                    Str_birim = "KG";
                    try
                    {
                        Secilen_Birim3 = Convert.ToDecimal(dt_bul.Rows[0]["BRM3KGBRUT"].ToString());
                    }
                    catch
                    {

                    }
                    try
                    {
                        Str_birim = dt_bul.Rows[0]["BRM3KGBRUTBRM"].ToString();
                    }
                    catch
                    {

                    }

                    if (Str_birim == "GR")
                    {
                        Secilen_Birim3 = Secilen_Birim3 / 1000;
                    }
                    else if (Str_birim == "OZ")
                    {
                        Secilen_Birim3 = Secilen_Birim3 / 35.27M;
                    }
                    else if (Str_birim == "TON")
                    {
                        Secilen_Birim3 = Secilen_Birim3 * 1000;
                    }
                    else if (Str_birim == "LB")
                    {
                        Secilen_Birim3 = Secilen_Birim3 / 2.205M;
                    }

                    // Same selection as for Brm1NetKg, applied to the converted gross weights.
                    mlzm.Brm1BrutKg = Secilen_Birim;
                    if (Secilen_Birim3 > Secilen_Birim)
                    {
                        mlzm.Brm1BrutKg = Secilen_Birim3 / mlzm.Brm3Carpan;
                    }

                    if (Secilen_Birim2 > Secilen_Birim)
                    {
                        mlzm.Brm1BrutKg = Secilen_Birim2 / mlzm.Brm2Carpan;
                    }

                    if (Secilen_Birim3 > Secilen_Birim2)
                    {
                        mlzm.Brm1BrutKg = Secilen_Birim3 / mlzm.Brm3Carpan;
                    }


                    // ODEMEKODU and URETICIKODU are copied as text, so a NULL column becomes an
                    // empty string rather than null.
                    mlzm.OdemeKodu = dt_bul.Rows[0]["ODEMEKODU"].ToString();
                    mlzm.UreticiKodu = dt_bul.Rows[0]["URETICIKODU"].ToString();
                }
            }
            else if (FormMenu.TicariProgramTuru == 3)
            {

            }
            // The returned object is non-null whenever no exception occurred; check Kodu to tell
            // whether a card was found.
            return mlzm;
        }
    }
}
