/*
 * Builds a per-item stock status report for the checked warehouses as of one date. It reads the
 * filter values from the vGridControl1 rows, concatenates them into a single SQL SELECT over the
 * LG_ item table (with correlated subqueries for stock movements, prices, units, barcodes and
 * special-code descriptions), runs it into dt1, and then converts each dt1 row into a fixed-layout
 * table whose quantity and value columns are computed in C#. One pair of movement subqueries and
 * one output column is added per checked warehouse. The finished table is handed to
 * FormRaporlamaRaporGoster together with GelenRaporTuru.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Kutuphanem;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaFiltre : DevExpress.XtraEditors.XtraForm
    {
        #region STOK DURUM RAPORU AMBARLARA GORE
        /// <summary>
        /// Runs in four stages that depend on each other: read filters, build SQL, reshape rows,
        /// show the report. The per-warehouse columns are created in three separate loops over bx3,
        /// so all three loops must see the same checked items in the same order.
        /// </summary>
        private void StokDurumRAporlaAmbarlaraGore()
        {


            // Each grid value is read inside its own try block. If the cell holds no value,
            // calling ToString throws, the catch leaves the default "", and the later "!= \"\""
            // tests then leave out that filter. Doubling single quotes keeps a typed value inside
            // its SQL string literal.
            string malzemebaslangic = "";
            string malzemebitis = "";
            try
            { malzemebaslangic = vGridControl1.GetCellValue(rowMalzemeKodAraligi, 0, 0).ToString().Replace("'", "''"); }
            catch (Exception) { }
            try
            { malzemebitis = vGridControl1.GetCellValue(rowMalzemeKodAraligi, 0, 1).ToString().Replace("'", "''"); }
            catch (Exception) { }

            string ozelkod = "";
            try
            { ozelkod = vGridControl1.GetCellValue(rowMalzemeOzelKodu, 0).ToString().Replace("'", "''"); }
            catch (Exception) { }

            string ozelkod2 = "";
            try
            { ozelkod2 = vGridControl1.GetCellValue(rowMalzemeOzelkod2, 0).ToString().Replace("'", "''"); }
            catch (Exception) { }

            string ozelkod3 = "";
            try
            { ozelkod3 = vGridControl1.GetCellValue(rowMalzemeOzelKod3, 0).ToString().Replace("'", "''"); }
            catch (Exception) { }

            string ozelkod4 = "";
            try
            { ozelkod4 = vGridControl1.GetCellValue(rowMalzemeOzelKod4, 0).ToString().Replace("'", "''"); }
            catch (Exception) { }
            string ozelkod5 = "";
            try
            { ozelkod5 = vGridControl1.GetCellValue(rowMalzemeOzelKod5, 0).ToString().Replace("'", "''"); }
            catch (Exception) { }
            string malzemegrubu = "";
            try
            { malzemegrubu = vGridControl1.GetCellValue(rowMalzemeGrubu, 0).ToString().Replace("'", "''"); }
            catch (Exception) { }


            // Comma-joined values of the checked status items. For example, checked values 0 and 1
            // give "0,1", which becomes "ACTIVE IN (0,1)" further down. If nothing is checked the
            // string stays "" and no status filter is added.
            string malzemedurumu = "";

            RepositoryItemCheckedComboBoxEdit bx2 = rowMalzemeDurumu.Properties.RowEdit as RepositoryItemCheckedComboBoxEdit;
            for (int i = 0; i < bx2.Items.Count; ++i)
            {
                if (bx2.Items[i].CheckState == CheckState.Checked)
                {
                    if (malzemedurumu == "")
                    {
                        malzemedurumu = bx2.Items[i].Value.ToString();
                    }
                    else
                    {
                        malzemedurumu = malzemedurumu + "," + bx2.Items[i].Value.ToString();
                    }
                }
            }

            // Comma-joined Value of every checked warehouse. This string is pasted unquoted into
            // the SOURCEINDEX and INVENNO IN lists, so the item values must be numeric.
            string ambarlar = "";
            RepositoryItemCheckedComboBoxEdit bx3 = rowAmbarlar.Properties.RowEdit as RepositoryItemCheckedComboBoxEdit;
            for (int i = 0; i < bx3.Items.Count; ++i)
            {
                if (bx3.Items[i].CheckState == CheckState.Checked)
                {
                    if (ambarlar == "")
                    {
                        ambarlar = bx3.Items[i].Value.ToString();
                    }
                    else
                    {
                        ambarlar = ambarlar + "," + bx3.Items[i].Value.ToString();
                    }
                }
            }

            // Keeps the full list, because the later loops reuse ambarlar to hold one warehouse at
            // a time. The previous-company price subquery needs the whole list after those loops
            // have overwritten it.
            string ambarlartumborsz = ambarlar;

            // If the date cell is empty or cannot be parsed, the current moment is used, so the
            // report then shows stock as of today.
            DateTime tarih = System.DateTime.Now;
            try
            { tarih = Convert.ToDateTime(vGridControl1.GetCellValue(rowTekTarih, 0).ToString()); }
            catch (Exception) { }
            
            // Two optional extra price-list group codes. Each one adds a sales price column
            // (SFIYATEK, SFIYATEK2), or a constant 0 when left blank.
            string ekgroupkod;
            ekgroupkod = "";
            try
            { ekgroupkod = vGridControl1.GetCellValue(rowEkSatisFiyatiGrupKodu, 0).ToString().Replace("'", "''"); }
            catch (Exception) { }
            string ekgroupkod2;
            ekgroupkod2 = "";
            try
            { ekgroupkod2 = vGridControl1.GetCellValue(rowEkSatisFiyatiGrupKodu2, 0).ToString().Replace("'", "''"); }
            catch (Exception) { }
            

            #region bir önceki seçilen şirkete gitmek,var olan değerleri almak
            // The entry in rowBirOncekiYilSirketi is split at its hyphen into a company part and a
            // period part. These are zero-padded and trimmed to 3 and 2 characters to form the
            // LG_<company>_<period>_ table names used for the SONALISFIYATGY column.
            string birincifirma;
            birincifirma = "";
            string firmakodu2;
            firmakodu2 = "";
            string sube2;
            sube2 = "";
            try { birincifirma = vGridControl1.GetCellValue(rowBirOncekiYilSirketi, 0).ToString(); }
            catch (Exception) { }
            string firmakodu;
            firmakodu = stringislem.karekterekadar(birincifirma, Convert.ToChar("-"));
            firmakodu2 = stringislem.Sagdan("000" + firmakodu, 3);
            string sube;
            sube = stringislem.karakterdensonrası(birincifirma, Convert.ToChar("-"));

            sube2 = stringislem.Sagdan("000" + sube, 2);

            // Both parts go straight into table names, so any character other than a letter or
            // digit clears firmakodu2. That switches SONALISFIYATGY to the constant 0.00000
            // instead of a cross-company subquery.
            if (!TabloAdiParcasiGecerli(firmakodu2) || !TabloAdiParcasiGecerli(sube2))
                firmakodu2 = "";

            #endregion bir önceki seçilen şirkete gitmek,var olan değerleri almak
            string cumle;
            cumle = " SELECT  IT.CODE, IT.NAME,  ";

            // ORTDEGER is the average unit value weighted by incoming quantity (transferred,
            // purchased, produced, other and warehouse-in) across the checked warehouses up to the
            // report date. For example, 10 units at 5 and 30 units at 9 give (50+270)/40 = 8. Only
            // rows with positive incoming quantity count.
            cumle += "[ORTDEGER]=(SELECT  SUM((STITOTS.TRANSFERRED+STITOTS.PURAMNT+STITOTS.ACTPRODIN+STITOTS.ACTOTHERIN+STITOTS.ACTWHOUSEIN)*STITOTS.AVGVALUE)";
            cumle += "/SUM((STITOTS.TRANSFERRED+STITOTS.PURAMNT+STITOTS.ACTPRODIN+STITOTS.ACTOTHERIN+STITOTS.ACTWHOUSEIN)) ";
            cumle = cumle + " FROM LG_" + FormMenu.SirketNo + "_ITEMS ITMSC WITH(NOLOCK) , LV_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STINVTOT STITOTS";
            cumle += " WITH(NOLOCK)  WHERE (ITMSC.CODE=IT.CODE) AND";
            cumle += " ((STITOTS.TRANSFERRED+STITOTS.PURAMNT+STITOTS.ACTPRODIN+STITOTS.ACTOTHERIN+STITOTS.ACTWHOUSEIN) > 0) ";
            cumle += " AND (STITOTS.STOCKREF = ITMSC.LOGICALREF) ";
            cumle += " AND (STITOTS.DATE_ >= CONVERT(dateTime, '5-19-1919', 101)) ";
            // With no warehouse checked, every stock subquery filters on warehouse 0 instead of
            // dropping the condition. The price subqueries further down simply omit the warehouse
            // filter in that case.
            if (ambarlar != "")
                cumle = cumle + " AND (STITOTS.INVENNO IN (" + ambarlar + " ))  ";
            else
                cumle += " AND (STITOTS.INVENNO IN (0)) ";

            // The day, month and year are written without padding as d-m-yyyy and parsed with SQL
            // Server style 103 (day first). For example, day 7 of month 3 becomes '7-3-<year>', so
            // the date cannot be misread as month first.
            cumle = cumle + "AND DATE_<=CONVERT(DATETIME,'" + tarih.Date.Day.ToString() + "-" + tarih.Date.Month.ToString() + "-" + tarih.Date.Year.ToString() + "',103)";


            cumle += " ),";


            // The factor (2.5-IOCODE)/ABS(2.5-IOCODE) is +1 for IOCODE 1 and 2 and -1 for 3 and 4.
            // Incoming lines therefore sum as positive and outgoing ones as negative. Each amount
            // is scaled by UINFO2/UINFO1, and NULLIF turns zero amounts or unit factors into NULL
            // so SUM skips them.
            cumle += " [STOKGIRIS1]=(SELECT TOP 1 SUM(NULLIF(((2.5-STRNS.IOCODE)/ABS(2.5-STRNS.IOCODE)),0) * NULLIF(STRNS.AMOUNT,0)* ";
            cumle = cumle + " (NULLIF(STRNS.UINFO2,0)/NULLIF(STRNS.UINFO1,0))) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE STRNS WHERE LINETYPE<>2 AND ";

            if (ambarlar != "")
                cumle = cumle + "SOURCEINDEX IN (" + ambarlar + ")  ";
            else
                cumle += "SOURCEINDEX IN (0)  ";

            cumle = cumle + "AND DATE_<=CONVERT(DATETIME,'" + tarih.Date.Day.ToString() + "-" + tarih.Date.Month.ToString() + "-" + tarih.Date.Year.ToString() + "',103)";

            cumle += "   AND CANCELLED=0 AND IOCODE IN (1,2) AND STOCKREF=IT.LOGICALREF   ),";

            // Same formula restricted to IOCODE 3 and 4, so STOKCIKIS1 comes back negative or
            // NULL. This is why the C# side adds it to the entry total rather than subtracting it.
            cumle += "[STOKCIKIS1]=(SELECT TOP 1 SUM(NULLIF(((2.5-STRNS.IOCODE)/ABS(2.5-STRNS.IOCODE)),0) * NULLIF(STRNS.AMOUNT,0)* ";
            cumle = cumle + "(NULLIF(STRNS.UINFO2,0)/NULLIF(STRNS.UINFO1,0))) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE STRNS WHERE LINETYPE<>2 AND ";

            if (ambarlar != "")
                cumle = cumle + "SOURCEINDEX IN (" + ambarlar + ")  ";
            else
                cumle += "SOURCEINDEX IN (0)  ";

            cumle = cumle + "AND DATE_<=CONVERT(DATETIME,'" + tarih.Date.Day.ToString() + "-" + tarih.Date.Month.ToString() + "-" + tarih.Date.Year.ToString() + "',103)";
            cumle += "  AND CANCELLED=0 AND IOCODE IN (3,4) AND STOCKREF=IT.LOGICALREF  ),";

            // When INCVAT=1 the stored price includes VAT and is divided by 1 plus the item's
            // rate. For example, 118 at VAT 18 gives 100. Rates other than 1, 8 and 18 divide by 1
            // and leave the price unchanged. SFIYAT takes the first active PTYPE=2 row with an
            // empty group code.
            cumle += "[SFIYAT]=(SELECT TOP 1 (CASE WHEN INCVAT=1 THEN  ((PRICE/ (CASE IT.VAT WHEN 1 THEN 1.01 WHEN 8 THEN 1.08 WHEN 18 THEN 1.18 ELSE 1 END))) ELSE PRICE END) FROM LG_" + FormMenu.SirketNo + "_PRCLIST  WITH(NOLOCK) WHERE (CARDREF=IT.LOGICALREF) AND PTYPE=2 AND GRPCODE='' AND ACTIVE=0),";
            cumle += "[AFIYAT]=(SELECT TOP 1 (CASE WHEN INCVAT=1 THEN  ((PRICE/ (CASE IT.VAT WHEN 1 THEN 1.01 WHEN 8 THEN 1.08 WHEN 18 THEN 1.18 ELSE 1 END))) ELSE PRICE END) FROM LG_" + FormMenu.SirketNo + "_PRCLIST  WITH(NOLOCK) WHERE (CARDREF=IT.LOGICALREF) AND PTYPE=1 AND ACTIVE=0),";


            // These plain item columns are read back by name in the row loop, so any alias change
            // here must match the dt1.Rows[i][...] lookups below.
            cumle += "IT.SPECODE, IT.SPECODE2, IT.SPECODE3, IT.STGRPCODE ,IT.VAT,";

            // Each special-code description is looked up by matching the item's code with the
            // SPETYPn flag of the same position.
            cumle += "[OZELKOD ACIKLAMA1]=(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=IT.SPECODE AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP1 =1 ),";
            cumle += "[OZELKOD ACIKLAMA2]=(SELECT TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=IT.SPECODE2 AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP2 =1 ),";
            cumle += "[OZELKOD ACIKLAMA3]=(SELECT TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=IT.SPECODE3 AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP3 =1 ),";

            //sistemadaki birimsetitersözel koduna sahip malzemeler
            cumle += "[BIRIMSETITERS]=CASE WHEN IT.SPECODE IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN 1 ELSE 0 END,";

            cumle += "[CARPANI]=(SELECT TOP 1 (CONVFACT1*CONVFACT2) FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=2 AND ITEMREF=ıt.LOGICALREF ORDER BY RECSTATUS DESC),";
            cumle += "[BRM1]=( SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF=(SELECT TOP 1 UNITLINEREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=1 AND ITEMREF=IT.LOGICALREF ORDER BY RECSTATUS DESC)),";

            cumle += "[BRM2]=( SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF=(SELECT TOP 1 UNITLINEREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=2 AND ITEMREF=IT.LOGICALREF ORDER BY RECSTATUS DESC)), ";


            // The unit price from the newest matching line (highest LOGICALREF) is VATMATRAH
            // divided by AMOUNT and by UINFO1*UINFO2, with each zero divisor replaced by 1. For
            // example, 500 over 10 units with factors 1 and 1 gives 50.
            cumle += "[SONALISFIYAT]=(SELECT TOP 1  [FIYAT]=(VATMATRAH /CASE WHEN AMOUNT=0 THEN 1 ELSE AMOUNT END /CASE WHEN (UINFO1 *UINFO2 )=0 THEN 1 ELSE (UINFO1 *UINFO2 ) END ) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE TRCODE=1 AND LINETYPE=0 AND STOCKREF=IT.LOGICALREF    ";

            if (ambarlar != "")
                cumle = cumle + " AND SOURCEINDEX IN (" + ambarlar + ")  ";

            cumle += " ORDER BY LOGICALREF DESC ), ";

            cumle += "[SONSATISFIYAT]=(SELECT TOP 1  [FIYAT]=(VATMATRAH /CASE WHEN AMOUNT=0 THEN 1 ELSE AMOUNT END /CASE WHEN (UINFO1 *UINFO2 )=0 THEN 1 ELSE (UINFO1 *UINFO2 ) END ) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE TRCODE IN(7,8) AND  LINETYPE=0 AND STOCKREF=IT.LOGICALREF    ";

            if (ambarlar != "")
                cumle = cumle + " AND SOURCEINDEX IN (" + ambarlar + ")  ";

            cumle += " ORDER BY LOGICALREF DESC ),  ";

            cumle += "[BARKOD1]=(SELECT TOP 1 BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITEMREF IN(IT.LOGICALREF) ),";
            cumle += "[BARKOD2]=(SELECT TOP 1 BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=2 AND ITEMREF IN(IT.LOGICALREF) ), ";


            cumle += "[OZELKOD ACIKLAMA4]=(SELECT TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=IT.SPECODE4 AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP4 =1 ),";
            cumle += "[OZELKOD ACIKLAMA5]=(SELECT TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=IT.SPECODE5 AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP5 =1 ) ";
            // Adds one STOKGIRIS_<value> and one STOKCIKIS_<value> column for each checked
            // warehouse, using the same signed-sum formula restricted to that single warehouse.
            // The row loop below reads these columns back by the same generated names.
            for (int i = 0; i < bx3.Items.Count; ++i)
            {
                if (bx3.Items[i].CheckState == CheckState.Checked)
                {

                    // From here on ambarlar holds only the current warehouse value, which is why
                    // the full list was saved earlier.
                    ambarlar = bx3.Items[i].Value.ToString();

                    // Every column appended after the fixed list starts with a leading comma and
                    // ends without one. New columns must keep that pattern or the SELECT list
                    // breaks.
                    cumle = cumle + ",[STOKGIRIS_" + ambarlar + "]=(SELECT TOP 1 SUM(NULLIF(((2.5-STRNS.IOCODE)/ABS(2.5-STRNS.IOCODE)),0) * NULLIF(STRNS.AMOUNT,0)* ";
                    cumle = cumle + " (NULLIF(STRNS.UINFO2,0)/NULLIF(STRNS.UINFO1,0))) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE STRNS WHERE LINETYPE<>2 AND ";


                    if (ambarlar != "")
                        cumle = cumle + "SOURCEINDEX IN (" + ambarlar + ")  ";
                    else
                        cumle += "SOURCEINDEX IN (0)  ";

                    cumle = cumle + "AND DATE_<=CONVERT(DATETIME,'" + tarih.Date.Day.ToString() + "-" + tarih.Date.Month.ToString() + "-" + tarih.Date.Year.ToString() + "',103)";

                    cumle += "   AND CANCELLED=0   AND IOCODE IN (1,2) AND STOCKREF=IT.LOGICALREF  ),";

                    cumle = cumle + "[STOKCIKIS_" + ambarlar + "]=(SELECT TOP 1 SUM(NULLIF(((2.5-STRNS.IOCODE)/ABS(2.5-STRNS.IOCODE)),0) * NULLIF(STRNS.AMOUNT,0)* ";
                    cumle = cumle + "(NULLIF(STRNS.UINFO2,0)/NULLIF(STRNS.UINFO1,0))) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE STRNS WHERE LINETYPE<>2 AND ";


                    if (ambarlar != "")
                        cumle = cumle + "SOURCEINDEX IN (" + ambarlar + ")  ";
                    else
                        cumle += "SOURCEINDEX IN (0)  ";

                    cumle = cumle + "AND DATE_<=CONVERT(DATETIME,'" + tarih.Date.Day.ToString() + "-" + tarih.Date.Month.ToString() + "-" + tarih.Date.Year.ToString() + "',103) ";
                    cumle += "  AND CANCELLED=0  AND IOCODE IN (3,4) AND STOCKREF=IT.LOGICALREF  ) ";
                }
            }

            //girilen firma bilgilerinde varsa
            if (firmakodu2 != "")
                cumle = cumle + ",[SONALISFIYATGY]=(SELECT TOP 1   (VATMATRAH /CASE WHEN AMOUNT=0 THEN 1 ELSE AMOUNT END /CASE WHEN (UINFO1 *UINFO2 )=0 THEN 1 ELSE (UINFO1 *UINFO2 ) END ) FROM LG_" + firmakodu2 + "_" + sube2 + "_STLINE WHERE TRCODE=1 AND LINETYPE=0 AND STOCKREF=(SELECT LOGICALREF FROM LG_" + firmakodu2 + "_ITEMS WHERE CODE=IT.CODE )    ";
            else
                cumle += ",[SONALISFIYATGY]=0.00000 ";
            // The SONALISFIYATGY subquery is assembled in three pieces: body, optional warehouse
            // filter, closing ORDER BY. The later two pieces are added only when firmakodu2 is
            // set, because otherwise a constant was emitted and there is no subquery to extend.
            if (firmakodu2 != "" && ambarlartumborsz != "")
                cumle = cumle + " AND SOURCEINDEX IN (" + ambarlartumborsz + ")  ";
            if (firmakodu2 != "")
                cumle += " ORDER BY LOGICALREF DESC )  ";
            // The extra group code is quoted in the price-list condition. A blank code yields a
            // constant 0.0000 column, so SFIYATEK is always present in dt1.
            if (ekgroupkod != "")
            {
                cumle = cumle + ",[SFIYATEK]=(SELECT TOP 1 (CASE WHEN INCVAT=1 THEN  ((PRICE/ (CASE IT.VAT WHEN 1 THEN 1.01 WHEN 8 THEN 1.08 WHEN 18 THEN 1.18 ELSE 1 END))) ELSE PRICE END) FROM LG_" + FormMenu.SirketNo + "_PRCLIST  WITH(NOLOCK) WHERE (CARDREF=IT.LOGICALREF) AND PTYPE=2 AND GRPCODE='" + ekgroupkod + "'  AND ACTIVE=0) ";
            }
            else
            {
                cumle += ",[SFIYATEK]=0.0000 ";
            }

            // Works the same as SFIYATEK, using the second extra group code.
            if (ekgroupkod2 != "")
            {
                cumle = cumle + ",[SFIYATEK2]=(SELECT TOP 1 (CASE WHEN INCVAT=1 THEN  ((PRICE/ (CASE IT.VAT WHEN 1 THEN 1.01 WHEN 8 THEN 1.08 WHEN 18 THEN 1.18 ELSE 1 END))) ELSE PRICE END) FROM LG_" + FormMenu.SirketNo + "_PRCLIST  WITH(NOLOCK) WHERE (CARDREF=IT.LOGICALREF) AND PTYPE=2 AND GRPCODE='" + ekgroupkod2 + "'  AND ACTIVE=0) ";
            }
            else
            {
                cumle += ",[SFIYATEK2]=0.0000 ";
            }


            // Item filters are appended only for non-empty values. The special code and group
            // filters use LIKE, so wildcards typed into the grid act as patterns.
            cumle = cumle + " FROM LG_" + FormMenu.SirketNo + "_ITEMS IT   WHERE CARDTYPE NOT IN (20) ";
            // A start code alone gives "CODE >= start". When an end code is also given, a BETWEEN
            // condition narrows the range to both bounds inclusive.
            if (malzemebaslangic != "")
            {
                cumle = cumle + " AND CODE >='" + malzemebaslangic + "' ";
                if (malzemebitis != "")
                    cumle = cumle + " AND (CODE BETWEEN '" + malzemebaslangic + "' AND '" + malzemebitis + "') ";
            }
            if (ozelkod != "")
            {
                cumle = cumle + " AND SPECODE LIKE '" + ozelkod + "' ";
            }
            if (ozelkod2 != "")
            {
                cumle = cumle + " AND SPECODE2 LIKE '" + ozelkod2 + "' ";
            }
            if (ozelkod3 != "")
            {
                cumle = cumle + " AND SPECODE3 LIKE '" + ozelkod3 + "' ";
            }
            if (ozelkod4 != "")
            {
                cumle = cumle + " AND SPECODE4 LIKE '" + ozelkod4 + "' ";
            }
            if (ozelkod5 != "")
            {
                cumle = cumle + " AND SPECODE5 LIKE '" + ozelkod5 + "' ";
            }
            if (malzemegrubu != "")
            {
                cumle = cumle + " AND STGRPCODE LIKE '" + malzemegrubu + "' ";
            }
            // The status list is inserted unquoted, relying on the checked item values being
            // numeric.
            if (malzemedurumu != "")
            {
                cumle = cumle + " AND ACTIVE IN (" + malzemedurumu + ")";
            }


            cumle += " ORDER BY IT.CODE ";
            DataTable dt1;
            dt1 = new DataTable();
            // In mode 1 the LV_ stock totals view used by ORTDEGER is read from the LG_ table of
            // the same name instead. Every LV_ occurrence in the statement is rewritten.
            if (FormMenu.TicariProgramLogoTuru == 1)
                cumle = cumle.Replace("LV_", "LG_");
            Datatable_islem.data_tablo_doldur_sql_d_source_met(dt1, cumle, false);
            DataTable dtdegisecek;
            dtdegisecek = new DataTable();
            // Columns are filled by position (0 to 34) in the row loop. Inserting or reordering a
            // column here shifts every index used below, and the per-warehouse columns must stay
            // last, starting at index 35.
            dtdegisecek.Columns.Add("Malzeme Kodu");
            dtdegisecek.Columns.Add("Malzeme Açıklaması");

            dtdegisecek.Columns.Add("Özel Kod");
            dtdegisecek.Columns.Add("Özel Kod Açıklaması");
            dtdegisecek.Columns.Add("Özel Kod2");
            dtdegisecek.Columns.Add("Özel Kod2 Açıklaması");
            dtdegisecek.Columns.Add("Özel Kod3");
            dtdegisecek.Columns.Add("Özel Kod3 Açıklaması");
            dtdegisecek.Columns.Add("Grup Kodu");

            dtdegisecek.Columns.Add("Birim1");
            dtdegisecek.Columns.Add("Birim2");
            // Typed as double so the report viewer can sum and sort the numeric columns. The text
            // columns are left as strings.
            dtdegisecek.Columns.Add("Çarpan", System.Type.GetType("System.Double"));

            dtdegisecek.Columns.Add("Alış Fiyatı", System.Type.GetType("System.Double"));
            dtdegisecek.Columns.Add("Satış Fiyatı", System.Type.GetType("System.Double"));

            dtdegisecek.Columns.Add("StokAnaBrm", System.Type.GetType("System.Double"));
            dtdegisecek.Columns.Add("StokBrm2", System.Type.GetType("System.Double"));

            dtdegisecek.Columns.Add("Brüt(Satış Fiyatı) Stok", System.Type.GetType("System.Double"));
            dtdegisecek.Columns.Add("Brüt(Alış Fiyatı) Stok", System.Type.GetType("System.Double"));

            dtdegisecek.Columns.Add("Net (Ort.Değer) Stok", System.Type.GetType("System.Double"));
            dtdegisecek.Columns.Add("Kdv Dahil (Ort.Değer) Stok", System.Type.GetType("System.Double"));


            dtdegisecek.Columns.Add("Kdv Dahil Brüt(Alış Fiyatı) Stok", System.Type.GetType("System.Double"));
            dtdegisecek.Columns.Add("Kdv Dahil Brüt(Satış Fiyatı) Stok", System.Type.GetType("System.Double"));


            dtdegisecek.Columns.Add("Kdv Oranı", System.Type.GetType("System.Double"));

            dtdegisecek.Columns.Add("Son Alış Fiyatı", System.Type.GetType("System.Double"));
            dtdegisecek.Columns.Add("Son Satış Fiyatı", System.Type.GetType("System.Double"));

            dtdegisecek.Columns.Add("Barkod1");
            dtdegisecek.Columns.Add("Barkod2");
            dtdegisecek.Columns.Add("Son Alış Fiyatlı Stok", System.Type.GetType("System.Double"));
            dtdegisecek.Columns.Add("Son Satış Fiyatlı Stok", System.Type.GetType("System.Double"));


            dtdegisecek.Columns.Add("Özel Kod4 Açıklaması");
            dtdegisecek.Columns.Add("Özel Kod5 Açıklaması");

            // This column is untyped and receives a formatted percentage string rather than a
            // number.
            dtdegisecek.Columns.Add("Alış Satış Farkı");
            dtdegisecek.Columns.Add("Son Alış Fiyatı Geçen Yıl", System.Type.GetType("System.Double"));
            dtdegisecek.Columns.Add("Satış Fiyatı Ek", System.Type.GetType("System.Double"));
            dtdegisecek.Columns.Add("Satış Fiyatı Ek2", System.Type.GetType("System.Double"));

            // The column headers use the warehouse Description, while the values are read by
            // Value. The k-th checked item therefore maps to column 35+k in both loops.
            for (int i = 0; i < bx3.Items.Count; ++i)
            {
                if (bx3.Items[i].CheckState == CheckState.Checked)
                {
                    ambarlar = bx3.Items[i].Description.ToString();
                    dtdegisecek.Columns.Add("Stok " + ambarlar + " Ambarı", System.Type.GetType("System.Double"));
                }
            }

            // Exactly one output row is added per dt1 row, which keeps Rows[i] aligned with
            // dt1.Rows[i].
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                double giris;
                double cikis;
                double stok;
                double carpan;
                double ortdeger;
                double alisfiyati;
                double satisfiyati;
                double sonalisfiyati;
                double sonsatisfiyati;
                double sonalisfiyatiGY;
                double vat;

                // Defaults for NULL or unparsable results. carpan starts at 1 so that divisions by
                // it stay valid when an item has no second unit; for example, StokBrm2 then equals
                // StokAnaBrm.
                giris = 0;
                cikis = 0;
                stok = 0;
                carpan = 1;
                ortdeger = 0;
                alisfiyati = 0;
                satisfiyati = 0;
                sonalisfiyati = 0;
                sonalisfiyatiGY = 0;
                sonsatisfiyati = 0;
                vat = 0;
                double ekfiyat;
                double ekfiyat2;
                ekfiyat = 0;
                ekfiyat2 = 0;
                dtdegisecek.Rows.Add();
                dtdegisecek.Rows[i][0] = dt1.Rows[i]["CODE"].ToString();
                dtdegisecek.Rows[i][1] = dt1.Rows[i]["NAME"].ToString();

                dtdegisecek.Rows[i][2] = dt1.Rows[i]["SPECODE"].ToString();
                dtdegisecek.Rows[i][3] = dt1.Rows[i]["OZELKOD ACIKLAMA1"].ToString();
                dtdegisecek.Rows[i][4] = dt1.Rows[i]["SPECODE2"].ToString();
                dtdegisecek.Rows[i][5] = dt1.Rows[i]["OZELKOD ACIKLAMA2"].ToString();
                dtdegisecek.Rows[i][6] = dt1.Rows[i]["SPECODE3"].ToString();
                dtdegisecek.Rows[i][7] = dt1.Rows[i]["OZELKOD ACIKLAMA3"].ToString();
                dtdegisecek.Rows[i][8] = dt1.Rows[i]["STGRPCODE"].ToString();

                dtdegisecek.Rows[i][9] = dt1.Rows[i]["BRM1"].ToString();
                dtdegisecek.Rows[i][10] = dt1.Rows[i]["BRM2"].ToString();


                try
                { giris = Convert.ToDouble(dt1.Rows[i]["STOKGIRIS1"].ToString()); }
                catch (Exception) { }
                try
                { vat = Convert.ToDouble(dt1.Rows[i]["VAT"].ToString()); }
                catch (Exception) { }
                try
                { cikis = Convert.ToDouble(dt1.Rows[i]["STOKCIKIS1"].ToString()); }
                catch (Exception) { }
                //malzemenin çarpanı alındı
                try
                { carpan = Convert.ToDouble(dt1.Rows[i]["CARPANI"].ToString()); }
                catch (Exception) { }

                try
                { ortdeger = Convert.ToDouble(dt1.Rows[i]["ORTDEGER"].ToString()); }
                catch (Exception) { }
                try
                { alisfiyati = Convert.ToDouble(dt1.Rows[i]["AFIYAT"].ToString()); }
                catch (Exception) { }

                try
                { satisfiyati = Convert.ToDouble(dt1.Rows[i]["SFIYAT"].ToString()); }
                catch (Exception) { }

                // The exit sum is already negative, so adding it gives the balance. For example,
                // entries 100 and exits -30 give a stock of 70.
                stok = giris + cikis;

                try
                { sonalisfiyati = Convert.ToDouble(dt1.Rows[i]["SONALISFIYAT"].ToString()); }
                catch (Exception) { }
                try
                { sonsatisfiyati = Convert.ToDouble(dt1.Rows[i]["SONSATISFIYAT"].ToString()); }
                catch (Exception) { }
                double ozt9;
                ozt9 = 0;
                try
                { ozt9 = Convert.ToDouble(dt1.Rows[i]["SONALISFIYATGY"].ToString()); }
                catch (Exception) { }

                try
                { ekfiyat = Convert.ToDouble(dt1.Rows[i]["SFIYATEK"].ToString()); }
                catch (Exception) { }
                try
                { ekfiyat2 = Convert.ToDouble(dt1.Rows[i]["SFIYATEK2"].ToString()); }
                catch (Exception) { }

                // For items whose special code is listed in BirimSetiTersMalzemeOzelKodlari, the
                // unit labels are swapped. Stock is multiplied by the factor and the average value
                // divided by it. For example, 10 units at 24 with factor 12 become 120 units at 2,
                // so the stock value stays 240.
                if (dt1.Rows[i]["BIRIMSETITERS"].ToString() == "1")
                {
                    dtdegisecek.Rows[i][9] = dt1.Rows[i]["BRM2"].ToString();
                    dtdegisecek.Rows[i][10] = dt1.Rows[i]["BRM1"].ToString();
                    stok = stok * carpan;
                    ortdeger = ortdeger / carpan;
                }
                dtdegisecek.Rows[i][11] = carpan;

                dtdegisecek.Rows[i][12] = alisfiyati;
                dtdegisecek.Rows[i][13] = satisfiyati;

                dtdegisecek.Rows[i][14] = stok;
                // Converts stock to the second unit. For example, 120 with factor 12 gives 10.
                dtdegisecek.Rows[i][15] = stok / carpan;

                // Gross stock values are stock multiplied by each unit price.
                dtdegisecek.Rows[i][16] = stok * satisfiyati;
                dtdegisecek.Rows[i][17] = stok * alisfiyati;

                dtdegisecek.Rows[i][18] = stok * ortdeger;
                // VAT-inclusive values add vat percent to the unit price. For example, an average
                // value of 50 at VAT 18 becomes 59 per unit.
                dtdegisecek.Rows[i][19] = stok * (ortdeger + ortdeger / 100 * vat);
                dtdegisecek.Rows[i][20] = stok * (alisfiyati + alisfiyati / 100 * vat);
                dtdegisecek.Rows[i][21] = stok * (satisfiyati + satisfiyati / 100 * vat);

                dtdegisecek.Rows[i][22] = vat;
                dtdegisecek.Rows[i][23] = sonalisfiyati;
                dtdegisecek.Rows[i][24] = sonsatisfiyati;
                dtdegisecek.Rows[i][25] = dt1.Rows[i]["BARKOD1"].ToString();
                dtdegisecek.Rows[i][26] = dt1.Rows[i]["BARKOD2"].ToString();
                // Stock valued at the latest purchase and latest sale unit prices.
                dtdegisecek.Rows[i][27] = sonalisfiyati * stok;
                dtdegisecek.Rows[i][28] = sonsatisfiyati * stok;
                dtdegisecek.Rows[i][29] = dt1.Rows[i]["OZELKOD ACIKLAMA4"].ToString();
                dtdegisecek.Rows[i][30] = dt1.Rows[i]["OZELKOD ACIKLAMA5"].ToString();
                // Sale price over purchase price as a percentage markup. For example, 120 against
                // 100 gives "% 20.00", formatted with the current culture's N2 pattern.
                dtdegisecek.Rows[i][31] = "% " + (satisfiyati / alisfiyati * 100 - 100).ToString("N2");

                dtdegisecek.Rows[i][32] = ozt9;
                dtdegisecek.Rows[i][33] = ekfiyat;
                dtdegisecek.Rows[i][34] = ekfiyat2;

                // Per-warehouse stock starts right after the 35 fixed columns, indices 0 to 34.
                int sutun = 35;
                for (int x = 0; x < bx3.Items.Count; ++x)
                {
                    if (bx3.Items[x].CheckState == CheckState.Checked)
                    {

                        ambarlar = bx3.Items[x].Value.ToString();

                        double stgi;
                        double stco;
                        double stokambpar;


                        stgi = 0;
                        stco = 0;
                        stokambpar = 0;
                        try
                        { stgi = Convert.ToDouble(dt1.Rows[i]["STOKGIRIS_" + ambarlar].ToString()); }
                        catch (Exception) { }
                        try
                        { stco = Convert.ToDouble(dt1.Rows[i]["STOKCIKIS_" + ambarlar].ToString()); }
                        catch (Exception) { }
                        // The per-warehouse balance is computed like the total: entries plus the
                        // already negative exits.
                        stokambpar = stgi + stco;
                        // For swapped-unit items, only the quantity is converted here, since no
                        // value column is kept per warehouse.
                        if (dt1.Rows[i]["BIRIMSETITERS"].ToString() == "1")
                        {
                            stokambpar = stokambpar * carpan;
                        }
                        dtdegisecek.Rows[i][sutun++] = stokambpar;
                    }
                }
            }


            // The built table and the report type are passed to the viewer form, which is then
            // shown.
            FormRaporlamaRaporGoster frc;
            frc = new FormRaporlamaRaporGoster();

            frc.gelentablo = dtdegisecek;
            frc.GelenRaporturu = GelenRaporTuru;

            // The viewer becomes an MDI child of whichever form is active at this moment.
            frc.MdiParent = ActiveForm;
            frc.Show();
        }

        /// <summary>
        /// Returns true only when every character is a letter or digit. Null returns false, and an
        /// empty string returns true because the loop never runs.
        /// </summary>
        private static bool TabloAdiParcasiGecerli(string deger)
        {
            if (deger == null)
                return false;
            foreach (char c in deger)
            {
                if (!char.IsLetterOrDigit(c))
                    return false;
            }
            return true;
        }
        #endregion STOK DURUM RAPORU AMBARLARA GORE
    }
}
