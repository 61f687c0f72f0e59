/*
 * Loads the current company's material cards into the list grid and puts focus back on the row the
 * user was on before the refresh. listeleIc saves the focused row and fills in default material
 * types when none are set. It then builds a query, narrows it by the status combo box and an
 * optional array of material ids, and turns the result into the DataTable tablo that backs
 * gridControlListe. The fields seciliindexsatiri, listelenecekturler and tablo keep their values
 * between calls, so a later refresh reuses the type filter and table left by an earlier one.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraReports.UI;
using SeltaNo;
using Kutuphanem;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using System.ServiceModel;

namespace LanneDex.MalzemeYonetimi
{
    public partial class FormMalzemeler : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// malzemeler limits the rows to those material ids; null lists every material that passes
        /// the type, company and status filters.
        /// </summary>
        public void listeleIc(int[] malzemeler)
        {
            // The handle is read before the table is reloaded so the same row position can be
            // focused again afterwards; if reading fails, seciliindexsatiri keeps the value from
            // the previous call.
            try
            {
                //seçili index numarasını kaydet..
                seciliindexsatiri = gridViewliste.FocusedRowHandle;
            }
            catch { }




            // With no types chosen, every type code from 0 to 10 is listed; the default is written
            // back to the field, so later calls keep using it until something else sets it.
            if (listelenecekturler == null || listelenecekturler.Length == 0)
            {
                listelenecekturler = new int[] { 0,1,2,3,4,5,6,7,8,9,10};
            }

            // The context has to stay open until LINQToDataTable enumerates the query below,
            // because a LINQ query reads nothing at the point where it is declared.
            using (var erp = new OtomasyonSistemleriEntities())
            {
                // Both branches run the same query, with numeric zeros in the balance columns
                // whether or not the stock column is visible, so the resulting table keeps the
                // same column types either way.
                if (gridColumnstok.Visible)
                {

                    // Rows are limited to the selected type codes and to the company number in
                    // FormMenu.SirketNo; Turu is cast to int so it can be compared with the int
                    // array.
                    var q = from malzeme in erp.Malzemeler

                        where listelenecekturler.Contains((int)malzeme.Turu) && malzeme.SirketKodu==FormMenu.SirketNo


                        select new
                        {
                            // Barcodes and prices come from subqueries run for each material. A
                            // barcode is the first one with BirimSira 1 or 2. A price is the first
                            // active sale (Turu 0) or purchase (Turu 1) price whose customer
                            // group, subgroup and code are all "*" and whose date range includes
                            // the current time. The VAT-inclusive columns multiply that price by 1
                            // + rate/100, so a price of 100 with Kdv 18 gives 118. TurAdi names
                            // types 0 to 5 and gives an empty string for any other code, such as 6
                            // to 10 from the default list.
                            malzeme.Aciklama1,
                            malzeme.Aciklama2,
                            malzeme.Adi,
                            malzeme.AlisKdv,
                            malzeme.AltKategorikodu,
                            malzeme.Brm1,
                            malzeme.Brm2,
                            malzeme.Brm2Carpan,
                            malzeme.GrupKodu,
                            malzeme.Kategorikodu,
                            malzeme.Kdv,
                            malzeme.Kodu,

                            malzeme.MalzemeId,
                            malzeme.MuhasebeHesapAlis,
                            malzeme.MuhasebeHesapAlisKdv,
                            malzeme.MuhasebeHesapDiger,
                            malzeme.MuhasebeHesapSatis,
                            malzeme.MuhasebeHesapSatisKdv,
                            malzeme.OdemeKodu,

                            malzeme.Ozelkod1,
                            malzeme.Ozelkod2,
                            malzeme.Ozelkod3,
                            malzeme.Ozelkod4,
                            malzeme.Ozelkod5,

                            malzeme.StokDurmaGunSayisi,
                            malzeme.Turu,
                            malzeme.Aktif,
                            malzeme.MalzemeSinifId,


                            Brm1Barkodu = erp.MalzemeBarkodlari.Where(bark => bark.MalzemeId == malzeme.MalzemeId && bark.BirimSira == 1).FirstOrDefault().Barkod,

                            Brm2Barkodu = erp.MalzemeBarkodlari.Where(bark => bark.MalzemeId == malzeme.MalzemeId && bark.BirimSira == 2).FirstOrDefault().Barkod,

                            SatisFiyati = erp.Fiyatlar.Where(fiy => fiy.MalzemeId == malzeme.MalzemeId && fiy.CariGrupKodu == "*" && fiy.Turu == 0 && fiy.Aktif == true && fiy.BaslangicTarihi <= DateTime.Now && fiy.BitisTarihi >= DateTime.Now && fiy.CariAltGrupKodu == "*" && fiy.CariKodu == "*").FirstOrDefault().Fiyat,

                            AlisFiyati = erp.Fiyatlar.Where(fiy => fiy.MalzemeId == malzeme.MalzemeId && fiy.CariGrupKodu == "*" && fiy.Turu == 1 && fiy.Aktif == true && fiy.BaslangicTarihi <= DateTime.Now && fiy.BitisTarihi >= DateTime.Now && fiy.CariAltGrupKodu == "*" && fiy.CariKodu == "*").FirstOrDefault().Fiyat,

                            KdvliSatisFiyati = erp.Fiyatlar.Where(fiy => fiy.MalzemeId == malzeme.MalzemeId && fiy.CariGrupKodu == "*" && fiy.Turu == 0 && fiy.Aktif == true && fiy.BaslangicTarihi <= DateTime.Now && fiy.BitisTarihi >= DateTime.Now && fiy.CariAltGrupKodu == "*" && fiy.CariKodu == "*").FirstOrDefault().Fiyat * (1 + (malzeme.Kdv / (decimal)100)),

                            KdvliAlisFiyati = erp.Fiyatlar.Where(fiy => fiy.MalzemeId == malzeme.MalzemeId && fiy.CariGrupKodu == "*" && fiy.Turu == 1 && fiy.Aktif == true && fiy.BaslangicTarihi <= DateTime.Now && fiy.BitisTarihi >= DateTime.Now && fiy.CariAltGrupKodu == "*" && fiy.CariKodu == "*").FirstOrDefault().Fiyat * (1 + (malzeme.AlisKdv / (decimal)100)),

                            Bakiye = 0,
                            Bakiye1 = 0,
                            Bakiye2 = 0,
                            Bakiye3 = 0,
                            Bakiye4 = 0,
                            Bakiye5 = 0,

                            TurAdi = malzeme.Turu == 0 ? "Ticari Malzeme" :
                                      malzeme.Turu == 1 ? "Hammadde" :
                                      malzeme.Turu == 2 ? "Yarı Mamül" :
                                      malzeme.Turu == 3 ? "Mamül" :
                                      malzeme.Turu == 4 ? "Hizmet Kartı" :
                                      malzeme.Turu == 5 ? "Malzeme Sınıfı" : "",

                        };

                    // Index 1 keeps only active materials and index 2 only inactive ones; any
                    // other index, including 0 or -1 when nothing is selected, adds no status
                    // filter.
                    if (comboBoxEditDurumu.SelectedIndex == 1)
                    {
                        //Malzemelerin aktifliğine göre...
                        q = q.Where(malz => malz.Aktif == true);
                    }
                    else if (comboBoxEditDurumu.SelectedIndex == 2)
                    {
                        q = q.Where(malz => malz.Aktif == false);
                    }

                    // When the array is not null, only materials whose MalzemeId is in it are
                    // kept, as one more condition in the same database query.
                    if (malzemeler != null)
                    {
                        q = q.Where(malz => malzemeler.Contains(malz.MalzemeId));
                    }

                    // While tablo has no rows, it is replaced by a new table built from the query.
                    // Once it has rows, the existing instance is passed to the overload instead,
                    // so tablo keeps referring to the same object.
                    if (tablo.Rows.Count == 0)
                    {
                        tablo = Kutuphanem.EntityGerecleri.LINQToDataTable(q);
                    }
                    else
                    {
                        Kutuphanem.EntityGerecleri.LINQToDataTable(q, tablo);
                    }
                    // Assigned after both paths so the grid is bound to whichever instance tablo
                    // now holds.
                    gridControlListe.DataSource = tablo;

                    // Focus is restored in three steps, each tried only if the one before threw:
                    // the saved handle, then the row above it, then the last row of the table.
                    // With a saved handle of 7, the grid gets 7, then 6, then Rows.Count - 1.
                    try
                    {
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
                            // On an empty table this sets the handle to -1.
                            gridViewliste.FocusedRowHandle = tablo.Rows.Count - 1;
                        }

                    }
                }
                else
                {
                    // This query must stay field for field identical to the one above, balance
                    // columns included, or the shared table will get different columns
                    // depending on whether the stock column is shown.
                    var q = from malzeme in erp.Malzemeler
                        where listelenecekturler.Contains((int)malzeme.Turu) && malzeme.SirketKodu == FormMenu.SirketNo

                        select new
                        {
                            // Same projection as the first branch, so the same barcode, price, VAT
                            // and type-name rules apply here.
                            malzeme.Aciklama1,
                            malzeme.Aciklama2,
                            malzeme.Adi,
                            malzeme.AlisKdv,
                            malzeme.AltKategorikodu,
                            malzeme.Brm1,
                            malzeme.Brm2,
                            malzeme.Brm2Carpan,
                            malzeme.GrupKodu,
                            malzeme.Kategorikodu,
                            malzeme.Kdv,
                            malzeme.Kodu,

                            malzeme.MalzemeId,
                            malzeme.MuhasebeHesapAlis,
                            malzeme.MuhasebeHesapAlisKdv,
                            malzeme.MuhasebeHesapDiger,
                            malzeme.MuhasebeHesapSatis,
                            malzeme.MuhasebeHesapSatisKdv,
                            malzeme.OdemeKodu,

                            malzeme.Ozelkod1,
                            malzeme.Ozelkod2,
                            malzeme.Ozelkod3,
                            malzeme.Ozelkod4,
                            malzeme.Ozelkod5,

                            malzeme.StokDurmaGunSayisi,
                            malzeme.Turu,
                            malzeme.Aktif,
                            malzeme.MalzemeSinifId,


                            Brm1Barkodu = erp.MalzemeBarkodlari.Where(bark => bark.MalzemeId == malzeme.MalzemeId && bark.BirimSira == 1).FirstOrDefault().Barkod,

                            Brm2Barkodu = erp.MalzemeBarkodlari.Where(bark => bark.MalzemeId == malzeme.MalzemeId && bark.BirimSira == 2).FirstOrDefault().Barkod,

                            SatisFiyati = erp.Fiyatlar.Where(fiy => fiy.MalzemeId == malzeme.MalzemeId && fiy.CariGrupKodu == "*" && fiy.Turu == 0 && fiy.Aktif == true && fiy.BaslangicTarihi <= DateTime.Now && fiy.BitisTarihi >= DateTime.Now && fiy.CariAltGrupKodu == "*" && fiy.CariKodu == "*").FirstOrDefault().Fiyat,

                            AlisFiyati = erp.Fiyatlar.Where(fiy => fiy.MalzemeId == malzeme.MalzemeId && fiy.CariGrupKodu == "*" && fiy.Turu == 1 && fiy.Aktif == true && fiy.BaslangicTarihi <= DateTime.Now && fiy.BitisTarihi >= DateTime.Now && fiy.CariAltGrupKodu == "*" && fiy.CariKodu == "*").FirstOrDefault().Fiyat,

                            KdvliSatisFiyati = erp.Fiyatlar.Where(fiy => fiy.MalzemeId == malzeme.MalzemeId && fiy.CariGrupKodu == "*" && fiy.Turu == 0 && fiy.Aktif == true && fiy.BaslangicTarihi <= DateTime.Now && fiy.BitisTarihi >= DateTime.Now && fiy.CariAltGrupKodu == "*" && fiy.CariKodu == "*").FirstOrDefault().Fiyat * (1 + (malzeme.Kdv / (decimal)100)),

                            KdvliAlisFiyati = erp.Fiyatlar.Where(fiy => fiy.MalzemeId == malzeme.MalzemeId && fiy.CariGrupKodu == "*" && fiy.Turu == 1 && fiy.Aktif == true && fiy.BaslangicTarihi <= DateTime.Now && fiy.BitisTarihi >= DateTime.Now && fiy.CariAltGrupKodu == "*" && fiy.CariKodu == "*").FirstOrDefault().Fiyat * (1 + (malzeme.AlisKdv / (decimal)100)),


                            Bakiye = 0,
                            Bakiye1 = 0,
                            Bakiye2 = 0,
                            Bakiye3 = 0,
                            Bakiye4 = 0,
                            Bakiye5 = 0,

                            TurAdi = malzeme.Turu == 0 ? "Ticari Malzeme" :
                                      malzeme.Turu == 1 ? "Hammadde" :
                                      malzeme.Turu == 2 ? "Yarı Mamül" :
                                      malzeme.Turu == 3 ? "Mamül" :
                                      malzeme.Turu == 4 ? "Hizmet Kartı" :
                                      malzeme.Turu == 5 ? "Malzeme Sınıfı" : "",

                        };

                    // Same status filter as the first branch: 1 keeps active materials, 2 inactive
                    // ones, and any other index keeps both.
                    if (comboBoxEditDurumu.SelectedIndex == 1)
                    {
                        //Malzemelerin aktifliğine göre...
                        q = q.Where(malz => malz.Aktif == true);
                    }
                    else if (comboBoxEditDurumu.SelectedIndex == 2)
                    {
                        q = q.Where(malz => malz.Aktif == false);
                    }

                    // Optional id filter, as above; null keeps every material left after the other
                    // filters.
                    if (malzemeler != null)
                    {
                        q = q.Where(malz => malzemeler.Contains(malz.MalzemeId));
                    }

                    // Same reuse rule for tablo as in the first branch: a new table is built only
                    // while it has no rows.
                    if (tablo.Rows.Count == 0)
                    {
                        tablo = Kutuphanem.EntityGerecleri.LINQToDataTable(q);
                    }
                    else
                    {
                        Kutuphanem.EntityGerecleri.LINQToDataTable(q, tablo);
                    }
                    // The grid is bound again to tablo in this branch as well.
                    gridControlListe.DataSource = tablo;

                    // Same three-step focus restore as the first branch; if the table is empty,
                    // the last step sets the handle to -1.
                    try
                    {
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
}
