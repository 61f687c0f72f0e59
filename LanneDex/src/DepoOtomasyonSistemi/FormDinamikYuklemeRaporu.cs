/*
 * Runs a date-bounded query over the loading detail table and shows the result in a pivot grid for
 * free-form analysis. The report button drives everything: it builds the SQL text from the
 * database name exposed by FormMenu and the first two date pickers, then fills a fresh DataTable
 * through the Datatable_islem helper. It binds that table to pivotGridControl1 and replaces the
 * grid's field list. The navigation bar handlers only read pivotGridControl1, so they export,
 * preview or print whatever the last report left in it. The custom-summary handler lets any data
 * field set to a Custom summary show a count of distinct values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using Kutuphanem;
namespace LanneDex.DepoOtomasyonSistemi
{
    public partial class FormDinamikYuklemeRaporu : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Builds the designer controls first, then switches the UI culture of the calling thread
        /// to Turkish, which affects UI resources loaded on this thread afterwards, not the
        /// controls created just before.
        /// </summary>
        public FormDinamikYuklemeRaporu()
        {
            InitializeComponent();
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("tr");
        }

        /// <summary>
        /// Wired to the grid's Click event in the designer. The empty body means clicks on the grid
        /// do no work of their own here.
        /// </summary>
        private void pivotGridControl1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to the upper split container's SplitterMoved event; moving the splitter between
        /// the date pickers and the grid triggers no extra logic.
        /// </summary>
        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {

        }

        /// <summary>
        /// Each click rebuilds the query, reloads the data and replaces all pivot fields, so the
        /// grid layout the user arranged before the click is reset. The query reads from
        /// TBL_MOBIL_YUKLEMELER under the alias DET. Most descriptive columns come from correlated
        /// subqueries keyed on DET.YUKLEMEEMIRID, so a detail row whose order ID finds no match
        /// gets NULL in those columns instead of being dropped.
        /// </summary>
        private void simpleButtonRaporla_Click(object sender, EventArgs e)
        {
            // The bracketed aliases given in the select list become the DataTable column names.
            // Each PivotGridField created below binds to one of them by that exact string.
            string sql = " select  ID,YUKLEMEEMIRID,";
            sql = sql + " [FirmNr]=FIRMANO ,";
            sql = sql + " [TurKod]=TUR,";
            sql = sql + " [Tarih]=(TARIH ),";
            // The two-digit number prefixed to each Turkish month name makes an alphabetical sort
            // of the Ay column follow calendar order. For example, '02-Şubat' sorts before
            // '10-Ekim'. DATENAME is only the fallback for a month outside 1 to 12.
            sql = sql + "[Ay]=(Select CASE DATEPART(month, TARIH) WHEN 1 THEN '01-Ocak' WHEN 2 THEN '02-Şubat' ";
            sql = sql + "WHEN 3 THEN '03-Mart'WHEN 4 THEN '04-Nisan' WHEN 5 THEN '05-Mayıs' WHEN 6 THEN '06-Haziran'";
            sql = sql + "WHEN 7 THEN '07-Temmuz' WHEN 8 THEN '08-Ağustos' WHEN 9 THEN '09-Eylül' ";
            sql = sql + "WHEN 10 THEN'10-Ekim'WHEN 11 THEN'11-Kasım'WHEN 12 THEN '12-Aralık' ELSE DATENAME(month,TARIH)  End ),";
            sql = sql + " [YuklemeTarihi]=(YUKLEMEBITISTARIH),";
            sql = sql + " [YuklemeVerilmeTarihi]=(YUKLEMEYEVERTARIHI),";
            sql = sql + " [YuklemeBaslangicTarihi]=(YUKLEMEBASTARIH),";
            // The loading order's description and number are fetched by a separate subquery per
            // row. Each assumes at most one TBL_MOBIL_YUKLEMEEMIRLERI row per ID, since a scalar
            // subquery returning several rows makes SQL Server raise an error.
            sql = sql + " [YuklemeAciklama]=(select ACIKLAMA from " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_MOBIL_YUKLEMEEMIRLERI where ID=DET.YUKLEMEEMIRID),";
            sql = sql + " [YuklemeNo]=(select NO from " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_MOBIL_YUKLEMEEMIRLERI where ID=DET.YUKLEMEEMIRID),";
            // Translates the numeric document type code into a display name. Codes 1 to 8 each get
            // their own label, and every other value, including NULL, becomes 'Diğer'.
            sql = sql + " [TurAdi]=CASE TUR ";
            sql = sql + " WHEN 1 THEN 'Satış Faturası' ";
            sql = sql + " WHEN 2 THEN 'Borç Tutanakları' ";
            sql = sql + " WHEN 3 THEN 'Alacak Tutanakları' ";
            sql = sql + " WHEN 4 THEN 'İade Faturası'";
            sql = sql + " WHEN 5 THEN 'Satış İrsaliyesi'";
            sql = sql + " WHEN 6 THEN 'Alım İade Faturası'";
            sql = sql + " WHEN 7 THEN 'Alım İrsaliyesi' ";
            sql = sql + " WHEN 8 THEN 'Ambar Fişi' ";
            sql = sql + " Else 'Diğer'End ,";
            sql = sql + " [FisNo]=DET.FISNO,";
            sql = sql + " [FisFaturaTarih]= DET.TARIH ,";
            sql = sql + " [FisAciklama]=DET.ACIKLAMA ,";

            sql = sql + " [CariIl]=DET.IL ,";
            sql = sql + " [CariIlce]=DET.ILCE,";
            sql = sql + " [CariAdres]= DET.ADRES,";
            sql = sql + " [SevkSube]= CARISEVKSUBE,";
            sql = sql + " [SevkAdres]=CARISEVKADRES,";
            sql = sql + " [CariKodu]=CARIKOD,";
            sql = sql + " [CariAdi]=CARIAD,";
            sql = sql + " [Not]=ACIKLAMA ,";

            sql = sql + " [BrutAgirlik]=KALEMKGBRUT ,";
            sql = sql + " [NetAgirlik]=KALEMKGNET ,";
            sql = sql + " [BrutHacim]= KALEMHACIM, ";
            // Region lookup is two levels deep. It finds the order's GIDECEGIBOLGE through the
            // order ID, then reads that region's ADI from TBL_MOBIL_YUKLEMEBOLGE.
            sql = sql + " [Bolge]=( select ADI from " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_MOBIL_YUKLEMEBOLGE where ID=(select GIDECEGIBOLGE from " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_MOBIL_YUKLEMEEMIRLERI where ID=DET.YUKLEMEEMIRID)),";
            // The vehicle columns all resolve the order's ARAC value against PLAKA in
            // TBL_MOBIL_ARACLAR. Arac therefore repeats the plate only when that vehicle row
            // exists, and is NULL otherwise.
            sql = sql + " [Arac]=( select PLAKA from " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_MOBIL_ARACLAR where PLAKA=(select ARAC from " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_MOBIL_YUKLEMEEMIRLERI where ID=DET.YUKLEMEEMIRID)),";
            sql = sql + " [AracHacim]=( select HACIM from " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_MOBIL_ARACLAR where PLAKA=(select ARAC from " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_MOBIL_YUKLEMEEMIRLERI where ID=DET.YUKLEMEEMIRID)),";
            sql = sql + " [AracAgirlik]=( select AGIRLIK from " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_MOBIL_ARACLAR where PLAKA=(select ARAC from " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_MOBIL_YUKLEMEEMIRLERI where ID=DET.YUKLEMEEMIRID)),";
            sql = sql + " [AracAdi]=( select ADI from " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_MOBIL_ARACLAR where PLAKA=(select ARAC from " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_MOBIL_YUKLEMEEMIRLERI where ID=DET.YUKLEMEEMIRID)),";
            // Driver name comes from TBL_MOBIL_SOFORLER by matching the order's SOFOR value to the
            // driver ID.
            sql = sql + " [Sofor]=( select ADI from " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_MOBIL_SOFORLER where ID=(select SOFOR from " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_MOBIL_YUKLEMEEMIRLERI where ID=DET.YUKLEMEEMIRID)),";
            sql = sql + " [Yukleyen]=YUKLEYENKULLANICI, ";
            sql = sql + " [YukleyenTerminal]=YUKLEYENTERMINAL, ";
            sql = sql + " [Toplayan]=TOPLAYANKULLANICI, ";
            sql = sql + " [ToplayanTerminal]=TOPLAYANTERMINAL, ";
            sql = sql + " [KalemMiktari]=KALEMMIKTAR, ";
            sql = sql + " [KalemBirim]=KALEMBRM, ";

            sql = sql + " [Sofor]=SOFOR, ";
            sql = sql + " [YuklemeNo1]=YUKLEMENO, ";
            sql = sql + " [KalemTutar]=KALEMTUTAR, ";
            sql = sql + " [BelgeNo]=BELGENO, ";
            sql = sql + " [UrunKodu]=URUNKOD, ";
            sql = sql + " [UrunAdi]=URUNAD, ";
            sql = sql + " [Barkod1]=BARKOD1, ";
            sql = sql + " [Barkod2]=BARKOD2, ";
            sql = sql + " [Miktar]=MIKTAR, ";
            sql = sql + " [YuklenenMiktar]=YUKLENENMIKTAR, ";
            sql = sql + " [GenelDurum]=GENELDURUM, ";
            sql = sql + " [ToplananMiktar]=TOPLANANMIKTAR, ";
            sql = sql + " [Ambar]=AMBAR ";
   
            // The database name is concatenated into every table reference, so the whole query
            // targets whichever database FormMenu.DepoOtomasyonSistemiSqlDatabase names at click
            // time.
            sql = sql + " from " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_MOBIL_YUKLEMELER  DET ";
            // The lower bound is built from the first picker as day-month-year with no zero
            // padding. SQL Server style 103 reads the first part as the day, so a picker value of
            // day 5, month 3 is sent as '5-3-' followed by the year. Only day, month and year are
            // sent, so the bound is midnight at the start of that day.
            sql = sql + " WHERE TARIH>=CONVERT(DATETIME,'" + dateTimePicker1.Value.Day.ToString() + "-" + dateTimePicker1.Value.Month.ToString() + "-" + dateTimePicker1.Value.Year.ToString() + "',103) ";
            // The upper bound uses the second picker in the same format, so it too means midnight
            // at the start of the chosen day when compared with TARIH. The third picker on the
            // form is never read here.
            sql = sql + " AND TARIH<=CONVERT(DATETIME,'" + dateTimePicker2.Value.Day.ToString() + "-" + dateTimePicker2.Value.Month.ToString() + "-" + dateTimePicker2.Value.Year.ToString() + "',103) ";
            sql = sql ?? "";

            // Rows arrive with the highest ID first. The pivot grid still applies its own sorting
            // to the values it groups.
            sql = sql + " order by ID DESC";

            // Every field is created in the filter area. A fresh report therefore shows no rows,
            // columns or data cells until the user drags fields into those areas. The Caption is
            // the header text the user sees, while the first constructor argument must match a
            // column alias from the query.
            PivotGridField YuklemeNo1 = new DevExpress.XtraPivotGrid.PivotGridField("YuklemeNo1", DevExpress.XtraPivotGrid.PivotArea.FilterArea); YuklemeNo1.Caption = "YuklemeNo1";
            PivotGridField KalemTutar = new DevExpress.XtraPivotGrid.PivotGridField("KalemTutar", DevExpress.XtraPivotGrid.PivotArea.FilterArea); KalemTutar.Caption = "KalemTutar";
            PivotGridField BelgeNo = new DevExpress.XtraPivotGrid.PivotGridField("BelgeNo", DevExpress.XtraPivotGrid.PivotArea.FilterArea); BelgeNo.Caption = "BelgeNo";
            PivotGridField UrunKodu = new DevExpress.XtraPivotGrid.PivotGridField("UrunKodu", DevExpress.XtraPivotGrid.PivotArea.FilterArea); UrunKodu.Caption = "UrunKodu";
            PivotGridField UrunAdi = new DevExpress.XtraPivotGrid.PivotGridField("UrunAdi", DevExpress.XtraPivotGrid.PivotArea.FilterArea); UrunAdi.Caption = "UrunAdi";
            PivotGridField Barkod1 = new DevExpress.XtraPivotGrid.PivotGridField("Barkod1", DevExpress.XtraPivotGrid.PivotArea.FilterArea); Barkod1.Caption = "Barkod1";
            PivotGridField Barkod2 = new DevExpress.XtraPivotGrid.PivotGridField("Barkod2", DevExpress.XtraPivotGrid.PivotArea.FilterArea); Barkod2.Caption = "Barkod2";
            PivotGridField Miktar = new DevExpress.XtraPivotGrid.PivotGridField("Miktar", DevExpress.XtraPivotGrid.PivotArea.FilterArea); Miktar.Caption = "Miktar";
            PivotGridField YuklenenMiktar = new DevExpress.XtraPivotGrid.PivotGridField("YuklenenMiktar", DevExpress.XtraPivotGrid.PivotArea.FilterArea); YuklenenMiktar.Caption = "YuklenenMiktar";
            PivotGridField GenelDurum = new DevExpress.XtraPivotGrid.PivotGridField("GenelDurum", DevExpress.XtraPivotGrid.PivotArea.FilterArea); GenelDurum.Caption = "GenelDurum";
            PivotGridField ToplananMiktar = new DevExpress.XtraPivotGrid.PivotGridField("ToplananMiktar", DevExpress.XtraPivotGrid.PivotArea.FilterArea); ToplananMiktar.Caption = "ToplananMiktar";
            PivotGridField Ambar = new DevExpress.XtraPivotGrid.PivotGridField("Ambar", DevExpress.XtraPivotGrid.PivotArea.FilterArea); Ambar.Caption = "Ambar";
      
            PivotGridField Yukleyen = new DevExpress.XtraPivotGrid.PivotGridField("Yukleyen", DevExpress.XtraPivotGrid.PivotArea.FilterArea); Yukleyen.Caption = "Yukleyen";
            PivotGridField YukleyenTerminal = new DevExpress.XtraPivotGrid.PivotGridField("YukleyenTerminal", DevExpress.XtraPivotGrid.PivotArea.FilterArea); YukleyenTerminal.Caption = "YukleyenTerminal";
            PivotGridField Toplayan = new DevExpress.XtraPivotGrid.PivotGridField("Toplayan", DevExpress.XtraPivotGrid.PivotArea.FilterArea); Toplayan.Caption = "Toplayan";
            PivotGridField ToplayanTerminal = new DevExpress.XtraPivotGrid.PivotGridField("ToplayanTerminal", DevExpress.XtraPivotGrid.PivotArea.FilterArea); ToplayanTerminal.Caption = "ToplayanTerminal";
            PivotGridField KalemMiktari = new DevExpress.XtraPivotGrid.PivotGridField("KalemMiktari", DevExpress.XtraPivotGrid.PivotArea.FilterArea); KalemMiktari.Caption = "KalemMiktari";
            PivotGridField KalemBirim = new DevExpress.XtraPivotGrid.PivotGridField("KalemBirim", DevExpress.XtraPivotGrid.PivotArea.FilterArea); KalemBirim.Caption = "KalemBirim";

   
            PivotGridField Sofor = new DevExpress.XtraPivotGrid.PivotGridField("Sofor", DevExpress.XtraPivotGrid.PivotArea.FilterArea); Sofor.Caption = "Sofor";

            PivotGridField FirmNr = new DevExpress.XtraPivotGrid.PivotGridField("FirmNr", DevExpress.XtraPivotGrid.PivotArea.FilterArea); FirmNr.Caption = "Firma Nr";
            PivotGridField TurKod = new DevExpress.XtraPivotGrid.PivotGridField("TurKod", DevExpress.XtraPivotGrid.PivotArea.FilterArea); TurKod.Caption = "Tür Kodu";
            // The date fields get two formats. ValueFormat controls how a date looks when it is
            // used as a row or column header, shown as dd-MM-yyyy. CellFormat "d" applies when the
            // field is placed in the data area, where it uses the culture's short date pattern.
            PivotGridField Tarih = new DevExpress.XtraPivotGrid.PivotGridField("Tarih", DevExpress.XtraPivotGrid.PivotArea.FilterArea); Tarih.Caption = "Tarih"; Tarih.CellFormat.FormatString = "d"; Tarih.ValueFormat.FormatString = "dd-MM-yyyy";
            PivotGridField Ay = new DevExpress.XtraPivotGrid.PivotGridField("Ay", DevExpress.XtraPivotGrid.PivotArea.FilterArea); Ay.Caption = "Ay";
            PivotGridField YuklemeTarihi = new DevExpress.XtraPivotGrid.PivotGridField("YuklemeTarihi", DevExpress.XtraPivotGrid.PivotArea.FilterArea); YuklemeTarihi.Caption = "YuklemeTarihi";
            PivotGridField YuklemeAciklama = new DevExpress.XtraPivotGrid.PivotGridField("YuklemeAciklama", DevExpress.XtraPivotGrid.PivotArea.FilterArea); YuklemeAciklama.Caption = "YuklemeAciklama";
            PivotGridField YuklemeNo = new DevExpress.XtraPivotGrid.PivotGridField("YuklemeNo", DevExpress.XtraPivotGrid.PivotArea.FilterArea); YuklemeNo.Caption = "YuklemeNo";

            PivotGridField TurAdi = new DevExpress.XtraPivotGrid.PivotGridField("TurAdi", DevExpress.XtraPivotGrid.PivotArea.FilterArea); TurAdi.Caption = "Tür Açıklama";

            PivotGridField FisNo = new DevExpress.XtraPivotGrid.PivotGridField("FisNo", DevExpress.XtraPivotGrid.PivotArea.FilterArea); FisNo.Caption = "Fiş No";
            PivotGridField FisFaturaTarih = new DevExpress.XtraPivotGrid.PivotGridField("FisFaturaTarih", DevExpress.XtraPivotGrid.PivotArea.FilterArea); FisFaturaTarih.Caption = "Fiş Tarihi"; FisFaturaTarih.CellFormat.FormatString = "d"; FisFaturaTarih.ValueFormat.FormatString = "dd-MM-yyyy";

             // Numeric format "C" shows these amounts as currency, using the current culture's
             // symbol and decimal rules.
             PivotGridField FisTutar = new DevExpress.XtraPivotGrid.PivotGridField("FisTutar", DevExpress.XtraPivotGrid.PivotArea.FilterArea); FisTutar.Caption = "Fiş Tutarı"; FisTutar.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric; FisTutar.CellFormat.FormatString = "C";
            PivotGridField FisNetTutar = new DevExpress.XtraPivotGrid.PivotGridField("FisNetTutar", DevExpress.XtraPivotGrid.PivotArea.FilterArea); FisNetTutar.Caption = "Fiş Net Tutarı"; FisNetTutar.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric; FisNetTutar.CellFormat.FormatString = "C";
            PivotGridField FisBrutTutar = new DevExpress.XtraPivotGrid.PivotGridField("FisBrutTutar", DevExpress.XtraPivotGrid.PivotArea.FilterArea); FisBrutTutar.Caption = "Fiş Brüt Tutarı"; FisBrutTutar.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric; FisBrutTutar.CellFormat.FormatString = "C";
            PivotGridField FisKdvTutar = new DevExpress.XtraPivotGrid.PivotGridField("FisKdvTutar", DevExpress.XtraPivotGrid.PivotArea.FilterArea); FisKdvTutar.Caption = "Fiş Kdv Tutarı"; FisKdvTutar.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric; FisKdvTutar.CellFormat.FormatString = "C";
            PivotGridField FisIskTutar = new DevExpress.XtraPivotGrid.PivotGridField("FisIskTutar", DevExpress.XtraPivotGrid.PivotArea.FilterArea); FisIskTutar.Caption = "Fiş İskonto Tutarı"; FisIskTutar.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric; FisIskTutar.CellFormat.FormatString = "C";

            PivotGridField CariIl = new DevExpress.XtraPivotGrid.PivotGridField("CariIl", DevExpress.XtraPivotGrid.PivotArea.FilterArea); CariIl.Caption = "Cari İli";
            PivotGridField CariIlce = new DevExpress.XtraPivotGrid.PivotGridField("CariIlce", DevExpress.XtraPivotGrid.PivotArea.FilterArea); CariIlce.Caption = "CariIlce";
            PivotGridField CariAdres = new DevExpress.XtraPivotGrid.PivotGridField("CariAdres", DevExpress.XtraPivotGrid.PivotArea.FilterArea); CariAdres.Caption = "CariAdres";

            PivotGridField SevkSube = new DevExpress.XtraPivotGrid.PivotGridField("SevkSube", DevExpress.XtraPivotGrid.PivotArea.FilterArea); SevkSube.Caption = "SevkSube";
            PivotGridField SevkAdres = new DevExpress.XtraPivotGrid.PivotGridField("SevkAdres", DevExpress.XtraPivotGrid.PivotArea.FilterArea); SevkAdres.Caption = "SevkAdres";
            PivotGridField SevkIl = new DevExpress.XtraPivotGrid.PivotGridField("Sevkİl", DevExpress.XtraPivotGrid.PivotArea.FilterArea); SevkIl.Caption = "Sevkİl";
            PivotGridField SevkIlce = new DevExpress.XtraPivotGrid.PivotGridField("Sevkİlce", DevExpress.XtraPivotGrid.PivotArea.FilterArea); SevkIlce.Caption = "Sevkİlce";

            PivotGridField CariKodu = new DevExpress.XtraPivotGrid.PivotGridField("CariKodu", DevExpress.XtraPivotGrid.PivotArea.FilterArea); CariKodu.Caption = "CariKodu";
            PivotGridField CariAdi = new DevExpress.XtraPivotGrid.PivotGridField("CariAdi", DevExpress.XtraPivotGrid.PivotArea.FilterArea); CariAdi.Caption = "CariAdi";
            PivotGridField Not = new DevExpress.XtraPivotGrid.PivotGridField("Not", DevExpress.XtraPivotGrid.PivotArea.FilterArea); Not.Caption = "Not";
            // "N2" gives two decimal places with group separators. For example, 1234.5 is shown as
            // 1,234.50 under an English culture.
            PivotGridField BrutAgirlik = new DevExpress.XtraPivotGrid.PivotGridField("BrutAgirlik", DevExpress.XtraPivotGrid.PivotArea.FilterArea); BrutAgirlik.Caption = "BrutAgirlik"; BrutAgirlik.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric; BrutAgirlik.CellFormat.FormatString = "N2";
            PivotGridField BrutHacim = new DevExpress.XtraPivotGrid.PivotGridField("BrutHacim", DevExpress.XtraPivotGrid.PivotArea.FilterArea); BrutHacim.Caption = "BrutHacim"; BrutHacim.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric; BrutHacim.CellFormat.FormatString = "N2";

            PivotGridField Bolge = new DevExpress.XtraPivotGrid.PivotGridField("Bolge", DevExpress.XtraPivotGrid.PivotArea.FilterArea); Bolge.Caption = "Bolge";
            PivotGridField Arac = new DevExpress.XtraPivotGrid.PivotGridField("Arac", DevExpress.XtraPivotGrid.PivotArea.FilterArea); Arac.Caption = "Arac";
            PivotGridField AracHacim = new DevExpress.XtraPivotGrid.PivotGridField("AracHacim", DevExpress.XtraPivotGrid.PivotArea.FilterArea); AracHacim.Caption = "AracHacim"; AracHacim.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric; AracHacim.CellFormat.FormatString = "N2";
            PivotGridField AracAgirlik = new DevExpress.XtraPivotGrid.PivotGridField("AracAgirlik", DevExpress.XtraPivotGrid.PivotArea.FilterArea); AracAgirlik.Caption = "AracAgirlik"; AracAgirlik.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric; AracAgirlik.CellFormat.FormatString = "N2";
            PivotGridField AracAdi = new DevExpress.XtraPivotGrid.PivotGridField("AracAdi", DevExpress.XtraPivotGrid.PivotArea.FilterArea); AracAdi.Caption = "AracAdi";

            PivotGridField Sofor2 = new DevExpress.XtraPivotGrid.PivotGridField("Sofor2", DevExpress.XtraPivotGrid.PivotArea.FilterArea); Sofor2.Caption = "Sofor2";
            PivotGridField Muavin1 = new DevExpress.XtraPivotGrid.PivotGridField("Muavin1", DevExpress.XtraPivotGrid.PivotArea.FilterArea); Muavin1.Caption = "Muavin1";
            PivotGridField Muavin2 = new DevExpress.XtraPivotGrid.PivotGridField("Muavin2", DevExpress.XtraPivotGrid.PivotArea.FilterArea); Muavin2.Caption = "Muavin2";
            PivotGridField Muavin3 = new DevExpress.XtraPivotGrid.PivotGridField("Muavin3", DevExpress.XtraPivotGrid.PivotArea.FilterArea); Muavin3.Caption = "Muavin3";
            PivotGridField KontrolEden = new DevExpress.XtraPivotGrid.PivotGridField("KontrolEden", DevExpress.XtraPivotGrid.PivotArea.FilterArea); KontrolEden.Caption = "KontrolEden";




            // A new table on every click means the previous result is released from the grid
            // rather than appended to.
            DataTable dt = new DataTable();

            // The helper receives the empty table together with the finished SQL text. The grid is
            // bound to the same table object right after.
            Datatable_islem.data_tablo_doldur_sql_d_source_met(dt,sql);
            pivotGridControl1.DataSource = dt;
            // Clearing before AddRange matters because every click creates new field objects.
            // Without it the fields from earlier clicks would stay alongside the new ones and
            // appear twice in the customization list.
            pivotGridControl1.Fields.Clear();
            pivotGridControl1.Fields.AddRange(new PivotGridField[] {Ambar, Arac, AracAgirlik, AracHacim, Ay, Barkod1, Barkod2, BelgeNo, Bolge, BrutAgirlik, FisBrutTutar, BrutHacim,
                             CariAdi, CariAdres, CariIl, CariIlce, CariKodu, FirmNr, FisFaturaTarih, FisIskTutar, FisKdvTutar, FisNetTutar, FisNo, FisTutar,
                             GenelDurum, KalemBirim, KalemMiktari, KalemTutar, KontrolEden, Miktar, Not, SevkAdres, SevkSube, SevkIl, SevkIlce, Sofor, Sofor2, Tarih,
                             ToplananMiktar, Toplayan, ToplayanTerminal, TurAdi, TurKod, UrunAdi, UrunKodu, YuklemeAciklama, YuklemeNo, YuklemeNo1, YuklemeTarihi, YuklenenMiktar,
                             Yukleyen, YukleyenTerminal
                                                                                });
        }

        /// <summary>
        /// Saves the grid as an .xlsx workbook to the path the user chooses. The dialog's return
        /// value is not checked; any exception from the export is caught and reported to the user
        /// with the same cancellation message.
        /// </summary>
        private void navBarItem4_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Excel Dosyası (2007-2010) (*.xlsx)|*.xlsx";
            saveFileDialog1.ShowDialog();
            saveFileDialog1.Title = "Excel Dosyası (2007-2010 Formatı) Olarak Kaydet.";
            // SaveFileDialog.FileName starts as an empty string rather than null, so this check
            // does not tell a chosen path from a cancelled dialog. The try block is what handles a
            // failed write.
            if (saveFileDialog1.FileName != null)
            {
                try
                {
                    pivotGridControl1.ExportToXlsx(saveFileDialog1.FileName);

                }
                catch
                {
                    messageboxlarım.hata_mesaj("Dosya Kaydetmesi İptal Edildi.", "Hata Oluştu!");
                }
            }
        }

        /// <summary>
        /// Same flow as the .xlsx export, but writes the older binary .xls format through
        /// ExportToXls.
        /// </summary>
        private void navBarItem3_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Excel Dosyası (2003) (*.xls)|*.xls";
            saveFileDialog1.ShowDialog();
            saveFileDialog1.Title = "Excel Dosyası (2003 Ve Öncesi Formatı) Olarak Kaydet.";
            if (saveFileDialog1.FileName != null)
            {
                try
                {
                    pivotGridControl1.ExportToXls(saveFileDialog1.FileName);
                }
                catch
                {
                    messageboxlarım.hata_mesaj("Dosya Kaydetmesi İptal Edildi.", "Hata Oluştu!");
                }
            }
        }

        /// <summary>
        /// Same save-dialog flow, exporting the grid's printed layout to a PDF file at the chosen
        /// path.
        /// </summary>
        private void navBarItem10_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Pdf Dosyası (Adobe Reader) (*.pdf)|*.pdf";
            saveFileDialog1.ShowDialog();
            saveFileDialog1.Title = "Pdf Dosyası (Adobe Reader) Olarak Kaydet.";
            if (saveFileDialog1.FileName != null)
            {
                try
                {
                    pivotGridControl1.ExportToPdf(saveFileDialog1.FileName);
                }
                catch
                {
                    messageboxlarım.hata_mesaj("Dosya Kaydetmesi İptal Edildi.", "Hata Oluştu!");
                }


            }
        }

        /// <summary>
        /// Same save-dialog flow, exporting the grid to an HTML file.
        /// </summary>
        private void navBarItem9_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Html Dosyası (İnternet Files) (*.html)|*.html";
            saveFileDialog1.ShowDialog();
            saveFileDialog1.Title = "Html Dosyası (İnternet Files) Olarak Kaydet.";
            if (saveFileDialog1.FileName != null)
            {
                try
                {
                    pivotGridControl1.ExportToHtml(saveFileDialog1.FileName);

                }
                catch
                {
                    messageboxlarım.hata_mesaj("Dosya Kaydetmesi İptal Edildi.", "Hata Oluştu!");
                }

            }
        }

        /// <summary>
        /// Offers JPEG, PNG and GIF in the dialog filter, then passes the chosen path to
        /// ExportToImage. Any export failure is caught and shown with the cancellation message.
        /// </summary>
        private void navBarItem5_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "JPEG Files (*.jpeg)|*.jpeg|PNG Files (*.png)|*.png|GIF Files (*.gif)|*.gif";
            saveFileDialog1.ShowDialog();
            saveFileDialog1.Title = "Resim Dosyası Olarak Kaydet.";
            if (saveFileDialog1.FileName != null)
            {
                try
                {
                    pivotGridControl1.ExportToImage(saveFileDialog1.FileName);

                }
                catch
                {
                    messageboxlarım.hata_mesaj("Dosya Kaydetmesi İptal Edildi.", "Hata Oluştu!");
                }

            }
        }

        /// <summary>
        /// Opens the DevExpress ribbon print preview for the grid in its current layout, with no
        /// file dialog involved.
        /// </summary>
        private void navBarItem2_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            pivotGridControl1.ShowRibbonPrintPreview();
        }

        /// <summary>
        /// Sends the grid straight to printing through the grid's Print method, without a preview
        /// step.
        /// </summary>
        private void navBarItem1_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            pivotGridControl1.Print();
        }

        /// <summary>
        /// Gives a data-area field with a Custom summary type the number of distinct non-empty
        /// values behind each cell. Fields with any other summary type are left to the grid's own
        /// calculation.
        /// </summary>
        private void pivotGridControl1_CustomSummary(object sender, DevExpress.XtraPivotGrid.PivotGridCustomSummaryEventArgs e)
        {
            try
            {
                // The field being summarized names the column read from each underlying row, so
                // one handler serves any field set to Custom.
                string customSummaryFieldName = e.DataField.FieldName;
                if (e.DataField.SummaryType == DevExpress.Data.PivotGrid.PivotSummaryType.Custom)
                {
                    // The drill-down source holds just the source rows that fall into the cell
                    // being computed.
                    IList list = e.CreateDrillDownDataSource();
                    // The Hashtable is used only as a set. Writing hash[sku] = null adds a key the
                    // first time a value is seen and changes nothing for repeats.
                    Hashtable hash = new Hashtable();
                    for (int i = 0; i < list.Count; i++)
                    {
                        DevExpress.XtraPivotGrid.PivotDrillDownDataRow row = list[i] as DevExpress.XtraPivotGrid.PivotDrillDownDataRow;
                        object sku = row[customSummaryFieldName];
                        // NULL and DBNull values are skipped so empty cells don't count as a
                        // value. For example, rows holding A, B, A and DBNull give a count of 2.
                        if (sku != null && sku != DBNull.Value)
                            hash[sku] = null;
                    }
                    // The distinct count becomes the cell's value. A cell whose rows are all empty
                    // shows 0.
                    e.CustomValue = hash.Count;
                }
            }
            catch (Exception hata)
            {
                // Any exception during the summary is shown in a message box, and that cell keeps
                // no custom value. Because the grid raises this event once per cell, one recurring
                // problem can produce several messages.
                messageboxlarım.hata_mesaj(hata.Message, "Hata!");
            }

            
        }

        /// <summary>
        /// The designer wires this method to the form's Load event. It has an empty body, so no
        /// report is run on load; the grid stays empty until the report button is pressed.
        /// </summary>
        private void FormDinamikSevkiyatRaporu_Load(object sender, EventArgs e)
        {

        }
    }
}
