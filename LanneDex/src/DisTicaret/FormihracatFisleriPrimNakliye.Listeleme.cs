/*
 * Rebuilds and reloads the export invoice list grid. It first saves the focused row. It then looks
 * up the expense item ids whose order position is 1 to 4 and builds a deferred query that pairs
 * each export invoice with its export slip, adding a per-invoice shipping expense total plus
 * agreed and invoiced amounts for each of the four expense items. The query is narrowed by the
 * form's filter fields, turned into a DataTable, bound to the grid, and focus is put back on the
 * saved row.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.Utils;
using SeltaNo;
using Kutuphanem;
using DevExpress.XtraTreeList;

namespace LanneDex.DisTicaret
{
    public partial class FormihracatFisleriPrimNakliye : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs all of its database work inside one context that is disposed at the end, so the
        /// DataTable bound to the grid holds only materialized values.
        /// </summary>
        public void listele()
        {
            try
            {
                // Saves the focused row handle before the data source is replaced, so the same row
                // position can be refocused after the reload.
                seciliindexsatiri = gridViewliste.FocusedRowHandle;
            }
            catch { }
            using (OtomasyonSistemleriEntities erp = new OtomasyonSistemleriEntities())
            {
                // If no expense item has Sira 1, FirstOrDefault returns null and reading Id
                // throws. The empty catch leaves the id at 0, so the later subqueries for that
                // column filter on GiderId 0 instead of failing.
                int sira1kalemid = 0;
                try
                {
                    // Runs immediately as its own database call, unlike the main query below,
                    // which stays deferred until it is converted.
                    sira1kalemid = erp.DisTicaretSevkGiderKalemleri.Where(kl => kl.Sira == 1).FirstOrDefault().Id;
                }
                catch (Exception) { }
                int sira2kalemid = 0;
                try
                {
                    // Same fallback as Sira 1: a missing row leaves the id at 0.
                    sira2kalemid = erp.DisTicaretSevkGiderKalemleri.Where(kl => kl.Sira == 2).FirstOrDefault().Id;
                }
                catch (Exception) { }


                int sira3kalemid = 0;
                try
                {
                    // Same fallback for Sira 3.
                    sira3kalemid = erp.DisTicaretSevkGiderKalemleri.Where(kl => kl.Sira == 3).FirstOrDefault().Id;
                }
                catch (Exception) { }

                int sira4kalemid = 0;
                try
                {
                    // Same fallback for Sira 4.
                    sira4kalemid = erp.DisTicaretSevkGiderKalemleri.Where(kl => kl.Sira == 4).FirstOrDefault().Id;
                }
                catch (Exception) { }

                // The two from clauses plus the where on IhracarFisId act as an inner join, giving
                // one row per invoice line together with its slip's header fields. Each expense
                // column is a correlated subquery on DisTicaretSevkGiderTakibi keyed by the
                // invoice Id.
                var sorgu = from fat in erp.DisTicaretIhracatFisFaturalari
                          from ih in erp.DisTicaretIhracatFisleri
                          where fat.IhracarFisId == ih.Id
                          select new
                          {
                              // Id comes from the invoice table, not the slip, so each grid row
                              // identifies one invoice record.
                              Id = fat.Id,
                              Tutar = (decimal?)fat.Tutar,
                              DovizTutari = (decimal?)fat.DovizTutari,
                              Aciklama1 = ih.Aciklama1,
                              Aciklama2 = ih.Aciklama2,
                              Aciklama3 = ih.Aciklama3,
                              Aciklama4 = ih.Aciklama4,
                              AracId = ih.AracId,
                              BankaAdi = ih.BankaAdi,
                              BankaHesapNo = ih.BankaHesapNo,
                              CariHesapAdi = ih.CariHesapAdi,
                              CariHesapAdresi = ih.CariHesapAdresi,
                              CariHesapKodu = ih.CariHesapKodu,
                              CariHesapLogref = ih.CariHesapLogref,
                              KontrolZamani = fat.KontrolZamani,
                              KontrolEden = fat.KontrolEden,
                              KontrolEdildi = fat.KontrolEdildi,
                              No = fat.FaturaNo,
                              Aciklama = fat.Aciklama,
                              PrimDekontNo = fat.PrimDekontNo,
                              PrimKuru = fat.PrimKuru,
                              PrimOdemeTarihi = fat.PrimOdemeTarihi,
                              PrimOdendi = fat.PrimOdendi,
                              PrimOdenenTutar = fat.PrimOdenenTutar,
                              PrimOrani = fat.PrimOrani,
                              PrimTutari = fat.PrimTutari,
                              SevkBilgileri = ih.SevkBilgileri,
                              Tarih = ih.Tarih,
                              FaturaNo = fat.FaturaNo,
                              DovizKuru = ih.DovizKuru,
                              DovizliGenelTutar = ih.DovizliGenelTutar,
                              DovizliKdvTutar = ih.DovizliKdvTutar,
                              DovizliNetTutar = ih.DovizliNetTutar,
                              DovizTuru = ih.DovizTuru,
                              GenelTutar = ih.GenelTutar,
                              Kapandi = ih.Kapandi,
                              KdvTutar = ih.KdvTutar,
                              OdemeSekli = ih.OdemeSekli,
                              NetTutar = ih.NetTutar,
                              OdemeOnayladi = ih.OdemeOnayladi,
                              TeslimatSekli = ih.TeslimatSekli,
                              TasimaSekli = ih.TasimaSekli,
                              YansitilanNavlun = fat.YansitilanNavlun,
                              ToplamFark = 0.0,
                              ToplamNakliyeGiderleri = erp.DisTicaretSevkGiderTakibi.Where(nak => nak.IhracatFaturaId == fat.Id).Sum(nak => (decimal?)nak.FaturaGenel),
                              NakliyeAnlasilanSira1 = erp.DisTicaretSevkGiderTakibi.Where(nak => nak.IhracatFaturaId == fat.Id && nak.GiderId == sira1kalemid)
                                  .FirstOrDefault().AnlasmaToplam,
                              NakliyeAnlasilanSira2 = erp.DisTicaretSevkGiderTakibi.Where(nak => nak.IhracatFaturaId == fat.Id && nak.GiderId == sira2kalemid)
                                  .FirstOrDefault().AnlasmaToplam,
                              NakliyeAnlasilanSira3 = erp.DisTicaretSevkGiderTakibi.Where(nak => nak.IhracatFaturaId == fat.Id && nak.GiderId == sira3kalemid)
                                  .FirstOrDefault().AnlasmaToplam,
                              NakliyeAnlasilanSira4 = erp.DisTicaretSevkGiderTakibi.Where(nak => nak.IhracatFaturaId == fat.Id && nak.GiderId == sira4kalemid)
                                  .FirstOrDefault().AnlasmaToplam,
                              NakliyeGelenSira1 = erp.DisTicaretSevkGiderTakibi.Where(nak => nak.IhracatFaturaId == fat.Id && nak.GiderId == sira1kalemid)
                                  .FirstOrDefault().FaturaGenel,
                              NakliyeGelenSira2 = erp.DisTicaretSevkGiderTakibi.Where(nak => nak.IhracatFaturaId == fat.Id && nak.GiderId == sira2kalemid)
                                  .FirstOrDefault().FaturaGenel,
                              NakliyeGelenSira3 = erp.DisTicaretSevkGiderTakibi.Where(nak => nak.IhracatFaturaId == fat.Id && nak.GiderId == sira3kalemid)
                                  .FirstOrDefault().FaturaGenel,
                              NakliyeGelenSira4 = erp.DisTicaretSevkGiderTakibi.Where(nak => nak.IhracatFaturaId == fat.Id && nak.GiderId == sira4kalemid)
                                  .FirstOrDefault().FaturaGenel
                          };



                // When GelenDurumKapali is 0, only closed slips are shown. Any other value of 0 or
                // above shows only open slips, and values below 0 apply no filter.
                if (GelenDurumKapali > -1)
                {
                    if (GelenDurumKapali == 0)
                    {
                        sorgu = sorgu.Where(son => son.Kapandi == true);
                    }
                    else
                    {
                        sorgu = sorgu.Where(son => son.Kapandi == false);
                    }
                }


                // A negative tasimatipi means all transport types are shown. Otherwise only rows
                // with that exact TasimaSekli value remain.
                if (tasimatipi > -1)
                {
                    sorgu = sorgu.Where(son => son.TasimaSekli == tasimatipi);
                }

                // Works the same way as the transport filter, but applied to TeslimatSekli.
                if (teslimsekli > -1)
                {
                    sorgu = sorgu.Where(son => son.TeslimatSekli == teslimsekli);
                }

                // When kontroldurumu is 1, only checked rows are kept. Any other non-negative
                // value keeps rows whose KontrolEdildi is false or null, because != true also
                // matches null.
                if (kontroldurumu > -1)
                {
                    if (kontroldurumu == 1)
                    {
                        sorgu = sorgu.Where(son => son.KontrolEdildi == true);
                    }
                    else
                    {
                        sorgu = sorgu.Where(son => son.KontrolEdildi != true);
                    }
                }

                // The empty table created here is replaced straight away by the conversion result
                // on the next line.
                DataTable tablo = new DataTable();
                // Enumerating the query here is the point where the SQL, including all subqueries,
                // actually executes.
                tablo = EntityGerecleri.LINQToDataTable(sorgu);
                // Rebinding the grid resets its rows, which is why the focus saved earlier is
                // reapplied below.
                gridControlListe.DataSource = tablo;
                try
                {

                    // Tries to refocus the saved handle. If that throws, it falls back to the row
                    // before it, and then to the last row. With an empty result the last fallback
                    // sets the handle to -1.
                    gridViewliste.FocusedRowHandle = seciliindexsatiri;
                }
                catch
                {
                    try
                    {
                        gridViewliste.FocusedRowHandle = seciliindexsatiri - 1;
                    }
                    catch
                    {
                        gridViewliste.FocusedRowHandle = tablo.Rows.Count - 1;
                    }

                }

            }




        }
    }
}
