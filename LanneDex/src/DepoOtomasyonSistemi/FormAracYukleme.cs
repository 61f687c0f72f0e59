/*
 * Builds and shows the list of documents that are not yet loaded, and totals their weight and
 * amount. The checked radio button picks one of six document kinds, and FormMenu.TicariProgramTuru
 * picks which set of tables the SQL reads: the LG_ tables when it is 1 or 2, and the TBL tables
 * otherwise. The date pickers, textBoxFiltre and checkedListBox1 are read while the query text is
 * built, so they must hold their final values before listeleYuklenmemisListe runs. The query fills
 * dataGridViewYuklenmemis with 14 columns. buttonSeciliYukle_Click later reads columns 2, 8, 9 and
 * 10 of the same grid and calls this method again to refresh it.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using System.Linq;
using System.Data.Entity;
using System.Data.SqlClient;

namespace LanneDex.DepoOtomasyonSistemi
{
    public partial class FormAracYukleme : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Each branch selects the same 14 columns in the same order: date, fiche number, a literal
        /// 0 in column 2, customer code, name, city, town, description, amount in column 8, kg in
        /// column 9, a key in column 10, shipping branch, shipping address and one extra text
        /// column. Column 9 starts at 0, and the loop below fills it once the grid is loaded.
        /// </summary>
        void listeleYuklenmemisListe()
        {
            // Stays empty when no branch assigns it. That happens when no radio button is checked,
            // or when the chosen kind has no query for the current program type (purchase return,
            // consignment and warehouse fiches outside types 1 and 2). The empty string is then
            // still passed to the grid fill.
            string yuklenmemisSiparisler = "";
            // Only the first checked radio button in this chain is used. The order matches the
            // chain in buttonSeciliYukle_Click, so both methods agree on the document kind.
            if (radioButtonFatura.Checked == true)
            {
                // Types 1 and 2 share one set of LG_ queries. Every other value goes to the
                // TBL-table queries in the else branch.
                if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
                {
                    // The customer columns come from correlated subqueries on the company's CLCARD
                    // table, matched by INV.CLIENTREF, so each column costs one lookup per row.
                    yuklenmemisSiparisler = "SELECT DATE_,FICHENO,0,(SELECT CODE from LG_" + FormMenu.SirketNo + "_CLCARD WHERE LOGICALREF=INV.CLIENTREF ),(SELECT DEFINITION_ from LG_" + FormMenu.SirketNo + "_CLCARD WHERE LOGICALREF=INV.CLIENTREF ),";
                    yuklenmemisSiparisler += "(SELECT CITY from LG_" + FormMenu.SirketNo + "_CLCARD WHERE LOGICALREF=INV.CLIENTREF ),(SELECT TOWN from LG_" + FormMenu.SirketNo + "_CLCARD WHERE LOGICALREF=INV.CLIENTREF ),GENEXP1+' '+GENEXP2+' '+GENEXP3+' '+GENEXP4, TRNET,0,LOGICALREF, ";
                    // A SHIPINFOREF of 0 means the invoice has no separate shipping record. The
                    // branch name is then blank, and the address below falls back to the customer
                    // card.
                    yuklenmemisSiparisler += "[Sevk Sube]= ( CASE WHEN   SHIPINFOREF=0 THEN '' ELSE (SELECT NAME FROM LG_" + FormMenu.SirketNo + "_SHIPINFO WHERE LOGICALREF=SHIPINFOREF) END ),";
                    // Both sides join ADDR1, ADDR2, TOWN and CITY with spaces. The CLCARD side
                    // takes TOP 1 so that the subquery returns at most one row.
                    yuklenmemisSiparisler += "[Sevk Adres]= ( CASE WHEN   SHIPINFOREF=0 THEN (SELECT TOP 1 ADDR1+' '+ADDR2+' '+TOWN+' '+CITY  FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=INV.CLIENTREF ) ELSE (SELECT ADDR1+' '+ADDR2 +' '+TOWN+' '+CITY  FROM LG_" + FormMenu.SirketNo + "_SHIPINFO WHERE LOGICALREF=SHIPINFOREF ) END ) ";
                    yuklenmemisSiparisler += ",'' ";
                    // The pickers' day, month and year are joined with dashes, and style 103 reads
                    // them in day-month-year order. For example, day 5 and month 3 give '5-3-'
                    // followed by the year. Only the date parts are used, so the time on the
                    // pickers does not affect the bounds.
                    yuklenmemisSiparisler += " FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE INV WHERE (INV.DATE_ >= CONVERT(dateTime, '" + dateTimePickerTarihbas.Value.Day.ToString() + "-" + dateTimePickerTarihbas.Value.Month.ToString() + "-" + dateTimePickerTarihbas.Value.Year.ToString() + "', 103)) AND (INV.DATE_ <= CONVERT(dateTime, '" + dateTimePickerTarihbit.Value.Day.ToString() + "-" + dateTimePickerTarihbit.Value.Month.ToString() + "-" + dateTimePickerTarihbit.Value.Year.ToString() + "', 103)) AND TRCODE=8 AND CANCELLED=0";
                    // An invoice stays in the list while at least one of its LINETYPE=0 lines has
                    // no TBL_MOBIL_YUKLEMELER row with TUR=1 for this company. A partly loaded
                    // invoice therefore still appears.
                    yuklenmemisSiparisler += " AND LOGICALREF IN (SELECT INVOICEREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE LINETYPE=0 AND LOGICALREF NOT IN(SELECT LINELOGREF FROM " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_MOBIL_YUKLEMELER WHERE TUR=1 AND FIRMANO LIKE'" + FormMenu.SirketNo + "') ) ";
                    // The SOURCEINDEX condition is added only for a non-empty warehouse list,
                    // since an empty IN() is not valid SQL. If Depolari is empty or null, invoices
                    // from every warehouse are shown.
                    if (FormMenu.AktifKullanici.Depolari!="" && FormMenu.AktifKullanici.Depolari != null)
                    {
                        yuklenmemisSiparisler += " AND SOURCEINDEX IN(" + FormMenu.AktifKullanici.Depolari + ")";
                    }
                    if (textBoxFiltre.Text != "")
                    {
                        // Doubling each single quote keeps a quote typed in the filter inside the
                        // LIKE literal. For example, O'K becomes O''K.
                        string filtre = textBoxFiltre.Text.Replace("'", "''");
                        // The filter matches customer code, name, city or town through CLCARD, or
                        // the fiche number directly, in each case as a substring.
                        yuklenmemisSiparisler += " AND (CLIENTREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE LIKE'%" + filtre + "%' OR DEFINITION_ LIKE'%" + filtre + "%'  OR CITY LIKE'%" + filtre + "%'  OR TOWN LIKE'%" + filtre + "%'   ) OR FICHENO LIKE '%" + filtre + "%'  )";
                    }
                }
                else
                {
                    // In these tables the customer is taken from ISNULL(INV.CARI_KOD2,
                    // INV.CARI_KODU), so a set CARI_KOD2 takes precedence. Column 3 still shows
                    // CARI_KODU itself.
                    yuklenmemisSiparisler = "SELECT TARIH,FATIRS_NO,0,CARI_KODU, (SELECT DBO.TRK(CARI_ISIM) from TBLCASABIT WHERE CARI_KOD=ISNULL(INV.CARI_KOD2,INV.CARI_KODU) ),";
                    yuklenmemisSiparisler += "(SELECT DBO.TRK(CARI_IL) from TBLCASABIT WHERE CARI_KOD=ISNULL(INV.CARI_KOD2,INV.CARI_KODU) ),";
                    yuklenmemisSiparisler += "(SELECT DBO.TRK(CARI_ILCE) from TBLCASABIT WHERE CARI_KOD=ISNULL(INV.CARI_KOD2,INV.CARI_KODU) ),";
                    yuklenmemisSiparisler += "ACIKLAMA, GENELTOPLAM";
                    // Column 10 holds FATIRS_NO+CARI_KODU as the row key. For example, fiche F1
                    // and code C1 give F1C1. The shipping name and address columns look up
                    // CARI_KOD2 only, so they come out null when it is not set.
                    yuklenmemisSiparisler += ",0,FATIRS_NO+CARI_KODU,(SELECT DBO.TRK(CARI_ISIM) from TBLCASABIT WHERE CARI_KOD=INV.CARI_KOD2),(SELECT DBO.TRK(CARI_ADRES) from TBLCASABIT WHERE CARI_KOD=INV.CARI_KOD2),PLA_KODU  FROM TBLFATUIRS INV ";
                    yuklenmemisSiparisler += "WHERE (INV.TARIH >= CONVERT(dateTime, '" + dateTimePickerTarihbas.Value.Day.ToString() + "-" + dateTimePickerTarihbas.Value.Month.ToString() + "-" + dateTimePickerTarihbas.Value.Year.ToString() + "', 103)) ";
                    yuklenmemisSiparisler += "AND (INV.TARIH <= CONVERT(dateTime, '" + dateTimePickerTarihbit.Value.Day.ToString() + "-" + dateTimePickerTarihbit.Value.Month.ToString() + "-" + dateTimePickerTarihbit.Value.Year.ToString() + "', 103)) ";
                    yuklenmemisSiparisler += "AND FTIRSIP='1' ";
                    yuklenmemisSiparisler += "AND SUBE_KODU IN(" + FormMenu.AktifKullanici.NetsisSube + ") ";
                    // Headers are matched to TBLSTHAR lines through the joined key
                    // FISNO+STHAR_ACIKLAMA. A header stays listed while at least one matching
                    // line's INCKEYNO has no TUR=1 loading row.
                    yuklenmemisSiparisler += "AND FATIRS_NO+CARI_KODU IN (SELECT FISNO+STHAR_ACIKLAMA FROM  TBLSTHAR WHERE INCKEYNO NOT IN(SELECT LINELOGREF FROM " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_MOBIL_YUKLEMELER WHERE TUR=1 AND FIRMANO LIKE'" + FormMenu.SirketNo + "') ) ";

                    // The province/district filter applies only while item 0 is unchecked. When
                    // item 0 is checked, the query has no location condition.
                    if (checkedListBox1.GetItemCheckState(0) == CheckState.Unchecked)
                    {
                        // Both helpers join the checked items with "','", so the outer quotes
                        // added below turn the result into an IN list. For example, items "A,B"
                        // and "C,D" give districts B','D and provinces A','C. If a helper returns
                        // null, the concatenation reads it as empty, which gives IN('').
                        string secilenilceler = checklistbox_icindekileri_stringe_donustur_bellikarakterdensonrasi(checkedListBox1, "','", ",");
                        string secilenil = checklistbox_icindekileri_stringe_donustur_bellikarakterekadar(checkedListBox1, "','", ",");

                        // Province and district are tested as two separate IN lists. A customer
                        // passes with any checked province together with any checked district,
                        // even when the two came from different items.
                        yuklenmemisSiparisler += " and  ISNULL(CARI_KOD2,CARI_KODU) IN (SELECT  CARI_KOD FROM TBLCASABIT WHERE   CARI_ILCE IN('" + secilenilceler + "') AND  CARI_IL IN('" + secilenil + "' ))  ";

                    }

                }
            }
            else if (radioButtonSiparis.Checked == true)
            {
                if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
                {
                    yuklenmemisSiparisler = "SELECT DATE_,FICHENO,0,(SELECT CODE from LG_" + FormMenu.SirketNo + "_CLCARD WHERE LOGICALREF=INV.CLIENTREF ),(SELECT DEFINITION_ from LG_" + FormMenu.SirketNo + "_CLCARD WHERE LOGICALREF=INV.CLIENTREF ),";
                    yuklenmemisSiparisler += "(SELECT CITY from LG_" + FormMenu.SirketNo + "_CLCARD WHERE LOGICALREF=INV.CLIENTREF ),(SELECT TOWN from LG_" + FormMenu.SirketNo + "_CLCARD WHERE LOGICALREF=INV.CLIENTREF ),GENEXP1+' '+GENEXP2+' '+GENEXP3+' '+GENEXP4, TRNET,0,LOGICALREF, ";
                    yuklenmemisSiparisler += "[Sevk Sube]= ( CASE WHEN   SHIPINFOREF=0 THEN '' ELSE (SELECT NAME FROM LG_" + FormMenu.SirketNo + "_SHIPINFO WHERE LOGICALREF=SHIPINFOREF) END ),";
                    yuklenmemisSiparisler += "[Sevk Adres]= ( CASE WHEN   SHIPINFOREF=0 THEN (SELECT TOP 1 ADDR1+' '+ADDR2+' '+TOWN+' '+CITY  FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=INV.CLIENTREF ) ELSE (SELECT ADDR1+' '+ADDR2 +' '+TOWN+' '+CITY  FROM LG_" + FormMenu.SirketNo + "_SHIPINFO WHERE LOGICALREF=SHIPINFOREF ) END ) ";
                    yuklenmemisSiparisler += ",'' ";
                    // Orders come from ORFICHE with TRCODE=1 and CANCELLED=0, using the same date
                    // bounds as invoices.
                    yuklenmemisSiparisler += " FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_ORFICHE INV WHERE (INV.DATE_ >= CONVERT(dateTime, '" + dateTimePickerTarihbas.Value.Day.ToString() + "-" + dateTimePickerTarihbas.Value.Month.ToString() + "-" + dateTimePickerTarihbas.Value.Year.ToString() + "', 103)) AND (INV.DATE_ <= CONVERT(dateTime, '" + dateTimePickerTarihbit.Value.Day.ToString() + "-" + dateTimePickerTarihbit.Value.Month.ToString() + "-" + dateTimePickerTarihbit.Value.Year.ToString() + "', 103)) AND TRCODE=1 AND CANCELLED=0";

                    if (FormMenu.AktifKullanici.Depolari != "" && FormMenu.AktifKullanici.Depolari != null)
                    {
                        yuklenmemisSiparisler += " AND SOURCEINDEX IN(" + FormMenu.AktifKullanici.Depolari + ")";
                    }

                    // An order is listed only when its STATUS equals
                    // FormMenu.LogoSiparisYuklemeDurumu and at least one of its lines still has
                    // AMOUNT greater than SHIPPEDAMOUNT.
                    yuklenmemisSiparisler += " AND STATUS=" + FormMenu.LogoSiparisYuklemeDurumu + " AND LOGICALREF IN (SELECT ORDFICHEREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_ORFLINE WHERE AMOUNT>SHIPPEDAMOUNT) ";
                    // Unlike invoices, an order drops out once any one of its ORFLINE lines has a
                    // TUR=2 loading row, even if other lines are still open.
                    yuklenmemisSiparisler += " AND LOGICALREF NOT IN (SELECT ORDFICHEREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_ORFLINE WHERE LOGICALREF IN(SELECT LINELOGREF FROM " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_MOBIL_YUKLEMELER WHERE TUR=2 AND FIRMANO LIKE'" + FormMenu.SirketNo + "') ) ";
                    if (textBoxFiltre.Text != "")
                    {
                        string filtre = textBoxFiltre.Text.Replace("'", "''");
                        yuklenmemisSiparisler += " AND (CLIENTREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE LIKE'%" + filtre + "%' OR DEFINITION_ LIKE'%" + filtre + "%'  OR CITY LIKE'%" + filtre + "%'  OR TOWN LIKE'%" + filtre + "%'   ) OR FICHENO LIKE '%" + filtre + "%' OR SPECODE LIKE '%" + filtre + "%'  )";
                    }
                    // ORDER BY has to be appended after every WHERE condition, so it comes after
                    // the optional filter.
                    yuklenmemisSiparisler += " ORDER BY DATE_,FICHENO";
                }
                else
                {
                    // Orders in this branch come from TBLSIPAMAS with FTIRSIP=6. The kg column is
                    // written as a decimal literal here, while the other branches use an integer
                    // 0.
                    yuklenmemisSiparisler = "SELECT TARIH,FATIRS_NO,0,(INV.CARI_KODU),(SELECT DBO.TRK(CARI_ISIM) from TBLCASABIT WHERE CARI_KOD=ISNULL(INV.CARI_KOD2,INV.CARI_KODU) ),";
                    yuklenmemisSiparisler += "(SELECT DBO.TRK(CARI_IL) from TBLCASABIT WHERE CARI_KOD=ISNULL(INV.CARI_KOD2,INV.CARI_KODU) ),";
                    yuklenmemisSiparisler += "(SELECT DBO.TRK(CARI_ILCE) from TBLCASABIT WHERE CARI_KOD=ISNULL(INV.CARI_KOD2,INV.CARI_KODU) ),";
                    yuklenmemisSiparisler += "ACIKLAMA, GENELTOPLAM,";
                    yuklenmemisSiparisler += " [kg]=0.0000000,";
                    yuklenmemisSiparisler += "FATIRS_NO+CARI_KODU,(SELECT DBO.TRK(CARI_ISIM) from TBLCASABIT WHERE CARI_KOD=INV.CARI_KOD2),(SELECT DBO.TRK(CARI_ADRES) from TBLCASABIT WHERE CARI_KOD=INV.CARI_KOD2),PLA_KODU  FROM TBLSIPAMAS INV WHERE (INV.TARIH >= CONVERT(dateTime, '" + dateTimePickerTarihbas.Value.Day.ToString() + "-" + dateTimePickerTarihbas.Value.Month.ToString() + "-" + dateTimePickerTarihbas.Value.Year.ToString() + "', 103)) AND (INV.TARIH <= CONVERT(dateTime, '" + dateTimePickerTarihbit.Value.Day.ToString() + "-" + dateTimePickerTarihbit.Value.Month.ToString() + "-" + dateTimePickerTarihbit.Value.Year.ToString() + "', 103)) AND FTIRSIP=6 ";
                    // This is the reverse of the invoice test: the order drops out once any
                    // TBLSIPATRA line with the same FISNO+STHAR_ACIKLAMA key has a TUR=2 loading
                    // row.
                    yuklenmemisSiparisler += " AND FATIRS_NO+CARI_KODU NOT IN (SELECT FISNO+STHAR_ACIKLAMA FROM TBLSIPATRA WHERE INCKEYNO IN(SELECT LINELOGREF FROM " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_MOBIL_YUKLEMELER WHERE TUR=2 AND FIRMANO LIKE'" + FormMenu.SirketNo + "') ) ";
                    yuklenmemisSiparisler += " AND SUBE_KODU IN(" + FormMenu.AktifKullanici.NetsisSube + ") ";
                    if (textBoxFiltre.Text != "")
                    {
                        string filtre = textBoxFiltre.Text.Replace("'", "''");
                        yuklenmemisSiparisler += " AND (INV.CARI_KODU IN (SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_KOD LIKE'%" + filtre + "%' OR CARI_ISIM LIKE'%" + filtre + "%'  OR CARI_IL LIKE'%" + filtre + "%'  OR CARI_ILCE LIKE'%" + filtre + "%'   ) OR FATIRS_NO LIKE '%" + filtre + "%'  ) ";
                    }
                    string secilenilceler = "";
                    string secilenil = "";
                    // This is the same location filter as for invoices, wrapped in extra
                    // parentheses. It comes after the text filter and before ORDER BY.
                    if (checkedListBox1.GetItemCheckState(0) == CheckState.Unchecked)
                    {
                        secilenilceler = checklistbox_icindekileri_stringe_donustur_bellikarakterdensonrasi(checkedListBox1, "','", ",");
                        secilenil = checklistbox_icindekileri_stringe_donustur_bellikarakterekadar(checkedListBox1, "','", ",");

                        yuklenmemisSiparisler += " and ( ISNULL(INV.CARI_KOD2,INV.CARI_KODU) IN (SELECT  CARI_KOD FROM TBLCASABIT WHERE   CARI_ILCE IN('" + secilenilceler + "') AND  CARI_IL IN('" + secilenil + "' )) ) ";

                    }
                    yuklenmemisSiparisler += " ORDER BY TARIH,FATIRS_NO";
                }

            }
            else if (radioButtonAlimIade.Checked == true)
            {
                if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
                {
                    yuklenmemisSiparisler = "SELECT DATE_,FICHENO,0,(SELECT CODE from LG_" + FormMenu.SirketNo + "_CLCARD WHERE LOGICALREF=INV.CLIENTREF ),(SELECT DEFINITION_ from LG_" + FormMenu.SirketNo + "_CLCARD WHERE LOGICALREF=INV.CLIENTREF ),";
                    yuklenmemisSiparisler += "(SELECT CITY from LG_" + FormMenu.SirketNo + "_CLCARD WHERE LOGICALREF=INV.CLIENTREF ),(SELECT TOWN from LG_" + FormMenu.SirketNo + "_CLCARD WHERE LOGICALREF=INV.CLIENTREF ),GENEXP1+' '+GENEXP2+' '+GENEXP3+' '+GENEXP4, ";
                    yuklenmemisSiparisler += "TRNET,0,LOGICALREF ,";
                    yuklenmemisSiparisler += "[Sevk Sube]= ( CASE WHEN   SHIPINFOREF=0 THEN '' ELSE (SELECT NAME FROM LG_" + FormMenu.SirketNo + "_SHIPINFO WHERE LOGICALREF=SHIPINFOREF) END ),";
                    yuklenmemisSiparisler += "[Sevk Adres]= ( CASE WHEN   SHIPINFOREF=0 THEN (SELECT TOP 1 ADDR1+' '+ADDR2+' '+TOWN+' '+CITY  FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=INV.CLIENTREF ) ELSE (SELECT ADDR1+' '+ADDR2 +' '+TOWN+' '+CITY  FROM LG_" + FormMenu.SirketNo + "_SHIPINFO WHERE LOGICALREF=SHIPINFOREF ) END ) ";
                    yuklenmemisSiparisler += ",'' ";
                    // Purchase returns read the INVOICE table with TRCODE=6. They have no text
                    // filter or location filter.
                    yuklenmemisSiparisler += "  FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE INV  ";

                    yuklenmemisSiparisler += " WHERE (INV.DATE_ >= CONVERT(dateTime, '" + dateTimePickerTarihbas.Value.Day.ToString() + "-" + dateTimePickerTarihbas.Value.Month.ToString() + "-" + dateTimePickerTarihbas.Value.Year.ToString() + "', 103))  ";
                    yuklenmemisSiparisler += " AND (INV.DATE_ <= CONVERT(dateTime, '" + dateTimePickerTarihbit.Value.Day.ToString() + "-" + dateTimePickerTarihbit.Value.Month.ToString() + "-" + dateTimePickerTarihbit.Value.Year.ToString() + "', 103)) AND TRCODE=6 AND CANCELLED=0 ";
                    // Purchase returns are excluded at header level, by LOGICALREF against
                    // FIS_LOGREF rows with TUR=3, rather than line by line. ORDER BY ends this
                    // string, so nothing can be appended after it.
                    yuklenmemisSiparisler += "AND LOGICALREF NOT IN (SELECT FIS_LOGREF FROM " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_MOBIL_YUKLEMELER WHERE TUR=3 AND FIRMANO LIKE'" + FormMenu.SirketNo + "') ORDER BY DATE_,FICHENO";
                }

            }

            else if (radioButtonSatisIrsaliye.Checked == true)
            {

                if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
                {
                    yuklenmemisSiparisler = "SELECT DATE_,FICHENO,0,(SELECT CODE from LG_" + FormMenu.SirketNo + "_CLCARD WHERE LOGICALREF=INV.CLIENTREF ),(SELECT DEFINITION_ from LG_" + FormMenu.SirketNo + "_CLCARD WHERE LOGICALREF=INV.CLIENTREF ),";
                    yuklenmemisSiparisler += "(SELECT CITY from LG_" + FormMenu.SirketNo + "_CLCARD WHERE LOGICALREF=INV.CLIENTREF ),(SELECT TOWN from LG_" + FormMenu.SirketNo + "_CLCARD WHERE LOGICALREF=INV.CLIENTREF ),GENEXP1+' '+GENEXP2+' '+GENEXP3+' '+GENEXP4, TRNET,0,LOGICALREF, ";
                    yuklenmemisSiparisler += "[Sevk Sube]= ( CASE WHEN   SHIPINFOREF=0 THEN '' ELSE (SELECT NAME FROM LG_" + FormMenu.SirketNo + "_SHIPINFO WHERE LOGICALREF=SHIPINFOREF) END ),";
                    yuklenmemisSiparisler += "[Sevk Adres]= ( CASE WHEN   SHIPINFOREF=0 THEN (SELECT TOP 1 ADDR1+' '+ADDR2+' '+TOWN+' '+CITY  FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=INV.CLIENTREF ) ELSE (SELECT ADDR1+' '+ADDR2 +' '+TOWN+' '+CITY  FROM LG_" + FormMenu.SirketNo + "_SHIPINFO WHERE LOGICALREF=SHIPINFOREF ) END ) ";
                    yuklenmemisSiparisler += ",'' ";
                    // Sales dispatches read STFICHE with TRCODE=8. The next line excludes them by
                    // header through FIS_LOGREF rows with TUR=4.
                    yuklenmemisSiparisler += "  FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE INV WHERE (INV.DATE_ >= CONVERT(dateTime, '" + dateTimePickerTarihbas.Value.Day.ToString() + "-" + dateTimePickerTarihbas.Value.Month.ToString() + "-" + dateTimePickerTarihbas.Value.Year.ToString() + "', 103)) AND (INV.DATE_ <= CONVERT(dateTime, '" + dateTimePickerTarihbit.Value.Day.ToString() + "-" + dateTimePickerTarihbit.Value.Month.ToString() + "-" + dateTimePickerTarihbit.Value.Year.ToString() + "', 103)) AND TRCODE=8 AND CANCELLED=0";
                    yuklenmemisSiparisler += "AND LOGICALREF NOT IN (SELECT FIS_LOGREF FROM " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_MOBIL_YUKLEMELER WHERE TUR=4 AND FIRMANO LIKE'" + FormMenu.SirketNo + "') ORDER BY DATE_,FICHENO";
                }
                else
                {
                    yuklenmemisSiparisler = "SELECT TARIH,FATIRS_NO,0,CARI_KODU, (SELECT DBO.TRK(CARI_ISIM) from TBLCASABIT WHERE CARI_KOD=ISNULL(INV.CARI_KOD2,INV.CARI_KODU) ),";
                    yuklenmemisSiparisler += "(SELECT DBO.TRK(CARI_IL) from TBLCASABIT WHERE CARI_KOD=ISNULL(INV.CARI_KOD2,INV.CARI_KODU) ),";
                    yuklenmemisSiparisler += "(SELECT DBO.TRK(CARI_ILCE) from TBLCASABIT WHERE CARI_KOD=ISNULL(INV.CARI_KOD2,INV.CARI_KODU) ),";
                    yuklenmemisSiparisler += "ACIKLAMA, GENELTOPLAM";
                    yuklenmemisSiparisler += ",0,FATIRS_NO+CARI_KODU,(SELECT DBO.TRK(CARI_ISIM) from TBLCASABIT WHERE CARI_KOD=INV.CARI_KOD2),(SELECT DBO.TRK(CARI_ADRES) from TBLCASABIT WHERE CARI_KOD=INV.CARI_KOD2),PLA_KODU  FROM TBLFATUIRS INV ";
                    yuklenmemisSiparisler += "WHERE (INV.TARIH >= CONVERT(dateTime, '" + dateTimePickerTarihbas.Value.Day.ToString() + "-" + dateTimePickerTarihbas.Value.Month.ToString() + "-" + dateTimePickerTarihbas.Value.Year.ToString() + "', 103)) ";
                    yuklenmemisSiparisler += "AND (INV.TARIH <= CONVERT(dateTime, '" + dateTimePickerTarihbit.Value.Day.ToString() + "-" + dateTimePickerTarihbit.Value.Month.ToString() + "-" + dateTimePickerTarihbit.Value.Year.ToString() + "', 103)) ";
                    yuklenmemisSiparisler += "AND FTIRSIP=3 ";
                    yuklenmemisSiparisler += "AND SUBE_KODU IN(" + FormMenu.AktifKullanici.NetsisSube + ") ";
                    yuklenmemisSiparisler += "AND FATIRS_NO+CARI_KODU IN (SELECT FISNO+STHAR_ACIKLAMA FROM  TBLSTHAR WHERE INCKEYNO NOT IN(SELECT LINELOGREF FROM " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_MOBIL_YUKLEMELER WHERE TUR=4 AND FIRMANO LIKE'" + FormMenu.SirketNo + "') ) ";

                    if (checkedListBox1.GetItemCheckState(0) == CheckState.Unchecked)
                    {
                        string secilenilceler = checklistbox_icindekileri_stringe_donustur_bellikarakterdensonrasi(checkedListBox1, "','", ",");
                        string secilenil = checklistbox_icindekileri_stringe_donustur_bellikarakterekadar(checkedListBox1, "','", ",");

                        yuklenmemisSiparisler += " and  ISNULL(CARI_KOD2,CARI_KODU) IN (SELECT  CARI_KOD FROM TBLCASABIT WHERE   CARI_ILCE IN('" + secilenilceler + "') AND  CARI_IL IN('" + secilenil + "' ))  ";

                    }
                }
            }
            else if (radioButtonEmanet.Checked==true)
            {
                if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
                {

                    // Consignment dispatches come from the EmanetSevk table in the
                    // FormMenu.SqlDatabaseName database. City and town are looked up in CLCARD by
                    // customer code rather than by reference. Id fills the key column, and the
                    // amount and kg columns are fixed at 0.
                    yuklenmemisSiparisler = "SELECT Tarih,No,0,CariKodu,CariAdi,(SELECT CITY from LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE=SEVK.CariKodu ),  ";
                    yuklenmemisSiparisler += "(SELECT TOWN from LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE=SEVK.CariKodu  ),'',0,0,Id,'','','' ";
                    yuklenmemisSiparisler += " FROM " + FormMenu.SqlDatabaseName + ".DBO.EmanetSevk  SEVK ";
                    yuklenmemisSiparisler += " WHERE (SEVK.Tarih >= CONVERT(dateTime, '" + dateTimePickerTarihbas.Value.Day.ToString() + "-" + dateTimePickerTarihbas.Value.Month.ToString() + "-" + dateTimePickerTarihbas.Value.Year.ToString() + "', 103)) AND (SEVK.Tarih <= CONVERT(dateTime, '" + dateTimePickerTarihbit.Value.Day.ToString() + "-" + dateTimePickerTarihbit.Value.Month.ToString() + "-" + dateTimePickerTarihbit.Value.Year.ToString() + "', 103)) ";
                    // Stored FIS_LOGREF values carry 'EMA' around the Id. REPLACE removes it
                    // before the comparison, so a stored EMA12 excludes the row with Id 12.
                    yuklenmemisSiparisler += "AND Id NOT IN (SELECT  REPLACE(FIS_LOGREF,'EMA','') FROM " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_MOBIL_YUKLEMELER WHERE TUR=7 AND FIRMANO LIKE'" + FormMenu.SirketNo + "')";
                }
            }
            else if (radioButtonAmbarFisi.Checked == true)
            {
                if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
                {
                    // Warehouse fiches have no customer. Column 3 is a fixed label, and the name
                    // column joins that label with the first two description fields, while city
                    // and town stay blank.
                    yuklenmemisSiparisler = "SELECT DATE_,FICHENO,0,'Ambar Fişi','Ambar Fişi '+GENEXP1+' '+GENEXP2  ,";
                    yuklenmemisSiparisler += "'','',GENEXP1+' '+GENEXP2+' '+GENEXP3+' '+GENEXP4, TRNET,0,LOGICALREF, ";
                    yuklenmemisSiparisler += "[Sevk Sube]= '',";
                    yuklenmemisSiparisler += "[Sevk Adres]= '' ";
                    yuklenmemisSiparisler += ",'' ";
                    yuklenmemisSiparisler += " FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE INV WHERE (INV.DATE_ >= CONVERT(dateTime, '" + dateTimePickerTarihbas.Value.Day.ToString() + "-" + dateTimePickerTarihbas.Value.Month.ToString() + "-" + dateTimePickerTarihbas.Value.Year.ToString() + "', 103)) AND (INV.DATE_ <= CONVERT(dateTime, '" + dateTimePickerTarihbit.Value.Day.ToString() + "-" + dateTimePickerTarihbit.Value.Month.ToString() + "-" + dateTimePickerTarihbit.Value.Year.ToString() + "', 103)) AND TRCODE=25 AND CANCELLED=0";
                    // A warehouse fiche drops out once any of its LINETYPE=0 STLINE lines has a
                    // TUR=5 loading row. The closing parenthesis for this subquery is added on the
                    // next statement.
                    yuklenmemisSiparisler += " AND LOGICALREF NOT IN (SELECT STFICHEREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE LINETYPE=0 AND  LOGICALREF IN(SELECT LINELOGREF FROM " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_MOBIL_YUKLEMELER WHERE TUR=5 AND FIRMANO LIKE'" + FormMenu.SirketNo + "')  ";

                    // Closes the NOT IN opened above. The optional filter has to follow it, or it
                    // would land inside the subquery.
                    yuklenmemisSiparisler += " ) ";
                
                    if (textBoxFiltre.Text != "")
                    {
                        string filtre = textBoxFiltre.Text.Replace("'", "''");
                        yuklenmemisSiparisler += " AND (CLIENTREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE LIKE'%" + filtre + "%' OR DEFINITION_ LIKE'%" + filtre + "%'  OR CITY LIKE'%" + filtre + "%'  OR TOWN LIKE'%" + filtre + "%'   ) OR FICHENO LIKE '%" + filtre + "%'  )";
                    }
                }
                else
                {

                    //Netsis ambar fişi yok
                }
            }



            // Every branch selects exactly 14 columns, which matches the 14 passed here. Adding or
            // removing a selected column in any branch breaks the column positions that the loop
            // below and buttonSeciliYukle_Click read.
            Kutuphanem.datagridislem.datagriddoldur2_sql_manual_liste_met(dataGridViewYuklenmemis, yuklenmemisSiparisler, 14);

            double yuklenmemisToplamKG = 0;
            double yuklenmemistoplamTL = 0;

            // Fills column 9 with each row's weight and sums columns 9 and 8. This runs row by row
            // after the grid is loaded, so each row makes one extra call for its weight.
            for (int i = 0; i < dataGridViewYuklenmemis.Rows.Count; i++)
            {

                // Rows whose fiche-number cell is null are skipped entirely, so they add nothing
                // to either total.
                if (dataGridViewYuklenmemis.Rows[i].Cells[1].Value != null)
                {
                    string fisno = "";
                    fisno = dataGridViewYuklenmemis.Rows[i].Cells[1].Value.ToString();
                    string kodu = "";
                    kodu = dataGridViewYuklenmemis.Rows[i].Cells[3].Value.ToString();
                    // In these branches, consignment and warehouse-fiche rows keep the 0 that the
                    // query put in column 9, because only four kinds call a weight method.
                    if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
                    {


                        if (radioButtonFatura.Checked == true)
                        {
                            // The code passed is the same TRCODE the invoice query filtered on
                            // ("8"). The purchase-return and dispatch calls below follow the same
                            // pattern with "6" and "8", and orders use "1".
                            dataGridViewYuklenmemis.Rows[i].Cells[9].Value = SellaRix.logo_rapor.FaturaToplamKgGetir(FormMenu.SirketNo, FormMenu.BolumNo, fisno, "8");

                        }
                        else if (radioButtonSiparis.Checked == true)
                        {
                            dataGridViewYuklenmemis.Rows[i].Cells[9].Value = SellaRix.logo_rapor.SiparisToplamKgGetir(FormMenu.SirketNo, FormMenu.BolumNo, fisno, "1");

                        }
                        else if (radioButtonAlimIade.Checked == true)
                        {
                            dataGridViewYuklenmemis.Rows[i].Cells[9].Value = SellaRix.logo_rapor.FaturaToplamKgGetir(FormMenu.SirketNo, FormMenu.BolumNo, fisno, "6");

                        }
                        else if (radioButtonSatisIrsaliye.Checked == true)
                        {
                            dataGridViewYuklenmemis.Rows[i].Cells[9].Value = SellaRix.logo_rapor.IrsaliyeToplamKgGetir(FormMenu.SirketNo, FormMenu.BolumNo, fisno, "8");

                        }
                    }
                    else
                    {
                        // In this branch, only orders get a real weight. Invoices, purchase
                        // returns and dispatches are set to 0 and add nothing to the kg total.
                        if (radioButtonFatura.Checked == true)
                        {
                            dataGridViewYuklenmemis.Rows[i].Cells[9].Value = 0;

                        }
                        else if (radioButtonSiparis.Checked == true)
                        {
                            // This uses the fiche number and column 3's customer code together,
                            // matching the joined key that these queries use.
                            dataGridViewYuklenmemis.Rows[i].Cells[9].Value = Netsis_Kutuphanesi.NetsisRaporlari.SiparisKgBul(fisno, kodu);

                        }
                        else if (radioButtonAlimIade.Checked == true)
                        {
                            dataGridViewYuklenmemis.Rows[i].Cells[9].Value = 0;

                        }
                        else if (radioButtonSatisIrsaliye.Checked == true)
                        {
                            dataGridViewYuklenmemis.Rows[i].Cells[9].Value = 0;

                        }


                    }

                    // A cell that cannot be converted adds nothing to the total instead of
                    // stopping the loop. Conversion uses the current culture. For example, rows
                    // with 10.5 and 4 kg total 14.5.
                    try
                    {
                        yuklenmemisToplamKG += Convert.ToDouble(dataGridViewYuklenmemis.Rows[i].Cells[9].Value.ToString());
                    }
                    catch
                    {


                    }
                    // The amount in column 8 is summed the same way, and non-numeric cells are
                    // ignored.
                    try
                    {
                        yuklenmemistoplamTL += Convert.ToDouble(dataGridViewYuklenmemis.Rows[i].Cells[8].Value.ToString());
                    }
                    catch
                    {

                    }
                }
            }
            // Both totals are written as plain double text and are recalculated from zero on each
            // call.
            currencyBoxYuklenmemisToplamKg.Text = yuklenmemisToplamKG.ToString();
            currencyBoxYuklenmemisToplamTl.Text = yuklenmemistoplamTL.ToString();
        }

        /// <summary>
        /// Works like the text-after helper, but keeps each checked item's text up to the given
        /// character. For example, "A,B" with "," gives A. The items are joined with the separator
        /// and the first separator is removed.
        /// </summary>
        public static string checklistbox_icindekileri_stringe_donustur_bellikarakterekadar(CheckedListBox checklist, String ayrac, String ic_karakter)
        {
            try
            {
                string icerik = "";
                int azaltacagimiz_deger = 0;

                for (int i = 0; i < checklist.CheckedItems.Count; i++)
                {


                    // Convert.ToChar throws unless ic_karakter is exactly one character, in which
                    // case the method returns null.
                    icerik += ayrac + Netsis_Kutuphanesi.NetsisUtility.TurkceToNetsis(Kutuphanem.stringislem.karekterekadar(checklist.CheckedItems[i].ToString(), Convert.ToChar(ic_karakter)));



                }
                azaltacagimiz_deger = ayrac.Length;

                // Removes the separator added before the first item, so "','A','C" becomes A','C.
                // With nothing checked, Substring throws on the empty string and the method
                // returns null.
                return icerik.Substring(azaltacagimiz_deger);


            }
            catch
            {
                return null;
            }


        }


    }
}
