/*
 * Builds the overview panel of FormYeniAnaMenu. A double-click on the tree opens a menu entry. A
 * background worker refreshes labels and arc gauges with sales and purchase totals, plus counts
 * and sums of pending records. backgroundWorker1_DoWork disables simpleButtonYenile, hands the
 * program-specific refresh to the UI thread through Invoke, then calls BilgileriGuncelle;
 * RunWorkerCompleted turns the button back on. BilgileriGuncelleNetsis takes the period from
 * comboBoxEditZaman and the gauge divisor from comboBoxEditBuyukluk, queries TBLSTHAR, TBLFATUIRS
 * and TBLSTSABIT twice, then reads ST_TABLO_TAHSILATFIS and ST_TABLO_BELGE, swallowing failures
 * step by step so a failed value shows as 0.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList.Columns;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Kutuphanem;
using Microsoft.Win32;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.VisualBasic;

namespace LanneDex
{
    public partial class FormYeniAnaMenu : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Opens the menu entry whose id sits in column 0 of the tree node under the mouse.
        /// Double-clicking empty space gives a null node; reading it throws and the empty catch
        /// swallows that, so nothing happens. A node whose first value is empty is ignored as well.
        /// </summary>
        private void tileNavPane_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode node1 = treeList1.CalcHitInfo(new Point(e.X, e.Y)).Node;
                if (!node1.GetValue(0).ToString().Equals(string.Empty))
                {

                    string id = node1.GetValue(0).ToString();
                    ortak.MenuyeGit(id);

                }
            }
            catch { }
        }
        /// <summary>
        /// Runs on the worker thread, but every control access and both program-specific refreshes
        /// go through this.Invoke. Invoke blocks until the UI thread has run the delegate, so the
        /// queries inside those refreshes execute on the UI thread.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Disabling the refresh button first keeps it unclickable until RunWorkerCompleted
            // turns it back on.
            EmptyDelegate ED = () =>
            {
                this.simpleButtonYenile.Enabled = false;
            };

            this.Invoke(ED);
            // A value of 3 selects BilgileriGuncelleNetsis, and 1 or 2 selects
            // BilgileriGuncelleLogo. Any other value runs neither, and only BilgileriGuncelle
            // follows.
            if (FormMenu.TicariProgramTuru == 3)
            {
                EmptyDelegate ED2 = () =>
                {
                    this.BilgileriGuncelleNetsis();
                };
                this.Invoke(ED2);
            }
            else if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
            {
                EmptyDelegate ED2 = () =>
                {
                    this.BilgileriGuncelleLogo();
                };

                this.Invoke(ED2);
            }
            // Called directly, not through Invoke, once the program-specific refresh has returned.
            BilgileriGuncelle();
        }
        /// <summary>
        /// Turns the refresh button back on when the work ends, whether DoWork finished normally or
        /// threw.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            EmptyDelegate ED = () =>
            {
                this.simpleButtonYenile.Enabled = true;
            };
            this.Invoke(ED);
        }


        /// <summary>
        /// Fills the sales and purchase gauges for the chosen period, then the pending collection
        /// and document gauges. The two invoice queries are the same except for the row filter.
        /// Each block has its own try, so a failing sales query still lets the purchase query and
        /// the pending totals run.
        /// </summary>
        void BilgileriGuncelleNetsis()
        {
            try
            {
                // Index 0, or any index not handled below, leaves the range as today only.
                var BaslangicTarihi = DateTime.Today.Date;
                var BitisTarihi = DateTime.Today.Date;

                // Indices 1 to 3 take start and end dates from tarihsaatisle helpers applied to
                // today. Index 4 uses that helper's results for the years 2000 and 2050 as a wide
                // fixed range.
                if (this.comboBoxEditZaman.SelectedIndex == 1)
                {
                    BaslangicTarihi = tarihsaatisle.belirli_tarihin_haftabasi_ptesi_tarihi(DateTime.Today.Date);
                    BitisTarihi = tarihsaatisle.belirli_tarihin_haftasonu_pazar_tarihi(DateTime.Today.Date);
                }
                else if (this.comboBoxEditZaman.SelectedIndex == 2)
                {
                    BaslangicTarihi = tarihsaatisle.belirli_tarihin_aybas_tarihi(DateTime.Today.Date);
                    BitisTarihi = tarihsaatisle.belirli_tarihin_aybitis_tarihi(DateTime.Today.Date);
                }
                else if (this.comboBoxEditZaman.SelectedIndex == 3)
                {
                    BaslangicTarihi = tarihsaatisle.belirli_tarihin_quarter_bas_tarihi(DateTime.Today.Date);
                    BitisTarihi = tarihsaatisle.belirli_tarihin_quarter_bitis_tarihi(DateTime.Today.Date);
                }
                else if (this.comboBoxEditZaman.SelectedIndex == 4)
                {
                    BaslangicTarihi = tarihsaatisle.belirli_YilinYilBasi_tarihi(2000);
                    BitisTarihi = tarihsaatisle.belirli_YilinYilBasi_tarihi(2050);

                }
                {
                    try
                    {
                        DataTable d = new DataTable();

                        string komut = "SELECT  ";
                        // Sign per line: a TIPI other than 4 and 5 counts +1 for FTIRSIP 1 to 4.
                        // TIPI 4 or 5 counts -1, explicitly for FTIRSIP 1 or 3 and through ELSE
                        // otherwise, and any other FTIRSIP is also -1.
                        komut += "[Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN('4','5') THEN -1  ";
                        komut += "WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
                        komut += "WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1   ";
                        komut += "WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN -1  ";
                        // The signed amount is ABS(STHAR_NF) times STHAR_GCMIK. A zero quantity on
                        // an STHAR_HTUR 'E' line is treated as 1, so that line still adds its
                        // price. Example: NF 10 with GCMIK 5 gives 50; NF 10 with GCMIK 0 and HTUR
                        // 'E' gives 10.
                        komut += "ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') ";
                        komut += "THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)),";
                        komut += " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN('4','5') THEN -1  ";
                        komut += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
                        komut += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1   ";
                        komut += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN -1  ";
                        // GenelTut adds STHAR_KDV percent on top of the same net amount: NF 10,
                        // KDV 18 and GCMIK 5 give (10 + 10/100*18) * 5 = 59.
                        komut += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                        // Nokta is the number of distinct customer codes, and Ürün Sayisi the
                        // number of distinct stock codes, among the matched lines.
                        komut += "[Nokta]=COUNT( DISTINCT CARI_KODU),";
                        komut += "[Ürün Sayisi]=count(DISTINCT TBLSTHAR.STOK_KODU) ";
                        // WITH (NOLOCK) reads without taking shared locks, so totals may include
                        // uncommitted rows. The WHERE clause ties each line to its header by
                        // FTIRSIP, customer code, branch and document number, and to the stock
                        // master by STOK_KODU.
                        komut += "FROM TBLSTHAR  WITH (NOLOCK)  , TBLFATUIRS  WITH (NOLOCK)  , TBLSTSABIT  WITH (NOLOCK)";
                        komut += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                        komut += " AND (TBLSTSABIT.STOK_KODU=TBLSTHAR.STOK_KODU )  ";
                        komut += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                        komut += "AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                        komut += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) ";
                        // Lines whose STHAR_HTUR is 'N' never enter the totals.
                        komut += " AND (TBLSTHAR.STHAR_HTUR <> 'N') ";
                        // Each exclusion list is appended only when it is set, and its text goes
                        // verbatim inside NOT IN(...). It must therefore already be a valid SQL
                        // list, such as quoted codes separated by commas. Stock with a NULL
                        // GRUP_KODU stays included when the group filter applies.
                        if (FormMenu.YoneticiKonsHizmetbedelFfdeposu != "" && FormMenu.YoneticiKonsHizmetbedelFfdeposu != null)
                        {
                            komut += "and (TBLSTSABIT.DEPO_KODU NOT IN(" + FormMenu.YoneticiKonsHizmetbedelFfdeposu + "))";
                        }
                        if (FormMenu.YoneticiKonsHizmetbedelFfGrubu != "" && FormMenu.YoneticiKonsHizmetbedelFfGrubu != null)
                        {
                            komut += "and (TBLSTSABIT.GRUP_KODU NOT IN(" + FormMenu.YoneticiKonsHizmetbedelFfGrubu + ") OR TBLSTSABIT.GRUP_KODU IS NULL  )";
                        }
                        // FormMenu.BolumNo is likewise inserted verbatim as the list of allowed
                        // branch codes.
                        komut += "AND (TBLSTHAR.SUBE_KODU IN (" + FormMenu.BolumNo + ")) ";
                        // Keeps FTIRSIP 1 with a TIPI other than 4 and 5, FTIRSIP 2 with TIPI 4 or
                        // 5, and FTIRSIP 3 with any TIPI. FTIRSIP 4 and any other value are
                        // dropped; these are exactly the rows the purchase query below keeps.
                        komut += "AND (CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 0 ELSE 1 END)  ";
                        komut += "WHEN TBLFATUIRS.FTIRSIP='2' THEN  (CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 1 ELSE 0 END)  ";
                        komut += "WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 1 ELSE 1 END) ";
                        komut += "WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 0 ELSE 0 END)  ELSE 0 END  )=1";

                        // Style 103 reads the string as day-month-year, so day 5 of month 3 is
                        // sent as '5-3-' followed by the year. Both bounds are midnight dates
                        // compared with >= and <=.
                        komut += "AND TBLFATUIRS.TARIH >=CONVERT(DATETIME,'" + BaslangicTarihi.Day.ToString() + "-" + BaslangicTarihi.Month.ToString() + "-" + BaslangicTarihi.Year.ToString() + "',103)";
                        komut += "AND TBLFATUIRS.TARIH <=CONVERT(DATETIME,'" + BitisTarihi.Day.ToString() + "-" + BitisTarihi.Month.ToString() + "-" + BitisTarihi.Year.ToString() + "',103)";

                        // Fills d with the single aggregate row. Columns are read by position, so
                        // the SELECT order Net, GenelTut, Nokta, Ürün Sayisi must stay as it is.
                        Datatable_islem.data_tablo_doldur_sql_d_source_met(d, komut);

                        // Each read has its own try. An empty table, or a NULL sum (which SUM
                        // returns when no row matches), throws on conversion and leaves that value
                        // at 0 without touching the others.
                        double NetTutar = 0;
                        try { NetTutar = Convert.ToDouble(d.Rows[0][0].ToString()); } catch { }
                        double NetTutarKDV = 0;
                        try { NetTutarKDV = Convert.ToDouble(d.Rows[0][1].ToString()); } catch { }
                        double Nokta = 0;
                        try { Nokta = Convert.ToDouble(d.Rows[0][2].ToString()); } catch { }
                        double UrunSayisi = 0;
                        try { UrunSayisi = Convert.ToDouble(d.Rows[0][3].ToString()); } catch { }





                        // N0 formats with group separators and no decimals, following the current
                        // culture.
                        this.labelControlToplamsatis.Text = "Kdv Hariç: " + NetTutar.ToString("N0");
                        this.labelComponentSatis.Text = NetTutar.ToString("N0");
                        float floatdeger = 0;
                        try
                        {
                            // The gauge value is the net total divided by the integer in
                            // comboBoxEditBuyukluk; if that text is not an integer, the catch
                            // divides by 1000 instead. Example: 2,500,000 with "10000" gives 250,
                            // and with an unreadable text gives 2500.
                            floatdeger = (float)NetTutar / Convert.ToInt32(this.comboBoxEditBuyukluk.Text);
                        }
                        catch { floatdeger = (float)NetTutar / 1000; }
                        this.arcScaleComponentSatis.Value = floatdeger;
                        this.labelControlSatisKdvDahil.Text = "Kdv Dahil: " + NetTutarKDV.ToString("N0");
                        this.labelControlSatisNokta.Text = "Nokta : " + Nokta.ToString("N0");

                    }
                    catch { }

                    // Purchase block: same SELECT, joins and exclusions as above, differing only
                    // in the row filter, and it writes to the controls whose names end in Alis.
                    try
                    {
                        DataTable d = new DataTable();

                        string komut = "SELECT  ";
                        komut += "[Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN('4','5') THEN -1  ";
                        komut += "WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
                        komut += "WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1   ";
                        komut += "WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN -1  ";
                        komut += "ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') ";
                        komut += "THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)),";
                        komut += " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN('4','5') THEN -1  ";
                        komut += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
                        komut += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1   ";
                        komut += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN -1  ";
                        komut += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                        komut += "[Nokta]=COUNT( DISTINCT CARI_KODU),";
                        komut += "[Ürün Sayisi]=count(DISTINCT TBLSTHAR.STOK_KODU) ";
                        komut += "FROM TBLSTHAR  WITH (NOLOCK)  , TBLFATUIRS  WITH (NOLOCK)  , TBLSTSABIT  WITH (NOLOCK)";
                        komut += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                        komut += " AND (TBLSTSABIT.STOK_KODU=TBLSTHAR.STOK_KODU )  ";
                        komut += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                        komut += "AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                        komut += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) ";
                        komut += " AND (TBLSTHAR.STHAR_HTUR <> 'N') ";
                        if (FormMenu.YoneticiKonsHizmetbedelFfdeposu != "" && FormMenu.YoneticiKonsHizmetbedelFfdeposu != null)
                        {
                            komut += "and (TBLSTSABIT.DEPO_KODU NOT IN(" + FormMenu.YoneticiKonsHizmetbedelFfdeposu + "))";
                        }
                        if (FormMenu.YoneticiKonsHizmetbedelFfGrubu != "" && FormMenu.YoneticiKonsHizmetbedelFfGrubu != null)
                        {
                            komut += "and (TBLSTSABIT.GRUP_KODU NOT IN(" + FormMenu.YoneticiKonsHizmetbedelFfGrubu + ") OR TBLSTSABIT.GRUP_KODU IS NULL  )";
                        }
                        komut += "AND (TBLSTHAR.SUBE_KODU IN (" + FormMenu.BolumNo + ")) ";
                        // Keeps FTIRSIP 1 with TIPI 4 or 5, FTIRSIP 2 with a TIPI other than 4 and
                        // 5, and FTIRSIP 4 with any TIPI; FTIRSIP 3 is dropped. Together with the
                        // sales filter, every row with FTIRSIP 1 to 4 lands in exactly one of the
                        // two queries.
                        komut += "AND (CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 1 ELSE 0 END)  ";
                        komut += "WHEN TBLFATUIRS.FTIRSIP='2' THEN  (CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 0 ELSE 1 END)  ";
                        komut += "WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 0 ELSE 0 END) ";
                        komut += "WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 1 ELSE 1 END)  ELSE 0 END  )=1";

                        komut += "AND TBLFATUIRS.TARIH >=CONVERT(DATETIME,'" + BaslangicTarihi.Day.ToString() + "-" + BaslangicTarihi.Month.ToString() + "-" + BaslangicTarihi.Year.ToString() + "',103)";
                        komut += "AND TBLFATUIRS.TARIH <=CONVERT(DATETIME,'" + BitisTarihi.Day.ToString() + "-" + BitisTarihi.Month.ToString() + "-" + BitisTarihi.Year.ToString() + "',103)";

                        Datatable_islem.data_tablo_doldur_sql_d_source_met(d, komut);

                        double NetTutar = 0;
                        try { NetTutar = Convert.ToDouble(d.Rows[0][0].ToString()); } catch { }
                        double NetTutarKDV = 0;
                        try { NetTutarKDV = Convert.ToDouble(d.Rows[0][1].ToString()); } catch { }
                        double Nokta = 0;
                        try { Nokta = Convert.ToDouble(d.Rows[0][2].ToString()); } catch { }
                        double UrunSayisi = 0;
                        try { UrunSayisi = Convert.ToDouble(d.Rows[0][3].ToString()); } catch { }




                        this.labelControlAlisKdvHaric.Text = "Kdv Hariç: " + NetTutar.ToString("N0");
                        this.labelComponentAlis.Text = NetTutar.ToString("N0");
                        float floatdeger = 0;
                        try
                        {
                            // Uses the same divisor and the same 1000 fallback as the sales gauge,
                            // so both invoice gauges share one scale.
                            floatdeger = (float)NetTutar / Convert.ToInt32(this.comboBoxEditBuyukluk.Text);
                        }
                        catch { floatdeger = (float)NetTutar / 1000; }
                        this.arcScaleComponentAlis.Value = floatdeger;
                        this.labelControlAlisKdvdahil.Text = "Kdv Dahil: " + NetTutarKDV.ToString("N0");

                    }
                    catch { }
                }
                // The pending counts and sums below read tables in the database named by
                // FormMenu.SqlDatabaseName, with the conditions DURUMU=1 and NETSISAKTARIM IS
                // NULL. Each result starts at 0 and stays 0 when the call or its conversion
                // throws.
                int NakitAdet = 0;
                try
                {
                    NakitAdet = Convert.ToInt32(
                    sqlsorgularım.sqloku_hata_dondermeyen(
                    "COUNT(ID)", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_TAHSILATFIS",
                  "DURUMU=1 AND NETSISAKTARIM IS NULL"));
                }
                catch { }
                this.labelControlGelenTahsilatNakit.Text = "Gelen Tahsilat: " + NakitAdet.ToString();

                decimal NakitToplam = 0;
                float floatdegerNakit = 0;
                // The collection total is shown in full on its label, while the gauge gets a
                // scaled value.
                try
                {
                    NakitToplam = Convert.ToDecimal(
                    sqlsorgularım.sqloku_hata_dondermeyen(
                     "SUM(TOPLAM)", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_TAHSILATFIS",
                    "DURUMU=1 AND NETSISAKTARIM IS NULL"));
                }
                catch { };
                this.labelComponentTahsilat.Text = NakitToplam.ToString("N0");
                try
                {
                    // Unlike the invoice gauges, the collection and document gauges always divide
                    // by a fixed 1000 and ignore comboBoxEditBuyukluk: a total of 45,000 shows as
                    // 45.
                    floatdegerNakit = (float)(float)NakitToplam / 1000;
                }
                catch { }
                this.arcScaleComponentTahsilat.Value = floatdegerNakit;
                int KrediKartiAdet = 0;
                try
                {

                    // Counts ST_TABLO_BELGE rows under the same DURUMU and NETSISAKTARIM
                    // conditions; the count fills labelControlOdemeNakit.
                    KrediKartiAdet =
                     Convert.ToInt32(
                     sqlsorgularım.sqloku_hata_dondermeyen(
                     "COUNT(ID)", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_BELGE",
                    "DURUMU=1 AND NETSISAKTARIM IS NULL"));
                }
                catch { }
                this.labelControlOdemeNakit.Text = "Gelen Fatura: " + KrediKartiAdet.ToString();

                decimal KrediKartiToplam = 0;
                float floatdegerKrediKarti = 0;
                try
                {
                    // Sums GENELTOP over the same rows for labelComponentOdeme and its gauge; any
                    // failure in the call or the conversion leaves 0.
                    KrediKartiToplam = Convert.ToDecimal(
                    sqlsorgularım.sqloku_hata_dondermeyen(
                    "SUM(GENELTOP)",
                    FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_BELGE", "DURUMU=1 AND NETSISAKTARIM IS NULL"));

                }
                catch { }
                this.labelComponentOdeme.Text = KrediKartiToplam.ToString("N0");
                try
                {
                    floatdegerKrediKarti = (float)(float)KrediKartiToplam / 1000;
                }
                catch { }
                this.arcScaleComponentOdeme.Value = floatdegerKrediKarti;
            }
            catch { }
        }
    }
}
