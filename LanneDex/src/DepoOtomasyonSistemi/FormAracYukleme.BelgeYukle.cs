/*
 * Copies the lines of one chosen document into TBL_MOBIL_YUKLEMELER as pending load rows for
 * FormAracYukleme. yukle picks a SELECT by the document kind (Fatura, Alimiade, Siparis, Irsaliye,
 * ParcaliSevk or AmbarFisi) and by FormMenu.TicariProgramTuru. It reads the result into a
 * DataTable, then turns each row, by column position, into the 47 parameters of one INSERT.
 * FormMenu's static settings (firm and period numbers, database names, the auto-collect filter,
 * YuklemeSekli and the stock-check switch) shape both the query text and the stored values. The
 * form's dataGridViewYuklenen, comboBoxBolge and gelenemirid supply the load order, region and
 * emir id. For Siparis documents an optional stock lookup can hold back single lines before they
 * are written.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using Kutuphanem;
using Datatable_islem = Kutuphanem.Datatable_islem;
using sqlsorgularım = Kutuphanem.sqlsorgularım;
using SellaRix;
using Netsis_Kutuphanesi;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LanneDex.DepoOtomasyonSistemi
{
    public partial class FormAracYukleme : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Reads every line of the document that logicalref selects and inserts one
        /// TBL_MOBIL_YUKLEMELER row per line; nothing is returned to the caller. logicalref is used
        /// twice: as the LIKE pattern that picks the document, and, as is or with the EMA prefix,
        /// as FIS_LOGREF. tutar and kg are written unchanged into TL and KG, so the same two values
        /// repeat on every line of the document. Per-line amounts and weights come from the query
        /// instead.
        /// </summary>
        private void yukle(string logicalref, FormAracYukleme.tur turu, double tutar, double kg)
        {
            // Every branch builds a SELECT that the loop below reads by column position, not by
            // name, so the order is fixed: 0 document number, 1 date, 2 account code, 3 account
            // name, 4 address, 5 district, 6 city, 7 description, 8 line reference, 9 item code,
            // 10 item name, 11 and 12 barcodes, 13 quantity, 14 multiplier, 15 warehouse, 16 gross
            // weight, 17 volume, 18 line amount, 19 unit code, 20 unit line number, 21 item
            // reference, 22 auto-collect flag, 23 collected quantity, 24 line total, 25 net
            // weight, 26 ship-to branch, 27 ship-to address, 28 per-box quantity, 29 third
            // barcode, 30 order-control value, 31 document code. Adding or dropping a column in
            // one branch shifts every later field of that branch. Branches that stop early leave
            // the remaining fields at the loop's defaults.
            string str = "";
            // Read once so that every branch splices the same value. It is placed right after LIKE
            // and no quotes are added, so it must already be a complete SQL expression, such as a
            // quoted pattern. A bare word would be read as a column name, and an empty value would
            // leave LIKE with nothing after it.
            string birimSetiTersMalzemeOzelKodlari = FormMenu.BirimSetiTersMalzemeOzelKodlari;
            // Doubling single quotes keeps the value inside the quoted literal it is placed in,
            // and null becomes an empty string. The document filters use LIKE, so a % or _ in the
            // value still acts as a wildcard.
            string logicalrefSql = (logicalref ?? "").Replace("'", "''");
            // The query text depends on turu and, for most kinds, on FormMenu.TicariProgramTuru.
            // If turu matches no case, str keeps its empty initial value, and that empty text is
            // what the fill helper below receives.
            switch (turu)
            {
                // Fatura reads the selected invoice's lines. The quantity is scaled by the line's
                // UINFO ratio and, for items whose SPECODE matches
                // birimSetiTersMalzemeOzelKodlari, by the box unit factor as well.
                case FormAracYukleme.tur.Fatura:
                    // TicariProgramTuru 1 or 2 selects the LG_ tables, and any other value selects
                    // the TBLSTHAR/TBLSIPATRA tables. Firm-wide LG_ tables (CLCARD, ITEMS,
                    // ITMUNITA, UNITBARCODE, UNITSETL, SHIPINFO) take SirketNo only. Period tables
                    // (INVOICE, STLINE, ORFICHE, ORFLINE, STFICHE) take SirketNo and BolumNo.
                    if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
                    {
                        str = "select [FATURA NO]=(SELECT TOP 1 FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF)," +
                            "[FATURA TARİHİ]=(SELECT TOP 1 DATE_ FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF)," +
                            "[CARİ KODU]=(SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF )," +
                            "[CARİ İSMİ] =(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF )," +
                            "[ADRES]=(SELECT TOP 1 ADDR1+' '+ADDR2 FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF )," +
                            "[ILÇE]=(SELECT TOP 1 TOWN FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF )," +
                            "[IL]=(SELECT TOP 1 CITY FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF )," +
                            "[AÇIKLAMA]=(SELECT TOP 1 GENEXP1+' '+GENEXP2+' '+GENEXP3 FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF)," +
                            " LOGICALREF," +
                            "[MALZEME KODU]= (SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF)," +
                            "[MALZEME AÇIKLAMASI] = (SELECT TOP 1 NAME FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF)," +
                            "[BARKOD]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) LIKE " + birimSetiTersMalzemeOzelKodlari + "  THEN (SELECT BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)) " +
                            " ELSE (SELECT BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF)) END ," +
                            "[BARKOD2]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) LIKE " + birimSetiTersMalzemeOzelKodlari + " THEN (SELECT BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF))  ELSE" +
                            " (SELECT BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)) END ," +
                            "[ADET]=(SELECT  CASE WHEN (SELECT SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF  ) LIKE " + birimSetiTersMalzemeOzelKodlari + " THEN " +
                            " ((AMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))) * (SELECT TOP 1 CONVFACT1*CONVFACT2 " +
                            " FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR="+FormMenu.MalzemeLogoKoliBrmSira+" AND ITEMREF=T1.STOCKREF) ELSE ( (AMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))) END)," +
                            "[CARPAN]=(CASE WHEN (SELECT SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF  ) LIKE " + birimSetiTersMalzemeOzelKodlari + " THEN  (CASE WHEN UINFO1=1 THEN  (SELECT TOP 1 CONVFACT1*CONVFACT2 FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE 1 END)  ELSE (SELECT TOP 1 CONVFACT1*CONVFACT2 FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=(SELECT LINENR FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF =T1.UOMREF) AND ITEMREF=T1.STOCKREF)  END ) , " +
                            " SOURCEINDEX," +
                            "(SELECT  GROSSWEIGHT  FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE ITEMREF =T1.STOCKREF AND UNITLINEREF=T1.UOMREF)," +
                            "(SELECT  GROSSVOLUME   FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE ITEMREF =T1.STOCKREF AND UNITLINEREF=T1.UOMREF), " +
                            " AMOUNT," +
                            "(SELECT CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF =T1.UOMREF), " +
                            "(SELECT LINENR FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF =T1.UOMREF) ";
                        // A non-empty filter is spliced in as a raw WHERE condition on the ITEMS
                        // table, so it must be a valid predicate over that table's columns.
                        // Matching items get flag 1 in column 22 and are written as already
                        // collected.
                        if (FormMenu.OtomatikOlarakYukleninceToplandiYapilacakUrunFiltre != "")
                        {
                            // toplananmiktar is ADET times the conversion factor of the line's own
                            // unit; for example, ADET 60 with a factor of 1 gives 60. It is
                            // computed for every line, whether or not the item matched the filter.
                            str = str + ",T1.STOCKREF,CASE WHEN T1.STOCKREF IN(SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE " + FormMenu.OtomatikOlarakYukleninceToplandiYapilacakUrunFiltre + ") THEN 1 ELSE 0 END ,  " +
                            "[toplananmiktar]=(SELECT  CASE WHEN (SELECT SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF  ) LIKE " + birimSetiTersMalzemeOzelKodlari + " THEN " +
                            " ((AMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))) * (SELECT TOP 1 CONVFACT1*CONVFACT2 " +
                            " FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=" + FormMenu.MalzemeLogoKoliBrmSira + " AND ITEMREF=T1.STOCKREF) ELSE ( (AMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))) END) " +
                            "*(SELECT TOP 1 CONVFACT1*CONVFACT2 FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=(SELECT LINENR FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF =T1.UOMREF) AND ITEMREF=T1.STOCKREF), ";
                        }
                        else
                        {
                            // Keeps positions 21 to 23 filled: item reference, flag 0 and
                            // collected quantity 0.
                            str += ",T1.STOCKREF,0,0, ";
                        }
                        // For the ship-to columns, a header SHIPINFOREF of 0 gives an empty branch
                        // name and the account card's address; otherwise both come from SHIPINFO.
                        // With SQL Server's default settings, + yields NULL if any part is NULL,
                        // so one missing address part empties the whole address. Only TRCODE 8
                        // lines that are not cancelled and whose LINETYPE is not 2 or 4 are read.
                        // Lines already in TBL_MOBIL_YUKLEMELER with TUR 1, this firm and
                        // YUKLEME_DURUM 0 are skipped, so running the load again does not
                        // duplicate lines still waiting.
                        str += "[KalemTutarıDahil]=(VATAMNT+VATMATRAH)," +
                            "[Kalem Kg Net]=(SELECT  WEIGHT  FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE ITEMREF =T1.STOCKREF AND UNITLINEREF=T1.UOMREF), " +
                            "[Sevk Sube]= ( CASE WHEN (select SHIPINFOREF from LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE LOGICALREF=T1.INVOICEREF)=0 THEN '' ELSE (SELECT NAME FROM LG_" + FormMenu.SirketNo + "_SHIPINFO WHERE LOGICALREF=(select SHIPINFOREF from LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE LOGICALREF=T1.INVOICEREF)) END ),"  +
                            "[Sevk Adres]= ( CASE WHEN (select SHIPINFOREF from LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE LOGICALREF=T1.INVOICEREF)=0 THEN (SELECT TOP 1 ADDR1+' '+ADDR2+' '+TOWN+' '+CITY  FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ) ELSE (SELECT ADDR1+' '+ADDR2 +' '+TOWN+' '+CITY  FROM LG_" + FormMenu.SirketNo + "_SHIPINFO WHERE LOGICALREF=(select SHIPINFOREF from LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE LOGICALREF=T1.INVOICEREF)) END ), " +
                            "[KOLIICI]= (CASE WHEN (SELECT SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF  ) LIKE " + birimSetiTersMalzemeOzelKodlari + "  THEN (SELECT TOP 1 CONVFACT1*CONVFACT2 FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE  (SELECT TOP 1 CONVFACT1*CONVFACT2 FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=" + FormMenu.MalzemeLogoKoliBrmSira + " AND ITEMREF=T1.STOCKREF) END), " +
                            "[BARKOD3]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) LIKE " + birimSetiTersMalzemeOzelKodlari + " THEN (SELECT BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=3 AND ITEMREF=T1.STOCKREF))  ELSE" +
                            " (SELECT BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=3 AND ITEMREF=T1.STOCKREF)) END , " +
                            "[NETSISSPATRA]=0 ,"+
                            "[BELGENO]=(SELECT TOP 1 DOCODE FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF )" +
                            " FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE T1 WITH(NOLOCK) " +
                            "WHERE INVOICEREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE  LOGICALREF LIKE'" + logicalrefSql + "' ) AND TRCODE=8 AND CANCELLED=0  AND LINETYPE NOT IN (2,4) " +
                            "AND LOGICALREF NOT IN(SELECT LINELOGREF FROM " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_MOBIL_YUKLEMELER WHERE TUR=1 AND FIRMANO LIKE'" + FormMenu.SirketNo + "'  AND YUKLEME_DURUM=0) " +
                            " ORDER BY STFICHELNNO";
                    }
                    else
                    {
                        // The columns line up positionally with the LG_ branch. INCKEYNO is the
                        // line reference and DEPO_KODU the warehouse. CARPAN and the unit line
                        // number are fixed at 1, so the quantity is STHAR_GCMIK as stored.
                        str = "select [FATURA NO]=(FISNO)," +
                            "[FATURA TARİHİ]=(STHAR_TARIH)," +
                            "[CARİ KODU]=(STHAR_ACIKLAMA)," +
                            "[CARİ İSMİ] =(SELECT DBO.TRK(CARI_ISIM) FROM TBLCASABIT WHERE CARI_KOD=T1.STHAR_ACIKLAMA)," +
                            "[ADRES]=(SELECT DBO.TRK(CARI_ADRES) FROM TBLCASABIT WHERE CARI_KOD=T1.STHAR_ACIKLAMA)," +
                            "[ILÇE]=(SELECT DBO.TRK(CARI_ILCE) FROM TBLCASABIT WHERE CARI_KOD=T1.STHAR_ACIKLAMA)," +
                            "[IL]=(SELECT DBO.TRK(CARI_IL) FROM TBLCASABIT WHERE CARI_KOD=T1.STHAR_ACIKLAMA)," +
                            "[AÇIKLAMA]=(SELECT TOP 1 ACIKLAMA FROM TBLFATUIRS WHERE FATIRS_NO=T1.FISNO AND  CARI_KODU=T1.STHAR_ACIKLAMA)," +
                            " INCKEYNO," +
                            "[MALZEME KODU]= (STOK_KODU)," +
                            "[MALZEME AÇIKLAMASI] = ( SELECT DBO.TRK(STOK_ADI) FROM TBLSTSABIT WHERE  STOK_KODU=T1.STOK_KODU)," +
                            "[BARKOD]=(SELECT BARKOD1 FROM TBLSTSABIT WHERE  STOK_KODU=T1.STOK_KODU), " +
                            "[BARKOD2]=(SELECT BARKOD2 FROM TBLSTSABIT WHERE  STOK_KODU=T1.STOK_KODU)," +
                            "[ADET]=STHAR_GCMIK," +
                            "[CARPAN]=(1), DEPO_KODU," +
                            "[KG]=(SELECT  BIRIM_AGIRLIK FROM TBLSTSABIT WHERE STOK_KODU=T1.STOK_KODU)," +
                            "[HACIM LITRE]=(SELECT  (EN*BOY*GENISLIK)/3000/(CASE WHEN  (PAYDA_1/PAY_1)> (PAYDA2/PAY2) THEN PAYDA_1/PAY_1 ELSE  PAYDA_1/PAY_1  END) FROM TBLSTSABIT WHERE STOK_KODU=T1.STOK_KODU), " +
                            " STHAR_GCMIK," +
                            "(SELECT OLCU_BR1 FROM TBLSTSABIT WHERE  STOK_KODU=T1.STOK_KODU), " +
                            "(1) ";
                        // Same flag test as the LG_ branch, but here the filter is spliced into a
                        // WHERE on TBLSTSABIT. The one FormMenu value feeds both the ITEMS and the
                        // TBLSTSABIT versions, so its column names must exist in the table of
                        // whichever program type is active.
                        if (FormMenu.OtomatikOlarakYukleninceToplandiYapilacakUrunFiltre != "")
                        {
                            // Here STHAR_GCMIK is the collected quantity, with no conversion
                            // factor. STOK_KODU lands in column 21, which the loop converts to an
                            // integer, so a non-numeric code leaves the item reference at 0.
                            str = str + ",T1.STOK_KODU,CASE WHEN T1.STOK_KODU IN(SELECT STOK_KODU FROM TBLSTSABIT WHERE " + FormMenu.OtomatikOlarakYukleninceToplandiYapilacakUrunFiltre + ") THEN 1 ELSE 0 END,STHAR_GCMIK,   ";
                        }
                        else
                        {
                            // With no filter, column 21 still carries STOK_KODU and columns 22 and
                            // 23 are literal zeros, so no line of the document is marked as
                            // collected.
                            str += ",T1.STOK_KODU,0,0, ";
                        }
                        // The line total adds VAT as a percentage. Example: 10 × 5.00 = 50, and
                        // with STHAR_KDV 18 the total is 50 + 50/100×18 = 59. This query ends at
                        // column 27, so per-box quantity, third barcode, order-control value and
                        // document code keep the defaults 1, empty, 0 and empty. Rows are picked
                        // by document number followed by account code, with STHAR_FTIRSIP '1'.
                        str += "[KalemTutarıDahil]=((STHAR_GCMIK*STHAR_NF)+((STHAR_GCMIK*STHAR_NF)/100*STHAR_KDV))," +
                            "[Kalem Kg Net]=(SELECT  BIRIM_AGIRLIK FROM TBLSTSABIT WHERE STOK_KODU=T1.STOK_KODU), " +
                            "[Sevk Sube]= ''," +
                            "[Sevk ADRES]= '' " +
                            " FROM TBLSTHAR T1 WITH(NOLOCK) " +
                            "WHERE FISNO+STHAR_ACIKLAMA  LIKE'" + logicalrefSql + "'  AND STHAR_FTIRSIP='1' " +
                            "AND INCKEYNO NOT IN(SELECT LINELOGREF FROM " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_MOBIL_YUKLEMELER WHERE TUR=1 AND FIRMANO LIKE'" + FormMenu.SirketNo + "'  AND YUKLEME_DURUM=0) " +
                            " ORDER BY INCKEYNO";
                    }
                    // Both Fatura variants skip lines waiting under TUR 1, the value the TUR
                    // switch below writes for Fatura. If one number changes without the other, a
                    // reload inserts lines that are still pending a second time.
                    break;
                // Alimiade has no TicariProgramTuru test, so it always builds the LG_ query
                // whatever program type is active. Its BARKOD and BARKOD2 test the unqualified
                // SPECODE, which resolves against T1, the only table in the FROM. ADET instead
                // reads SPECODE from ITEMS. CARPAN is always the factor of the line's own unit,
                // and the address joins ADDR1 and ADDR2 without a space.
                case FormAracYukleme.tur.Alimiade:
                    // Reads TRCODE 6 lines of the chosen invoice. The layout matches the invoice
                    // query up to column 27 and stops there, so columns 28 to 31 take the loop's
                    // defaults.
                    str = "select [FATURA NO]=(SELECT TOP 1 FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF)," +
                        "[FATURA TARİHİ]=(SELECT TOP 1 DATE_ FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF)," +
                        "[CARİ KODU]=(SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF )," +
                        "[CARİ İSMİ] =(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF )," +
                        "[ADRES]=(SELECT TOP 1 ADDR1+ADDR2 FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF )," +
                        "[ILÇE]=(SELECT TOP 1 TOWN FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF )," +
                        "[IL]=(SELECT TOP 1 CITY FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF )," +
                        "[AÇIKLAMA]=(SELECT TOP 1 GENEXP1+' '+GENEXP2+' '+GENEXP3 FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF)," +
                        " LOGICALREF," +
                        "[MALZEME KODU]= (SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF)," +
                        "[MALZEME AÇIKLAMASI] = (SELECT TOP 1 NAME FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF)," +
                        "[BARKOD]=CASE WHEN SPECODE LIKE " + birimSetiTersMalzemeOzelKodlari + " THEN (SELECT BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)) " +
                        " ELSE (SELECT BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF)) END ," +
                        "[BARKOD2]=CASE WHEN SPECODE LIKE " + birimSetiTersMalzemeOzelKodlari + " THEN (SELECT BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF))  ELSE" +
                        " (SELECT BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)) END ," +
                        "[ADET]=(SELECT  CASE WHEN (SELECT SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF  ) LIKE " + birimSetiTersMalzemeOzelKodlari + " THEN " +
                        " ((AMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))) * (SELECT TOP 1 CONVFACT1*CONVFACT2 " +
                        " FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=" + FormMenu.MalzemeLogoKoliBrmSira + " AND ITEMREF=T1.STOCKREF) ELSE ( (AMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))) END)," +
                        "[CARPAN]=(SELECT TOP 1 CONVFACT1*CONVFACT2 FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=(SELECT LINENR FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF =T1.UOMREF) AND ITEMREF=T1.STOCKREF),SOURCEINDEX, " +
                        "(SELECT  GROSSWEIGHT  FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE ITEMREF =T1.STOCKREF AND UNITLINEREF=T1.UOMREF)," +
                        "(SELECT  GROSSVOLUME   FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE ITEMREF =T1.STOCKREF AND UNITLINEREF=T1.UOMREF), " +
                        " AMOUNT," +
                        "(SELECT CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF =T1.UOMREF), " +
                        "(SELECT LINENR FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF =T1.UOMREF) ";
                    // The flag test follows the other LG_ branches: an item whose reference is
                    // among the ITEMS rows the filter selects gets 1. Example for column 23:
                    // AMOUNT 4 with UINFO2 6 and UINFO1 1 gives 24, whatever the item's unit
                    // factors are.
                    if (FormMenu.OtomatikOlarakYukleninceToplandiYapilacakUrunFiltre != "")
                    {
                        // The collected quantity here is AMOUNT × UINFO2/UINFO1, with no box
                        // factor for SPECODE matches.
                        str = str + ",T1.STOCKREF,CASE WHEN T1.STOCKREF IN(SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE " + FormMenu.OtomatikOlarakYukleninceToplandiYapilacakUrunFiltre + ") THEN 1 ELSE 0 END,   " +
                        "[toplanan]=((AMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))), ";
                    }
                    else
                    {
                        // The trailing comma here, and in the filter branch, lets the appended
                        // fragment start directly with the line-total column.
                        str += ",T1.STOCKREF,0,0, ";
                    }
                    // The ship-to columns are empty literals. This WHERE has no exclusion against
                    // TBL_MOBIL_YUKLEMELER, so each call inserts every matching line again.
                    str += "[KalemTutarıDahil]=(VATAMNT+VATMATRAH)," +
                        "[Kalem Kg Net]=(SELECT  WEIGHT  FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE ITEMREF =T1.STOCKREF AND UNITLINEREF=T1.UOMREF), " +
                        "[Sevk Sube]= ''," +
                        "[Sevk ADRES]= '' " +
                        " FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE T1 WITH(NOLOCK) " +
                        "WHERE INVOICEREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE  LOGICALREF LIKE'" + logicalrefSql + "' ) AND TRCODE=6 AND CANCELLED=0  AND LINETYPE NOT IN (2,4) " +
                        " ORDER BY STFICHELNNO";
                    // Alimiade's query is complete at this point, since the case has a single
                    // variant and no program-type split.
                    break;
                // Siparis reads order lines. It is the only kind whose lines can be held back by
                // the stock check before the insert.
                case FormAracYukleme.tur.Siparis:
                    // The LG_ variant reads ORFLINE and looks up ORFICHE for the number, date,
                    // description, ship-to and document code. BARKOD and BARKOD2 test the
                    // unqualified SPECODE of T1. ADET has no box-factor case, and CARPAN is the
                    // factor of the line's own unit.
                    if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
                    {
                        // Quantities use AMOUNT-SHIPPEDAMOUNT, the part not yet shipped, in both
                        // ADET and column 18. Example: AMOUNT 10, SHIPPEDAMOUNT 4, UINFO2/UINFO1
                        // of 12/1 gives 72.
                        str = "select [FİŞ NO]=(SELECT TOP 1 FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_ORFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.ORDFICHEREF)," +
                            "[FATURA TARİHİ]=(SELECT TOP 1 DATE_ FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_ORFICHE  WITH (NOLOCK) WHERE LOGICALREF=T1.ORDFICHEREF)," +
                            "[CARİ KODU]=(SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF )," +
                            "[CARİ İSMİ] =(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF )," +
                            "[ADRES]=(SELECT TOP 1 ADDR1+' '+ADDR2 FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF )," +
                            "[ILÇE]=(SELECT TOP 1 TOWN FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF )," +
                            "[IL]=(SELECT TOP 1 CITY FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF )," +
                            "[AÇIKLAMA]=(SELECT TOP 1 GENEXP1+' '+GENEXP2+' '+GENEXP3 FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_ORFICHE  WITH (NOLOCK) WHERE LOGICALREF=T1.ORDFICHEREF)," +
                            " LOGICALREF," +
                            "[MALZEME KODU]= (SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF)," +
                            "[MALZEME AÇIKLAMASI] = (SELECT TOP 1 NAME FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF)," +
                            "[BARKOD]=CASE WHEN SPECODE LIKE " + birimSetiTersMalzemeOzelKodlari + " THEN (SELECT BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)) " +
                            " ELSE (SELECT BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF)) END ," +
                            "[BARKOD2]=CASE WHEN SPECODE LIKE " + birimSetiTersMalzemeOzelKodlari + " THEN (SELECT BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF))  ELSE" +
                            " (SELECT BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)) END ," +
                            "[ADET]=( (AMOUNT-SHIPPEDAMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))) ," +
                            "[CARPAN]=(SELECT TOP 1 CONVFACT1*CONVFACT2 FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=(SELECT LINENR FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF =T1.UOMREF) AND ITEMREF=T1.STOCKREF),SOURCEINDEX, " +
                            "(SELECT  GROSSWEIGHT  FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE ITEMREF =T1.STOCKREF AND UNITLINEREF=T1.UOMREF)," +
                            "(SELECT  GROSSVOLUME   FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE ITEMREF =T1.STOCKREF AND UNITLINEREF=T1.UOMREF), " +
                            " AMOUNT-SHIPPEDAMOUNT," +
                            "(SELECT CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF =T1.UOMREF), " +
                            "(SELECT LINENR FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF =T1.UOMREF) ";
                        // Same flag test as the other LG_ branches. For a flagged order line the
                        // insert ignores column 23 and writes the MIKTAR value instead, so
                        // Toplanan only reaches the table for unflagged lines.
                        if (FormMenu.OtomatikOlarakYukleninceToplandiYapilacakUrunFiltre != "")
                        {
                            // Column 23 equals ADET here: the unshipped part scaled by the UINFO
                            // ratio. Example: AMOUNT 10, SHIPPEDAMOUNT 4, UINFO2 2 and UINFO1 1
                            // gives 12.
                            str = str + ",T1.STOCKREF,CASE WHEN T1.STOCKREF IN(SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE " + FormMenu.OtomatikOlarakYukleninceToplandiYapilacakUrunFiltre + ") THEN 1 ELSE 0 END ,  " +
                            "[Toplanan]=( (AMOUNT-SHIPPEDAMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))), ";
                        }
                        else
                        {
                            // Without a filter the three placeholder values keep the line total at
                            // column 24 and every later column in its place.
                            str += ",T1.STOCKREF,0,0, ";
                        }
                        // AMOUNT>SHIPPEDAMOUNT drops fully shipped lines. The exclusion against
                        // TBL_MOBIL_YUKLEMELER uses TUR 2 and also requires FATURALAMADURUMU 0.
                        // Rows come in LINENO_ order.
                        str += "[KalemTutarıDahil]=(VATAMNT+VATMATRAH)," +
                        "[Kalem Kg Net]=(SELECT  WEIGHT  FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE ITEMREF =T1.STOCKREF AND UNITLINEREF=T1.UOMREF), " +
                        "[Sevk Sube]= ( CASE WHEN (select SHIPINFOREF from LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_ORFICHE WHERE LOGICALREF=T1.ORDFICHEREF)=0 THEN '' ELSE (SELECT NAME FROM LG_" + FormMenu.SirketNo + "_SHIPINFO WHERE LOGICALREF=(select SHIPINFOREF from LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_ORFICHE WHERE LOGICALREF=T1.ORDFICHEREF)) END ),"  +
                        "[Sevk Adres]= ( CASE WHEN (select SHIPINFOREF from LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_ORFICHE WHERE LOGICALREF=T1.ORDFICHEREF)=0 THEN (SELECT TOP 1 ADDR1+' '+ADDR2+' '+TOWN+' '+CITY  FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ) ELSE (SELECT ADDR1+' '+ADDR2 +' '+TOWN+' '+CITY  FROM LG_" + FormMenu.SirketNo + "_SHIPINFO WHERE LOGICALREF=(select SHIPINFOREF from LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_ORFICHE WHERE LOGICALREF=T1.ORDFICHEREF)) END ), " +
                        "[KOLIICI]= (CASE WHEN (SELECT SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF  ) LIKE " + birimSetiTersMalzemeOzelKodlari + " THEN (SELECT TOP 1 CONVFACT1*CONVFACT2 FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE  (SELECT TOP 1 CONVFACT1*CONVFACT2 FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=" + FormMenu.MalzemeLogoKoliBrmSira + " AND ITEMREF=T1.STOCKREF) END), " +
                        "[BARKOD3]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) LIKE " + birimSetiTersMalzemeOzelKodlari + " THEN (SELECT BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=3 AND ITEMREF=T1.STOCKREF))  ELSE" +
                        " (SELECT BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=3 AND ITEMREF=T1.STOCKREF)) END , " +
                        "[NETSISSPATRA]=0 ," +
                        "[BELGENO]=(SELECT TOP 1 DOCODE FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_ORFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.ORDFICHEREF)" +
                        " FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_ORFLINE T1 WITH(NOLOCK) " +
                        "WHERE ORDFICHEREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_ORFICHE WHERE  LOGICALREF LIKE'" + logicalrefSql + "' ) AND TRCODE=1 AND CANCELLED=0  AND LINETYPE NOT IN (2,4) AND AMOUNT>SHIPPEDAMOUNT " +
                        "AND LOGICALREF NOT IN(SELECT LINELOGREF FROM " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_MOBIL_YUKLEMELER WHERE TUR=2 AND FIRMANO LIKE'" + FormMenu.SirketNo + "' and FATURALAMADURUMU=0 AND YUKLEME_DURUM=0) " +
                        " ORDER BY LINENO_ ";
                    }
                    else
                    {
                        // Reads TBLSIPATRA lines with STHAR_FTIRSIP '6'. This branch fills all 32
                        // positions, with STRA_SIPKONT at 30 and an empty document code at 31.
                        str = "select [FATURA NO]=(FISNO)," +
                            "[FATURA TARİHİ]=(STHAR_TARIH)," +
                            "[CARİ KODU]=(STHAR_ACIKLAMA)," +
                            "[CARİ İSMİ] =(SELECT DBO.TRK(CARI_ISIM) FROM TBLCASABIT WHERE CARI_KOD=T1.STHAR_CARIKOD)," +
                            "[ADRES]=(SELECT DBO.TRK(CARI_ADRES) FROM TBLCASABIT WHERE CARI_KOD=T1.STHAR_CARIKOD)," +
                            "[ILÇE]=(SELECT DBO.TRK(CARI_ILCE) FROM TBLCASABIT WHERE CARI_KOD=T1.STHAR_CARIKOD)," +
                            "[IL]=(SELECT DBO.TRK(CARI_IL) FROM TBLCASABIT WHERE CARI_KOD=T1.STHAR_CARIKOD)," +
                            "[AÇIKLAMA]=(SELECT TOP 1 ACIKLAMA FROM TBLFATUIRS WHERE FATIRS_NO=T1.FISNO AND  CARI_KODU=T1.STHAR_ACIKLAMA)," +
                            " INCKEYNO," +
                            "[MALZEME KODU]= (STOK_KODU)," +
                            "[MALZEME AÇIKLAMASI] = ( SELECT DBO.TRK(STOK_ADI) FROM TBLSTSABIT WHERE  STOK_KODU=T1.STOK_KODU)," +
                            "[BARKOD]=(SELECT BARKOD1 FROM TBLSTSABIT WHERE  STOK_KODU=T1.STOK_KODU), " +
                            "[BARKOD2]=(SELECT BARKOD3 FROM TBLSTSABIT WHERE  STOK_KODU=T1.STOK_KODU)," +
                            "[ADET]=STHAR_GCMIK," +
                            "[CARPAN]=(1), DEPO_KODU," +
                            "[KG]=(SELECT  BIRIM_AGIRLIK FROM TBLSTSABIT WHERE STOK_KODU=T1.STOK_KODU)," +
                            "[HACIM LITRE]=(SELECT    (EN*BOY*GENISLIK)/3000/(CASE WHEN  (PAYDA_1/PAY_1)> (PAYDA2/PAY2) THEN PAYDA_1/PAY_1 ELSE  PAYDA_1/PAY_1  END)  FROM TBLSTSABIT WHERE STOK_KODU=T1.STOK_KODU), " +
                            " STHAR_GCMIK, " +
                            "(SELECT OLCU_BR1 FROM TBLSTSABIT WHERE  STOK_KODU=T1.STOK_KODU), " +
                            "(1) ";
                        // TBLSIPATRA uses the same TBLSTSABIT filter as the TBLSTHAR branches, and
                        // STHAR_GCMIK is again the collected quantity.
                        if (FormMenu.OtomatikOlarakYukleninceToplandiYapilacakUrunFiltre != "")
                        {
                            // The CASE gives 1 only when the line's STOK_KODU is among the codes
                            // the filter selects. A NULL STOK_KODU does not satisfy IN and falls
                            // to 0.
                            str = str + ",T1.STOK_KODU,CASE WHEN T1.STOK_KODU IN(SELECT STOK_KODU FROM TBLSTSABIT WHERE " + FormMenu.OtomatikOlarakYukleninceToplandiYapilacakUrunFiltre + ") THEN 1 ELSE 0 END,STHAR_GCMIK,   ";
                        }
                        else
                        {
                            // Without the filter, every Netsis order line is loaded with flag 0
                            // and collected quantity 0.
                            str += ",T1.STOK_KODU,0,0, ";
                        }
                        // For the per-box column, an OLCU_BR3 of 'KL', 'KOLİ', 'KOLI', 'TNK' or
                        // 'TN' gives PAYDA2/PAY2; anything else gives PAYDA_1/PAY_1. Lines waiting
                        // in TBL_MOBIL_YUKLEMELER with TUR 2 are skipped.
                        str += "[KalemTutarıDahil]=((STHAR_GCMIK*STHAR_NF)+((STHAR_GCMIK*STHAR_NF)/100*STHAR_KDV))," +
                            "[Kalem Kg Net]=(SELECT  BIRIM_AGIRLIK FROM TBLSTSABIT WHERE STOK_KODU=T1.STOK_KODU), " +
                            "[Sevk Sube]= (SELECT DBO.TRK(CARI_ISIM) FROM TBLCASABIT WHERE CARI_KOD=T1.STHAR_CARIKOD)," +
                            "[Sevk ADRES]=(SELECT DBO.TRK(CARI_ADRES) FROM TBLCASABIT WHERE CARI_KOD=T1.STHAR_CARIKOD), " +
                            "(SELECT  CASE WHEN  DBO.TRK(OLCU_BR3) LIKE 'KL' OR DBO.TRK(OLCU_BR3) LIKE 'KOLİ' OR DBO.TRK(OLCU_BR3) LIKE 'KOLI' OR DBO.TRK(OLCU_BR3) LIKE 'TNK' OR DBO.TRK(OLCU_BR3) LIKE 'TN'   THEN  PAYDA2/PAY2  ELSE PAYDA_1/PAY_1 END FROM TBLSTSABIT WHERE STOK_KODU=T1.STOK_KODU), " +
                            "[BARKOD3]=(SELECT BARKOD2 FROM TBLSTSABIT WHERE  STOK_KODU=T1.STOK_KODU)," +
                            "STRA_SIPKONT,'' " +
                            " FROM TBLSIPATRA T1 WITH(NOLOCK) " +
                            "WHERE FISNO+STHAR_ACIKLAMA  LIKE'" + logicalrefSql + "'  AND STHAR_FTIRSIP='6' " +
                            "AND INCKEYNO NOT IN(SELECT LINELOGREF FROM " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_MOBIL_YUKLEMELER WHERE TUR=2 AND FIRMANO LIKE'" + FormMenu.SirketNo + "'  AND YUKLEME_DURUM=0) " +
                            " ORDER BY INCKEYNO";
                    }
                    // Siparis rows are written with TUR 2, the value both Siparis exclusion
                    // subqueries compare with, so the pair must change together.
                    break;
                // Irsaliye reads STLINE lines tied to a STFICHE header through STFICHEREF rather
                // than INVOICEREF.
                case FormAracYukleme.tur.Irsaliye:
                    if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
                    {
                        str = "select [İRSALİYE NO]=(SELECT TOP 1 FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE  WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF)," +
                            "[İRSALİYE TARİHİ]=(SELECT TOP 1 DATE_ FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF)," +
                            "[CARİ KODU]=(SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF )," +
                            "[CARİ İSMİ] =(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF )," +
                            "[ADRES]=(SELECT TOP 1 ADDR1+ADDR2 FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF )," +
                            "[ILÇE]=(SELECT TOP 1 TOWN FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF )," +
                            "[IL]=(SELECT TOP 1 CITY FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF )," +
                            "[AÇIKLAMA]=(SELECT TOP 1 GENEXP1+' '+GENEXP2+' '+GENEXP3 FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF)," +
                            " LOGICALREF," +
                            "[MALZEME KODU]= (SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF)," +
                            "[MALZEME AÇIKLAMASI] = (SELECT TOP 1 NAME FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF)," +
                            "[BARKOD]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) LIKE " + birimSetiTersMalzemeOzelKodlari + " THEN (SELECT BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)) " +
                            " ELSE (SELECT BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF)) END ," +
                            "[BARKOD2]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) LIKE " + birimSetiTersMalzemeOzelKodlari + " THEN (SELECT BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF))  ELSE" +
                              " (SELECT BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)) END ," +

                            "[ADET]=(SELECT  CASE WHEN (SELECT SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF  ) LIKE " + birimSetiTersMalzemeOzelKodlari + " THEN " +
                            " ((AMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))) * (SELECT TOP 1 CONVFACT1*CONVFACT2 " +
                            " FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE ( (AMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))) END)," +
                            "[CARPAN]=(CASE WHEN (SELECT SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF  ) LIKE " + birimSetiTersMalzemeOzelKodlari + " THEN  (CASE WHEN UINFO1=1 THEN  (SELECT TOP 1 CONVFACT1*CONVFACT2 FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE 1 END)  ELSE (SELECT TOP 1 CONVFACT1*CONVFACT2 FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=(SELECT LINENR FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF =T1.UOMREF) AND ITEMREF=T1.STOCKREF)  END ) , " +
                            " SOURCEINDEX," +
                            "(SELECT  GROSSWEIGHT  FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE ITEMREF =T1.STOCKREF AND UNITLINEREF=T1.UOMREF)," +
                            "(SELECT  GROSSVOLUME   FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE ITEMREF =T1.STOCKREF AND UNITLINEREF=T1.UOMREF), " +
                            " AMOUNT," +
                            "(SELECT CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF =T1.UOMREF), " +
                            "(SELECT LINENR FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF =T1.UOMREF) ";
                        // Same flag test. Column 23 again multiplies ADET by the factor of the
                        // line's own unit, as in Fatura, but starts from the line-2 box factor
                        // used in this branch's ADET.
                        if (FormMenu.OtomatikOlarakYukleninceToplandiYapilacakUrunFiltre != "")
                        {
                            // Example: the matching item above with ADET 36, entered in a unit
                            // whose CONVFACT1×CONVFACT2 is 1, gives a collected quantity of 36. A
                            // unit with factor 12 would give 432.
                            str = str + ",T1.STOCKREF,CASE WHEN T1.STOCKREF IN(SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE " + FormMenu.OtomatikOlarakYukleninceToplandiYapilacakUrunFiltre + ") THEN 1 ELSE 0 END ,  " +
                            "[toplananmiktar]=(SELECT  CASE WHEN (SELECT SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF  ) LIKE " + birimSetiTersMalzemeOzelKodlari + " THEN " +
                            " ((AMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))) * (SELECT TOP 1 CONVFACT1*CONVFACT2 " +
                            " FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE ( (AMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))) END) " +
                            "*(SELECT TOP 1 CONVFACT1*CONVFACT2 FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=(SELECT LINENR FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF =T1.UOMREF) AND ITEMREF=T1.STOCKREF), ";
                        }
                        else
                        {
                            // No filter: STOCKREF, 0 and 0 fill positions 21 to 23 so that the
                            // line total stays at 24.
                            str += ",T1.STOCKREF,0,0, ";
                        }
                        // This query ends with BARKOD3 at column 29, so the order-control value
                        // and document code default to 0 and empty. No exclusion against
                        // TBL_MOBIL_YUKLEMELER is applied.
                        str += "[KalemTutarıDahil]=(VATAMNT+VATMATRAH)," +
                            "[Kalem Kg Net]=(SELECT  WEIGHT  FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE ITEMREF =T1.STOCKREF AND UNITLINEREF=T1.UOMREF), " +
                            "[Sevk Sube]= ( CASE WHEN (select SHIPINFOREF from LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE LOGICALREF=T1.INVOICEREF)=0 THEN '' ELSE (SELECT NAME FROM LG_" + FormMenu.SirketNo + "_SHIPINFO WHERE LOGICALREF=(select SHIPINFOREF from LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE LOGICALREF=T1.INVOICEREF)) END ),"  +
                            "[Sevk Adres]= ( CASE WHEN (select SHIPINFOREF from LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE LOGICALREF=T1.INVOICEREF)=0 THEN (SELECT TOP 1 ADDR1+' '+ADDR2+' '+TOWN+' '+CITY  FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ) ELSE (SELECT ADDR1+' '+ADDR2 +' '+TOWN+' '+CITY  FROM LG_" + FormMenu.SirketNo + "_SHIPINFO WHERE LOGICALREF=(select SHIPINFOREF from LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE LOGICALREF=T1.INVOICEREF)) END ), " +
                            "[KOLIICI]= (CASE WHEN (SELECT SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF  ) LIKE " + birimSetiTersMalzemeOzelKodlari + " THEN (SELECT TOP 1 CONVFACT1*CONVFACT2 FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=" + FormMenu.MalzemeLogoKoliBrmSira + " AND ITEMREF=T1.STOCKREF) ELSE  (SELECT TOP 1 CONVFACT1*CONVFACT2 FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=" + FormMenu.MalzemeLogoKoliBrmSira + " AND ITEMREF=T1.STOCKREF) END)," +
                            "[BARKOD3]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) LIKE " + birimSetiTersMalzemeOzelKodlari + " THEN (SELECT BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=3 AND ITEMREF=T1.STOCKREF))  ELSE" +
                            " (SELECT BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=3 AND ITEMREF=T1.STOCKREF)) END "  +
                            " FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE T1 WITH(NOLOCK) " +
                            "WHERE STFICHEREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WHERE  LOGICALREF LIKE'" + logicalrefSql + "' ) AND TRCODE=8 AND CANCELLED=0  AND LINETYPE NOT IN (2,4) " +
                            " ORDER BY STFICHELNNO";
                    }
                    else
                    {
                        // Same layout as the other TBLSTHAR branches, reading STHAR_FTIRSIP '3'.
                        str = "select [FATURA NO]=(FISNO)," +
                            "[FATURA TARİHİ]=(STHAR_TARIH)," +
                            "[CARİ KODU]=(STHAR_ACIKLAMA)," +
                            "[CARİ İSMİ] =(SELECT DBO.TRK(CARI_ISIM) FROM TBLCASABIT WHERE CARI_KOD=T1.STHAR_ACIKLAMA)," +
                            "[ADRES]=(SELECT DBO.TRK(CARI_ADRES) FROM TBLCASABIT WHERE CARI_KOD=T1.STHAR_ACIKLAMA)," +
                            "[ILÇE]=(SELECT DBO.TRK(CARI_ILCE) FROM TBLCASABIT WHERE CARI_KOD=T1.STHAR_ACIKLAMA)," +
                            "[IL]=(SELECT DBO.TRK(CARI_IL) FROM TBLCASABIT WHERE CARI_KOD=T1.STHAR_ACIKLAMA)," +
                            "[AÇIKLAMA]=(SELECT TOP 1 ACIKLAMA FROM TBLFATUIRS WHERE FATIRS_NO=T1.FISNO AND  CARI_KODU=T1.STHAR_ACIKLAMA)," +
                            " INCKEYNO," +
                            "[MALZEME KODU]= (STOK_KODU)," +
                            "[MALZEME AÇIKLAMASI] = ( SELECT DBO.TRK(STOK_ADI) FROM TBLSTSABIT WHERE  STOK_KODU=T1.STOK_KODU)," +
                            "[BARKOD]=(SELECT BARKOD1 FROM TBLSTSABIT WHERE  STOK_KODU=T1.STOK_KODU), " +
                            "[BARKOD2]=(SELECT BARKOD2 FROM TBLSTSABIT WHERE  STOK_KODU=T1.STOK_KODU)," +
                            "[ADET]=STHAR_GCMIK," +
                            "[CARPAN]=(1), DEPO_KODU," +
                            "[KG]=(SELECT  BIRIM_AGIRLIK FROM TBLSTSABIT WHERE STOK_KODU=T1.STOK_KODU)," +
                            "[HACIM LITRE]=(SELECT  (EN*BOY*GENISLIK)/3000/(CASE WHEN  (PAYDA_1/PAY_1)> (PAYDA2/PAY2) THEN PAYDA_1/PAY_1 ELSE  PAYDA_1/PAY_1  END) FROM TBLSTSABIT WHERE STOK_KODU=T1.STOK_KODU), " +
                            " STHAR_GCMIK," +
                            "(SELECT OLCU_BR1 FROM TBLSTSABIT WHERE  STOK_KODU=T1.STOK_KODU), " +
                            "(1) ";
                        // Netsis Irsaliye uses the TBLSTSABIT form of the filter, and STHAR_GCMIK
                        // is the collected quantity, as in the other TBLSTHAR branches.
                        if (FormMenu.OtomatikOlarakYukleninceToplandiYapilacakUrunFiltre != "")
                        {
                            // A flagged line's column 23 equals its ADET, since both are
                            // STHAR_GCMIK and CARPAN is fixed at 1.
                            str = str + ",T1.STOK_KODU,CASE WHEN T1.STOK_KODU IN(SELECT STOK_KODU FROM TBLSTSABIT WHERE " + FormMenu.OtomatikOlarakYukleninceToplandiYapilacakUrunFiltre + ") THEN 1 ELSE 0 END,STHAR_GCMIK,   ";
                        }
                        else
                        {
                            // No filter: the same three placeholders as the other Netsis branches.
                            str += ",T1.STOK_KODU,0,0, ";
                        }
                        // The per-box rule matches the order branch. STRA_SIPKONT fills column 30,
                        // and column 31 is absent, so the document code stays empty.
                        str += "[KalemTutarıDahil]=((STHAR_GCMIK*STHAR_NF)+((STHAR_GCMIK*STHAR_NF)/100*STHAR_KDV))," +
                            "[Kalem Kg Net]=(SELECT  BIRIM_AGIRLIK FROM TBLSTSABIT WHERE STOK_KODU=T1.STOK_KODU), " +
                            "[Sevk Sube]= (SELECT DBO.TRK(CARI_ISIM) FROM TBLCASABIT WHERE CARI_KOD=T1.STHAR_CARIKOD)," +
                            "[Sevk ADRES]=(SELECT DBO.TRK(CARI_ADRES) FROM TBLCASABIT WHERE CARI_KOD=T1.STHAR_CARIKOD), " +
                            "(SELECT  CASE WHEN  DBO.TRK(OLCU_BR3) LIKE 'KL' OR DBO.TRK(OLCU_BR3) LIKE 'KOLİ' OR DBO.TRK(OLCU_BR3) LIKE 'KOLI' OR DBO.TRK(OLCU_BR3) LIKE 'TNK' OR DBO.TRK(OLCU_BR3) LIKE 'TN'   THEN  PAYDA2/PAY2  ELSE PAYDA_1/PAY_1 END FROM TBLSTSABIT WHERE STOK_KODU=T1.STOK_KODU), " +
                            "[BARKOD3]=(SELECT BARKOD2 FROM TBLSTSABIT WHERE  STOK_KODU=T1.STOK_KODU)," +
                            "STRA_SIPKONT " +
                            " FROM TBLSTHAR T1 WITH(NOLOCK) " +
                            "WHERE FISNO+STHAR_ACIKLAMA  LIKE'" + logicalrefSql + "'  AND STHAR_FTIRSIP='3' " +
                            "AND INCKEYNO NOT IN(SELECT LINELOGREF FROM " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_MOBIL_YUKLEMELER WHERE TUR=4 AND FIRMANO LIKE'" + FormMenu.SirketNo + "'  AND YUKLEME_DURUM=0)  " +
                            "ORDER BY INCKEYNO";
                    }
                    // Irsaliye rows are written with TUR 4. Only the Netsis variant excludes lines
                    // already waiting under that value; the LG_ variant has no such check.
                    break;
                // ParcaliSevk reads from the SqlDatabaseName database, not
                // DepoOtomasyonSistemiSqlDatabase. It has no TicariProgramTuru test, so it always
                // joins EmanetSevk data to the LG_ item and account tables.
                case FormAracYukleme.tur.ParcaliSevk:
                    // Reads EmanetSevkDetaylari in the SqlDatabaseName database. The address,
                    // district and city come from the LG_ account card, matched by account code.
                    // Column 7 is the literal 'Emanet Sevki'. The quantity is Miktar*Carpan, so
                    // Miktar 2 and Carpan 6 give 12. Columns 15 to 17 are 0, which makes the
                    // warehouse "0" and the weight and volume 0. brmsira is 2 when Carpan > 1 and
                    // 1 otherwise. This fragment ends in a comma, so the parts appended next start
                    // without one.
                    str = "SELECT (SELECT No FROM " + FormMenu.SqlDatabaseName + ".DBO.EmanetSevk WHERE Id=SEVK.EmanetSevkId )," +
                        " (SELECT Tarih FROM " + FormMenu.SqlDatabaseName + ".DBO.EmanetSevk WHERE Id=SEVK.EmanetSevkId ), " +
                        " (SELECT CariKodu FROM " + FormMenu.SqlDatabaseName + ".DBO.EmanetSevk WHERE Id=SEVK.EmanetSevkId ), " +
                        " (SELECT CariAdi FROM " + FormMenu.SqlDatabaseName + ".DBO.EmanetSevk WHERE Id=SEVK.EmanetSevkId ), " +
                        "(SELECT ADDR1+ADDR2  from LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE=(SELECT CariKodu FROM " + FormMenu.SqlDatabaseName + ".DBO.EmanetSevk WHERE Id=SEVK.EmanetSevkId )),  " +
                        "(SELECT TOWN  from LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE=(SELECT CariKodu FROM " + FormMenu.SqlDatabaseName + ".DBO.EmanetSevk WHERE Id=SEVK.EmanetSevkId )),  " +
                        "(SELECT CITY  from LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE=(SELECT CariKodu FROM " + FormMenu.SqlDatabaseName + ".DBO.EmanetSevk WHERE Id=SEVK.EmanetSevkId )),  " +
                        "'Emanet Sevki'," +
                        "Id," +
                        "MalzemeKodu," +
                        "MalzemeAdi," +
                        "[BARKOD]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=SEVK.MalzemeLogref) LIKE " + birimSetiTersMalzemeOzelKodlari + " THEN (SELECT BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=SEVK.MalzemeLogref)) " +
                        " ELSE (SELECT BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=SEVK.MalzemeLogref)) END ," +
                        "[BARKOD2]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=SEVK.MalzemeLogref) LIKE " + birimSetiTersMalzemeOzelKodlari + " THEN (SELECT BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=SEVK.MalzemeLogref))  ELSE" +
                        " (SELECT BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=SEVK.MalzemeLogref)) END ," +
                        "(Miktar*Carpan)," +
                        "Carpan," +
                        "0,0,0, " +
                        "Miktar," +
                        "Birim," +
                        "[brmsira]=(CASE WHEN Carpan>1 then 2 else 1 end),";
                    // The flag test compares SEVK.MalzemeLogref with the ITEMS rows the filter
                    // selects, so the filter is the same LG_ predicate used elsewhere.
                    if (FormMenu.OtomatikOlarakYukleninceToplandiYapilacakUrunFiltre != "")
                    {
                        // Column 23 is Miktar×Carpan, multiplied by the line-2 factor for SPECODE
                        // matches, then multiplied by Carpan again. Example: a non-matching line
                        // with Miktar 2 and Carpan 6 gives 12 × 6 = 72, while its ADET in column
                        // 13 is 12.
                        str = str + "SEVK.MalzemeLogref,CASE WHEN SEVK.MalzemeLogref IN(SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE " + FormMenu.OtomatikOlarakYukleninceToplandiYapilacakUrunFiltre + ") THEN 1 ELSE 0 END ,  " +
                        "[toplananmiktar]=(SELECT  CASE WHEN (SELECT SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=SEVK.MalzemeLogref ) LIKE " + birimSetiTersMalzemeOzelKodlari + " THEN " +
                        " (SEVK.Miktar*SEVK.Carpan) * (SELECT TOP 1 CONVFACT1*CONVFACT2 " +
                        " FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=SEVK.MalzemeLogref) ELSE (SEVK.Miktar*SEVK.Carpan) END) " +
                        "* SEVK.Carpan, ";
                    }
                    else
                    {
                        // No filter: SEVK.MalzemeLogref fills column 21, and columns 22 and 23 are
                        // zero.
                        str += "SEVK.MalzemeLogref,0,0, ";
                    }
                    // Net weight is 0 and the ship-to columns are empty. The query ends at column
                    // 29, and EmanetSevkId is compared against the quoted value.
                    str += "[KalemTutarıDahil]=GenelTutar," +
                        "[Kalem Kg Net]=0.000," +
                        "[Sevk Sube]= ''," +
                        "[Sevk Adres]= ''," +
                        "[KOLIICI]= (CASE WHEN (SELECT SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=SEVK.MalzemeLogref  ) LIKE " + birimSetiTersMalzemeOzelKodlari + " THEN (SELECT TOP 1 CONVFACT1*CONVFACT2 FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=" + FormMenu.MalzemeLogoKoliBrmSira + " AND ITEMREF=SEVK.MalzemeLogref) ELSE  (SELECT TOP 1 CONVFACT1*CONVFACT2 FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=" + FormMenu.MalzemeLogoKoliBrmSira + " AND ITEMREF=SEVK.MalzemeLogref ) END), " +
                        "[BARKOD3]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=SEVK.MalzemeLogref ) LIKE " + birimSetiTersMalzemeOzelKodlari + " THEN (SELECT BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=3 AND ITEMREF=SEVK.MalzemeLogref ))  ELSE" +
                        " (SELECT BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=3 AND ITEMREF=SEVK.MalzemeLogref )) END  " +
                        " FROM " + FormMenu.SqlDatabaseName + ".DBO.EmanetSevkDetaylari  SEVK  WHERE EmanetSevkId ='" + logicalrefSql + "' ORDER BY Id";
                        
                    // ParcaliSevk rows are written with TUR 7 and an EMA-prefixed FIS_LOGREF, and
                    // no query in this method excludes lines under TUR 7.
                    break;
                // AmbarFisi reads slip lines through STFICHEREF, like the LG_ Irsaliye query, but
                // keeps the Fatura formulas for ADET, CARPAN and KOLIICI.
                case FormAracYukleme.tur.AmbarFisi:
                    // Only the LG_ program types have an AmbarFisi query. For any other
                    // TicariProgramTuru the else block below is empty and str stays empty.
                    if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
                    {
                        // Warehouse slip lines with TRCODE 25 and IOCODE 2. All 32 positions are
                        // filled, and lines waiting in TBL_MOBIL_YUKLEMELER with TUR 5 are
                        // skipped.
                        str = "select [İRSALİYE NO]=(SELECT TOP 1 FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE  WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF)," +
                            "[İRSALİYE TARİHİ]=(SELECT TOP 1 DATE_ FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF)," +
                            "[CARİ KODU]=(SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF )," +
                            "[CARİ İSMİ] =(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF )," +
                            "[ADRES]=(SELECT TOP 1 ADDR1+' '+ADDR2 FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF )," +
                            "[ILÇE]=(SELECT TOP 1 TOWN FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF )," +
                            "[IL]=(SELECT TOP 1 CITY FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF )," +
                            "[AÇIKLAMA]=(SELECT TOP 1 GENEXP1+' '+GENEXP2+' '+GENEXP3 FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF)," +
                            " LOGICALREF," +
                            "[MALZEME KODU]= (SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF)," +
                            "[MALZEME AÇIKLAMASI] = (SELECT TOP 1 NAME FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF)," +
                            "[BARKOD]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) LIKE " + birimSetiTersMalzemeOzelKodlari + "  THEN (SELECT BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)) " +
                            " ELSE (SELECT BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF)) END ," +
                            "[BARKOD2]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) LIKE " + birimSetiTersMalzemeOzelKodlari + " THEN (SELECT BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF))  ELSE" +
                              " (SELECT BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)) END ," +
                            "[ADET]=(SELECT  CASE WHEN (SELECT SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF  ) LIKE " + birimSetiTersMalzemeOzelKodlari + " THEN " +
                            " ((AMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))) * (SELECT TOP 1 CONVFACT1*CONVFACT2 " +
                            " FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=" + FormMenu.MalzemeLogoKoliBrmSira + " AND ITEMREF=T1.STOCKREF) ELSE ( (AMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))) END)," +
                            "[CARPAN]=(CASE WHEN (SELECT SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF  ) LIKE " + birimSetiTersMalzemeOzelKodlari + " THEN  (CASE WHEN UINFO1=1 THEN  (SELECT TOP 1 CONVFACT1*CONVFACT2 FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE 1 END)  ELSE (SELECT TOP 1 CONVFACT1*CONVFACT2 FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=(SELECT LINENR FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF =T1.UOMREF) AND ITEMREF=T1.STOCKREF)  END ) , " +
                            " SOURCEINDEX," +
                            "(SELECT  GROSSWEIGHT  FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE ITEMREF =T1.STOCKREF AND UNITLINEREF=T1.UOMREF)," +
                            "(SELECT  GROSSVOLUME   FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE ITEMREF =T1.STOCKREF AND UNITLINEREF=T1.UOMREF), " +
                            " AMOUNT," +
                            "(SELECT CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF =T1.UOMREF), " +
                            "(SELECT LINENR FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF =T1.UOMREF) ";
                        // Same ITEMS filter test as the other LG_ branches.
                        if (FormMenu.OtomatikOlarakYukleninceToplandiYapilacakUrunFiltre != "")
                        {
                            // Column 23 follows the Fatura formula, ADET times the factor of the
                            // line's own unit. Example: ADET 60 in a unit whose factor is 2 gives
                            // 120.
                            str = str + ",T1.STOCKREF,CASE WHEN T1.STOCKREF IN(SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE " + FormMenu.OtomatikOlarakYukleninceToplandiYapilacakUrunFiltre + ") THEN 1 ELSE 0 END ,  " +
                            "[toplananmiktar]=(SELECT  CASE WHEN (SELECT SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF  ) LIKE " + birimSetiTersMalzemeOzelKodlari + " THEN " +
                            " ((AMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))) * (SELECT TOP 1 CONVFACT1*CONVFACT2 " +
                            " FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=" + FormMenu.MalzemeLogoKoliBrmSira + " AND ITEMREF=T1.STOCKREF) ELSE ( (AMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))) END) " +
                            "*(SELECT TOP 1 CONVFACT1*CONVFACT2 FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=(SELECT LINENR FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF =T1.UOMREF) AND ITEMREF=T1.STOCKREF), ";
                        }
                        else
                        {
                            // No filter: item reference, flag 0 and collected quantity 0.
                            str += ",T1.STOCKREF,0,0, ";
                        }
                        str += "[KalemTutarıDahil]=(VATAMNT+VATMATRAH)," +
                            "[Kalem Kg Net]=(SELECT  WEIGHT  FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE ITEMREF =T1.STOCKREF AND UNITLINEREF=T1.UOMREF), " +
                            "[Sevk Sube]= ( CASE WHEN (select SHIPINFOREF from LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WHERE LOGICALREF=T1.STFICHEREF)=0 THEN '' ELSE (SELECT NAME FROM LG_" + FormMenu.SirketNo + "_SHIPINFO WHERE LOGICALREF=(select SHIPINFOREF from LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WHERE LOGICALREF=T1.STFICHEREF)) END ),"  +
                            "[Sevk Adres]= ( CASE WHEN (select SHIPINFOREF from LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WHERE LOGICALREF=T1.STFICHEREF)=0 THEN (SELECT TOP 1 ADDR1+' '+ADDR2+' '+TOWN+' '+CITY  FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ) ELSE (SELECT ADDR1+' '+ADDR2 +' '+TOWN+' '+CITY  FROM LG_" + FormMenu.SirketNo + "_SHIPINFO WHERE LOGICALREF=(select SHIPINFOREF from LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WHERE LOGICALREF=T1.STFICHEREF)) END ), " +
                            "[KOLIICI]= (CASE WHEN (SELECT SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF  ) LIKE " + birimSetiTersMalzemeOzelKodlari + "  THEN (SELECT TOP 1 CONVFACT1*CONVFACT2 FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE  (SELECT TOP 1 CONVFACT1*CONVFACT2 FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=" + FormMenu.MalzemeLogoKoliBrmSira + " AND ITEMREF=T1.STOCKREF) END), " +
                            "[BARKOD3]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) LIKE " + birimSetiTersMalzemeOzelKodlari + " THEN (SELECT BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=3 AND ITEMREF=T1.STOCKREF))  ELSE" +
                            " (SELECT BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=3 AND ITEMREF=T1.STOCKREF)) END , " +
                            "[NETSISSPATRA]=0 ," +
                            "[BELGENO]=(SELECT TOP 1 DOCODE FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF )" +
                            " FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE T1 WITH(NOLOCK) " +
                            "WHERE IOCODE=2 AND STFICHEREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WHERE  LOGICALREF LIKE'" + logicalrefSql + "' ) AND TRCODE=25 AND CANCELLED=0  AND LINETYPE NOT IN (2,4) " +
                            "AND LOGICALREF NOT IN(SELECT LINELOGREF FROM " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_MOBIL_YUKLEMELER WHERE TUR=5 AND FIRMANO LIKE'" + FormMenu.SirketNo + "'  AND YUKLEME_DURUM=0) " +
                            " ORDER BY STFICHELNNO";
                    }
                    else
                    {
                    }
                    // After the switch, str is the only input to the fill below; turu is used
                    // again only for the FIS_LOGREF prefix, the TUR value and the stock check.
                    break;
            }
            // Columns are read by index, so the names the SELECT gives them, including unnamed
            // ones, do not matter to the loop.
            DataTable dataTable = new DataTable();
            // Each returned row becomes one INSERT below, so an empty result writes nothing.
            Datatable_islem.data_tablo_doldur_sql_d_source_met(dataTable, str);
            // This is computed once before the loop, so every line of this document gets the same
            // YUKLEMESIRASI: one more than the rows now in dataGridViewYuklenen. With 3 rows, all
            // lines get 4.
            int count = this.dataGridViewYuklenen.Rows.Count + 1;
            // One pass per row. Each pass builds its own SqlCommand and runs it (or disposes it)
            // before the next row is read.
            for (int index = 0; index < dataTable.Rows.Count; ++index)
            {
                // These initial values are what a field keeps when its column is missing or fails
                // to convert: today's date; 1 for the multiplier, weight, volume, amount, unit
                // line and per-box fields; 0 or empty for the rest.
                string mid = "";
                // DateTime.Today has a midnight time, so a line whose date cannot be read is
                // stored with today's date and no time part.
                DateTime now = DateTime.Today;
                string mcari = "";
                string mcariad = "";
                string adres = "";
                string ilce = "";
                string mil = "";
                string aciklama = "";
                // A line reference that cannot be read is stored as LINELOGREF 0, and 0 is then
                // what the exclusion subqueries find for that row.
                int satirlogref = 0;
                string urunkod = "";
                string barkod1 = "";
                string urunad = "";
                string barkod2 = "";
                double miktar = 0.0;
                // Kept at 1 when column 14 is NULL, so in mode 0 MIKTAR equals ADET rather than 0.
                double carpan = 1.0;
                string ambar = "";
                // KALEMMIKTAR falls back to 1, not 0, when column 18 is missing or unreadable.
                double kalemmiktar = 1.0;
                double birimhacim = 1.0;
                // Gross weight also falls back to 1, not 0, when its column is NULL.
                double kalemkgbrut = 1.0;
                string kalembrm = "";
                // Unit line number 1 is the fallback; every query fills column 20.
                int kalembrmsira = 1;
                int urunlogref = 0;
                // 0 keeps the line uncollected unless column 22 converts to an integer. A text
                // such as "1.0" would make Convert.ToInt32 throw and keep 0.
                int toplamadurumu = 0;
                double toplananmiktar = 0.0;
                double kalemtutar = 0.0;
                double kalemkgnet = 0.0;
                string carisevksube = "";
                string carisevkadres = "";
                // KOLIICI stays 1 for the two queries that end at column 27.
                double koliici = 1.0;
                string barkod3 = "";
                // NETSIS_STRA_SIPKONT stays 0 for queries that end before column 30.
                int sipkont = 0;
                // Columns feed fields by position. Column 7
                // goes to ACIKLAMA, 8 to LINELOGREF, 9 to URUNKOD, 10 to URUNAD, 11 to BARKOD1 and
                // 12 to BARKOD2.
                mid = dataTable.Rows[index][0].ToString();
                // Column 2 is the account code: CLCARD CODE, STHAR_ACIKLAMA or EmanetSevk
                // CariKodu, depending on the branch.
                mcari = dataTable.Rows[index][2].ToString();
                // Column 3 is the account name: DEFINITION_, the TRK form of CARI_ISIM, or
                // CariAdi.
                mcariad = dataTable.Rows[index][3].ToString();
                // Some branches join ADDR1 and ADDR2 with a space and others without, so the
                // stored address text differs by document kind.
                adres = dataTable.Rows[index][4].ToString();
                ilce = dataTable.Rows[index][5].ToString();
                // Column 6 is the city, from CLCARD CITY or the TRK form of CARI_IL.
                mil = dataTable.Rows[index][6].ToString();
                // For ParcaliSevk this is always the literal 'Emanet Sevki'. The other kinds read
                // a header or TBLFATUIRS description.
                aciklama = dataTable.Rows[index][7].ToString();
                // The item code is also the key the Siparis stock lookup uses.
                urunkod = dataTable.Rows[index][9].ToString();
                urunad = dataTable.Rows[index][10].ToString();
                // A NULL barcode, for example when a unit line has no UNITBARCODE row, becomes an
                // empty string through DBNull's ToString.
                barkod1 = dataTable.Rows[index][11].ToString();
                barkod2 = dataTable.Rows[index][12].ToString();
                // Each conversion has its own try, so a NULL (read as an empty string) or
                // non-numeric value in one column leaves only that field at its default rather
                // than losing the row. Reading past the last column of a shorter query also throws
                // and is caught here, which is how the trailing columns fall back to their
                // defaults.
                try
                {
                    // Convert.ToDateTime parses the text that ToString produced, both in the
                    // current culture. A NULL date gives an empty string, which throws and keeps
                    // today's date.
                    now = Convert.ToDateTime(dataTable.Rows[index][1].ToString());
                }
                catch
                {
                }
                try
                {
                    // Column 8 is LOGICALREF, INCKEYNO or the EmanetSevkDetaylari Id. Text with a
                    // decimal part, or beyond the Int32 range, throws and leaves 0.
                    satirlogref = Convert.ToInt32(dataTable.Rows[index][8].ToString());
                }
                catch
                {
                }
                try
                {
                    miktar = Convert.ToDouble(dataTable.Rows[index][13].ToString());
                }
                catch
                {
                }
                try
                {
                    // With the default of 1, MIKTAR equals ADET when CARPAN is NULL.
                    carpan = Convert.ToDouble(dataTable.Rows[index][14].ToString());
                }
                catch
                {
                }
                // Column 15 is SOURCEINDEX, DEPO_KODU or the literal 0, read as text. It is also
                // the warehouse passed to the Siparis stock lookup.
                ambar = dataTable.Rows[index][15].ToString();
                try
                {
                    // Column 18 is AMOUNT, AMOUNT-SHIPPEDAMOUNT, STHAR_GCMIK or Miktar: the
                    // quantity in the line's own unit. It is stored as KALEMMIKTAR without the
                    // UINFO or CARPAN scaling that ADET gets.
                    kalemmiktar = Convert.ToDouble(dataTable.Rows[index][18].ToString());
                }
                catch
                {
                }
                try
                {
                    // This is the column 17 volume, which is multiplied by ADET into KALEMHACIM.
                    // Example: ADET 60 × 0.5 = 30. When the volume is NULL the default of 1 makes
                    // KALEMHACIM equal to ADET.
                    birimhacim = Convert.ToDouble(dataTable.Rows[index][17].ToString());
                }
                catch
                {
                }
                try
                {
                    // This is the column 16 gross weight. It is stored in KALEMKGBRUT as is, not
                    // multiplied by the quantity.
                    kalemkgbrut = Convert.ToDouble(dataTable.Rows[index][16].ToString());
                }
                catch
                {
                }
                // Every query here returns at least 28 columns, so this and the other unguarded
                // reads up to column 19 never run past the row.
                kalembrm = dataTable.Rows[index][19].ToString();
                try
                {
                    // Column 20 is the UNITSETL line number in the LG_ branches, a literal 1 in
                    // the Netsis ones, and brmsira for ParcaliSevk.
                    kalembrmsira = Convert.ToInt32(dataTable.Rows[index][20].ToString());
                }
                catch
                {
                }
                try
                {
                    // Column 21 is STOCKREF, MalzemeLogref or STOK_KODU, stored as URUNLOGREF.
                    urunlogref = Convert.ToInt32(dataTable.Rows[index][21].ToString());
                }
                catch
                {
                }
                try
                {
                    // Column 22 is the auto-collect flag, 1 or 0. It decides TOPLAMADURUMU, the
                    // collector fields and which collected quantity is stored.
                    toplamadurumu = Convert.ToInt32(dataTable.Rows[index][22].ToString());
                }
                catch
                {
                }
                try
                {
                    // Column 23 is read for every line, but the insert uses it only when the flag
                    // is not 1.
                    toplananmiktar = Convert.ToDouble(dataTable.Rows[index][23].ToString());
                }
                catch
                {
                }
                try
                {
                    // Column 24 is the line total including VAT: VATAMNT+VATMATRAH, the STHAR
                    // percentage formula, or GenelTutar.
                    kalemtutar = Convert.ToDouble(dataTable.Rows[index][24].ToString());
                }
                catch
                {
                }
                try
                {
                    // Column 25 is the unit net weight from ITMUNITA WEIGHT or BIRIM_AGIRLIK, or
                    // 0.000 for ParcaliSevk. Like the gross weight, it is not multiplied by the
                    // quantity.
                    kalemkgnet = Convert.ToDouble(dataTable.Rows[index][25].ToString());
                }
                catch
                {
                }
                try
                {
                    // Column 26 is the ship-to branch name. Every current query reaches column 27,
                    // so this try and the next one only matter if a query is shortened.
                    carisevksube = dataTable.Rows[index][26].ToString();
                }
                catch
                {
                }
                try
                {
                    // Column 27 is the ship-to address; in the Netsis Siparis and Irsaliye queries
                    // it is the TRK form of the account's CARI_ADRES.
                    carisevkadres = dataTable.Rows[index][27].ToString();
                }
                catch
                {
                }
                try
                {
                    // Column 28 is KOLIICI. The Netsis Fatura and LG_ Alimiade queries end at 27,
                    // so their lines keep 1.
                    koliici = Convert.ToDouble(dataTable.Rows[index][28].ToString());
                }
                catch
                {
                }
                try
                {
                    // Column 29 is the third barcode. The Netsis Siparis and Irsaliye queries fill
                    // it from TBLSTSABIT's BARKOD2.
                    barkod3 = dataTable.Rows[index][29].ToString();
                }
                catch
                {
                }
                try
                {
                    // Column 30 is STRA_SIPKONT in the Netsis Siparis and Irsaliye queries and the
                    // literal 0 in the LG_ Fatura, Siparis and AmbarFisi queries; the rest keep 0.
                    sipkont = Convert.ToInt32(dataTable.Rows[index][30].ToString());
                }
                catch
                {
                }
                // Declared here rather than with the other fields, but it follows the same
                // default-then-try pattern.
                string belgeno = "";
                try
                {
                    // Column 31 is DOCODE in the LG_ Fatura, Siparis and AmbarFisi queries and ''
                    // in the Netsis Siparis query. Every other query ends earlier, so the read
                    // throws and belgeno stays empty.
                    belgeno = dataTable.Rows[index][31].ToString();
                }
                catch
                {
                }
                // A new command is built for each row. Parameters bind by name, so the order of
                // the Add calls below does not matter, only that each one is present.
                SqlCommand sqlCommand = new SqlCommand();
                // The column list here and @P1 to @P47 pair up by position, so both must change
                // together.
                sqlCommand.CommandText = "INSERT INTO " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_MOBIL_YUKLEMELER " +
                    "(FIS_LOGREF,FISNO,TARIH,TUR,YUKLEME_DURUM,FIRMANO,CARIKOD,CARIAD,ADRES," +
                    "ILCE,IL,BOLGE,KG,TL,ACIKLAMA,LINELOGREF,URUNKOD,URUNAD,BARKOD1,BARKOD2,MIKTAR,CARPAN,YUKLEMEYEVERTARIHI,GENELDURUM,AMBAR,"+
                    "KALEMHACIM,KALEMKGBRUT,KALEMMIKTAR,KALEMBRM,KALEMBRMSIRA,URUNLOGREF,ARACAYUKLEME,TOPLAMADURUMU,TOPLAYANKULLANICI,TOPLAYANTERMINAL,FATURALAMADURUMU,"+
                    "YUKLEMEEMIRID,TOPLANANMIKTAR,KALEMKGNET,KALEMTUTAR,CARISEVKSUBE,CARISEVKADRES,KOLIICI,YUKLEMESIRASI,BARKOD3, NETSIS_STRA_SIPKONT ,BELGENO) ";
                // Every @P named here must be added before the command runs. SqlClient rejects a
                // parameterized command when a named parameter was never supplied.
                sqlCommand.CommandText += " VALUES(@P1,@P2,@P3,@P4,@P5,@P6,@P7,@P8,@P9,@P10,@P11,@P12,@P13,@P14,@P15,@P16," +
                    "@P17,@P18,@P19,@P20,@P21,@P22,@P23,@P24,@P25,@P26,@P27,@P28,@P29,@P30,@P31,@P32,@P33,@P34,@P35,@P36,@P37,@P38,@P39,@P40,@P41,@P42,@P43,@P44,@P45,@P46,@P47)";
                // The EMA prefix keeps EmanetSevk ids in FIS_LOGREF apart from LG_ or TBL
                // references with the same number.
                if (turu == FormAracYukleme.tur.ParcaliSevk)
                    sqlCommand.Parameters.Add("@P1", SqlDbType.VarChar).Value = (object)("EMA" + logicalref);
                else
                    sqlCommand.Parameters.Add("@P1", SqlDbType.VarChar).Value = (object)logicalref;
                // @P2 is column 0, the document number as text.
                sqlCommand.Parameters.Add("@P2", SqlDbType.VarChar).Value = (object)mid;
                // @P3 is the column 1 date, or today when it could not be read.
                sqlCommand.Parameters.Add("@P3", SqlDbType.DateTime).Value = (object)now;
                // These TUR values are the ones the exclusion subqueries compare with: 1 invoice,
                // 2 order, 5 warehouse slip.
                switch (turu)
                {
                    // Each case adds @P4 once. A turu outside these six would leave @P4 unadded,
                    // but it would already have produced an empty query above.
                    case FormAracYukleme.tur.Fatura:
                        sqlCommand.Parameters.Add("@P4", SqlDbType.SmallInt).Value = (object)1;
                        break;
                    case FormAracYukleme.tur.Siparis:
                        sqlCommand.Parameters.Add("@P4", SqlDbType.SmallInt).Value = (object)2;
                        break;
                    case FormAracYukleme.tur.Alimiade:
                        // Alimiade gets 3, a value that no exclusion subquery in this method
                        // compares with.
                        sqlCommand.Parameters.Add("@P4", SqlDbType.SmallInt).Value = (object)3;
                        break;
                    case FormAracYukleme.tur.Irsaliye:
                        // Irsaliye gets 4, the value the Netsis Irsaliye exclusion compares with.
                        sqlCommand.Parameters.Add("@P4", SqlDbType.SmallInt).Value = (object)4;
                        break;
                    case FormAracYukleme.tur.AmbarFisi:
                        sqlCommand.Parameters.Add("@P4", SqlDbType.SmallInt).Value = (object)5;
                        break;
                    case FormAracYukleme.tur.ParcaliSevk:
                        // ParcaliSevk gets 7, alongside the EMA-prefixed FIS_LOGREF set above.
                        sqlCommand.Parameters.Add("@P4", SqlDbType.SmallInt).Value = (object)7;
                        break;
                }
                // YUKLEME_DURUM 0 is the state the exclusion subqueries match, so rows written
                // here are skipped by later loads of the same document.
                sqlCommand.Parameters.Add("@P5", SqlDbType.SmallInt).Value = (object)0;
                // The firm number stored here is what the exclusion subqueries compare FIRMANO
                // with through LIKE.
                sqlCommand.Parameters.Add("@P6", SqlDbType.VarChar).Value = (object)FormMenu.SirketNo;
                sqlCommand.Parameters.Add("@P7", SqlDbType.VarChar).Value = (object)mcari;
                sqlCommand.Parameters.Add("@P8", SqlDbType.VarChar).Value = (object)mcariad;
                sqlCommand.Parameters.Add("@P9", SqlDbType.VarChar).Value = (object)adres;
                sqlCommand.Parameters.Add("@P10", SqlDbType.VarChar).Value = (object)ilce;
                sqlCommand.Parameters.Add("@P11", SqlDbType.VarChar).Value = (object)mil;
                // The region is taken from the combo box, so it is the same for every line.
                sqlCommand.Parameters.Add("@P12", SqlDbType.VarChar).Value = (object)this.comboBoxBolge.Text;
                // kg and tutar are the caller's arguments, sent as Decimal from double; the
                // column's precision and scale apply when the row is stored.
                sqlCommand.Parameters.Add("@P13", SqlDbType.Decimal).Value = (object)kg;
                sqlCommand.Parameters.Add("@P14", SqlDbType.Decimal).Value = (object)tutar;
                sqlCommand.Parameters.Add("@P15", SqlDbType.VarChar).Value = (object)aciklama;
                // LINELOGREF is the value the exclusion subqueries compare with the source line
                // reference on later loads.
                sqlCommand.Parameters.Add("@P16", SqlDbType.Int).Value = (object)satirlogref;
                sqlCommand.Parameters.Add("@P17", SqlDbType.VarChar).Value = (object)urunkod;
                sqlCommand.Parameters.Add("@P18", SqlDbType.VarChar).Value = (object)urunad;
                sqlCommand.Parameters.Add("@P19", SqlDbType.VarChar).Value = (object)barkod1;
                sqlCommand.Parameters.Add("@P20", SqlDbType.VarChar).Value = (object)barkod2;
                // Mode 0 stores ADET × CARPAN, so ADET 3 with CARPAN 12 gives 36; any other mode
                // stores 3.
                if (FormMenu.YuklemeSekli == 0)
                    sqlCommand.Parameters.Add("@P21", SqlDbType.Decimal).Value = (object)(miktar * carpan);
                else
                    sqlCommand.Parameters.Add("@P21", SqlDbType.Decimal).Value = (object)miktar;
                // CARPAN is stored in both YuklemeSekli modes, so mode-1 rows keep the factor next
                // to the unscaled quantity.
                sqlCommand.Parameters.Add("@P22", SqlDbType.Decimal).Value = (object)carpan;
                // YUKLEMEYEVERTARIHI is the time of this insert, taken per row, so the lines of
                // one document can differ slightly.
                sqlCommand.Parameters.Add("@P23", SqlDbType.DateTime).Value = (object)DateTime.Now;
                // GENELDURUM starts at 0 for every new row.
                sqlCommand.Parameters.Add("@P24", SqlDbType.SmallInt).Value = (object)0;
                sqlCommand.Parameters.Add("@P25", SqlDbType.VarChar).Value = (object)ambar;
                sqlCommand.Parameters.Add("@P26", SqlDbType.Decimal).Value = (object)(miktar * birimhacim);
                sqlCommand.Parameters.Add("@P27", SqlDbType.Decimal).Value = (object)kalemkgbrut;
                // KALEMMIKTAR is column 18 as read and does not depend on YuklemeSekli.
                sqlCommand.Parameters.Add("@P28", SqlDbType.Decimal).Value = (object)kalemmiktar;
                sqlCommand.Parameters.Add("@P29", SqlDbType.VarChar).Value = (object)kalembrm;
                // The unit line number from column 20, or 1 by default.
                sqlCommand.Parameters.Add("@P30", SqlDbType.Int).Value = (object)kalembrmsira;
                sqlCommand.Parameters.Add("@P31", SqlDbType.Int).Value = (object)urunlogref;
                // ARACAYUKLEME starts at 0 for every new row.
                sqlCommand.Parameters.Add("@P32", SqlDbType.TinyInt).Value = (object)0;
                sqlCommand.Parameters.Add("@P33", SqlDbType.TinyInt).Value = (object)toplamadurumu;
                // Lines flagged by the auto-collect filter are recorded as collected by "Oto".
                if (toplamadurumu == 1)
                {
                    // Flagged lines get the fixed user Oto and a fixed terminal text, so they
                    // count as collected without any terminal having handled them.
                    sqlCommand.Parameters.Add("@P34", SqlDbType.VarChar).Value = (object)"Oto";
                    sqlCommand.Parameters.Add("@P35", SqlDbType.VarChar).Value = (object)"Diğer Sistemden Yükleme";
                }
                else
                {
                    // Unflagged lines get NULL collector fields, sent as DBNull with a VarChar
                    // type.
                    sqlCommand.Parameters.Add("@P34", SqlDbType.VarChar).Value = (object)DBNull.Value;
                    sqlCommand.Parameters.Add("@P35", SqlDbType.VarChar).Value = (object)DBNull.Value;
                }
                // FATURALAMADURUMU 0 keeps new order rows inside the Siparis exclusion, which
                // matches only rows with FATURALAMADURUMU 0 and YUKLEME_DURUM 0.
                sqlCommand.Parameters.Add("@P36", SqlDbType.TinyInt).Value = (object)0;
                // Only modes 0 and 1 add @P37, and the INSERT names @P37, so the command needs
                // YuklemeSekli to be 0 or 1.
                if (FormMenu.YuklemeSekli == 0)
                    sqlCommand.Parameters.Add("@P37", SqlDbType.Int).Value = (object)0;
                else if (FormMenu.YuklemeSekli == 1)
                    sqlCommand.Parameters.Add("@P37", SqlDbType.Int).Value = (object)this.gelenemirid;
                // Flagged lines store the same value as MIKTAR as their collected quantity. Other
                // lines store column 23, which is 0 when no filter is set but is computed for
                // unflagged lines too when one is.
                if (toplamadurumu == 1)
                {
                    // Example: in mode 0 a flagged line with ADET 3 and CARPAN 12 records 36 as
                    // collected; in mode 1 it records 3.
                    if (FormMenu.YuklemeSekli == 0)
                        sqlCommand.Parameters.Add("@P38", SqlDbType.Decimal).Value = (object)(miktar * carpan);
                    else
                        sqlCommand.Parameters.Add("@P38", SqlDbType.Decimal).Value = (object)miktar;
                }
                else
                    sqlCommand.Parameters.Add("@P38", SqlDbType.Decimal).Value = (object)toplananmiktar;
                sqlCommand.Parameters.Add("@P39", SqlDbType.Decimal).Value = (object)kalemkgnet;
                sqlCommand.Parameters.Add("@P40", SqlDbType.Decimal).Value = (object)kalemtutar;
                sqlCommand.Parameters.Add("@P41", SqlDbType.VarChar).Value = (object)carisevksube;
                sqlCommand.Parameters.Add("@P42", SqlDbType.VarChar).Value = (object)carisevkadres;
                // KOLIICI is stored as read from column 28 and is not combined with the quantity.
                sqlCommand.Parameters.Add("@P43", SqlDbType.Decimal).Value = (object)koliici;
                sqlCommand.Parameters.Add("@P44", SqlDbType.Int).Value = (object)count;
                sqlCommand.Parameters.Add("@P45", SqlDbType.VarChar).Value = (object)barkod3;
                // sipkont is 0 unless column 30 supplied a STRA_SIPKONT value.
                sqlCommand.Parameters.Add("@P46", SqlDbType.Int).Value = (object)sipkont;
                // BELGENO is the column 31 document code, or empty for queries that end before it.
                sqlCommand.Parameters.Add("@P47", SqlDbType.VarChar).Value = (object)belgeno;
                // Only order lines are checked against stock.
                if (turu == FormAracYukleme.tur.Siparis)
                {
                    // With the switch off, every order line is inserted regardless of stock.
                    if (FormMenu.StoktaolamayanToplanmayacak)
                    {
                        double mstok = 0;
                        // The stock source follows the same program-type test the query used, so
                        // LG_ firms read the Logo report and the rest read the Netsis report.
                        if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
                        {
                            // Reads the main-unit stock of the item code in column 9 at the
                            // warehouse in column 15, from the helper's date for month 1 of the
                            // current year up to now.
                            mstok = SellaRix.logo_rapor.stok_getir_anabrm(urunkod, ambar, tarihsaatisle.belirli_tarihin_aybas_tarihi(1, DateTime.Today.Year), DateTime.Now, true);
                        }
                        else
                        {
                            // Uses the active user's NetsisSube with the same item and warehouse.
                            mstok = NetsisRaporlari.StokDurumuGetirMiktarAnaBrm(FormMenu.AktifKullanici.NetsisSube, ambar, DateTime.Now, true, urunkod);
                        }
                        // Any positive stock inserts the whole line, however much it asks for.
                        // Zero or negative stock drops the line without notice, and the loop moves
                        // on to the next row.
                        if (mstok > 0)
                        {
                            // The command is passed to the helper with true, as at every insert in
                            // this method.
                            sqlsorgularım.sqlkomutcalistir_komut_nesne(sqlCommand, true);
                        }
                        else
                            sqlCommand.Dispose();
                    }
                    else
                    {
                        // With the stock check off, each order line is inserted as soon as its
                        // parameters are filled.
                        sqlsorgularım.sqlkomutcalistir_komut_nesne(sqlCommand, true);
                    }
                }
                else
                    sqlsorgularım.sqlkomutcalistir_komut_nesne(sqlCommand, true);
            }
        }
    }
}
