/*
 * Sends a stored order slip to a Logo or Vega accounting database, and handles the grid, nav bar
 * and menu events around that transfer. Both transfer methods read the slip's non-deleted lines
 * from ST_TABLO_SIPARISDETAY and take the next slip number from siparisnogetir. They then write
 * the slip through the logo_insert or VegaInsert library and mark the ST_TABLO_SIPARISFIS row as
 * transferred. Only after that update succeeds does siparisnoartir advance the number template, so
 * a number is used up once its slip is recorded. Number reading and increment both pick the
 * salesperson's own row of ST_TABLO_AKTARIMNOSABLON, or the '*' row when there is none. The other
 * handlers route nav bar clicks to menu items, edit or soft-delete lines, cancel or restore
 * orders, colour rows, export lines and close the trading-program connection.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using DevExpress.XtraPrinting;
using Kutuphanem;
using sqlsorgularım = Kutuphanem.sqlsorgularım;
using SellaRix;
using Microsoft.VisualBasic;
using Netsis_Kutuphanesi;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using VegaLibrary;

namespace LanneDex.SatisOtomasyonSistemi
{
    public partial class FormGelenSiparisler : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Writes one order slip into Logo with VAT-inclusive amounts: it checks every item first,
        /// inserts the header, adds a product line and its discount lines for each detail row,
        /// closes the slip, then stamps the source slip with the new number.
        /// </summary>
        private void LogoAktarSqlKdvDahil(string fisid, DateTime tarih, string carikod, string teslimcari, string plasiyerkod, string aciklama)
        {
            DataTable dt = new DataTable();
            // The select-list positions matter, because everything below reads columns by index: 0
            // STOKKOD, 1 quantity times multiplier, 2 BRMFIYAT, 3 VADEGUN, 4–9 ISK1–ISK6, 10 BRUT,
            // 11 ISKTUT, 12 TOPLAM, 13 KDV.
            string sorgu = @" SELECT STOKKOD,MIKTAR*CARPAN,BRMFIYAT,VADEGUN,ISK1,ISK2,ISK3,ISK4,ISK5,ISK6,BRUT,ISKTUT,TOPLAM,KDV     ";
            sorgu += @" FROM " + FormMenu.SqlDatabaseName + @".DBO.ST_TABLO_SIPARISDETAY";
            // Lines flagged SILINDI=1 by the line-delete button are left out, and ORDER BY ID
            // keeps the Logo lines in entry order.
            sorgu += @" WHERE FISID LIKE'" + fisid.ToString() + @"'   AND  ISNULL([SILINDI],0)=0 ORDER BY ID";
            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, sorgu);

            // By index, toplam is the BRUT total, toplamindirim the ISKTUT total, brut the TOPLAM
            // total and nettop the KDV total; these four go into the header in that order.
            double toplam = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 10);
            double toplamindirim = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 11);
            double brut = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 12);
            double nettop = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 13);

            string fisno;
            // The number is only read here; the template is advanced at the end, after the source
            // slip has been updated.
            fisno = siparisnogetir(plasiyerkod);
            string logoficheref = "";
            // Every stock code is checked before anything is written, so a single unknown code
            // stops the transfer with no Logo header created.
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                string kontrolkodu = dt.Rows[j][0].ToString();
                // SqlMetin doubles quotes in the code, so a code such as AB'1 becomes AB''1 inside
                // the literal.
                if (!sqlsorgularım.kayıtkont("LOGICALREF", "LG_" + FormMenu.SirketNo + "_ITEMS", "CODE='" + SqlMetin(kontrolkodu) + "'"))
                {
                    messageboxlarım.hata_mesaj(kontrolkodu + " Kodlu Ürün Logoda Bulunamadı!", "Ürün Bulunamadı!");
                    return;
                }
            }
            // A slip number that already exists in this company and period's ORFICHE table stops
            // the transfer, so the same number is never inserted twice.
            if (!sqlsorgularım_logo.kayıtkont("FICHENO", "LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_ORFICHE", "FICHENO LIKE'" + fisno + "'"))
            {
                //SİPARİŞ FİŞ KAYDET KDV DAHİL FINDEXNO=0 yapıyoruz.
                logoficheref = logo_insert.Siparisfiskaydet_logicalref_return(fisno, "MOBİL", plasiyerkod, carikod, tarih.Date, toplam, nettop, brut, toplamindirim, 0, aciklama);
            }
            else
            {
                // This happens when the template number was already used in Logo, for example
                // entered by hand there.
                messageboxlarım.hata_mesaj(fisno + " Numaralı Zaten Bir Sipariş Fişi Var!", "Dikkat Fiş Numarası Kayıtlı!");
                return;
            }

            //Tarih Aktarılan Tarihe Kaydet;
            if (FormMenu.SiparislerAktarimTarihineKayit)
            {
                // This runs after the header insert, so the header keeps the passed date while the
                // lines below get the current time.
                tarih = System.DateTime.Now;
            }

            // Each detail row becomes one product line followed by up to five discount lines that
            // all hang on logoficheref.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string stokkodu = dt.Rows[i][0].ToString();
                // Unreadable values fall back to defaults: 1 for quantity and 0 for the price,
                // term, discount and VAT fields.
                double miktar = 1;
                try
                {
                    miktar = Convert.ToDouble(dt.Rows[i][1].ToString());
                }
                catch { }
                double brmfiyat = 0;
                try
                {
                    brmfiyat = Convert.ToDouble(dt.Rows[i][2].ToString());
                }
                catch { }
                int vadegun = 0;
                try
                {
                    vadegun = int.Parse(dt.Rows[i][3].ToString());
                }
                catch { }
                double isk1 = 0;
                try
                {
                    isk1 = Convert.ToDouble(dt.Rows[i][4].ToString());
                }
                catch { }
                double isk2 = 0;
                try
                {
                    isk2 = Convert.ToDouble(dt.Rows[i][5].ToString());
                }
                catch { }
                double isk3 = 0;
                try
                {
                    isk3 = Convert.ToDouble(dt.Rows[i][6].ToString());
                }
                catch { }
                double isk4 = 0;
                try
                {
                    isk4 = Convert.ToDouble(dt.Rows[i][7].ToString());
                }
                catch { }
                double isk5 = 0;
                try
                {
                    isk5 = Convert.ToDouble(dt.Rows[i][8].ToString());
                }
                catch { }
                double isk6 = 0;
                try
                {
                    // Index 10 is BRUT in the select list, so isk6 holds the row's gross amount;
                    // it is sent as the line amount and divided by the quantity for the unit
                    // price, e.g. 1000 / 4 = 250.
                    isk6 = Convert.ToDouble(dt.Rows[i][10].ToString());
                }
                catch { }
                double kdv = 0;
                try
                {
                    kdv = Convert.ToDouble(dt.Rows[i][13].ToString());
                }
                catch { }

                //ÜRÜN KONTROL
                string stokkoduMetin = SqlMetin(stokkodu);
                // Repeated per row, so a code missing here returns after the header and earlier
                // lines were written, without the finish call, the flag update or the number
                // increase.
                if (!sqlsorgularım.kayıtkont("LOGICALREF", "LG_" + FormMenu.SirketNo + "_ITEMS", "CODE='" + stokkoduMetin + "'"))
                {
                    messageboxlarım.hata_mesaj(stokkodu + " Kodlu Ürün Logoda Bulunamadı!", "Ürün Bulunamadı!");
                    return;
                }

                // CARDTYPE "1" items go through the main-unit method; any other card type needs
                // the unit-set line looked up below.
                string s = sqlsorgularım_logo.sqloku("CARDTYPE", "LG_" + FormMenu.SirketNo + "_ITEMS", "CODE='" + stokkoduMetin + "'", false);
                if (s == "1")
                {
                    // Convert.ToInt32 rounds the quantity to the nearest integer (2.5 gives 2, 3.5
                    // gives 4), while the unit price still uses the unrounded miktar.
                    logo_insert.siparis_hareket_kaydet_urunsatir_anabirimden(tarih, carikod, 30, plasiyerkod, logoficheref, stokkodu, isk6, Convert.ToInt32(miktar),
                    isk6 / miktar, kdv, false, true);
                }
                else
                {
                    // Takes the first line (LINENR=1) of the item's own unit set as the unit
                    // reference for the line.
                    string unitsetref = sqlsorgularım_logo.sqloku(" TOP 1 LOGICALREF", "LG_" + FormMenu.SirketNo + "_UNITSETL", "LINENR =1 AND UNITSETREF =(SELECT UNITSETREF " +
                      " FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE CODE='" + stokkoduMetin + "')", false);
                    logo_insert.siparis_hareket_kaydet_karmakoli_satir_birimli(tarih, carikod, 30, plasiyerkod, logoficheref, stokkodu, isk6, Convert.ToInt32(miktar),
                    isk6 / miktar, kdv, unitsetref, 1, 1, 1, 1, false);
                }

                //SATIR İNDİRİMLERİ
                double isktip2inc = isk6;
                // Discounts cascade: each percentage applies to what the previous ones left. With
                // 1000, ISK1=10 gives 100 and leaves 900, then ISK2=5 gives 45 and leaves 855.
                if (isk1 != 0)
                {
                    double tutar = isktip2inc / 100 * isk1;
                    isktip2inc = isktip2inc - tutar;
                    // Each non-zero discount becomes its own discount line carrying both the rate
                    // and the amount it took.
                    logo_insert.siparis_hareket_kaydet_indirimsatir(logoficheref, tarih, carikod, plasiyerkod, isk1, tutar, "0");
                }

                if (isk2 != 0)
                {
                    double tutar = isktip2inc / 100 * isk2;
                    isktip2inc = isktip2inc - tutar;
                    logo_insert.siparis_hareket_kaydet_indirimsatir(logoficheref, tarih, carikod, plasiyerkod, isk2, tutar, "0");
                }

                if (isk3 != 0)
                {
                    double tutar = isktip2inc / 100 * isk3;
                    isktip2inc = isktip2inc - tutar;
                    logo_insert.siparis_hareket_kaydet_indirimsatir(logoficheref, tarih, carikod, plasiyerkod, isk3, tutar, "0");
                }

                if (isk4 != 0)
                {
                    double tutar = isktip2inc / 100 * isk4;
                    isktip2inc = isktip2inc - tutar;
                    logo_insert.siparis_hareket_kaydet_indirimsatir(logoficheref, tarih, carikod, plasiyerkod, isk4, tutar, "0");
                }

                if (isk5 != 0)
                {
                    double tutar = isktip2inc / 100 * isk5;
                    isktip2inc = isktip2inc - tutar;
                    logo_insert.siparis_hareket_kaydet_indirimsatir(logoficheref, tarih, carikod, plasiyerkod, isk5, tutar, "0");
                }
            }

            // Closes the slip in the Logo library after all lines are added; it must come after
            // the last line insert.
            logo_insert.siparis_kaydetmeyi_bitir();

            //SqlParameter ile Fiş Numarasını Kaydediyoruz

            SqlCommand cmd = new SqlCommand();
            // Parameters carry the values, so the number and user name need no quoting. The NETSIS
            // columns are the shared transferred markers that the other transfer paths also write.
            cmd.CommandText = @"UPDATE " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS SET NETSISFISNO=@P1,NETSISAKTARIMYAPAN=@P3,NETSISAKTARIMZAMAN=@P4,NETSISAKTARIM=1  WHERE ID=@P2  ";

            cmd.Parameters.Add("@P1", SqlDbType.VarChar).Value = fisno;
            cmd.Parameters.Add("@P2", SqlDbType.Int).Value = Convert.ToInt32(fisid);
            cmd.Parameters.Add("@P3", SqlDbType.VarChar).Value = WindowsIdentity.GetCurrent().Name;
            cmd.Parameters.Add("@P4", SqlDbType.DateTime).Value = DateTime.Now;
            // The template counter moves only when this update succeeds, so a failed update leaves
            // the same number for the next transfer.
            if (sqlsorgularım.sqlkomutcalistir_komut_nesne_islem_durumu(cmd, true))
            {
                siparisnoartir(plasiyerkod);
            }
        }

        /// <summary>
        /// Sends one order slip to Vega: it reads the lines in the chosen order, picks the
        /// warehouse, reads the grand total and passes the whole line table to VegaInsert. On
        /// success it stamps the source slip and advances the number.
        /// </summary>
        private void VegaAktar(string fisid, DateTime tarih, string carikod, string teslimcari, string plasiyerkod, string odemesekli, string genelAciklama)
        {
            DataTable dt = new DataTable();
            string sorgu = "";
            sorgu += " SELECT STOKKOD,MIKTAR,BRM,CARPAN,BRMSIRA,BRMFIYAT,ISK1,ISK2,ISK3,ISK4,ISK5,ISK6, ";
            // This select list differs from the Logo one: unit, multiplier and unit order come as
            // separate columns for the Vega library to use.
            sorgu += "VADEGUN FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY DET WHERE FISID LIKE'" + fisid + "' AND  ISNULL([SILINDI],0)=0 ";
            //Ürün Kalemlerini Sırala
            if (comboBoxEditKalemSiralama.SelectedIndex == 0)
            {
                // Index 0 keeps entry order and index 1 groups lines by stock code; any other
                // index leaves the query without ORDER BY.
                sorgu += " ORDER BY ID ";
            }
            else if (comboBoxEditKalemSiralama.SelectedIndex == 1)
            {
                sorgu += " ORDER BY STOKKOD,ID ";
            }
            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, sorgu);

            string fisno;
            fisno = siparisnogetir(plasiyerkod);
            int mus_subeno = 0;
            // A fixed transfer warehouse from the menu settings takes priority over the
            // salesperson's own AKTARIMDEPO.
            if (FormMenu.AktarimDepoSabit)
            {
                mus_subeno = Convert.ToInt32(FormMenu.AktarimDepo);
            }
            else
            {
                try
                {
                    // If the user has no transfer warehouse, the message is shown and no slip
                    // goes out.
                    mus_subeno = Convert.ToInt32(sqlsorgularım.sqloku_hata_dondermeyen(" TOP 1 AKTARIMDEPO",
                    FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_KULLANICI", "KODU LIKE '" + SqlMetin(plasiyerkod) + "'"));
                }
                catch
                {
                    // Any conversion failure lands here, including an empty or non-numeric
                    // AKTARIMDEPO value.
                    messageboxlarım.hata_mesaj("Kullanıcı Aktarım Deposu Tanımlanmamış!", "Eksik Parametre Tanımı!");
                    return;
                }
            }

            if (!checkEditOdemeSekliAciklamadaYaz.Checked)
            {
                odemesekli = "";
            }
            //VEGA INSERT BAŞLIYOR

            double geneltoplam = 0;
            try
            {
                // The slip's stored GENELTOP is used as is, not recomputed from the lines, and
                // falls back to 0 if it cannot be read.
                geneltoplam = Convert.ToDouble(sqlsorgularım.sqloku_hata_dondermeyen(" TOP 1 GENELTOP",
                FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS", "ID=" + fisid + ""));
            }
            catch { }

            // Convert.ToInt32 requires a numeric salesperson code. The grand total fills both the
            // gross and net arguments, and a returned reference of 0 means the slip was not
            // written.
            int insertLogicalRef = VegaInsert.SiparisFisKaydetIndReturn(fisno, Convert.ToInt32(plasiyerkod), carikod, tarih, geneltoplam, 0, geneltoplam,
           0, 0, genelAciklama, dt, mus_subeno);
            if (insertLogicalRef != 0)
            {
                // An empty number, as siparisnogetir returns when no template exists, skips the
                // log entry, the flag update and the increment.
                if (fisno != "")
                {
                    listBoxControl1.Items.Add(fisno + " No lu Sipariş Aktarıldı.");

                    //SqlParameter ile Fiş Numarasını Kaydediyoruz
                    SqlCommand cmd = new SqlCommand();
                    // Same transferred-marker update as the Logo path, so both leave the source
                    // slip in the same state.
                    cmd.CommandText = @"UPDATE " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS SET NETSISFISNO=@P1,NETSISAKTARIMYAPAN=@P3,NETSISAKTARIMZAMAN=@P4,NETSISAKTARIM=1  WHERE ID=@P2  ";

                    cmd.Parameters.Add("@P1", SqlDbType.VarChar).Value = fisno;
                    cmd.Parameters.Add("@P2", SqlDbType.Int).Value = Convert.ToInt32(fisid);
                    cmd.Parameters.Add("@P3", SqlDbType.VarChar).Value = WindowsIdentity.GetCurrent().Name;
                    cmd.Parameters.Add("@P4", SqlDbType.DateTime).Value = DateTime.Now;
                    if (sqlsorgularım.sqlkomutcalistir_komut_nesne_islem_durumu(cmd, true))
                    {
                        siparisnoartir(plasiyerkod);
                    }
                }
            }
        }

        /// <summary>
        /// Escapes a value for use inside a single-quoted SQL literal by doubling each quote; null
        /// gives an empty string.
        /// </summary>
        private static string SqlMetin(string deger)
        {
            return deger == null ? "" : deger.Replace("'", "''");
        }

        /// <summary>
        /// Builds the next slip number as prefix + zero-padded (SONSAYI + 1) without changing the
        /// template. Example: ONEK "MB", UZUNLUK 8, SONSAYI 41 gives 42 padded to 6 digits, so
        /// "MB000042".
        /// </summary>
        private string siparisnogetir(string plasiyerkod)
        {
            string fisno;
            DataTable tabdt = new DataTable();
            // LIKE without wildcards matches the salesperson code exactly.
            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(tabdt, "SELECT ONEK,SONSAYI,UZUNLUK FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_AKTARIMNOSABLON WHERE PLASIYERKODU LIKE'" + SqlMetin(plasiyerkod) + "'");
            int uzunluk = 0;
            string hangi_onek = "";
            int sonsayii = 0;
            if (tabdt.Rows.Count > 0)
            {
                hangi_onek = tabdt.Rows[0][0].ToString();
                uzunluk = Convert.ToInt32(tabdt.Rows[0][2].ToString());
                // The stored SONSAYI is the last number used, so the next one is SONSAYI + 1.
                sonsayii = Convert.ToInt32(tabdt.Rows[0][1].ToString()) + 1;
            }
            else
            {
                tabdt = new DataTable();
                // In SQL Server LIKE, '*' is not a wildcard, so this reads the row literally keyed
                // '*' as the shared default template.
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(tabdt, "SELECT ONEK,SONSAYI,UZUNLUK FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_AKTARIMNOSABLON WHERE PLASIYERKODU LIKE '*' ");
                if (tabdt.Rows.Count > 0)
                {
                    hangi_onek = tabdt.Rows[0][0].ToString();
                    uzunluk = Convert.ToInt32(tabdt.Rows[0][2].ToString());
                    sonsayii = Convert.ToInt32(tabdt.Rows[0][1].ToString()) + 1;
                }
            }
            string sonrakibelge;
            try
            {
                // The digits get whatever length the prefix leaves; with no template row both are
                // empty or 0, so Strings.Right(..., 0) gives "" and the number is empty.
                int onekl = uzunluk - hangi_onek.Length;
                // The long zero string pads on the left and Strings.Right keeps the last onekl
                // characters, e.g. Right("000…42", 6) = "000042".
                sonrakibelge = Strings.Right("00000000000000000000000000000000000000000000000000000000" + sonsayii.ToString(), onekl);
                sonrakibelge = hangi_onek + sonrakibelge;
            }
            catch
            {
                // A prefix longer than UZUNLUK gives a negative length, which Strings.Right
                // rejects; that ends here with an empty number.
                sonrakibelge = "";
            }
            fisno = sonrakibelge;
            return fisno;
        }

        /// <summary>
        /// Advances the same template row that siparisnogetir read: the salesperson's own row if
        /// one exists, else the '*' row. It must be called once per slip actually saved.
        /// </summary>
        private void siparisnoartir(string plasiyerkod)
        {
            //Önekte bulunan sayıyı bir arttır.
            DataTable tabdt = new DataTable();
            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(tabdt, "SELECT ONEK,SONSAYI,UZUNLUK FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_AKTARIMNOSABLON WHERE PLASIYERKODU LIKE'" + SqlMetin(plasiyerkod) + "'");
            if (tabdt.Rows.Count > 0)
            {
                // SONSAYI=SONSAYI+1 increments on the server, so the counter moves from its
                // current stored value, not from the one read earlier.
                if (!sqlsorgularım.sqlKomutCalistir_DurumGetir("UPDATE " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_AKTARIMNOSABLON SET SONSAYI=SONSAYI+1 WHERE  PLASIYERKODU LIKE'" + SqlMetin(plasiyerkod) + "'", true))
                {
                    messageboxlarım.hata_mesaj("Numara Şablonu Artırım Hatası", "Dikkat Sistem Yöneticisine Bilgi Veriniz!");
                }
            }
            else
            {
                if (!sqlsorgularım.sqlKomutCalistir_DurumGetir("UPDATE " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_AKTARIMNOSABLON SET SONSAYI=SONSAYI+1 WHERE  PLASIYERKODU LIKE'*'", true))
                {
                    messageboxlarım.hata_mesaj("Numara Şablonu Artırım Hatası", "Dikkat Sistem Yöneticisine Bilgi Veriniz!");
                }
            }
        }

        /// <summary>
        /// Nav bar links forward to the menu item clicks, so each action has a single handler
        /// whichever control starts it.
        /// </summary>
        private void navBarItemSecilerekAktar_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            topluAktarToolStripMenuItem.PerformClick();
        }

        private void gridViewSiparisler_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // The lower grid follows the focused order: its lines load by Id, and the grid is
            // emptied when no order row is focused.
            if (gridViewSiparisler.GetRowCellValue(gridViewSiparisler.FocusedRowHandle, "Id") != null)
            {
                KalemListele(gridViewSiparisler.GetRowCellValue(gridViewSiparisler.FocusedRowHandle, "Id").ToString());
            }
            else
            {
                gridControlKalemler.DataSource = null;
            }

        }

        private void gridViewSiparisler_RowStyle(object sender, RowStyleEventArgs e)
        {

            // Colouring only applies when the row colour option is on. Negative handles, used for
            // group and special rows, are skipped.
            if (FormMenu.Rehberlerde_RenkliSatirUygulamasiVar)
            {
                GridView View = sender as GridView;
                if (e.RowHandle >= 0)
                {
                    string durum = View.GetRowCellValue(e.RowHandle, "Durumu").ToString();
                    if (durum != "Geçerli")
                    {
                        // Any order whose Durumu text is not "Geçerli" is shown in red.
                        e.Appearance.ForeColor = Color.IndianRed;
                    }
                    //İPTAL SİPARİŞ
                    string iptal = View.GetRowCellValue(e.RowHandle, "AktarimDurumu").ToString();
                    // Green is set after red, so a transferred order (AktarimDurumu not "0") shows
                    // green even when it is not "Geçerli".
                    if (iptal != "0")
                    {
                        e.Appearance.ForeColor = Color.Green;
                    }
                }
            }
        }
        private void navBarItem7_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            iptalEtToolStripMenuItem.PerformClick();
        }

        private void navBarItemIptaldenGeriAl_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            iptaldenGeriAlToolStripMenuItem.PerformClick();
        }

        private void navBarItemCariKilitAc_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            cariKilidiAçToolStripMenuItem.PerformClick();
        }

        private void navBarItem5_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            tümünüSeçToolStripMenuItem.PerformClick();
        }

        private void navBarItemTemizle_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            seçimiTemizleToolStripMenuItem.PerformClick();
        }

        private void navBarItemCariIncele_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            cariHesapİnceleToolStripMenuItem.PerformClick();
        }

        private void FormGelenSiparisler_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes only the connection that the selected trading program uses: 1 disconnects
            // Logo and 3 closes the Netsis company, while 2 and 4 have nothing to close.
            if (FormMenu.TicariProgramTuru == 1)
            {
                try
                {
                    logo.baglanti_kes();
                }
                catch (Exception hata)
                {
                    messageboxlarım.hata_mesaj(hata.Message, "Logo Bağlantı Kesme Hatası!");
                }
            }
            else if (FormMenu.TicariProgramTuru == 2)
            {
            }
            else if (FormMenu.TicariProgramTuru == 3)
            {
                try
                {
                    NetOpenIslemleri.SirketKapat(false);
                }
                catch (Exception hata)
                {
                    messageboxlarım.hata_mesaj(hata.Message, "Netsis Bağlantı Kesme Hatası!");
                }
            }
            else if (FormMenu.TicariProgramTuru == 4)
            {

            }

            // The grid layout is saved on close unless gorunumsaklanmasin is set.
            if (!gorunumsaklanmasin)
            {
                //formda herhangi bir değişiklik yapılırsa kaydet.
                gridlayoutduzenle(true);
            }
        }

        /// <summary>
        /// Replaces the focused line's stock code and keeps the previous code in ESKIKOD, then
        /// reloads the lines of the focused order.
        /// </summary>
        private void simpleButtonKalemKodDegistir_Click(object sender, EventArgs e)
        {
            if (gridViewKalemler.FocusedRowHandle > -1)
            {
                string stoğukodu, id, stokkod;
                stoğukodu = gridViewKalemler.GetRowCellValue(gridViewKalemler.FocusedRowHandle, "MalzemeKodu").ToString();
                id = gridViewKalemler.GetRowCellValue(gridViewKalemler.FocusedRowHandle, "Id").ToString();
                stokkod = "";
                // stokkod was just set to "", so the first prompt always appears.
                // Interaction.InputBox returns "" on cancel or empty input, which allows up to
                // three prompts before giving up.
                if (stokkod == "")
                {
                    stokkod = Interaction.InputBox(" " + stoğukodu + " Kodlu ürün İçin Yeni Ürün Kodu Giriniz !", "Lütfen Yeni Ürün Kodu Giriniz!", "", -1, -1);
                }
                if (stokkod == "")
                {
                    stokkod = Interaction.InputBox("Yeni Ürün Kodu Giriniz !", "Lütfen Yeni Ürün Kodu Giriniz!", "", -1, -1);
                }
                if (stokkod == "")
                {
                    stokkod = Interaction.InputBox("Yeni Ürün Kodu Giriniz !", "Lütfen Yeni Ürün Kodu Giriniz!", "", -1, -1);
                }
                if (stokkod == "")
                {
                    messageboxlarım.hata_mesaj("Yeni Ürün Kodu Girmediğinizden İşlem İptal Edildi!", "Dikkat!");
                }
                else
                {
                    SqlCommand cmd = new SqlCommand();
                    cmd.CommandText = "UPDATE " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY SET [STOKKOD]=@P1,[ESKIKOD]=@P2 WHERE ID=@P3";
                    cmd.Parameters.Add("@P1", SqlDbType.VarChar).Value = stokkod;
                    cmd.Parameters.Add("@P2", SqlDbType.VarChar).Value = stoğukodu;
                    cmd.Parameters.Add("@P3", SqlDbType.Int).Value = Convert.ToInt32(id);
                    if (sqlsorgularım.sqlkomutcalistir_komut_nesne_islem_durumu(cmd, true))
                    {
                        if (gridViewSiparisler.FocusedRowHandle > -1)
                        {
                            KalemListele(gridViewSiparisler.GetRowCellValue(gridViewSiparisler.FocusedRowHandle, "Id").ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Soft-deletes the focused line by setting SILINDI=1. Both transfer queries filter those
        /// rows out with ISNULL(SILINDI,0)=0.
        /// </summary>
        private void simpleButtonKalemsil_Click(object sender, EventArgs e)
        {
            if (gridViewKalemler.FocusedRowHandle > -1)
            {
                string id;
                id = gridViewKalemler.GetRowCellValue(gridViewKalemler.FocusedRowHandle, "Id").ToString();
                // ShowBox returns "1" for the first button, "Sil"; any other answer leaves the
                // line untouched.
                if (FormMesaj.ShowBox("Kodlu Ürün Kalemi Siparişten Silinsin mi ?", "Dikkat", 999, System.Drawing.Color.Red, "Sil", "İptal", FormMesaj.MesajTuru.Soru) == "1")
                {
                    SqlCommand cmd = new SqlCommand();
                    cmd.CommandText = "UPDATE " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY SET [SILINDI]=1 WHERE ID=@P1";
                    cmd.Parameters.Add("@P1", SqlDbType.Int).Value = Convert.ToInt32(id);
                    if (sqlsorgularım.sqlkomutcalistir_komut_nesne_islem_durumu(cmd, true))
                    {
                        if (gridViewSiparisler.FocusedRowHandle > -1)
                        {
                            KalemListele(gridViewSiparisler.GetRowCellValue(gridViewSiparisler.FocusedRowHandle, "Id").ToString());
                        }
                    }
                }
            }
        }

        private void navBarItem9_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            exceleKaydetToolStripMenuItem.PerformClick();
        }

        private void navBarItem10_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            pdfKaydetToolStripMenuItem.PerformClick();
        }

        private void navBarItem11_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            yazdırToolStripMenuItem.PerformClick();
        }

        private void simpleButtonKalemExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Excel Dosyası (2007-2013) (*.xlsx)|*.xlsx";
            dialog.Title = "Excel Dosyası (2007-2013 Formatı) Olarak Kaydet.";
            // When the dialog is cancelled FileName is an empty string rather than null, so the
            // export is still tried and its exception shows the cancel message.
            dialog.ShowDialog();
            if (dialog.FileName != null)
            {
                try
                {
                    // TextExportMode.Value writes raw cell values instead of display text, and
                    // SingleFile puts the whole grid in one file.
                    XlsxExportOptions options = new XlsxExportOptions(TextExportMode.Value, false, true);
                    options.ExportMode = XlsxExportMode.SingleFile;
                    gridControlKalemler.ExportToXlsx(dialog.FileName, options);
                }
                catch
                {
                    Kutuphanem.messageboxlarım.hata_mesaj("Dosya Kaydetmesi İptal Edildi.", "Hata Oluştu!");
                }
            }
        }
        private void simpleButtonKalemYaz_Click(object sender, EventArgs e)
        {
            gridControlKalemler.ShowRibbonPrintPreview();
        }

        /// <summary>
        /// Transfers only the focused order for a user with transfer permission. For trading
        /// program 2 it wraps the transfer between LogoXmlBasla and LogoXmlBitir, and it refreshes
        /// the list afterwards.
        /// </summary>
        private void aktarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            progressBarControl1.EditValue = 0;
            listBoxControl1.Items.Clear();
            if (FormMenu.AktifKullanici.SiparisAktarimYetkisi == false)
            {
                FormMesaj.ShowBox("Aktarım Yetkiniz Bulunmamaktadır.", "Yetki Hatası!", 999, FormMesaj.MesajTuru.Hata);
            }
            else
            {
                if (gridViewSiparisler.FocusedRowHandle > -1)
                {
                    int fisıd = Convert.ToInt32(gridViewSiparisler.GetRowCellValue(gridViewSiparisler.FocusedRowHandle, "Id").ToString());

                    //Eski Xml Klasöründe Sipariş Kaldı Mı Kontrol Edelim
                    if (FormMenu.TicariProgramTuru == 2)
                    {
                        int okunmamışdosyasayisi = 0;
                        // Counts .xml files still in XmlOut under the application folder;
                        // FileInfo.Extension includes the dot, so only the ".xml" and ".Xml"
                        // checks can match.
                        DirectoryInfo d = new DirectoryInfo(Application.StartupPath + "\\XmlOut\\");
                        FileInfo[] Files = d.GetFiles();
                        foreach (FileInfo file in Files)
                        {
                            if (file.Extension == ".xml" || file.Extension == "xml" || file.Extension == "Xml" || file.Extension == ".Xml")
                            {
                                okunmamışdosyasayisi += 1;
                            }
                        }
                        if (okunmamışdosyasayisi > 0)
                        {
                            // "2" is the second button, "İptal", which stops before any XML
                            // session is started.
                            if (FormMesaj.ShowBox("Logoya Veri Aktarılmamış Xml Dosyaları Dosyalar Var. Aktarılmamış Sayısı:" + okunmamışdosyasayisi.ToString() + " XmlOut Klasöründeki Dosyaları Logoya Aktardıktan Sonra Aktarılanlar Klasörüne Taşıyınız.", "Dikkat!", 999, System.Drawing.Color.Red, "Devam Et", "İptal", FormMesaj.MesajTuru.Soru) == "2")
                            {
                                return;
                            }
                        }
                        LogoXmlBasla();
                    }

                    // aktar picks the target system's transfer method. The list is reloaded
                    // afterwards so the row's transferred state and colour update.
                    aktar(gridViewSiparisler.FocusedRowHandle, true);

                    listele("", dateEditTarihbas.DateTime, dateEditTarihBit.DateTime);

                    if (FormMenu.TicariProgramTuru == 2)
                    {
                        LogoXmlBitir();
                    }
                }
            }
        }

        /// <summary>
        /// Runs the bulk transfer on a separate thread so the form stays responsive, and disables
        /// the nav link so it cannot be started twice.
        /// </summary>
        private void topluAktarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listBoxControl1.Items.Clear();
            navBarItemSecilerekAktar.Enabled = false;
            Thread i = new Thread(Secilenleriaktar);
            i.Start();
        }
        private void yenileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listele("", dateEditTarihbas.DateTime, dateEditTarihBit.DateTime);
        }

        private void iptalEtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gridViewSiparisler.FocusedRowHandle > -1)
            {
                string fisId = gridViewSiparisler.GetRowCellValue(gridViewSiparisler.FocusedRowHandle, "Id").ToString();
                // Answering No leaves the order unchanged; otherwise DURUMU is set to 0 by Id and
                // the list reloads.
                if (MessageBox.Show("Siparişi İptal Etmek İstiyormusunuz ?", "İptal Siparişi Bir Daha Sisteme Aktaramazsınız!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                if (fisId != "")
                {

                    SqlCommand cmd = new SqlCommand();
                    cmd.CommandText = @"UPDATE " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS SET DURUMU=0  WHERE ID=@P2  ";

                    cmd.Parameters.Add("@P2", SqlDbType.Int).Value = Convert.ToInt32(fisId);
                    if (sqlsorgularım.sqlkomutcalistir_komut_nesne_islem_durumu(cmd, true))
                    {
                        listele("", dateEditTarihbas.DateTime, dateEditTarihBit.DateTime);
                    }
                }
            }
        }

        private void iptaldenGeriAlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gridViewSiparisler.FocusedRowHandle > -1)
            {
                string fisId = gridViewSiparisler.GetRowCellValue(gridViewSiparisler.FocusedRowHandle, "Id").ToString();
                if (MessageBox.Show("Siparişi İptalden Geri Almak İstiyormusunuz ?", "İptal İşlemi Geri Alınıyor.", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                if (fisId != "")
                {
                    // An order whose grid Durumu text is "Geçerli" is refused; otherwise DURUMU is
                    // set back to 1.
                    if (gridViewSiparisler.GetRowCellValue(gridViewSiparisler.FocusedRowHandle, "Durumu").ToString() == "Geçerli")
                    {
                        messageboxlarım.hata_mesaj("Zaten Sipariş Geçerli Durumda!", "Dikkat");
                        return;
                    }

                    SqlCommand cmd = new SqlCommand();
                    cmd.CommandText = @"UPDATE " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS SET DURUMU=1  WHERE ID=@P2  ";

                    cmd.Parameters.Add("@P2", SqlDbType.Int).Value = Convert.ToInt32(fisId);
                    if (sqlsorgularım.sqlkomutcalistir_komut_nesne_islem_durumu(cmd, true))
                    {
                        listele("", dateEditTarihbas.DateTime, dateEditTarihBit.DateTime);
                    }
                }
            }
        }

        /// <summary>
        /// Marks every data row for bulk transfer by setting Aktarilacak to 1; data row handles run
        /// from 0 to DataRowCount - 1.
        /// </summary>
        private void tümünüSeçToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < gridViewSiparisler.DataRowCount; i++)
            {
                gridViewSiparisler.SetRowCellValue(i, "Aktarilacak", 1);
            }
        }
    }
}
