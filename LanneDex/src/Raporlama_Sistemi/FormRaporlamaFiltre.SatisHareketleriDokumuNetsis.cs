/*
 * Builds and shows a sales and purchase movement report from the Netsis tables. The method first
 * reads filter values from vGridControl1 and the checked combo editors, turning each into a plain
 * string or a quoted SQL list. It then assembles one grouped SELECT that joins stock movement
 * lines (TBLSTHAR) with document headers (TBLFATUIRS), signs and sums the amounts, and adds only
 * the filters the user filled in. The result is loaded into dtable1 and copied row by row, by
 * column position, into table1, which has 55 columns and also holds derived unit prices, weights
 * and a price check. table1 is then handed to a FormRaporlamaRaporGoster window, together with
 * GelenRaporTuru.
 */
#pragma warning disable 1591

using System;
using System.Data;
using System.Windows.Forms;

namespace LanneDex.Raporlama_Sistemi
{
    partial class FormRaporlamaFiltre
    {
        /// <summary>
        /// Runs on the current filter state of the form and opens a new report window; nothing is
        /// returned. Each filter left blank is dropped from the WHERE clause rather than matched
        /// against an empty value.
        /// </summary>
        private void SatisHareketleriDokumuRaporlaNetsis()
        {
            // The material code range comes from two cells of the same grid row: cell 0 holds the
            // start code and cell 1 the end code.
            string baslangicmalzkod = "";
            string bitismalzkod = "";
            // An empty cell gives null from GetCellValue, so ToString throws and the catch leaves
            // the variable as "". The later "!= \"\"" checks then skip that filter.
            try
            {
                baslangicmalzkod = vGridControl1.GetCellValue(rowMalzemeKodAraligi, 0, 0).ToString();
            }
            catch
            {
            }
            try
            {
                bitismalzkod = vGridControl1.GetCellValue(rowMalzemeKodAraligi, 0, 1).ToString();
            }
            catch
            {
            }
            // Each of the five special code rows and the group row holds one value, later matched
            // with LIKE against KOD_1 to KOD_5 and GRUP_KODU on the stock card.
            string malzemeozelkodu = "";
            try
            {
                malzemeozelkodu = vGridControl1.GetCellValue(rowMalzemeOzelKodu, 0).ToString();
            }
            catch
            {
            }
            string malzemeozelkodu2 = "";
            try
            {
                malzemeozelkodu2 = vGridControl1.GetCellValue(rowMalzemeOzelkod2, 0).ToString();
            }
            catch
            {
            }
            string malzemeozelkodu3 = "";
            try
            {
                malzemeozelkodu3 = vGridControl1.GetCellValue(rowMalzemeOzelKod3, 0).ToString();
            }
            catch
            {
            }
            string malzemeozelkodu4 = "";
            try
            {
                malzemeozelkodu4 = vGridControl1.GetCellValue(rowMalzemeOzelKod4, 0).ToString();
            }
            catch
            {
            }
            string malzemeozelkodu5 = "";
            try
            {
                malzemeozelkodu5 = vGridControl1.GetCellValue(rowMalzemeOzelKod5, 0).ToString();
            }
            catch { }
            // Material group works like the special codes: a blank cell leaves the string empty
            // and no group filter is added.
            string malzemegrubu = "";
            try
            {
                malzemegrubu = vGridControl1.GetCellValue(rowMalzemeGrubu, 0).ToString();
            }
            catch
            {
            }
            // Builds a list of quoted lock flags for the SQL IN clause from the checked items.
            // Item value "0" maps to 'H' and "1" maps to 'E'; other values add nothing. Checking
            // both items gives 'H','E'.
            string malzemedurumu = "";
            // The row editor must be a RepositoryItemCheckedComboBoxEdit. Otherwise the as cast
            // yields null and the loop below throws.
            DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit comboMalzemeDurumu = rowMalzemeDurumu.Properties.RowEdit as DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit;
            for (int i = 0; i < comboMalzemeDurumu.Items.Count; i++)
            {
                if (comboMalzemeDurumu.Items[i].CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    // The first accepted item starts the list without a leading comma, and later
                    // items are appended with one. An item whose value is neither "0" nor "1"
                    // leaves the string empty, so the next accepted item still starts the list.
                    if (malzemedurumu == "")
                    {
                        if (comboMalzemeDurumu.Items[i].Value.ToString() == "0")
                        {
                            malzemedurumu = "'H'";
                        }
                        else if (comboMalzemeDurumu.Items[i].Value.ToString() == "1")
                        {
                            malzemedurumu = "'E'";
                        }
                    }
                    else
                    {
                        if (comboMalzemeDurumu.Items[i].Value.ToString() == "0")
                        {
                            malzemedurumu += ",'H'";
                        }
                        else if (comboMalzemeDurumu.Items[i].Value.ToString() == "1")
                        {
                            malzemedurumu += ",'E'";
                        }
                    }
                }
            }
            // Collects the checked warehouse codes into a quoted, comma-separated list for
            // DEPO_KODU IN (...). With items 1 and 3 checked, the result after the closing quote
            // is '1','3'.
            string ambarkodu = "";
            DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit comboAmbarlar = rowAmbarlar.Properties.RowEdit as DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit;
            for (int i = 0; i < comboAmbarlar.Items.Count; i++)
            {
                if (comboAmbarlar.Items[i].CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    if (ambarkodu == "")
                    {
                        // Single quotes inside a value are doubled, so a value containing an
                        // apostrophe stays inside its SQL string literal.
                        ambarkodu = "'" + comboAmbarlar.Items[i].Value.ToString().Replace("'", "''");
                    }
                    else
                    {
                        ambarkodu = ambarkodu + "','" + comboAmbarlar.Items[i].Value.ToString().Replace("'", "''");
                    }
                }
            }
            // The closing quote is always appended. When nothing is checked the string is just one
            // quote character, and the filter at the warehouse step tests for exactly that.
            ambarkodu = ambarkodu + "'";

            // Customer and salesperson ranges use the same two-cell layout as the material range:
            // cell 0 is the start and cell 1 is the end.
            string baslangiccari = "";
            string bitiscari = "";
            string baslangicplasiyer = "";
            string bitisplasiyer = "";
            try
            {
                baslangiccari = vGridControl1.GetCellValue(rowCariHesap, 0, 0).ToString();
            }
            catch
            {
            }
            try
            {
                bitiscari = vGridControl1.GetCellValue(rowCariHesap, 0, 1).ToString();
            }
            catch
            {
            }
            try
            {
                baslangicplasiyer = vGridControl1.GetCellValue(rowPlasiyerKodAraligi, 0, 0).ToString();
            }
            catch
            {
            }
            try
            {
                bitisplasiyer = vGridControl1.GetCellValue(rowPlasiyerKodAraligi, 0, 1).ToString();
            }
            catch
            {
            }


            // Invoice types are joined without quotes. For example, checked values 1 and 3 give
            // the text 1,3.
            string faturaturu = "";
            DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit comboFaturaTuru = rowFaturaTuru.Properties.RowEdit as DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit;
            for (int i = 0; i < comboFaturaTuru.Items.Count; i++)
            {
                if (comboFaturaTuru.Items[i].CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    if (faturaturu == "")
                    {
                        faturaturu = comboFaturaTuru.Items[i].Value.ToString();
                    }
                    else
                    {
                        faturaturu = faturaturu + "," + comboFaturaTuru.Items[i].Value.ToString();
                    }
                }
            }
            // Commercial operation groups are joined with quotes in the same way as the warehouse
            // list. With nothing checked, the string ends up as a single quote character.
            string ticariislemgrubu = "";
            DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit combotIg = rowTicariIslemGrubu.Properties.RowEdit as DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit;
            for (int i = 0; i < combotIg.Items.Count; i++)
            {
                if (combotIg.Items[i].CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    if (ticariislemgrubu == "")
                    {
                        ticariislemgrubu = "'" + combotIg.Items[i].Value.ToString();
                    }
                    else
                    {
                        ticariislemgrubu = ticariislemgrubu + "','" + combotIg.Items[i].Value.ToString();
                    }
                }
            }
            ticariislemgrubu = ticariislemgrubu + "'";

            // Both dates default to the current moment, so a blank or unparsable date cell
            // silently becomes today.
            DateTime baslangicTarih = DateTime.Now;
            DateTime bitisTarih = DateTime.Now;
            try
            {
                // Convert.ToDateTime parses the cell text with the current culture. If parsing
                // fails, the catch keeps the default from above.
                baslangicTarih = Convert.ToDateTime(vGridControl1.GetCellValue(rowTarihAraligi, 0, 0).ToString());
            }
            catch
            {
            }
            try
            {
                bitisTarih = Convert.ToDateTime(vGridControl1.GetCellValue(rowTarihAraligi, 0, 1).ToString());
            }
            catch
            {
            }

            // Starts the grouped SELECT. Each output row is one group formed by the GROUP BY
            // columns further down. The bracketed aliases are the column names that the copy loop
            // later reads from dtable1.
            string sqlstr = " SELECT [FATURATARIHI]=TBLFATUIRS.TARIH,[FATURANO]=TBLFATUIRS.FATIRS_NO,";



            // Labels the stock line by the group code on its stock card. A match with
            // FormMenu.NetsisHizmetKartKod5leri gives the service label, '99991' gives Gider, and
            // anything else is Malzeme.
            sqlstr += " [StokTürü]=CASE (SELECT GRUP_KODU from TBLSTSABIT WHERE STOK_KODU=ST.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "'   ";
            sqlstr += " THEN 'F.Farkı/Hizmet Bed.' WHEN '99991' THEN 'Gider' ELSE 'Malzeme' END , ";


            // The month number is given a two-digit prefix, so sorting the text also sorts
            // chronologically; for example, month 3 becomes 03-Mart. The ELSE branch falls back to
            // SQL Server's own month name.
            sqlstr += " [Ay]=(Select CASE DATEPART(month, TBLFATUIRS.TARIH) WHEN 1 THEN '01-Ocak' WHEN 2 THEN '02-Şubat'  ";
            sqlstr += " WHEN 3 THEN '03-Mart'WHEN 4 THEN '04-Nisan' WHEN 5 THEN '05-Mayıs' WHEN 6 THEN '06-Haziran'  ";
            sqlstr += " WHEN 7 THEN '07-Temmuz' WHEN 8 THEN '08-Ağustos' WHEN 9 THEN '09-Eylül' ";
            sqlstr += " WHEN 10 THEN'10-Ekim'WHEN 11 THEN'11-Kasım'WHEN 12 THEN '12-Aralık' ELSE DATENAME(month,TBLFATUIRS.TARIH)  End ), ";


            // Months 1 to 3 map to 1.Quarter, 4 to 6 to 2.Quarter, 7 to 9 to 3.Quarter, and 10 to
            // 12 to 4.Quarter.
            sqlstr += " [Quarter]=(Select CASE DATEPART(month, TBLFATUIRS.TARIH) WHEN 1 THEN '1.Quarter' WHEN 2 THEN '1.Quarter'  ";
            sqlstr += " WHEN 3 THEN '1.Quarter'WHEN 4 THEN '2.Quarter' WHEN 5 THEN '2.Quarter' WHEN 6 THEN '2.Quarter'  ";
            sqlstr += " WHEN 7 THEN '3.Quarter' WHEN 8 THEN '3.Quarter' WHEN 9 THEN '3.Quarter'  ";
            sqlstr += " WHEN 10 THEN'4.Quarter'WHEN 11 THEN'4.Quarter'WHEN 12 THEN '4.Quarter' ELSE  'Diğer' End ), ";


            // DATEPART(wk) counts weeks from the first week of the year. Its result depends on the
            // server's DATEFIRST setting.
            sqlstr += " [Hafta]=DATEPART(wk,TBLFATUIRS.TARIH),";


            // Cari is looked up through CARI_KOD2. The remaining customer columns below use
            // CARI_KODU, so they may describe a different account.
            sqlstr += " [Cari]=(SELECT dbo.TRK(CARI_ISIM) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KOD2), ";
            // The customer's group code is read from TBLCASABIT first, and then its name is taken
            // from TBLCAGRUP.
            sqlstr += " [CariGrup]=(SELECT  dbo.TRK(GRUP_ISIM) FROM  TBLCAGRUP WHERE GRUP_KOD=(SELECT GRUP_KODU FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU)), ";
            sqlstr += " [CARIISMI]=(SELECT dbo.TRK(CARI_ISIM) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU), ";

            sqlstr += " [CariAdres]=(SELECT dbo.TRK(CARI_ADRES) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU), ";
            sqlstr += " [CARIKODU]=(TBLFATUIRS.CARI_KODU), ";
            sqlstr += " [CariTel]=(SELECT dbo.TRK(CARI_TEL) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU), ";

            sqlstr += " [İl]=(SELECT dbo.TRK(CARI_IL) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU ), ";
            sqlstr += " [İlçe]=(SELECT dbo.TRK(CARI_ILCE) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU ), ";
            // The salesperson appears as code-description. NULLIF turns an empty description into
            // NULL, and under SQL Server's default null concatenation the whole SATICI value then
            // becomes NULL.
            sqlstr += " [SATICI]=(select dbo.TRK(PLASIYER_KODU)+'-'+NULLIF(dbo.TRK(PLASIYER_ACIKLAMA),'') from  TBLCARIPLASIYER WHERE PLASIYER_KODU=TBLFATUIRS.PLA_KODU ), ";
            sqlstr += " [StemsGrup]=(select dbo.TRK(GRUPKODU) from  TBLCARIPLASIYER WHERE PLASIYER_KODU=TBLFATUIRS.PLA_KODU ), ";
            sqlstr += " [Şube]=( SELECT DBO.TRK(UNVAN)  FROM  TBLSUBELER WHERE [SUBE_KODU]=TBLFATUIRS.SUBE_KODU ) , ";
            sqlstr += " [AMBAR]=(SELECT DBO.TRK(DEPO_ISMI) FROM  [TBLSTOKDP] WHERE [DEPO_KODU]=ST.DEPO_KODU ), ";
            // Finds the account stored as SATICI_KODU on the stock card and shows that account's
            // name from the customer table.
            sqlstr += "[CariSaticiHesabı]=(SELECT dbo.TRK(CARI_ISIM) FROM TBLCASABIT WHERE CARI_KOD=( SELECT SATICI_KODU  from TBLSTSABIT WHERE STOK_KODU=ST.STOK_KODU)  ),";

            sqlstr += " [MALZEMEACIKLAMASI]=(SELECT dbo.TRK(STOK_ADI) from TBLSTSABIT WHERE STOK_KODU=ST.STOK_KODU ), ";
            sqlstr += "[Kdvoran]=(SELECT KDV_ORANI from TBLSTSABIT WHERE STOK_KODU=ST.STOK_KODU ),";
            // Each special code description takes the KOD_n value from the stock card and looks it
            // up in the matching TBLSTOKKODn table.
            sqlstr += " [OZELKOD ACIKLAMA5]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD5 WHERE GRUP_KOD=(SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=ST.STOK_KODU )), ";
            sqlstr += " [MALGRUPADI]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTGRUP WHERE GRUP_KOD=(SELECT GRUP_KODU from TBLSTSABIT WHERE STOK_KODU=ST.STOK_KODU )), ";
            sqlstr += " [OZELKOD ACIKLAMA1]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD1 WHERE GRUP_KOD=(SELECT KOD_1 from TBLSTSABIT WHERE STOK_KODU=ST.STOK_KODU )), ";
            sqlstr += " [OZELKOD ACIKLAMA2]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD2 WHERE GRUP_KOD=(SELECT KOD_2 from TBLSTSABIT WHERE STOK_KODU=ST.STOK_KODU )), ";
            sqlstr += " [OZELKOD ACIKLAMA3]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD3 WHERE GRUP_KOD=(SELECT KOD_3 from TBLSTSABIT WHERE STOK_KODU=ST.STOK_KODU )), ";
            sqlstr += " [OZELKOD ACIKLAMA4]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD4 WHERE GRUP_KOD=(SELECT KOD_4 from TBLSTSABIT WHERE STOK_KODU=ST.STOK_KODU )), ";
            // G gives Giriş, C gives Çıkış, and any other direction code gives Diğer.
            sqlstr += " [Yön]=CASE ST.STHAR_GCKOD WHEN 'G' THEN 'Giriş' WHEN 'C' THEN 'Çıkış' ELSE 'Diğer' End, ";
            // Maps the document kind code FTIRSIP to a label: 1 and 2 are invoices, 3 and 4 are
            // delivery notes, and both 8 and 9 give the warehouse entry label.
            sqlstr += " [Norm Tür]=CASE TBLFATUIRS.FTIRSIP WHEN '1' THEN 'Satış Faturası' when '2' THEN 'Alış Faturası' WHEN '3' THEN 'Satış İrsaliyesi' WHEN '4' THEN 'Alış İrsaliyesi' When '9' THEN 'Ambar Giriş Fişi' when '8' THEN 'Ambar Giriş Fişi' ELSE 'Diğer' end, ";

            sqlstr += "[BRM1KGNET]=(SELECT BIRIM_AGIRLIK from TBLSTSABIT WHERE STOK_KODU=ST.STOK_KODU ),";
            sqlstr += "[BARKOD1]=(SELECT BARKOD1 from TBLSTSABIT WHERE STOK_KODU=ST.STOK_KODU ),";
            sqlstr += "[BARKOD2]=(SELECT BARKOD2 from TBLSTSABIT WHERE STOK_KODU=ST.STOK_KODU ),";
            // For sales invoices (FTIRSIP '1'), a KOD_5 equal to the service code gives the
            // service label and '91' gives the expense difference label. Otherwise TIPI '4' or '5'
            // marks a return. Purchase invoices and delivery notes follow the same TIPI rule with
            // their own labels.
            sqlstr += " [FATURATURU]=CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE (SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=ST.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "' THEN 'Verilen Hizmet' WHEN '91' THEN 'Gider Farkı Faturası' ELSE (CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 'Alıştan İade Faturası' ELSE 'Satış Faturası' END) END  )  ";
            sqlstr += " WHEN TBLFATUIRS.FTIRSIP='2' THEN (CASE (SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=ST.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "'  THEN 'Alınan Hizmet'  ELSE (CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 'Satıştan İade Faturası' ELSE 'Mal Alım Faturası' END) END  )  ";
            sqlstr += " WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 'Alıştan İade İrsaliyesi' ELSE 'Satış İrsaliyesi' END)  ";
            sqlstr += " WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 'Satıştan İade İrsaliyesi' ELSE 'Mal Alım İrsaliyesi' END)  ";
            sqlstr += " ELSE 'Diğer'END , ";
            // Every summed amount uses the same sign factor. FTIRSIP '1' or '3' gives +1, or -1
            // when TIPI is '4' or '5'. FTIRSIP '2' or '4' gives +1 unless TIPI is '4' or '5',
            // which falls to the ELSE -1. For example, a sales line of 10 units adds 10, and its
            // return subtracts 10.
            sqlstr += "  [MIKTARANABRM]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN('4','5') THEN -1  ";
            sqlstr += "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
            sqlstr += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
            sqlstr += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN -1    ";
            // A line whose quantity STHAR_GCMIK is 0 and whose STHAR_HTUR is 'E' counts as one
            // unit. This keeps amount-only lines from summing to zero.
            sqlstr += "  ELSE -1 END* (CASE WHEN ((ST.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE ST.STHAR_GCMIK END)), ";
            sqlstr += "  [MIKTAR2]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN('4','5') THEN -1  ";
            sqlstr += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
            sqlstr += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1   ";
            sqlstr += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN -1  ";
            // MIKTAR2 is the signed base quantity divided by PAYDA_1 / PAY_1 from the stock card,
            // with a null or zero value replaced by 1. For example, PAYDA_1 12 and PAY_1 1 turn 24
            // base units into 2.
            sqlstr += " ELSE -1 END* (CASE WHEN ((ST.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE ST.STHAR_GCMIK END))/ ";
            sqlstr += " (SELECT case  when ISNULL(PAYDA_1,1)=0  THEN 1 ELSE ISNULL(PAYDA_1,1) END / case when ISNULL(PAY_1,1)=0  THEN 1 ELSE ISNULL(PAY_1,1) END  FROM TBLSTSABIT WHERE STOK_KODU=ST.STOK_KODU ), ";
            sqlstr += " [MIKTAR3]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN('4','5') THEN -1  ";
            sqlstr += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
            sqlstr += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1   ";
            sqlstr += " ELSE -1 END* (CASE WHEN ((ST.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE ST.STHAR_GCMIK END))/ ";
            // MIKTAR3 repeats the same calculation with PAYDA2 and PAY2.
            sqlstr += " (SELECT case  when ISNULL(PAYDA2,1)=0  THEN 1 ELSE ISNULL(PAYDA2,1) END / case when ISNULL(PAY2,1)=0  THEN 1 ELSE ISNULL(PAY2,1) END  FROM TBLSTSABIT WHERE STOK_KODU=ST.STOK_KODU ), ";
            // NET sums sign × |net unit price| × quantity. For example, a price of 5 on 10 units
            // gives 50 for a sale and -50 for its return.
            sqlstr += "  [NET]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN('4','5') THEN -1  ";
            sqlstr += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
            sqlstr += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1   ";
            sqlstr += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN -1  ";
            sqlstr += " ELSE -1 END* ( ABS(ST.STHAR_NF) ) *(CASE WHEN ((ST.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE ST.STHAR_GCMIK END)), ";
            // The discount amount per unit is the gross price minus the net price. For example, a
            // gross price of 6 and a net price of 5 on 10 units give 10.
            sqlstr += " [ISKTUTARI]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN('4','5') THEN -1  ";
            sqlstr += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
            sqlstr += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
            sqlstr += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN -1    ";
            sqlstr += " ELSE -1 END* ( ABS(ST.STHAR_BF)- ABS(ST.STHAR_NF) ) *(CASE WHEN ((ST.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE ST.STHAR_GCMIK END)), ";
            // BRUT sums sign × |gross unit price| × quantity. The copy loop later divides it by
            // the base quantity to get the gross unit price.
            sqlstr += " [BRUT]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN('4','5') THEN -1  ";
            sqlstr += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
            sqlstr += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1   ";
            sqlstr += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN -1  ";
            sqlstr += " ELSE -1 END* ( ABS(ST.STHAR_BF) ) *(CASE WHEN ((ST.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE ST.STHAR_GCMIK END)), ";
            // KDV takes the net unit price as a percentage base times the line's rate. For
            // example, a net price of 10 at rate 18 on 3 units gives 10/100×18×3 = 5.4.
            sqlstr += " [KDV]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN('4','5') THEN -1  ";
            sqlstr += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
            sqlstr += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
            sqlstr += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN -1    ";
            sqlstr += " ELSE -1 END* ( ABS(ST.STHAR_NF)/100*ST.STHAR_KDV ) *(CASE WHEN ((ST.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE ST.STHAR_GCMIK END)), ";
            // GENELTOPLAM is net plus VAT per unit, times quantity. For example, (10 + 1.8) × 3 =
            // 35.4.
            sqlstr += " [GENELTOPLAM]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN('4','5') THEN -1  ";
            sqlstr += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
            sqlstr += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1   ";
            sqlstr += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN -1  ";
            sqlstr += " ELSE -1 END* ( ABS(ST.STHAR_NF)+(ABS(ST.STHAR_NF)/100*ST.STHAR_KDV) ) *(CASE WHEN ((ST.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE ST.STHAR_GCMIK END)), ";

            // The free-goods quantity STHAR_MALFISK is signed but is not multiplied by the line
            // quantity.
            sqlstr += "  [MFMiktar]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN('4','5') THEN -1  ";
            sqlstr += "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
            sqlstr += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
            sqlstr += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN -1    ";
            sqlstr += "  ELSE -1 END* (ST.STHAR_MALFISK )), ";

            // The free-goods amount is the signed free quantity times the absolute gross unit
            // price.
            sqlstr += "  [MFTutar]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN('4','5') THEN -1  ";
            sqlstr += "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
            sqlstr += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
            sqlstr += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN -1    ";
            sqlstr += "  ELSE -1 END* (ST.STHAR_MALFISK )*( ABS(ST.STHAR_BF) )), ";

            // The six discount fields are returned unsummed. They can only be selected because
            // they also appear in the GROUP BY.
            sqlstr += "[ISK1]= ST.STHAR_SATISK,[ISK2]=ST.STHAR_SATISK2,[ISK3]=ST.STRA_SATISK3,[ISK4]=ST.STRA_SATISK4,[ISK5]=ST.STRA_SATISK5,[ISK6]=ST.STRA_SATISK6,";


            // AcikTutar is always 0 in this query.
            sqlstr += " [AcikTutar]=0,";
            sqlstr += " [Alisfiyat1]=(SELECT ALIS_FIAT1 from TBLSTSABIT WHERE STOK_KODU=ST.STOK_KODU ),";
            sqlstr += " [Satisfiyat1]=(SELECT SATIS_FIAT1 from TBLSTSABIT WHERE STOK_KODU=ST.STOK_KODU ),";
            sqlstr += " [MALZEMEKODU]= ST.STOK_KODU,  ";
            // When the stock card's DEPO_KODU is '20' or '21', sales and purchase invoices are
            // labelled Diğer. Otherwise the direction follows FTIRSIP, with TIPI '4' or '5'
            // reversing it.
            sqlstr += " [AlimSatis]=CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE (SELECT DEPO_KODU from TBLSTSABIT WHERE STOK_KODU=ST.STOK_KODU ) WHEN '20' THEN 'Diğer' WHEN '21' THEN 'Diğer' ELSE (CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 'Alış' ELSE 'Satış' END) END  )  ";
            sqlstr += " WHEN TBLFATUIRS.FTIRSIP='2' THEN (CASE (SELECT DEPO_KODU from TBLSTSABIT WHERE STOK_KODU=ST.STOK_KODU ) WHEN '20' THEN 'Diğer'  WHEN '21' THEN 'Diğer' ELSE (CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 'Satış' ELSE 'Alış' END) END  )  ";
            sqlstr += " WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 'Alış' ELSE 'Satış' END)  ";
            sqlstr += " WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 'Satış' ELSE 'Alış' END)  ";
            sqlstr += " ELSE 'Diğer'END  ,";


            sqlstr += "[ACIKLAMA]=dbo.TRK(TBLFATUIRS.ACIKLAMA) ,";
            // Unlike SATICI, this uses the plasiyer linked on the customer card and has no NULLIF
            // around the description.
            sqlstr += "[CariPlasiyer]=(select dbo.TRK(PLASIYER_KODU)+'-'+dbo.TRK(PLASIYER_ACIKLAMA) from  TBLCARIPLASIYER WHERE PLASIYER_KODU=(SELECT PLASIYER_KODU FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU)), ";

            sqlstr += "[CariAciklama1]=(SELECT dbo.TRK(ACIK1) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU),  ";
            // A group whose net unit prices sum to zero is labelled Bedelsiz; every other group is
            // labelled Normal Satış.
            sqlstr += "  [BedelsizDurumu]=(case when  SUM(ST.STHAR_NF)=0 then 'Bedelsiz' Else 'Normal Satış' End), ";
            // Takes the net price of the latest purchase entry line (FTIRSIP '2', type J or H,
            // direction G) for the same stock, dated on or before this line. It returns NULL when
            // no such line exists.
            sqlstr += "[SONALISFIYATN]=(SELECT TOP 1  (STHAR_NF)   FROM TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU AND STHAR_FTIRSIP='2' AND STHAR_HTUR IN ('J','H') AND STHAR_TARIH<=ST.STHAR_TARIH AND STHAR_GCKOD='G' ORDER BY STHAR_TARIH DESC ),  ";
            // Uses the same lookup as SONALISFIYATN but returns the gross price. The price check
            // at the end of the loop compares against this value.
            sqlstr += "[SONALISFIYATB]=(SELECT TOP 1  (STHAR_BF)   FROM TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU AND STHAR_FTIRSIP='2' AND STHAR_HTUR IN ('J','H') AND STHAR_TARIH<=ST.STHAR_TARIH AND STHAR_GCKOD='G' ORDER BY STHAR_TARIH DESC ) , ";



            // The nine extra notes come from TBLFATUEK, matched by customer, document number and
            // document kind.
            sqlstr += "[EKACIK1]=(SELECT DBO.TRK(ACIK1) FROM TBLFATUEK WHERE CKOD=TBLFATUIRS.CARI_KODU AND FATIRSNO=TBLFATUIRS.FATIRS_NO AND FKOD=TBLFATUIRS.FTIRSIP ) ,";
            sqlstr += "[EKACIK2]=(SELECT DBO.TRK(ACIK2) FROM TBLFATUEK WHERE CKOD=TBLFATUIRS.CARI_KODU AND FATIRSNO=TBLFATUIRS.FATIRS_NO AND FKOD=TBLFATUIRS.FTIRSIP ) ,";
            sqlstr += "[EKACIK3]=(SELECT DBO.TRK(ACIK3) FROM TBLFATUEK WHERE CKOD=TBLFATUIRS.CARI_KODU AND FATIRSNO=TBLFATUIRS.FATIRS_NO AND FKOD=TBLFATUIRS.FTIRSIP ) ,";
            sqlstr += "[EKACIK4]=(SELECT DBO.TRK(ACIK4) FROM TBLFATUEK WHERE CKOD=TBLFATUIRS.CARI_KODU AND FATIRSNO=TBLFATUIRS.FATIRS_NO AND FKOD=TBLFATUIRS.FTIRSIP ) ,";
            sqlstr += "[EKACIK5]=(SELECT DBO.TRK(ACIK5) FROM TBLFATUEK WHERE CKOD=TBLFATUIRS.CARI_KODU AND FATIRSNO=TBLFATUIRS.FATIRS_NO AND FKOD=TBLFATUIRS.FTIRSIP ) ,";
            sqlstr += "[EKACIK6]=(SELECT DBO.TRK(ACIK6) FROM TBLFATUEK WHERE CKOD=TBLFATUIRS.CARI_KODU AND FATIRSNO=TBLFATUIRS.FATIRS_NO AND FKOD=TBLFATUIRS.FTIRSIP ) ,";
            sqlstr += "[EKACIK7]=(SELECT DBO.TRK(ACIK7) FROM TBLFATUEK WHERE CKOD=TBLFATUIRS.CARI_KODU AND FATIRSNO=TBLFATUIRS.FATIRS_NO AND FKOD=TBLFATUIRS.FTIRSIP ) ,";
            sqlstr += "[EKACIK8]=(SELECT DBO.TRK(ACIK8) FROM TBLFATUEK WHERE CKOD=TBLFATUIRS.CARI_KODU AND FATIRSNO=TBLFATUIRS.FATIRS_NO AND FKOD=TBLFATUIRS.FTIRSIP ) ,";
            sqlstr += "[EKACIK9]=(SELECT DBO.TRK(ACIK9) FROM TBLFATUEK WHERE CKOD=TBLFATUIRS.CARI_KODU AND FATIRSNO=TBLFATUIRS.FATIRS_NO AND FKOD=TBLFATUIRS.FTIRSIP ) ";

            // The two tables are joined in the WHERE clause below. WITH (NOLOCK) reads without
            // shared locks, so rows from transactions that are still open can appear in the
            // result.
            sqlstr += " FROM TBLSTHAR ST  WITH (NOLOCK)  , TBLFATUIRS  WITH (NOLOCK)  ";
            // A movement line belongs to a header when the document kind, the customer (stored in
            // STHAR_ACIKLAMA on the line), the branch and the document number all match.
            sqlstr += " WHERE (TBLFATUIRS.FTIRSIP=ST.STHAR_FTIRSIP) AND (ST.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
            sqlstr += " AND (ST.SUBE_KODU = TBLFATUIRS.SUBE_KODU) "; 
            sqlstr += " AND (ST.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
            sqlstr += " AND (ST.FISNO=TBLFATUIRS.FATIRS_NO) ";
            // Lines with STHAR_HTUR 'N' are excluded from every total.
            sqlstr += " AND (ST.STHAR_HTUR <> 'N') ";



            // NetsisSube is spliced into the IN list as it stands, so it must already be valid SQL
            // list text, such as 1,2.
            sqlstr += " AND (ST.SUBE_KODU IN ("+FormMenu.AktifKullanici.NetsisSube+")) ";
            // Both bounds are written as day-month-year and read with CONVERT style 103, which is
            // dd/mm/yyyy, so the server's date format setting does not matter. For example, day 5
            // and month 3 produce '5-3-' followed by the four-digit year.
            sqlstr += "AND (TBLFATUIRS.TARIH>=CONVERT(datetime, '" + baslangicTarih.Date.Day.ToString() + "-" + baslangicTarih.Date.Month.ToString() + "-" + baslangicTarih.Date.Year.ToString() + "',103)  AND TBLFATUIRS.TARIH<=CONVERT(datetime, '" + bitisTarih.Date.Day.ToString() + "-" + bitisTarih.Date.Month.ToString() + "-" + bitisTarih.Date.Year.ToString() + "',103) )  ";
            // Only the start code decides whether the range applies. The end code is used as
            // entered, and BETWEEN includes both ends.
            if (baslangicmalzkod != "")
            {
                sqlstr += " AND ( ST.STOK_KODU  BETWEEN '" + baslangicmalzkod.Replace("'", "''") + "' AND '" + bitismalzkod.Replace("'", "''") + "' )  ";
            }

            // The customer range filters on CARI_KODU, the same key used by the joined customer
            // columns.
            if (baslangiccari != "")
            {
                sqlstr += " AND  ( TBLFATUIRS.CARI_KODU BETWEEN '" + baslangiccari.Replace("'", "''") + "' AND '" + bitiscari.Replace("'", "''") + "') ";
            }
            // Special code filters use LIKE, so a value containing % or _ acts as a pattern.
            // Without them, LIKE is an exact match.
            if (malzemeozelkodu != "")
            {
                sqlstr += "  AND ( ST.STOK_KODU IN (SELECT STOK_KODU from TBLSTSABIT WHERE   KOD_1 LIKE '" + malzemeozelkodu.Replace("'", "''") + "' )  ) ";
            }
            if (malzemeozelkodu2 != "")
            {
                sqlstr += "  AND ( ST.STOK_KODU IN (SELECT STOK_KODU from TBLSTSABIT WHERE   KOD_2 LIKE '" + malzemeozelkodu2.Replace("'", "''") + "' )  ) ";
            }
            if (malzemeozelkodu3 != "")
            {
                sqlstr += "  AND ( ST.STOK_KODU IN (SELECT STOK_KODU from TBLSTSABIT WHERE   KOD_3 LIKE '" + malzemeozelkodu3.Replace("'", "''") + "' )  ) ";
            }
            if (malzemeozelkodu4 != "")
            {
                sqlstr += "  AND ( ST.STOK_KODU IN (SELECT STOK_KODU from TBLSTSABIT WHERE   KOD_4 LIKE '" + malzemeozelkodu4.Replace("'", "''") + "' )  ) ";
            }
            if (malzemeozelkodu5 != "")
            {
                sqlstr += "  AND ( ST.STOK_KODU IN (SELECT STOK_KODU from TBLSTSABIT WHERE   KOD_5 LIKE '" + malzemeozelkodu5.Replace("'", "''") + "' )  ) ";
            }
            if (malzemegrubu != "")
            {
                sqlstr += "  AND ( ST.STOK_KODU IN (SELECT STOK_KODU from TBLSTSABIT WHERE   GRUP_KODU LIKE '" + malzemegrubu.Replace("'", "''") + "' )  ) ";
            }
            // The lock flag list is built only from the fixed literals 'H' and 'E', so it is added
            // without further quoting.
            if (malzemedurumu != "")
            {
                sqlstr += "  AND ( ST.STOK_KODU IN (SELECT STOK_KODU from TBLSTSABIT WHERE   KILIT IN (" + malzemedurumu + ") )  ) ";
            }
            // The salesperson range filters on the plasiyer code of the movement line, not the one
            // on the header or the customer card.
            if (baslangicplasiyer != "")
            {
                sqlstr += " AND ( ST.PLASIYER_KODU  BETWEEN '" + baslangicplasiyer.Replace("'", "''") + "' AND '" + bitisplasiyer.Replace("'", "''") + "')  ";
            }
            // A string made of just one quote means no warehouse was checked, so the warehouse
            // filter is skipped.
            if (ambarkodu != "'")
            {
                sqlstr += " AND DEPO_KODU IN(" + ambarkodu + ")  ";
            }





            // Every non-aggregated column in the SELECT must appear here. ST.STHAR_TARIH is
            // included so the last-purchase subqueries can compare against it.
            sqlstr += " GROUP BY TBLFATUIRS.TARIH,TBLFATUIRS.FATIRS_NO,ST.STOK_KODU,TBLFATUIRS.CARI_KOD2,ST.STHAR_TARIH, ";
            sqlstr += " TBLFATUIRS.CARI_KODU,TBLFATUIRS.PLA_KODU,TBLFATUIRS.SUBE_KODU,ST.DEPO_KODU,ST.STHAR_GCKOD,TBLFATUIRS.FTIRSIP,TBLFATUIRS.TIPI,ST.STHAR_SATISK,";
            sqlstr += " ST.STHAR_SATISK2,ST.STRA_SATISK3,ST.STRA_SATISK4,ST.STRA_SATISK5,ST.STRA_SATISK6,TBLFATUIRS.ACIKLAMA";



            // Rows come out in document date order, and the copy loop keeps that order in table1.
            sqlstr += " ORDER BY TBLFATUIRS.TARIH ";


            // The query text and an empty table are passed to the data helper. The loop below
            // reads dtable1's rows by the aliases chosen in the SELECT.
            DataTable dtable1 = new DataTable();
            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dtable1, sqlstr, true);

            // table1 is filled by column index, not by name. Adding, removing or reordering a
            // column shifts every later index in the loop, so both places must change together.
            DataTable table1 = new DataTable();

            table1.Columns.Add("Cari Kodu");
            table1.Columns.Add("Cari Ünvanı");
            table1.Columns.Add("Şube");
            table1.Columns.Add("Satış Temsilcisi");

            table1.Columns.Add("Belge Türü");
            // Columns given a type here hold DateTime or Double. Columns without a type default to
            // string.
            table1.Columns.Add("Belge Tarihi", System.Type.GetType("System.DateTime"));

            table1.Columns.Add("Belge No");


            table1.Columns.Add("Malzeme Kodu");
            table1.Columns.Add("Malzeme Açıklaması");

            table1.Columns.Add("MiktarAnaBrm", System.Type.GetType("System.Double"));
            table1.Columns.Add("MiktarBrm2", System.Type.GetType("System.Double"));

            table1.Columns.Add("Brüt Tutar", System.Type.GetType("System.Double"));

            table1.Columns.Add("isk1", System.Type.GetType("System.Double"));
            table1.Columns.Add("isk2", System.Type.GetType("System.Double"));
            table1.Columns.Add("isk3", System.Type.GetType("System.Double"));
            table1.Columns.Add("isk4", System.Type.GetType("System.Double"));

            table1.Columns.Add("İsk Tutar", System.Type.GetType("System.Double"));

            table1.Columns.Add("Net Tutar", System.Type.GetType("System.Double"));
            table1.Columns.Add("Kdv Tutar", System.Type.GetType("System.Double"));
            table1.Columns.Add("Genel Tutar", System.Type.GetType("System.Double"));

            table1.Columns.Add("Belge Açıklaması");
            table1.Columns.Add("Malzeme ÖzelKod Açıklaması");

            table1.Columns.Add("İrsaliye Tarihi", System.Type.GetType("System.DateTime"));
            table1.Columns.Add("İrsaliye No");
            table1.Columns.Add("Ambar");
            table1.Columns.Add("Yön");

            table1.Columns.Add("Malzeme Grup Açıklaması");
            table1.Columns.Add("Brüt Satış Fiyatı", System.Type.GetType("System.Double"));
            table1.Columns.Add("Net Satış Fiyatı", System.Type.GetType("System.Double"));
            table1.Columns.Add("Malzeme ÖzelKod2 Açıklaması");
            table1.Columns.Add("Malzeme ÖzelKod3 Açıklaması");
            table1.Columns.Add("Malzeme ÖzelKod4 Açıklaması");

            table1.Columns.Add("Malzeme ÖzelKod5 Açıklaması");

            table1.Columns.Add("Net Kg", System.Type.GetType("System.Double"));
            table1.Columns.Add("Brüt Kg", System.Type.GetType("System.Double"));

            table1.Columns.Add("MiktarBrm3", System.Type.GetType("System.Double"));

            table1.Columns.Add("Barkod1");
            table1.Columns.Add("Barkod2");
            table1.Columns.Add("Ay");
            table1.Columns.Add("isk5", System.Type.GetType("System.Double"));
            table1.Columns.Add("isk6", System.Type.GetType("System.Double"));
            table1.Columns.Add("CariPlasiyer");

            table1.Columns.Add("Son Alış Fiyatı Net", System.Type.GetType("System.Double"));
            table1.Columns.Add("Son Alış Fiyatı Brut", System.Type.GetType("System.Double"));

            table1.Columns.Add("Tanımlı Alış Fiyatı 1", System.Type.GetType("System.Double"));
            table1.Columns.Add("Fatura Brüt Fiyat Kontrolu");


            table1.Columns.Add("Aciklama1" );
            table1.Columns.Add("Aciklama2" );
            table1.Columns.Add("Aciklama3" );
            table1.Columns.Add("Aciklama4" );
            table1.Columns.Add("Aciklama5" );
            table1.Columns.Add("Aciklama6" );
            table1.Columns.Add("Aciklama7" );
            table1.Columns.Add("Aciklama8" );
            table1.Columns.Add("Aciklama9");

            // Each result row produces exactly one table1 row at the same index i, so dtable1 and
            // table1 stay aligned.
            for (int i = 0; i < dtable1.Rows.Count; i++)
            {
                // These defaults are reset on every row. A value that cannot be read or parsed
                // stays 0, and the two multipliers stay 1.
                double miktarbrm1 = 0;
                double miktarbrm2 = 0;
                double carpan = 1;
                double carpan3 = 1;
                double brut = 0;
                double isk1 = 0;
                double isk2 = 0;
                double isk3 = 0;
                double isk4 = 0;
                double isk5 = 0;
                double isk6 = 0;
                double isktutari = 0;
                double net = 0;
                double kdv = 0;
                double geneltoplam = 0;

                double sonalisfiyatn = 0;
                double sonalisfiyatb = 0;
                double alisfiyat1 = 0;

                bool miktarTersCarpan = false;

                // Reading the column throws when it is absent, so the catch leaves the flag false.
                // Only the text "1" sets it.
                try
                {
                    if (dtable1.Rows[i]["BIRIMSETITERS"].ToString() == "1")
                    {
                        miktarTersCarpan = true;
                    }
                }
                catch
                {

                }

                // Rows.Add() with no arguments appends an empty row. Since one row is added per
                // pass, Rows[i] is always the row just added.
                table1.Rows.Add();
                table1.Rows[i][0] = dtable1.Rows[i]["CARIKODU"].ToString();
                table1.Rows[i][1] = dtable1.Rows[i]["CARIISMI"].ToString();
                table1.Rows[i][2] = dtable1.Rows[i]["Şube"].ToString();
                table1.Rows[i][3] = dtable1.Rows[i]["SATICI"].ToString();
                table1.Rows[i][4] = dtable1.Rows[i]["FATURATURU"].ToString();
                // The date is assigned as an object, so a database NULL is stored as DBNull in the
                // DateTime column.
                table1.Rows[i][5] = dtable1.Rows[i]["FATURATARIHI"];
                table1.Rows[i][6] = dtable1.Rows[i]["FATURANO"].ToString();
                table1.Rows[i][7] = dtable1.Rows[i]["MALZEMEKODU"].ToString();

                table1.Rows[i][8] = dtable1.Rows[i]["MALZEMEACIKLAMASI"].ToString();

                try
                {
                    miktarbrm1 = Convert.ToDouble(dtable1.Rows[i]["MIKTARANABRM"].ToString());
                }
                catch
                {
                }
                try
                {
                    miktarbrm2 = Convert.ToDouble(dtable1.Rows[i]["MIKTAR2"].ToString());
                }
                catch
                {
                }
                // carpan is the base quantity per second-unit quantity. For example, 24 base units
                // and 2 second units give 12.
                carpan = miktarbrm1 / miktarbrm2;
                try
                {
                    // carpan3 is the same ratio for the third unit. A failed read of MIKTAR3 keeps
                    // it at 1.
                    carpan3 = miktarbrm1 / Convert.ToDouble(dtable1.Rows[i]["MIKTAR3"].ToString());
                }
                catch
                {
                }
                try
                {
                    brut = Convert.ToDouble(dtable1.Rows[i]["BRUT"].ToString());
                }
                catch
                {
                }
                try
                {
                    isk1 = Convert.ToDouble(dtable1.Rows[i]["ISK1"].ToString());
                }
                catch
                {
                }
                try
                {
                    isk2 = Convert.ToDouble(dtable1.Rows[i]["ISK2"].ToString());
                }
                catch
                {
                }
                try
                {
                    isk3 = Convert.ToDouble(dtable1.Rows[i]["ISK3"].ToString());
                }
                catch
                {
                }
                try
                {
                    isk4 = Convert.ToDouble(dtable1.Rows[i]["ISK4"].ToString());
                }
                catch
                {
                }

                try
                {
                    isk5 = Convert.ToDouble(dtable1.Rows[i]["ISK5"].ToString());
                }
                catch
                {
                }
                try
                {
                    isk6 = Convert.ToDouble(dtable1.Rows[i]["ISK6"].ToString());
                }
                catch
                {
                }
                try
                {
                    isktutari = Convert.ToDouble(dtable1.Rows[i]["ISKTUTARI"].ToString());
                }
                catch
                {
                }
                try
                {
                    net = Convert.ToDouble(dtable1.Rows[i]["NET"].ToString());
                }
                catch
                {
                }
                try
                {
                    kdv = Convert.ToDouble(dtable1.Rows[i]["KDV"].ToString());
                }
                catch
                {
                }
                try
                {
                    geneltoplam = Convert.ToDouble(dtable1.Rows[i]["GENELTOPLAM"].ToString());
                }
                catch
                {
                }



                try
                {
                    sonalisfiyatn = Convert.ToDouble(dtable1.Rows[i]["SONALISFIYATN"].ToString());
                }
                catch
                {
                }
                try
                {
                    sonalisfiyatb = Convert.ToDouble(dtable1.Rows[i]["SONALISFIYATB"].ToString());
                }
                catch
                {
                }
                try
                {
                    alisfiyat1 = Convert.ToDouble(dtable1.Rows[i]["Alisfiyat1"].ToString());
                }
                catch
                {
                }
                // The numeric columns 9 to 19 take the parsed values in the same order the columns
                // were declared.
                table1.Rows[i][9] = miktarbrm1;

                table1.Rows[i][10] = miktarbrm2;
                table1.Rows[i][11] = brut;
                table1.Rows[i][12] = isk1;
                table1.Rows[i][13] = isk2;
                table1.Rows[i][14] = isk3;
                table1.Rows[i][15] = isk4;

                table1.Rows[i][16] = isktutari;
                table1.Rows[i][17] = net;

                table1.Rows[i][18] = kdv;
                table1.Rows[i][19] = geneltoplam;
                table1.Rows[i][20] = dtable1.Rows[i]["ACIKLAMA"].ToString();
                table1.Rows[i][21] = dtable1.Rows[i]["OZELKOD ACIKLAMA1"].ToString();

                // Both delivery note fields are written in one try, so a failure on the first also
                // skips the second.
                try
                {
                    table1.Rows[i][22] = dtable1.Rows[i]["IRSALIYETARIHI"].ToString();
                    table1.Rows[i][23] = dtable1.Rows[i]["IRSALIYENO"].ToString();
                }
                catch
                {
                }
                table1.Rows[i][24] = dtable1.Rows[i]["AMBAR"].ToString();
                table1.Rows[i][25] = dtable1.Rows[i]["Yön"].ToString();
                table1.Rows[i][26] = dtable1.Rows[i]["MALGRUPADI"].ToString();
                // The unit prices are the totals divided by the base quantity. For example, a
                // gross total of 100 on 10 units gives 10. Double division does not throw, so a
                // zero quantity stores infinity or NaN.
                try
                {
                    table1.Rows[i][27] = brut / miktarbrm1;
                    table1.Rows[i][28] = net / miktarbrm1;
                }
                catch
                {
                }

                table1.Rows[i][29] = dtable1.Rows[i]["OZELKOD ACIKLAMA2"].ToString();
                table1.Rows[i][30] = dtable1.Rows[i]["OZELKOD ACIKLAMA3"].ToString();
                table1.Rows[i][31] = dtable1.Rows[i]["OZELKOD ACIKLAMA4"].ToString();
                table1.Rows[i][32] = dtable1.Rows[i]["OZELKOD ACIKLAMA5"].ToString();

                // The per-unit net weight comes from BIRIM_AGIRLIK on the stock card. A missing
                // value stays 0.
                string netkgbirimi1 = "KG";
                double netkg1 = 0;
                try
                {
                    netkg1 = Convert.ToDouble(dtable1.Rows[i]["BRM1KGNET"].ToString());
                }
                catch
                {
                }
                if (netkgbirimi1 == "GR")
                {
                    netkg1 = netkg1 / 1000;
                }
                else if (netkgbirimi1 == "OZ")
                {
                    netkg1 = netkg1 / 35.27;
                }
                else if (netkgbirimi1 == "TON")
                {
                    netkg1 = netkg1 * 1000;
                }
                else if (netkgbirimi1 == "LB")
                {
                    netkg1 = netkg1 / 2.205;
                }

                double netkg2 = 0;
                if (netkgbirimi1 == "GR")
                {
                    netkg2 = netkg2 / 1000;
                }
                else if (netkgbirimi1 == "OZ")
                {
                    netkg2 = netkg2 / 35.27;
                }
                else if (netkgbirimi1 == "TON")
                {
                    netkg2 = netkg2 * 1000;
                }
                else if (netkgbirimi1 == "LB")
                {
                    netkg2 = netkg2 / 2.205;
                }

                double netkg3 = 0;
                if (netkgbirimi1 == "GR")
                {
                    netkg3 = netkg3 / 1000;
                }
                else if (netkgbirimi1 == "OZ")
                {
                    netkg3 = netkg3 / 35.27;
                }
                else if (netkgbirimi1 == "TON")
                {
                    netkg3 = netkg3 * 1000;
                }
                else if (netkgbirimi1 == "LB")
                {
                    netkg3 = netkg3 / 2.205;
                }
                // The net weight starts as the per-unit weight times the base quantity. For
                // example, 0.5 kg × 24 units gives 12.
                double net112 = 0;
                net112 = netkg1 * miktarbrm1;
                if (netkg3 > netkg1)
                {
                    net112 = netkg3 * miktarbrm1 / carpan3;
                }

                if (netkg2 > netkg1)
                {
                    net112 = netkg2 * miktarbrm1 / carpan;
                }
                if (netkg3 > netkg2)
                {
                    net112 = netkg3 * miktarbrm1 / carpan3;
                }
                // When the flag is set, the weight is also divided by carpan; otherwise it is
                // stored as computed.
                if(miktarTersCarpan)
                {
                    table1.Rows[i][33] = net112 / carpan;
                }
                else
                {
                    table1.Rows[i][33] = net112;
                }
                
                string brutkgbirimi1 = "KG";
                double brutkg1 = 0;
                if (brutkgbirimi1 == "GR")
                {
                    brutkg1 = brutkg1 / 1000;
                }
                else if (brutkgbirimi1 == "OZ")
                {
                    brutkg1 = brutkg1 / 35.27;
                }
                else if (brutkgbirimi1 == "TON")
                {
                    brutkg1 = brutkg1 * 1000;
                }
                else if (brutkgbirimi1 == "LB")
                {
                    brutkg1 = brutkg1 / 2.205;
                }

                double brutkg2 = 0;
                brutkgbirimi1 = "KG";
                if (brutkgbirimi1 == "GR")
                {
                    brutkg2 = brutkg2 / 1000;
                }
                else if (brutkgbirimi1 == "OZ")
                {
                    brutkg2 = brutkg2 / 35.27;
                }
                else if (brutkgbirimi1 == "TON")
                {
                    brutkg2 = brutkg2 * 1000;
                }
                else if (brutkgbirimi1 == "LB")
                {
                    brutkg2 = brutkg2 / 2.205;
                }

                brutkgbirimi1 = "KG";
                double brutkg3 = 0;
                if (brutkgbirimi1 == "GR")
                {
                    brutkg3 = brutkg3 / 1000;
                }
                else if (brutkgbirimi1 == "OZ")
                {
                    brutkg3 = brutkg3 / 35.27;
                }
                else if (brutkgbirimi1 == "TON")
                {
                    brutkg3 = brutkg3 * 1000;
                }
                else if (brutkgbirimi1 == "LB")
                {
                    brutkg3 = brutkg3 / 2.205;
                }
                double brut112 = 0;
                brut112 = brutkg1 * miktarbrm1;
                if (brutkg3 > brutkg1)
                {
                    brut112 = brutkg3 * miktarbrm1 / carpan3;
                }

                if (brutkg2 > brutkg1)
                {
                    brut112 = brutkg2 * miktarbrm1 / carpan;
                }
                if (brutkg3 > brutkg2)
                {
                    brut112 = brutkg3 * miktarbrm1 / carpan3;
                }
                if (miktarTersCarpan)
                {
                    table1.Rows[i][34] = brut112 / carpan;
                }
                else
                {
                    table1.Rows[i][34] = brut112;

                }

                // The third-unit quantity is the base quantity divided by carpan3, or multiplied
                // by it when the flag is set. For example, 24 ÷ 24 = 1, which matches MIKTAR3.
                if (miktarTersCarpan)
                {
                    table1.Rows[i][35] = miktarbrm1 * carpan3;
                }
                else
                {
                    table1.Rows[i][35] = miktarbrm1 / carpan3;
                }
                
                // Each optional text column is written in its own try, so one failed read leaves
                // only that cell empty.
                try
                {
                    table1.Rows[i][36] = dtable1.Rows[i]["BARKOD1"].ToString();
                }
                catch
                {
                }

                try
                {
                    table1.Rows[i][37] = dtable1.Rows[i]["BARKOD2"].ToString();
                }
                catch
                {
                }
                try
                {
                    table1.Rows[i][38] = dtable1.Rows[i]["Ay"].ToString();
                }
                catch
                {
                }

                table1.Rows[i][39] = isk5;
                table1.Rows[i][40] = isk6;

                table1.Rows[i][41] = dtable1.Rows[i]["CariPlasiyer"].ToString();

                table1.Rows[i][42] = sonalisfiyatn;
                table1.Rows[i][43] = sonalisfiyatb;

                table1.Rows[i][44] = alisfiyat1;


                // Compares a purchase price with the gross unit sale price, brut / miktarbrm1. The
                // last purchase gross price is used when it is positive; otherwise defined
                // purchase price 1 is used. For example, a last price of 8 against 100 / 10 = 10
                // gives the "smaller" message.
                string kontrol = "";
                // The equality branch needs an exact double match, so prices that differ only by
                // rounding fall into the greater or smaller message.
                if(sonalisfiyatb>0)
                {
                    if(sonalisfiyatb>(brut/miktarbrm1))
                    {
                        kontrol = "Son Alış Fiyatı Satıştan Büyük!";
                    }
                    else if(sonalisfiyatb == (brut / miktarbrm1))
                    {
                        kontrol = "Sorun Yok.";
                    }
                    else
                    {
                        kontrol = "Son Alış Fiyatı Satıştan Küçük!";
                    }
                }
                else if (alisfiyat1 > 0)
                {
                    // The fallback uses ALIS_FIAT1 from the stock card with the same three-way
                    // comparison and its own message texts.
                    if (alisfiyat1 > (brut / miktarbrm1))
                    {
                        kontrol = "Tanımlı Alış Fiyatı Satıştan Büyük!";
                    }
                    else if (alisfiyat1 == (brut / miktarbrm1))
                    {
                        kontrol = "Sorun Yok.";
                    }
                    else
                    {
                        kontrol = "Tanımlı Alış Fiyatı Satıştan Küçük!";
                    }
                }
                else
                {
                    // Reached when neither purchase price is above zero, including when both are
                    // missing.
                    kontrol = "Alış Fiyat Bulunamadı!";
                }
                table1.Rows[i][45] = kontrol;



                // All nine extra notes are written in one try, so a failure on one stops the notes
                // after it for that row.
                try
                {
                    table1.Rows[i][46] = dtable1.Rows[i]["EKACIK1"].ToString();
                    table1.Rows[i][47] = dtable1.Rows[i]["EKACIK2"].ToString();
                    table1.Rows[i][48] = dtable1.Rows[i]["EKACIK3"].ToString();
                    table1.Rows[i][49] = dtable1.Rows[i]["EKACIK4"].ToString();
                    table1.Rows[i][50] = dtable1.Rows[i]["EKACIK5"].ToString();
                    table1.Rows[i][51] = dtable1.Rows[i]["EKACIK6"].ToString();
                    table1.Rows[i][52] = dtable1.Rows[i]["EKACIK7"].ToString();
                    table1.Rows[i][53] = dtable1.Rows[i]["EKACIK8"].ToString();
                    table1.Rows[i][54] = dtable1.Rows[i]["EKACIK9"].ToString();

                }
                catch
                {
                }


            }

            // The report window receives the finished table and the report type, and becomes an
            // MDI child of whichever form is active at this moment.
            FormRaporlamaRaporGoster fsonostur = new FormRaporlamaRaporGoster();
            fsonostur.gelentablo = table1;
            fsonostur.GelenRaporturu = GelenRaporTuru;
            fsonostur.MdiParent = Form.ActiveForm;
            fsonostur.Show();
        }
    }
}

#pragma warning restore 1591
