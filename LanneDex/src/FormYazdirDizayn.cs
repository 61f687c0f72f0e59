/*
 * Builds the packing-list data for one production order and routes it to an output. The order id
 * comes from GelenYazdırilacakBelgeFisId. Each packing-detail row of that order is combined with
 * the order's header fields, its material code and name, and its vehicle name. The rows are turned
 * into a DataTable and bound to the given report. The flags then choose Excel export, printing,
 * emailing or preview. With dizayn set and excel unset, the method stops after binding.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using SeltaNo;
using Kutuphanem;
using System.Data.Entity;
using LanneDex;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrintingLinks;
using DevExpress.Data;
namespace LanneDex
{
    public partial class FormYazdirDizayn : System.Windows.Forms.Form
    {
        private void PackingListYazdir(XtraReportBosSerbestRapor report, bool baskionizleme, bool dizayn, bool email)
        {
            int fiskodu = Convert.ToInt32(GelenYazdırilacakBelgeFisId);
            using (var erp = new OtomasyonSistemleriEntities())
            {
                // The order must exist and carry a Tarih. A missing row makes the next statement
                // throw on null, and a null Tarih throws on Value.
                var secilenSiparis = erp.UretimSiparisi.FirstOrDefault(t => t.Id == fiskodu);
                
                System.Globalization.CultureInfo culture =
                System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
                // The en-US culture gives the English full month name and a slash separator, so
                // the result is a two-digit day, full month name and four-digit year. The string
                // is computed once and copied into every row as TarihEng.
                var TarihEng = secilenSiparis.Tarih.Value.ToString("dd/MMMM/yyyy", culture);

                // SelectMany plus the Where acts as an inner join of orders and packing details on
                // UretimSiparisId, limited to this order. That gives one row per packing detail,
                // and no rows when the order has none. Material code and name are looked up by the
                // pack's DetayId, and the vehicle name by the order's AracId.
                var lst = erp.UretimSiparisi
                    .SelectMany(
                        siparis => erp.DisTicaretPackingDetails,
                        (siparis, pack) => new { siparis, pack })
                    .Where(t => t.pack.UretimSiparisId == t.siparis.Id && t.siparis.Id == fiskodu)
                    .Select(t => new
                    {
                        t.siparis.Aciklama,
                        t.siparis.CariAdi,
                        t.siparis.CariKodu,
                        t.siparis.CariLogref,
                        t.siparis.DovizliGenelTutar,
                        t.siparis.DovizliKdvTutar,
                        t.siparis.DovizliNetTutar,
                        t.siparis.DovizTuru,
                        t.siparis.DovizKuru,
                        t.siparis.FisNo,
                        t.siparis.GenelTutar,
                        t.siparis.Id,
                        t.siparis.KdvTutar,
                        t.siparis.NetTutar,
                        t.siparis.OdemeSekli,
                        t.siparis.OncelikDurum,
                        t.siparis.OncelikDurumTuru,
                        t.siparis.PlasiyerAdi,
                        t.siparis.Tarih,
                        TarihEng,
                        t.siparis.TerminTarihi,
                        t.siparis.UretimDurumTuru,
                        t.siparis.UretimDurumu,
                        t.siparis.Ulke,
                        t.siparis.Adres,
                        t.siparis.Sehir,
                        t.siparis.Ilce,
                        t.siparis.Tel,
                        t.pack.BatchNo,
                        t.pack.Birim,
                        t.pack.BrutAgirlik,
                        t.pack.ConteinerNo,
                        t.pack.DetayId,
                        t.pack.NetAgirlik,
                        t.pack.PaketDetayi,
                        t.pack.PaletDetayi,
                        t.pack.PaletSayisi,
                        t.pack.PalettekiBirimMiktari,
                        t.pack.SktTarihi,
                        t.pack.UretimSiparisId,
                        t.pack.UretimTarihi,
                        MalzemeKodu = erp.UretimSiparisDetaylari.Where(d => d.Id == t.pack.DetayId).FirstOrDefault().MalzemeKodu,
                        MalzemeAdi = erp.UretimSiparisDetaylari.Where(d => d.Id == t.pack.DetayId).FirstOrDefault().MalzemeAdi,
                        Arac = erp.TBL_MOBIL_ARACLAR.Where(a => a.ID == t.siparis.AracId).FirstOrDefault().ADI,
                        t.siparis.AracKg,
                        t.siparis.AracM3,
                        t.siparis.ToplamKg,
                        t.siparis.ToplamM3
                    });

                DataTable TBL = new DataTable();
                TBL = Kutuphanem.EntityGerecleri.LINQToDataTable(lst);

                // The report reads the converted table through DataSource, with DataMember set to
                // that table's own name.
                report.DataSource = TBL;
                report.DataMember = TBL.TableName;
                // The Excel branch exports this list, the same rows the report shows.
                if (excel)
                    ExcelEVer(TBL, "Packing List");
                else
                    if (!dizayn)
                    {
                        // Without preview, email sends the report through EpostaGonder and
                        // otherwise it is printed directly. With preview, the ribbon preview opens
                        // and email is ignored.
                        if (!baskionizleme)
                        {
                            if (email)
                                EpostaGonder(report);
                            else
                                report.Print();
                        }
                        else
                            report.ShowRibbonPreview();
                    }
            }
        }
    }
}
