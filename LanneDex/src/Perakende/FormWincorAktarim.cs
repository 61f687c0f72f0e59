/*
 * Moves retail data between a POS database and the accounting program, and shows grids that let
 * the two be compared. MALZEMEEKLESQL1 writes one stock card into the POS STOCK_CARDS table over
 * SqlAnaBaglanti. KasaTahsilatListele reads each register's daily payment totals over
 * SqlPosBaglanti, and simpleButton2_Click posts each listed row through the `logo` object as a
 * cash or credit card entry. simpleButtonRaporla_Click puts the POS daily totals next to the
 * invoice lines in the accounting tables. The other buttons connect the shared `lobject` session,
 * or set `sonAktarimzamani` and `listele`, and then start a worker thread (SatislariAktar,
 * MukerrerleriSil, IadeleriAktar or MalzemeAktar) that uses that state.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Data.SqlClient;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using DevExpress.XtraPrinting;
using SellaRix;
using Kutuphanem;
using SeltaNo;

namespace LanneDex.Perakende
{
    public partial class FormWincorAktarim : XtraForm
    {
        private void MALZEMEEKLESQL1(string barkod,string ad,string brm1 ,string brm2,string brm3,double brmcarpan2,double brmcarpan3,double satisfiyat,bool fiyatkdvdahil,double alisfiyat,double kdvorani,bool tartiurunu, DateTime kayittarihi,string anadept,string altdepartm,string turkodu, int id)
        {
            string s = " INSERT INTO STOCK_CARDS ( ID,[CODE],[EXPLAIN] ,[EXPLAIN_CONT] ,[BARCODE_TYPE],[MEDIUM_EXPLAIN] ,[RECEIPT_EXPLAIN] ,[SHELF_EXPLAIN],[SCALE_EXPLAIN]  ";
            s = s + "   ,[UNIT1],[UNIT2],[UNIT3],[UNIT2_COEFF],[UNIT3_COEFF],[UNIT2_MULTIPLIES],[UNIT3_MULTIPLIES],[GROSS_WEIGHT],[NET_WEIGHT],[DIM_LENGTH] ";
            s = s + "   ,[DIM_WIDTH],[DIM_HEIGHT],[MAIN_DEPT],[SUB_DEPT],[TYPE]  ";
            s = s + "   ,[SELL_PRICE1],[SELL_PRICE2] ,[SELL_PRICE3] ,[SELL_PRICE4] ,[SELL_PRICE5] ,[BUY_PRICE1],[BUY_PRICE2],[BUY_PRICE3],[VAT_INCLUDED_FLAGS],[SELL_VAT_GRP] ";
            s = s + "   ,[SELL_VAT_GRP2],[SELL_VAT_GRP3],[BUY_VAT_GRP],[BUY_VAT_GRP2],[BUY_VAT_GRP3],[QUANTITY1] ,[QUANTITY2],[QUANTITY3],[QUANTITY4] ";
            s = s + "   ,[CURRENCY_BUY_PRICE],[CURRENCY_SELL_PRICE],[POS_GRP],[ACTIVE] ,[ORDER_MODE],[BEING_COUNTED] ";
            s = s + "   ,[DONT_ACCEPT],[LIQUIDATING],[IN_ACTION],[IN_PROMOTION],[STORE_CRITICAL_LEVEL],[WHOUSE_CRITICAL_LEVEL],[SUPPLY_TIME],[SHELF_LIFE] ";
            s = s + "   ,[CONSUME_LIFE],[SCALE_MODE],[LABEL_TYPE],[COST_TYPE],[TARGET_PROFIT],[TARGET_PROFIT2],[WEIGHED_AT_POS],[WITH_DEPOSIT],[PRODUCER_BARCODE] ";
            s = s + "   ,[NEVER_DISCOUNT],[STORE_ORDER_LEVEL],[STORE_MAXIMUM_LEVEL],[WHOUSE_ORDER_LEVEL],[WHOUSE_MAXIMUM_LEVEL],[DUSPAL_TABAN] ";
            s = s + "   ,[DUSPAL_YUKSEKLIK],[EUROPAL_TABAN],[EUROPAL_YUKSEKLIK],[AVG_INV_LEVEL] ,[TAX_STATUS] ,[POINTWHAT],[POINTMULT],[CANSELLFLAG] ";
            s = s + "   ,[CANRETURN],[MINSALEQUANTITY] ,[MAXSALEQUANTITY],[DISCOUNT_PERCENT],[DISCOUNT_VALUE],[AUDIT_WHO],[AUDIT_WHEN],[SENT], [WHOLESALE_VAT_GRP] ) ";
          // With id 0 the new ID is computed inside the statement as MAX(ID)+1, so on an empty
          // STOCK_CARDS table that expression is NULL. Any other id is written into the SQL text
          // as an integer literal.
          if (id == 0)
          {

          s = s + "   SELECT  (SELECT MAX(ID)+1 FROM STOCK_CARDS ),@P1,@P2,@P3,0,@P4,@P5,@P6,@P7 ";
          }
          else
          {
          s = s + "   SELECT  " + id + ",@P1,@P2,@P3,0,@P4,@P5,@P6,@P7 ";
          }
            s = s + "  ,@P8,@P9,@P10,@P11,@P12,1,0,0,0,0 ";
            s = s + "  ,0,0,@P13,@P14,@P15 ";
            s = s + "  ,@P16,0,0,0,0,@P17,0,0,@P18,@P19  ";
            s = s + "  ,@P19,0,@P19,0,0,0,0,0,0 ";
            s = s + "  ,0,@P20,0,1,3,0 ";
            s = s + "  ,0,0,0,0,0,0,0,0 ";
            s = s + "  ,0,@P21,0,3,0,0,@P21,0,1 ";
            s = s + "  ,0,0,0,0,0,0 ";
            s = s + "  ,0,0,0,0,0,0,0,0 ";
            s = s + "  ,0,0,0,0,0,1,@P22,0,0 ";

            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = s;

            // The item name fills several description columns, each passed through
            // stringislem.Soldan with its own length: 30 for EXPLAIN, 20 for MEDIUM_EXPLAIN and
            // SHELF_EXPLAIN, 13 for RECEIPT_EXPLAIN and 16 for SCALE_EXPLAIN.
            cmd.Parameters.Add("@P1", SqlDbType.VarChar).Value = barkod;
            cmd.Parameters.Add("@P2", SqlDbType.VarChar).Value = stringislem.Soldan(ad, 30);
            // Text past the 30th character goes to EXPLAIN_CONT. A 45-character name sends
            // characters 30 to 44 into Soldan, while a name of 30 characters or fewer gives an
            // empty EXPLAIN_CONT.
            if (ad.Length > 30)
            {
                cmd.Parameters.Add("@P3", SqlDbType.VarChar).Value = stringislem.Soldan(ad.Substring(30), 30);
            }
            else
            {
                cmd.Parameters.Add("@P3", SqlDbType.VarChar).Value = "";
            }
            cmd.Parameters.Add("@P4", SqlDbType.VarChar).Value = stringislem.Soldan(ad, 20);
            cmd.Parameters.Add("@P5", SqlDbType.VarChar).Value = stringislem.Soldan(ad, 13);
            cmd.Parameters.Add("@P6", SqlDbType.VarChar).Value = stringislem.Soldan(ad, 20);
            cmd.Parameters.Add("@P7", SqlDbType.VarChar).Value = stringislem.Soldan(ad, 16);
            cmd.Parameters.Add("@P8", SqlDbType.VarChar).Value = brm1;
            cmd.Parameters.Add("@P9", SqlDbType.VarChar).Value = brm2;
            cmd.Parameters.Add("@P10", SqlDbType.VarChar).Value = brm3;
            cmd.Parameters.Add("@P11", SqlDbType.Float).Value = brmcarpan2;
            cmd.Parameters.Add("@P12", SqlDbType.Float).Value = brmcarpan3;
            cmd.Parameters.Add("@P13", SqlDbType.VarChar).Value = anadept;
            cmd.Parameters.Add("@P14", SqlDbType.VarChar).Value = altdepartm;
            cmd.Parameters.Add("@P15", SqlDbType.VarChar).Value = turkodu;
            cmd.Parameters.Add("@P16", SqlDbType.Money).Value = satisfiyat;
            cmd.Parameters.Add("@P17", SqlDbType.Money).Value = alisfiyat;

            // @P18 fills VAT_INCLUDED_FLAGS with 3 when the sale price includes VAT and with 0
            // otherwise.
            if (fiyatkdvdahil == true)
            {
                cmd.Parameters.Add("@P18", SqlDbType.TinyInt).Value = 3;
            }
            else
            {
                cmd.Parameters.Add("@P18", SqlDbType.TinyInt).Value = 0;
            }
            // The VAT table is read again for every inserted item. Only its first row is used,
            // with columns VAT_0 to VAT_5 in that order.
            DataTable Dt = new DataTable();
            Dt = Datatable_islem.data_tablo_doldur_sql_d_source_sqlcon_met("SELECT TOP 1 [VAT_0] ,[VAT_1] ,[VAT_2] ,[VAT_3] ,[VAT_4] ,[VAT_5] FROM [OPERATION_PARAMS] ", SqlAnaBaglanti);
            // @P19 becomes the index of the first VAT column whose value equals kdvorani exactly.
            // If VAT_1 and VAT_3 both held 18 and kdvorani were 18, the Contains checks keep index
            // 1. The index is then used for SELL_VAT_GRP, SELL_VAT_GRP2 and BUY_VAT_GRP. A column
            // that is missing or can't be parsed is skipped by its own empty catch. If no column
            // matches, @P19 is never added and the statement fails when executed.
            double row1 = 0;
            try
            {
                row1 = Convert.ToDouble(Dt.Rows[0][0].ToString());
                if (row1 == kdvorani)
                {
                    cmd.Parameters.Add("@P19", SqlDbType.TinyInt).Value = 0;
                }
            }
            catch { }
            try
            {
                row1 = Convert.ToDouble(Dt.Rows[0][1].ToString());
                if (row1 == kdvorani && !cmd.Parameters.Contains("@P19"))
                {
                    cmd.Parameters.Add("@P19", SqlDbType.TinyInt).Value = 1;
                }
            }
            catch { }

            try
            {
                row1 = Convert.ToDouble(Dt.Rows[0][2].ToString());
                if (row1 == kdvorani && !cmd.Parameters.Contains("@P19"))
                {
                    cmd.Parameters.Add("@P19", SqlDbType.TinyInt).Value = 2;
                }
            }
            catch { }
            try
            {
                row1 = Convert.ToDouble(Dt.Rows[0][3].ToString());
                if (row1 == kdvorani && !cmd.Parameters.Contains("@P19"))
                {
                    cmd.Parameters.Add("@P19", SqlDbType.TinyInt).Value = 3;
                }
            }
            catch { }
            try
            {
                row1 = Convert.ToDouble(Dt.Rows[0][4].ToString());
                if (row1 == kdvorani && !cmd.Parameters.Contains("@P19"))
                {
                    cmd.Parameters.Add("@P19", SqlDbType.TinyInt).Value = 4;
                }
            }
            catch { }
            try
            {
                row1 = Convert.ToDouble(Dt.Rows[0][5].ToString());
                if (row1 == kdvorani && !cmd.Parameters.Contains("@P19"))
                {
                    cmd.Parameters.Add("@P19", SqlDbType.TinyInt).Value = 5;
                }
            }
            catch { }

            // @P20 fills CURRENCY_SELL_PRICE with the sale price times 100, so 12.5 is stored as
            // 1250.
            cmd.Parameters.Add("@P20", SqlDbType.Money).Value = satisfiyat * 100;
            // @P21 is used twice, for SCALE_MODE and for WEIGHED_AT_POS, so a weighed item sets
            // both to 1.
            if (tartiurunu == true)
            {
                cmd.Parameters.Add("@P21", SqlDbType.TinyInt).Value = 1;
            }
            else
            {
                cmd.Parameters.Add("@P21", SqlDbType.TinyInt).Value = 0;
            }
            cmd.Parameters.Add("@P22", SqlDbType.DateTime).Value = kayittarihi;
            // The command is never opened here, so SqlAnaBaglanti must already be open when
            // ExecuteNonQuery runs.
            cmd.Connection = SqlAnaBaglanti;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Failures are only shown in a message box and not rethrown, so the caller carries
                // on as if the insert had worked.
                FormMesaj.ShowBox(ex.ToString(), "Hata !", 999, FormMesaj.MesajTuru.Hata);
            }


        }



        /// <summary>
        /// The button stays disabled after the click. When the per-record checkbox is unchecked,
        /// one LobjectYeni session is created and connected here on the UI thread before
        /// SatislariAktar starts, so the worker sees it already connected in the shared field. When
        /// the checkbox is checked, no session is created here.
        /// </summary>
        private void simpleButtonAktar_Click(object sender, EventArgs e)
        {
            simpleButtonAktar.Enabled = false;
            if (checkEditLobjectOturumHerKayitta.Checked == false)
            {
                lobject = new LobjectYeni();
                lobject.Baglan(FormMenu.TicariProgramKullanici, FormMenu.TicariProgramSifre, Convert.ToInt32(FormMenu.SirketNo), Convert.ToInt32(FormMenu.BolumNo), false, true);
            }
            System.Threading.Thread thr_aktar = new System.Threading.Thread(SatislariAktar);
            thr_aktar.Start();


        }

        /// <summary>
        /// Follows the same session rule as the transfer button and then runs MukerrerleriSil on
        /// its own thread. This button also stays disabled.
        /// </summary>
        private void simpleButtonsil_Click(object sender, EventArgs e)
        {
            simpleButtonsil.Enabled = false;
            if (checkEditLobjectOturumHerKayitta.Checked == false)
            {
                lobject = new LobjectYeni();
                lobject.Baglan(FormMenu.TicariProgramKullanici, FormMenu.TicariProgramSifre, Convert.ToInt32(FormMenu.SirketNo), Convert.ToInt32(FormMenu.BolumNo), false, true);
            }
            System.Threading.Thread thr_sil = new System.Threading.Thread(MukerrerleriSil);
            thr_sil.Start();
        }

        /// <summary>
        /// Paints a green gradient on data rows whose LogodaKayıtlı cell reads "Kayıtlı". Negative
        /// handles, such as group rows, are skipped. A null cell throws on ToString, the throw is
        /// caught, and the row keeps its default look.
        /// </summary>
        private void gridViewKasa_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            GridView View = sender as GridView;

            if (e.RowHandle >= 0)
            {
                try
                {
                    string degisken = (View.GetRowCellValue(e.RowHandle, "LogodaKayıtlı")).ToString();
                    if (degisken == "Kayıtlı")
                    {
                        e.Appearance.BackColor = Color.GreenYellow;
                        e.Appearance.BackColor2 = Color.Green;
                    }
                }
                catch { }

            }
        }

        /// <summary>
        /// Creates a new `logo` object only when TicariProgramTuru is 1 or 2, and connects it only
        /// for 1, with bolum and isyeri set to 0. For any other program type the field keeps
        /// whatever it held before.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
            {
            logo = new lobjectsdll();
            try
            {
                if (FormMenu.TicariProgramTuru == 1)
                {
                    logo.bolum = Convert.ToInt32(0);
                    logo.isyeri = Convert.ToInt32(0);
                    logo.baglanti_kurma(FormMenu.TicariProgramKullanici, FormMenu.TicariProgramSifre, Convert.ToInt32(FormMenu.SirketNo), false);
                }
            }
            catch (Exception ex)
            {

                messageboxlarım.hata_mesaj(ex.Message, "Lobject Hatası!");
            }
            }
            using (OtomasyonSistemleriEntities db=new OtomasyonSistemleriEntities())
            {

                // Row indexes are used directly as row handles. Focusing each row moves the grid's
                // selection along as rows are posted.
                for (int i = 0; i < gridViewkasatahsilatlari.DataRowCount; i++)
                {
                  try
                    {
                        gridViewkasatahsilatlari.FocusedRowHandle = i;
                    }
                    catch { }
                    // A PosId, Tutar or OdemeTuru cell that can't be converted is left at 0, so an
                    // unreadable payment type is posted as cash.
                    int PosId = 0;
                    try
                    {
                        PosId = Convert.ToInt32((gridViewkasatahsilatlari.GetRowCellValue(i, "PosId")).ToString());
                    }
                    catch { }

                    // Every row is posted with the date from the date editor, not the date in the
                    // row.
                    DateTime Tarih = dateEditTahsilatTarih.DateTime.Date;
                    double tahsilat = 0;
                    try
                    {
                        tahsilat = Convert.ToDouble((gridViewkasatahsilatlari.GetRowCellValue(i, "Tutar")).ToString());
                    }
                    catch { }

                    // Each PosId is matched to a register by PerakendeKasalar.No. Rows with no
                    // matching register are skipped.
                    PerakendeKasalar kasa = db.PerakendeKasalar.Where(kas => kas.No == PosId).FirstOrDefault();

                    if (kasa != null)
                    {

                        int odemekodu = 0;

                        try
                        {
                            odemekodu = Convert.ToInt32((gridViewkasatahsilatlari.GetRowCellValue(i, "OdemeTuru")).ToString());
                        }
                        catch { }
                        // Payment type 0 posts a cash receipt to the register's NakitKasaKodu.
                        // Type 1 posts a credit card slip to KrediKartiKodu using
                        // FormMenu.VisaOdemeKodu. Any other type is not posted, and the boolean
                        // each call returns is not acted on.
                        if (odemekodu == 0)
                        {
                            if (logo.nakit_tahsilat_ekleme_retkont(Tarih, kasa.Adi, kasa.Kodu, kasa.CariKodu, kasa.NakitKasaKodu, tahsilat, kasa.Adi + " Nakit Tahsilatları", "") == true)
                            {

                            }

                        }
                        else
                        {
                            if (odemekodu == 1)
                            {
                                if (logo.kredi_karti_fisi_ekleme_retkont(Tarih, kasa.Adi, kasa.Kodu, kasa.CariKodu, kasa.KrediKartiKodu, tahsilat, FormMenu.VisaOdemeKodu, kasa.Adi + " Kredi Kartı Tahsilatları", "") == true)
                                {

                                }

                            }
                        }
                    }
                }
            }
        }


        private void simpleButtonTahsilatListele_Click(object sender, EventArgs e)
        {
            KasaTahsilatListele(dateEditTahsilatTarih.DateTime.Date);

        }

        /// <summary>
        /// Sums PAY_AMOUNT for each POS_ID and PAY_TYPE on one transaction date. Payments are
        /// joined to headers on branch, date, document pointer and POS id, so each payment counts
        /// once under its own header.
        /// </summary>
        private void KasaTahsilatListele(DateTime tarih)
        {

            string sorgu = " select   [Tarih]=PH.TRANSACTION_DATE,[PosId]=PTP.POS_ID,[OdemeTuru]= PTP.PAY_TYPE,  ";
            // The payment type text comes from CODE_CASHTRAN_CATEGORY in the database named in
            // textEditSqlMainDatabase. Any ']' in that name is doubled so it stays inside the
            // bracket quoting.
            sorgu = sorgu + " [Ödeme Türü Yazı]=(SELECT EXPLAIN FROM [" + textEditSqlMainDatabase.Text.Replace("]", "]]") + "].[dbo].[CODE_CASHTRAN_CATEGORY] WHERE TYPE=PTP.PAY_TYPE),";
            sorgu = sorgu + " [Tutar]=sum(PTP.PAY_AMOUNT),[Lokasyon]=''   from POS_TRAN_PAYMENTS as PTP inner join POS_TRAN_HEADERS ";
            sorgu = sorgu + " as PH on PTP.BRANCH_CODE = PH.BRANCH_CODE and PTP.TRANSACTION_DATE = PH.TRANSACTION_DATE ";
            sorgu = sorgu + " and PTP.DOC_PTR = PH.DOC_PTR and PTP.POS_ID = PH.POS_ID where  ";
            // The date is written as day-month-year without leading zeros and read back with
            // CONVERT style 103, which parses it as dd/mm/yyyy. Day 5 of month 3 therefore becomes
            // '5-3-' followed by the year.
            sorgu = sorgu + " (PH.TRANSACTION_DATE = CONVERT(DATETIME,'" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "',103) ) group by PTP.POS_ID, PTP.PAY_TYPE,PH.TRANSACTION_DATE ";
            sorgu += " order by PTP.POS_ID ";
            DataTable Dt = new DataTable();
            Dt = Datatable_islem.data_tablo_doldur_sql_d_source_sqlcon_met(sorgu, SqlPosBaglanti);
            using (OtomasyonSistemleriEntities db = new OtomasyonSistemleriEntities())
            {


                // Lokasyon is selected as an empty string so that the column exists and can take
                // each register's name. Rows whose PosId matches no register keep the empty value.
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    int posid = 0;
                    try
                    {
                        posid = Convert.ToInt32(Dt.Rows[i]["PosId"].ToString());
                    }
                    catch { }
                    PerakendeKasalar kasa = db.PerakendeKasalar.Where(kas => kas.No == posid).FirstOrDefault();
                    if (kasa != null)
                    {
                        Dt.Rows[i]["Lokasyon"] = kasa.Adi;
                    }
                }
            }
            gridControlKasaTahsilatlari.DataSource = Dt;
            gridViewkasatahsilatlari.BestFitColumns();

        }

        /// <summary>
        /// Reads the single PerakendeParametre row with Turu 1, and SingleOrDefault throws if there
        /// is more than one. When SonPluAktarimZamani is null, .Value throws and the start time
        /// falls back to two days ago. When the row is missing, sonAktarimzamani keeps its previous
        /// value.
        /// </summary>
        private void simpleButtonListele_Click(object sender, EventArgs e)
        {
            using (OtomasyonSistemleriEntities db = new OtomasyonSistemleriEntities())
            {
                PerakendeParametre param = db.PerakendeParametre.Where(p => p.Turu == 1).SingleOrDefault();
                if (param != null)
                {
                    try
                    {
                        sonAktarimzamani = param.SonPluAktarimZamani.Value;
                    }
                    catch
                    {
                        sonAktarimzamani = DateTime.Now.AddDays(-2);
                    }
                }
            }
            // `listele` is set before MalzemeAktar starts so the worker reads it already true.
            listele = true;
            System.Threading.Thread thr_list = new System.Threading.Thread(MalzemeAktar);
            thr_list.Start();
        }

        /// <summary>
        /// Builds the POS daily totals per branch, register, date and cashier, then adds a summary
        /// row. POS_ID is converted to varchar so the text "Toplam" can go into that column.
        /// </summary>
        private void simpleButtonRaporla_Click(object sender, EventArgs e)
        {
            DateTime tarih = dateEditSatisKontrol.DateTime;

            string sorgu = "SELECT  [Pos]=convert(varchar ,POS_ID),    ";
            sorgu = sorgu + " [Net Toplam]=SUM(TOT_NET_VALUE),[Toplam Kdv]=SUM(TOTAL_VAT),   ";
            sorgu = sorgu + "  [Genel Toplam]=SUM(TOT_GROSS_VALUE_VAT-LINE_DISCOUNTS_VAT),  ";
            sorgu = sorgu + " [Tarih]=TRANSACTION_DATE,   [KasiyerId]=CASHIER_ID, [LokasyonNo]=BRANCH_CODE  ";
            sorgu = sorgu + " FROM         POS_TRAN_HEADERS where TRANSACTION_DATE = CONVERT(DATETIME,'" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "',103) ";
            sorgu = sorgu + " GROUP BY BRANCH_CODE,POS_ID,TRANSACTION_DATE,CASHIER_ID ";
            sorgu = sorgu + " ORDER BY BRANCH_CODE,POS_ID,TRANSACTION_DATE ";

            DataTable Dt = new DataTable();
            Dt = Datatable_islem.data_tablo_doldur_sql_d_source_sqlcon_met(sorgu, SqlPosBaglanti);
            // Column indexes 1, 2 and 3 are Net Toplam, Toplam Kdv and Genel Toplam. The summary
            // row fills only the first four columns and leaves the rest empty.
            double net = Datatable_islem.datatable_sutun_alttopla(Dt, 1);
            double kdv = Datatable_islem.datatable_sutun_alttopla(Dt, 2);
            double genel = Datatable_islem.datatable_sutun_alttopla(Dt, 3);

            Dt.Rows.Add("Toplam", net, kdv, genel);

            gridControlKasaRAporwincor.DataSource = Dt;
            gridView1.BestFitColumns();

            string sorgu1 = "select   ";
            // The accounting tables are named from the company number, plus the period number for
            // STLINE. Lines with TRCODE 2 or 3 are counted negatively in both totals. Product and
            // invoice counts use DISTINCT per client.
            sorgu1 = sorgu1 + " [Cari Hesap Adı]= (SELECT DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ), ";
            sorgu1 = sorgu1 + "[Net Toplam]= sum (CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END) ,";
            sorgu1 = sorgu1 + "[Genel Toplam]= sum (CASE WHEN TRCODE NOT IN (2,3) THEN (VATMATRAH+VATAMNT) ELSE (VATMATRAH+VATAMNT)*-1 END) ,";
            sorgu1 = sorgu1 + "[Ürün Çeşidi]=count(DISTINCT T1.STOCKREF), ";
            sorgu1 = sorgu1 + "[Fatura Sayısı]=count(DISTINCT T1.INVOICEREF) ";
            sorgu1 = sorgu1 + " FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE T1 WITH(NOLOCK) where " ;
            sorgu1 = sorgu1 + " T1.TRCODE IN(8,7) AND CANCELLED=0 AND  TRCODE NOT IN(1,2,3,6,11,12,13,14,25,50,51)  AND T1.LINETYPE  NOT IN(4,2)";
            sorgu1 = sorgu1 + " AND T1.DATE_=CONVERT(datetime,'" + tarih.Date.Day.ToString() + "-" + tarih.Date.Month.ToString() + "-" + tarih.Date.Year.ToString() + "',103)   ";
            sorgu1 = sorgu1 + " GROUP BY T1.CLIENTREF ";
            DataTable Dt1 = new DataTable();
            // Unlike the POS query, this one runs through the helper overload that takes no
            // connection argument.
            Dt1 = Datatable_islem.data_tablo_doldur_sql_d_source_met(sorgu1);
            double net1 = Datatable_islem.datatable_sutun_alttopla(Dt1, 1);
            double kdv1 = Datatable_islem.datatable_sutun_alttopla(Dt1, 2);

            // Indexes 1 and 2 here are Net Toplam and Genel Toplam. The summary row leaves both
            // count columns empty.
            Dt1.Rows.Add("Toplam", net1, kdv1);
            gridControlLogoSatisRaporu.DataSource = Dt1;
            gridView2.BestFitColumns();


        }

        private void simpleButtonIadeListele_Click(object sender, EventArgs e)
        {
            KasaIadeListele(dateEditIadeTarihi.DateTime);
        }

        /// <summary>
        /// Unlike the sales and duplicate buttons, this always creates and connects a fresh
        /// session, whatever the checkbox says. Baglan runs on the UI thread, and IadeleriAktar
        /// starts only after it returns.
        /// </summary>
        private void simpleButtonIadeAktar_Click(object sender, EventArgs e)
        {
            simpleButtonIadeAktar.Enabled = false;
            System.Threading.Thread thr_aktarIade = new System.Threading.Thread(IadeleriAktar);
            lobject = new LobjectYeni();
            lobject.Baglan(FormMenu.TicariProgramKullanici, FormMenu.TicariProgramSifre, Convert.ToInt32(FormMenu.SirketNo), Convert.ToInt32(FormMenu.BolumNo), false, true);
            thr_aktarIade.Start();
        }

        /// <summary>
        /// Applies the same "Kayıtlı" green highlighting to the returns grid, including the skipped
        /// negative handles and the swallowed errors on null cells.
        /// </summary>
        private void gridViewKasaİade_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            GridView View = sender as GridView;

            if (e.RowHandle >= 0)
            {
                try
                {
                    string degisken = (View.GetRowCellValue(e.RowHandle, "LogodaKayıtlı")).ToString();
                    if (degisken == "Kayıtlı")
                    {
                        e.Appearance.BackColor = Color.GreenYellow;
                        e.Appearance.BackColor2 = Color.Green;
                    }
                }
                catch { }

            }
        }

        private void FormWincorAktarim_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
