/*
 * Fills a free-form report with one production order's header and line data for a proforma and
 * commercial invoice, then sends it to Excel, the printer, e-mail or a print preview. The order id
 * is read from GelenYazdırilacakBelgeFisId. An Entity Framework query joins the order to its
 * detail lines, giving one flat row per line with the header fields repeated, and the rows are
 * copied into a DataTable. Each row then gets an item weight from a separate SQL lookup and a
 * running line number. The finished table becomes the report's data source or the input of the
 * Excel export.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SeltaNo;
using System.Data.Entity;
using Kutuphanem;
using LanneDex;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using System.Windows;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;


namespace LanneDex
{
    public partial class FormYazdirDizayn : Form
    {
		
		/// <summary>
		/// The report argument is filled in place: its data source is set here whichever output
		/// branch runs afterwards.
		/// </summary>
		private void ProformaandCommercialInvoiceSiparis(XtraReportBosSerbestRapor report, bool baskionizleme, bool dizayn, bool email)
        {
           
            int id = GelenYazdırilacakBelgeFisId;
           
            using (var dxd = new OtomasyonSistemleriEntities())
            {

                // The header is loaded on its own only to format its date, and TarihEng is then
                // captured into the query as one value repeated on every joined row.
                var s = dxd.UretimSiparisi.Where(t => t.Id == id).FirstOrDefault();
                // The en-US culture makes the month name English whatever the machine culture is,
                // and the format gives a two-digit day, the full month name and a four-digit year,
                // separated by slashes.
                var cult = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");                
                string TarihEng = s.Tarih.Value.ToString("dd/MMMM/yyyy", cult);
                // The join yields one row per detail line of the order, so an order with no detail
                // lines produces an empty table, the weight loop does nothing and the report has
                // no rows; Arac is the vehicle name looked up in TBL_MOBIL_ARACLAR by the order's
                // AracId.
                var sources = (from siparis in dxd.UretimSiparisi
                               from siparisdetay in dxd.UretimSiparisDetaylari
                               where siparisdetay.UretimSiparisId == siparis.Id && siparis.Id == id
                               select new
                               {
                                   // Anonymous type members need unique names, so the line fields
                                   // that share a name with a header field (Aciklama, DovizKuru,
                                   // DovizTuru) appear as SatirAciklama, SatisDovizKuru and
                                   // SatirDovizTuru.
                                   siparis.Aciklama,
                                   siparis.CariAdi,
                                   siparis.CariKodu,
                                   siparis.CariLogref,
                                   siparis.DovizliGenelTutar,
                                   siparis.DovizliKdvTutar,
                                   siparis.DovizliNetTutar,
                                   siparis.DovizTuru,
                                   siparis.DovizKuru,
                                   siparis.FisNo,
                                   siparis.GenelTutar,
                                   siparis.Id,
                                   siparis.KdvTutar,
                                   siparis.NetTutar,
                                   siparis.OdemeSekli,
                                   siparis.OncelikDurum,
                                   siparis.OncelikDurumTuru,
                                   siparis.PlasiyerAdi,
                                   siparis.Tarih,
                                   siparis.TerminTarihi,
                                   siparis.UretimDurumTuru,
                                   siparis.UretimDurumu,
                                   siparis.Ulke,
                                   siparis.Adres,
                                   siparis.Sehir,
                                   siparis.Ilce,
                                   siparis.Tel,
                                   TeslimCariAdi = siparis.TeslimCariAdi,
                                   siparis.SigortaTutari,
                                   siparis.GenelIndirimOrani,
                                   siparis.GenelIndirimTutar,
                                   siparis.BankaAdi,
                                   siparis.BankaDigerAciklama,
                                   siparis.BankaHesapNo,
                                   siparis.BankaIbanNo,
                                   siparis.BankaSubeNo,
                                   siparis.BankaSubesi,
                                   siparis.BankaSwiftCode,
                                   siparis.NavlunTutar,
                                   siparis.OzelKodu,
                                   siparis.YurtDisiSevkiyatFirması,
                                   siparis.YurtDisiSevkiyatTutari,
                                   siparis.YonetimOnaylayan,
                                   TarihEng = TarihEng,
                                   siparis.TeslimAciklamasi,
                                   siparis.TeslimAdres,
                                   siparis.TeslimTelNo,
                                   siparis.TeslimUlke,
                                   siparis.TeslimVergiNo,
                                   SatirAciklama = siparisdetay.Aciklama,
                                   siparisdetay.BirimFiyat,
                                   siparisdetay.Birimi,
                                   siparisdetay.Carpan,
                                   SatisDovizKuru = siparisdetay.DovizKuru,
                                   siparisdetay.DovizliGenel,
                                   siparisdetay.DovizliKdv,
                                   siparisdetay.DovizliNet,
                                   siparisdetay.Genel,
                                   SatirDovizTuru = siparisdetay.DovizTuru,
                                   siparisdetay.Kapandi,
                                   siparisdetay.Kdv,
                                   siparisdetay.KdvOrani,
                                   siparisdetay.KontrolMaddesi1,
                                   siparisdetay.KontrolMaddesi10,
                                   siparisdetay.KontrolMaddesi11,
                                   siparisdetay.KontrolMaddesi12,
                                   siparisdetay.KontrolMaddesi2,
                                   siparisdetay.KontrolMaddesi3,
                                   siparisdetay.KontrolMaddesi4,
                                   siparisdetay.KontrolMaddesi5,
                                   siparisdetay.KontrolMaddesi6,
                                   siparisdetay.KontrolMaddesi7,
                                   siparisdetay.KontrolMaddesi8,
                                   siparisdetay.KontrolMaddesi9,
                                   siparisdetay.MalzemeAdi,
                                   siparisdetay.MalzemeKodu,
                                   siparisdetay.MalzemeLogref,
                                   siparisdetay.Miktar,
                                   siparisdetay.Net,
                                   siparisdetay.Uretilen,
                                   siparisdetay.UretimSiparisId,
                                   siparisdetay.AciklamaEng,
                                   Arac = dxd.TBL_MOBIL_ARACLAR.Where(a => a.ID == siparis.AracId).FirstOrDefault().ADI,
                                   siparis.AracKg,
                                   siparis.AracM3,
                                   siparis.ToplamKg,
                                   siparis.ToplamM3
                               });



                DataTable dt = new DataTable();
                dt = EntityGerecleri.LINQToDataTable(sources);
                // Kg and Sira are added after the conversion because they are computed row by row
                // in memory, not by the query.
                dt.Columns.Add("Kg", typeof(decimal));
                dt.Columns.Add("Sira", typeof(Int32));
                int sk = 1;
                foreach (DataRow dr in dt.Rows)
                {
                    string MalzemeKodu = dr["MalzemeKodu"].ToString();
                    // Reads the weight of the item's first unit line (LINENR=1) from the
                    // company-specific tables whose names include FormMenu.SirketNo; single quotes
                    // in the item code are doubled so a code such as O'R stays inside the SQL
                    // string literal. One lookup runs per row, so a 50-line order sends 50
                    // queries.
                    string str = " SELECT TOP 1 WEIGHT FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=1 AND ITEMREF=(SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE CODE='" + MalzemeKodu.Replace("'", "''") + "')  ";
                    DataTable dtk = new DataTable();
                    Datatable_islem.data_tablo_doldur_sql_d_source_met(dtk, str);
                    // kg stays 0 when no unit row is found or the value cannot be converted, so a
                    // missing or unreadable weight shows as 0 instead of stopping the report; the
                    // string conversion follows the current culture's number format.
                    decimal kg = 0;
                    if (dtk.Rows.Count > 0)
                    {
                        try
                        {
                            kg = Convert.ToDecimal(dtk.Rows[0][0].ToString());
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    dr["Kg"] = kg;
                    // Sira numbers the rows 1, 2, 3 in the DataTable's row order; the query has no
                    // orderby, so that order is whatever the database returns.
                    dr["Sira"] = sk;
                    sk = sk + 1;
                }


                report.DataSource = dt;
                // DataMember is set to the table's own name so the report binds to this table.
                report.DataMember = dt.TableName;

                // Excel export uses dt, so the rows and weights built above reach the spreadsheet.
                if (excel)
                {
                    // In the Excel branch only the table is exported; the report is bound but
                    // neither printed nor shown.
                    ExcelEVer(dt, "Invoice");
                }
                else
                {
                    // With dizayn true nothing is printed or shown here, and the bound report is
                    // left as it is.
                    if (!dizayn)
                    {
                        if (!baskionizleme)
                        {
                            // With preview off, email true hands the bound report to EpostaGonder,
                            // and email false prints it straight away without a dialog step in
                            // this method.
                            if (email)
                            {
                                EpostaGonder(report);
                            }
                            else
                            {
                                report.Print();
                            }
                        }
                        else
                        {
                            // With preview on, the email flag is ignored and the report opens in a
                            // ribbon preview window.
                            report.ShowRibbonPreview();
                        }
                    }
                }
            }
        }

    }
}
