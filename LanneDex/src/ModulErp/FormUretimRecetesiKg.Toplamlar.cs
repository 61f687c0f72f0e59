/*
 * Recomputes the recipe form's weight and cost totals from its three grids and shows them in the
 * summary editors. It also handles the item grid's edits, unit changes, row deletion and picker
 * entry. The totals routine walks the item rows and looks each material up in the database for
 * per-unit weights and volume. It sums gross, net and volume weights along with the cost of items,
 * expense lines and packaging, then layers percentage surcharges from the rate editors onto that
 * cost in a fixed order. Finally it divides by net weight for per-kg, per-currency and per-unit
 * figures. The unit combo writes BrmCarpani, AnaMiktari and BrmSira back to the focused row, and
 * BrmSira later picks which unit weights the totals use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using SeltaNo;
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraRichEdit;
using DevExpress.XtraSpreadsheet;

namespace LanneDex.ModulErp
{
   public partial class FormUretimRecetesiKg : DevExpress.XtraEditors.XtraForm
   {
        /// <summary>
        /// Recomputes every weight and cost figure on the form from the current grid contents. Each
        /// call starts from zero, so it can run after any edit. An exception not caught by the
        /// per-value guards, such as from the material lookup, ends the recompute and is reported
        /// through the outer handler.
        /// </summary>
        private void toplamlarihesaplamiktarsal()
        {
            try
            {

                // Running sums for the whole recipe. nettoplam later also gets flagged packaging
                // weight added, while nettoplam2 keeps only the item rows' net weight and is the
                // divisor for raw-material cost per kg.
                decimal bruttoplam = 0;
                decimal nettoplam = 0;
                decimal hacimtoplam = 0;
                decimal Miktar = 0;
                decimal FireMiktar = 0;
                decimal carpan = 1;
                int birimsira = 1;
                decimal nettoplam2 = 0;
                decimal hammaddeler_toplam = 0;
                decimal ambalajlar_toplam = 0;
                decimal girdilerkalemleri_toplam = 0;
                // Starts as the sum of all three grids' ToplamTutar and then grows by each
                // surcharge in turn.
                decimal toplam_mmaliyet = 0;
                // Collects only the packaging quantities whose rows are flagged to count toward
                // total weight.
                decimal miktartoplam_net = 0;
                // Maps each unit name to the summed Miktar of the rows in that unit; SortedList
                // keeps the keys ordered, so the list view shows units in sorted order.
                SortedList keys = new SortedList();
                for (int i = 0; i < this.gridViewKalemler.DataRowCount; i++)
                {
                    string urunkodu = "";
                    decimal urun_brutkg = 0;
                    decimal urun_netkg = 0;
                    decimal urun_hacim = 0;

                    // Rows without a Kodu value are skipped entirely, so they add no weight, no
                    // cost and no unit entry.
                    if (this.gridViewKalemler.GetRowCellValue(i, "Kodu") == null)
                        continue;
                    urunkodu = this.gridViewKalemler.GetRowCellValue(i, "Kodu").ToString();


                    // Each numeric cell is parsed on its own and falls back to its default when
                    // empty or not a number: 0 quantity, 0 waste, factor 1, unit slot 1. One bad
                    // cell therefore does not stop the row.
                    Miktar = 0;
                    try
                    {
                        Miktar = System.Convert.ToDecimal(this.gridViewKalemler.GetRowCellValue(i, "Miktar").ToString());
                    }
                    catch
                    {
                    }
                    FireMiktar = 0;
                    try
                    {
                        FireMiktar = System.Convert.ToDecimal(this.gridViewKalemler.GetRowCellValue(i, "FireMiktar").ToString());
                    }
                    catch
                    {
                    }

                    carpan = 1;
                    try
                    {
                        carpan = System.Convert.ToDecimal(this.gridViewKalemler.GetRowCellValue(i, "BrmCarpani").ToString());
                    }
                    catch
                    {
                    }
                    birimsira = 1;
                    try
                    {
                        birimsira = System.Convert.ToInt32(this.gridViewKalemler.GetRowCellValue(i, "BrmSira").ToString());
                    }
                    catch
                    {
                    }



                    string birimi = this.gridViewKalemler.GetRowCellValue(i, "Brm").ToString();
                    SeltaNo.Malzemeler adi;
                    using (SeltaNo.OtomasyonSistemleriEntities veritabani = new SeltaNo.OtomasyonSistemleriEntities())
                    {
                        // Matches the material by code within the active company, excluding type
                        // 5. SingleOrDefault gives null when nothing matches and throws when more
                        // than one row does, which the outer handler reports.
                        adi = veritabani.Malzemeler.Where(p=> p.Kodu == urunkodu && p.Turu != 5 && p.SirketKodu == FormMenu.SirketNo).SingleOrDefault();

                        int rowhandle = this.gridViewKalemler.GetVisibleRowHandle(i);

                        // In this mode only the base unit's weights are used, scaled by the row's
                        // BrmCarpani; e.g. Brm1NetKg 0.5 with factor 12 gives 6 kg per row unit. A
                        // missing material gives zeros through the null-conditional fallbacks.
                        if (FormMenu.BirimHacimAgirlikBilgileriniAnaBrmGoreHesapla_BasitDuzen)
                        {
                            urun_brutkg = adi?.Brm1BrutKg ?? 0;
                            urun_netkg = adi?.Brm1NetKg ?? 0;
                            urun_hacim = adi?.Brm1Hacim ?? 0;
                            urun_brutkg *= carpan;
                            urun_netkg *= carpan;
                            urun_hacim *= carpan;

                        }
                        else
                        {
                            // Otherwise BrmSira picks which of the four stored unit weight sets to
                            // use. A slot outside 1 to 4, or any failure while reading such as a
                            // null material, leaves all three values at zero.
                            try
                            {
                                if (birimsira == 1)
                                {
                                    urun_brutkg = (decimal)adi.Brm1BrutKg;
                                    urun_netkg = (decimal)adi.Brm1NetKg;
                                    urun_hacim = (decimal)adi.Brm1Hacim;
                                }
                                else if (birimsira == 2)
                                {
                                    urun_brutkg = (decimal)adi.Brm2BrutKg;
                                    urun_netkg = (decimal)adi.Brm2NetKg;
                                    urun_hacim = (decimal)adi.Brm2Hacim;
                                }
                                else if (birimsira == 3)
                                {
                                    urun_brutkg = (decimal)adi.Brm3BrutKg;
                                    urun_netkg = (decimal)adi.Brm3NetKg;
                                    urun_hacim = (decimal)adi.Brm3Hacim;
                                }
                                else if (birimsira == 4)
                                {
                                    urun_brutkg = (decimal)adi.Brm4BrutKg;
                                    urun_netkg = (decimal)adi.Brm4NetKg;
                                    urun_hacim = (decimal)adi.Brm4Hacim;
                                }
                            }
                            catch
                            {

                            }
                        }

                        // Gross weight and volume use the full quantity, while net weight
                        // subtracts the waste quantity. Miktar 10 and FireMiktar 1 with 2 kg net
                        // and 2.2 kg gross add 18 kg net and 22 kg gross.
                        bruttoplam = bruttoplam + (urun_brutkg * Miktar);
                        nettoplam = nettoplam + (urun_netkg * (Miktar - FireMiktar));
                        nettoplam2 = nettoplam2 + (urun_netkg * (Miktar - FireMiktar));

                        hacimtoplam = hacimtoplam + (urun_hacim * Miktar);
                    }

                    // Item cost counts toward both the grand cost and the raw-material subtotal; a
                    // row with no parsable ToplamTutar adds to neither.
                    try
                    {
                        toplam_mmaliyet = toplam_mmaliyet + Convert.ToDecimal(this.gridViewKalemler.GetRowCellValue(i, "ToplamTutar").ToString());
                        hammaddeler_toplam = hammaddeler_toplam + Convert.ToDecimal(this.gridViewKalemler.GetRowCellValue(i, "ToplamTutar").ToString());
                    }
                    catch
                    {
                    }

                    // Quantities are summed per unit name as entered, with no conversion, so two
                    // rows of 5 in the same unit show one entry of 10; rows with an empty unit
                    // name are left out.
                    if (birimi != "")
                    {
                        if (!(keys.Contains(birimi)))
                        {
                            keys.Add(birimi, Miktar);
                        }
                        else
                        {
                            keys[birimi] = (decimal)keys[birimi] + Miktar;
                        }
                    }
                }


                // Expense line costs go into the grand cost and their own subtotal, with
                // unparsable rows adding nothing.
                for (int i = 0; i < this.gridViewGiderKalemleri.DataRowCount; i++)
                {
                    try
                    {
                        toplam_mmaliyet = toplam_mmaliyet + Convert.ToDecimal(this.gridViewGiderKalemleri.GetRowCellValue(i, "ToplamTutar").ToString());
                        girdilerkalemleri_toplam = girdilerkalemleri_toplam + Convert.ToDecimal(this.gridViewGiderKalemleri.GetRowCellValue(i, "ToplamTutar").ToString());
                    }
                    catch
                    {
                    }

                }



                // Packaging cost is summed the same way as item cost.
                for (int i = 0; i < this.gridViewAmbalajlar.DataRowCount; i++)
                {
                    try
                    {
                        toplam_mmaliyet = toplam_mmaliyet + Convert.ToDecimal(this.gridViewAmbalajlar.GetRowCellValue(i, "ToplamTutar").ToString());
                        ambalajlar_toplam = ambalajlar_toplam + Convert.ToDecimal(this.gridViewAmbalajlar.GetRowCellValue(i, "ToplamTutar").ToString());
                    }
                    catch
                    {
                    }

                    // Rows flagged ToplamAgirligaEkle also add their Miktar as weight to nettoplam
                    // and miktartoplam_net. A null flag makes the bool cast fail, so that row adds
                    // no weight.
                    try
                    {
                        if ((bool)this.gridViewAmbalajlar.GetRowCellValue(i, "ToplamAgirligaEkle"))
                        {
                            nettoplam = nettoplam + Convert.ToDecimal(this.gridViewAmbalajlar.GetRowCellValue(i, "Miktar").ToString());
                            miktartoplam_net = miktartoplam_net + Convert.ToDecimal(this.gridViewAmbalajlar.GetRowCellValue(i, "Miktar").ToString());
                        }
                    }
                    catch
                    {
                    }
                }







                IDictionaryEnumerator enumerator = keys.GetEnumerator();

                // The list is rebuilt from scratch on every call, one item per unit, with the
                // summed quantity as text and the unit name as its sub-item.
                listView1.Items.Clear();
                while (enumerator.MoveNext())
                {
                    DictionaryEntry sira = ((DictionaryEntry)enumerator.Current);
                    ListViewItem lvi = new ListViewItem();
                    lvi.Text = Convert.ToDouble(sira.Value).ToString("N2");
                    lvi.SubItems.Add(sira.Key.ToString());
                    listView1.Items.Add(lvi);
                }
                // The quantity box is fixed at two decimals. The weight boxes take their digit
                // count from FormMenu.Bicim_GenelToplamlarVirguldenSonrakiBasamak, appended to the
                // "N" format.
                this.textEditMiktar.Text = nettoplam.ToString("N2");
                this.textEditnetkg.Text = nettoplam.ToString("N" + FormMenu.Bicim_GenelToplamlarVirguldenSonrakiBasamak);
                this.textEditBrutkg.Text = bruttoplam.ToString("N" + FormMenu.Bicim_GenelToplamlarVirguldenSonrakiBasamak);
                this.textEditHacimds.Text = hacimtoplam.ToString("N" + FormMenu.Bicim_GenelToplamlarVirguldenSonrakiBasamak);


                // Decimal division by zero throws, so each per-kg cost shows 0 when its weight
                // divisor is zero.
                try
                {
                    // Raw-material cost per kg uses the item rows' net weight only; 500 of cost
                    // over 100 kg gives 5.000.
                    this.textEditHammadeKgMaliyet.Text = (hammaddeler_toplam / nettoplam2).ToString("N3");
                }
                catch
                {
                    this.textEditHammadeKgMaliyet.Text = "0";
                }
                this.textEditHammadeToplamMaliyet.Text = hammaddeler_toplam.ToString("N" + FormMenu.Bicim_GenelToplamlarVirguldenSonrakiBasamak);

                try
                {
                    // Raw material plus packaging per kg divides by item net weight plus only the
                    // flagged packaging weight; 500 + 50 over 100 + 10 kg gives 5.000.
                    this.textEditAmbalajKgMaliyet.Text = ((hammaddeler_toplam + ambalajlar_toplam) / (nettoplam2 + miktartoplam_net)).ToString("N3");
                }
                catch
                {
                    this.textEditAmbalajKgMaliyet.Text = "0";
                }
                this.textEditAmbalajToplamMaliyet.Text = (ambalajlar_toplam + hammaddeler_toplam).ToString("N" + FormMenu.Bicim_GenelToplamlarVirguldenSonrakiBasamak);


                try
                {
                    // From here on per-kg figures divide by nettoplam, which already includes the
                    // flagged packaging weight.
                    this.textEditGiderlerKgMaliyet.Text = ((girdilerkalemleri_toplam + ambalajlar_toplam + hammaddeler_toplam) / nettoplam).ToString("N3");
                }
                catch
                {
                    this.textEditGiderlerKgMaliyet.Text = "0";
                }
                this.textEditGiderlerToplamMaliyet.Text = (girdilerkalemleri_toplam + ambalajlar_toplam + hammaddeler_toplam).ToString("N" + FormMenu.Bicim_GenelToplamlarVirguldenSonrakiBasamak);









                // Rates are percentages typed into the editors and parsed with the current
                // culture. An empty or unparsable editor counts as 0 percent.
                decimal orankar = 0;
                decimal orankomisyon = 0;
                decimal orangumruk = 0;
                decimal orandiger = 0;
                decimal orandiger2 = 0;
                decimal orankomisyon2 = 0;



                try
                {
                    orankar = System.Convert.ToDecimal(this.textEditKarlilıkOrani.Text);
                }
                catch
                {
                }
                try
                {
                    orankomisyon = System.Convert.ToDecimal(this.textEditMasrafFobOran.Text);
                }
                catch
                {
                }
                try
                {
                    orangumruk = System.Convert.ToDecimal(this.textEditMasrafGumruklemeOran.Text);
                }
                catch
                {
                }
                try
                {
                    orandiger = System.Convert.ToDecimal(this.textEditMasrafDigerOran.Text);
                }
                catch
                {
                }
                try
                {
                    orandiger2 = System.Convert.ToDecimal(this.textEditMasrafFDiger2Oran.Text);
                }
                catch
                {
                }
                try
                {
                    orankomisyon2 = System.Convert.ToDecimal(this.textEditKomisyonOran.Text);
                }
                catch
                {
                }




                decimal komisyon = 0;
                decimal komisyon2 = 0;
                decimal gumruk = 0;
                decimal diger = 0;
                decimal diger2 = 0;
                decimal kar = 0;

                // Surcharges compound in this order: diger on the base cost, diger2 on base plus
                // diger, then kar on the total including both, each added before the next is
                // computed. With base 1000 and rates 10, 5 and 20 this gives 100, 55 and 231,
                // raising the total to 1386.
                try
                {
                    diger = (toplam_mmaliyet / 100) * orandiger;
                }
                catch
                {
                }
                this.textEditMasrafDigerTutar.Text = diger.ToString("N3");
                toplam_mmaliyet = toplam_mmaliyet + diger;


                try
                {
                    diger2 = (toplam_mmaliyet / 100) * orandiger2;
                }
                catch
                {
                }
                this.textEditMasrafFDiger2Tutar.Text = diger2.ToString("N3");

                toplam_mmaliyet = toplam_mmaliyet + diger2;

                try
                {
                    kar = (toplam_mmaliyet / 100) * orankar;
                }
                catch
                {
                }
                this.textEditKarTutar.Text = kar.ToString("N3");
                toplam_mmaliyet = toplam_mmaliyet + kar;



                // Customs and both commission amounts are taken from the same running total after
                // profit and are only added later, so they do not compound among themselves. With
                // 1386, a 2 percent rate gives 27.72 and a 3 percent rate gives 41.58.
                try
                {
                    komisyon = (toplam_mmaliyet / 100) * orankomisyon;
                }
                catch
                {
                }
                try
                {
                    gumruk = (toplam_mmaliyet / 100) * orangumruk;
                }
                catch
                {
                }
                try
                {
                    komisyon2 = (toplam_mmaliyet / 100) * orankomisyon2;
                }
                catch
                {
                }



                // The three rates are summed, and only whole sums from 1 to 20 select a percentage
                // from the table. Any other sum leaves vergi at 0, so no extra is added below.
                decimal oran = orangumruk + orankomisyon + orankomisyon2;
                decimal vergi = 0;
                switch (oran)
                {
                    case 1:
                        vergi = 1.01M;
                        break;
                    case 2:
                        vergi = 2.04M;
                        break;
                    case 3:
                        vergi = 3.093M;
                        break;
                    case 4:
                        vergi = 4.16666M;
                        break;
                    case 5:
                        vergi = 5.263M;
                        break;
                    case 6:
                        vergi = 6.38M;
                        break;
                    case 7:
                        vergi = 7.527M;
                        break;
                    case 8:
                        vergi = 8.7M;
                        break;
                    case 9:
                        vergi = 9.89M;
                        break;
                    case 10:
                        vergi = 11.111M;
                        break;
                    case 11:
                        vergi = 12.3595M;
                        break;
                    case 12:
                        vergi = 13.6365M;
                        break;
                    case 13:
                        vergi = 14.9425M;
                        break;
                    case 14:
                        vergi = 16.279M;
                        break;
                    case 15:
                        vergi = 17.647M;
                        break;
                    case 16:
                        vergi = 19.0475M;
                        break;
                    case 17:
                        vergi = 20.482M;
                        break;
                    case 18:
                        vergi = 21.9512M;
                        break;
                    case 19:
                        vergi = 23.4568M;
                        break;
                    case 20:
                        vergi = 25M;
                        break;
                }



                // Each of the three amounts is raised by vergi percent of itself. With rates 2 and
                // 3 the sum 5 selects 5.263, so 27.72 becomes about 29.18.
                gumruk = gumruk + (gumruk / 100) * vergi;
                komisyon = komisyon + (komisyon / 100) * vergi;
                komisyon2 = komisyon2 + (komisyon2 / 100) * vergi;


                // The raised amounts join the running total only now, so textEditToplam shows base
                // cost plus every surcharge.
                toplam_mmaliyet = toplam_mmaliyet + gumruk + komisyon + komisyon2;
                this.textEditMasrafGumruklemeTutar.Text = gumruk.ToString("N3");
                this.textEditMasrafFobTutar.Text = komisyon.ToString("N3");
                this.textEditKomisyonTutar.Text = komisyon2.ToString("N3");

                try
                {
                    // Total cost per kg adds every surcharge to the three subtotals and divides by
                    // nettoplam, which includes flagged packaging weight.
                    this.textEditToplamKgMaliyet.Text = ((girdilerkalemleri_toplam + ambalajlar_toplam + hammaddeler_toplam + kar + gumruk + komisyon + diger + diger2 + komisyon2) / nettoplam).ToString("N3");

                }
                catch
                {
                    this.textEditToplamKgMaliyet.Text = "0";
                }

                this.textEditToplamMaliyet.Text = (girdilerkalemleri_toplam + ambalajlar_toplam + hammaddeler_toplam + kar + gumruk + komisyon + diger + diger2 + komisyon2).ToString("N" + FormMenu.Bicim_GenelToplamlarVirguldenSonrakiBasamak);
                this.textEditToplam.Text = toplam_mmaliyet.ToString("N" + FormMenu.Bicim_GenelToplamlarVirguldenSonrakiBasamak);


                try
                {
                    // Overall cost per kg divides the final running total by the same weight.
                    this.textEditBrmMaliyet.Text = (toplam_mmaliyet / nettoplam).ToString("N3");
                }
                catch
                {
                    this.textEditBrmMaliyet.Text = "0";
                }


                // An empty or unparsable exchange rate stays 0, which makes the currency divisions
                // throw. The currency editors then keep their previous text rather than showing 0.
                decimal dovizkur = 0;
                try
                {
                    dovizkur = System.Convert.ToDecimal(this.textEditDovizKuru.Text);
                }
                catch
                {
                }



                try
                {
                    // Currency figures divide the local amounts by the rate; a total of 1386 at a
                    // rate of 30 gives 46.20.
                    this.textEditBrmMaliyetDovizli.Text = (toplam_mmaliyet / nettoplam / dovizkur).ToString("N3");
                }
                catch
                {
                }

                try
                {
                    this.textEditDovizliToplam.Text = (toplam_mmaliyet / dovizkur).ToString("N2");
                }
                catch
                {
                }



                // Each of the produced material's first three units that has a name gets its cost
                // as per-kg cost times that unit's net weight; 5.000 per kg with Brm2NetKg 25
                // gives 125.000. Labels and local values are written before the currency value, so
                // a zero rate still updates the local figure. A failure in one unit's block does
                // not stop the next.
                if (AktifUretilecekMalzeme != null)
                {
                    if (AktifUretilecekMalzeme.Brm1 != null)
                    {
                        if (AktifUretilecekMalzeme.Brm1 != "")
                        {
                            try
                            {
                                this.labelControl1brm1maliyeti.Text = AktifUretilecekMalzeme.Brm1 + " Maliyeti";
                                this.textEditBrm1Maliyeti.Text = ((toplam_mmaliyet / nettoplam) * ((decimal)AktifUretilecekMalzeme.Brm1NetKg)).ToString("N3");

                                this.labelControl1brm1maliyetidovizli.Text = AktifUretilecekMalzeme.Brm1 + " Maliyeti Döv.";
                                this.textEditBrm1MaliyetiDoviz.Text = ((toplam_mmaliyet / nettoplam / dovizkur) * ((decimal)AktifUretilecekMalzeme.Brm1NetKg)).ToString("N3");
                            }
                            catch
                            {
                            }
                        }
                    }
                    if (AktifUretilecekMalzeme.Brm2 != null)
                    {
                        if (AktifUretilecekMalzeme.Brm2 != "")
                        {
                            try
                            {
                                this.labelControl1brm2maliyeti.Text = AktifUretilecekMalzeme.Brm2 + " Maliyeti";
                                this.textEditBrm2Maliyeti.Text = ((toplam_mmaliyet / nettoplam) * ((decimal)AktifUretilecekMalzeme.Brm2NetKg)).ToString("N3");


                                this.labelControl1brm2maliyetidovizli.Text = AktifUretilecekMalzeme.Brm2 + " Maliyeti Döv.";
                                this.textEditBrm2MaliyetiDovizli.Text = ((toplam_mmaliyet / nettoplam / dovizkur) * ((decimal)AktifUretilecekMalzeme.Brm2NetKg)).ToString("N3");
                            }
                            catch
                            {
                            }
                        }
                    }
                    if (AktifUretilecekMalzeme.Brm3 != null)
                    {
                        if (AktifUretilecekMalzeme.Brm3 != "")
                        {
                            try
                            {
                                this.labelControl1brm3maliyeti.Text = AktifUretilecekMalzeme.Brm3 + " Maliyeti";
                                this.textEditBrm3Maliyeti.Text = ((toplam_mmaliyet / nettoplam) * ((decimal)AktifUretilecekMalzeme.Brm3NetKg)).ToString("N3");

                                this.labelControl1brm3maliyetidovizli.Text = AktifUretilecekMalzeme.Brm3 + " Maliyeti Dövizli";
                                this.textEditBrm3MaliyetiDovizli.Text = ((toplam_mmaliyet / nettoplam / dovizkur) * ((decimal)AktifUretilecekMalzeme.Brm3NetKg)).ToString("N3");
                            }
                            catch
                            {
                            }
                        }
                    }
                }









            }
            catch (Exception ex)
            {
                // Passes the full exception text, including the stack trace, to FormMesaj.ShowBox
                // as an error message.
                FormMesaj.ShowBox(ex.ToString(), "Hata Oluştu!", 999, FormMesaj.MesajTuru.Hata);
            }
        }
        private void MaliyetHesapla()
        {
        }
        /// <summary>
        /// Edits are ignored here while rehberdenaliniyor is true. A new Kodu refreshes the row
        /// through satirguncelle. Quantity, waste rate and unit price changes recompute the row
        /// only when that column also has focus, so values written into those columns while another
        /// column is focused do not trigger satirhesapla.
        /// </summary>
        private void gridViewKalemler_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (rehberdenaliniyor == false)
            {

                if (e.Column.FieldName == "Kodu")
                {
                    satirguncelle(e.RowHandle, 1, 0);
                }
                if (e.Column.FieldName == "Miktar")
                {
                    if (this.gridViewKalemler.FocusedColumn.FieldName == "Miktar")
                    {
                        satirhesapla();
                    }
                }
                if (e.Column.FieldName == "FireOran")
                {
                    if (this.gridViewKalemler.FocusedColumn.FieldName == "FireOran")
                    {
                        satirhesapla();


                    }
                }
                if (e.Column.FieldName == "BrmFiyati")
                {
                    if (this.gridViewKalemler.FocusedColumn.FieldName == "BrmFiyati")
                    {
                        satirhesapla();

                    }
                }
            }
        }
        /// <summary>
        /// Applies the unit chosen in the combo to the focused row. Index 0 is the base unit with
        /// factor 1, and indexes 1 to 3 read Brm2Carpan to Brm4Carpan from the first matching
        /// material; a missing material or value keeps factor 1. With index 1, Brm2Carpan 12 and
        /// Miktar 3 it writes BrmCarpani 12, AnaMiktari 36 and BrmSira "2", then recomputes the
        /// row. BrmSira is what the totals later use to pick unit weights.
        /// </summary>
        private void repositoryItemComboBoxBirimi_SelectedIndexChanged(object sender, EventArgs e)
        {

            var editor = (ComboBoxEdit)sender;
            object value = editor.SelectedIndex;
            double carpan = 1;
            try
            {
                carpan = System.Convert.ToDouble(this.gridViewKalemler.GetRowCellValue(gridViewKalemler.FocusedRowHandle, "BrmCarpani").ToString());
            }
            catch
            {
            }

            string urunkodu =this.gridViewKalemler.GetRowCellValue(gridViewKalemler.FocusedRowHandle, "Kodu").ToString();
            using (SeltaNo.OtomasyonSistemleriEntities veritabani = new SeltaNo.OtomasyonSistemleriEntities())
            {
                // The query is deferred and runs only when First is called in the chosen branch,
                // while the context is still open inside the using block.
                IQueryable<Malzemeler> sorgu = veritabani.Malzemeler.Where(urun => urun.Kodu == urunkodu && urun.Turu != 5 && urun.SirketKodu == FormMenu.SirketNo);

                double miktar = 0;
                double carpan2 = 1;
                if (editor.SelectedIndex == 0)
                {
                    carpan2 = 1;
                }
                else if (editor.SelectedIndex == 1)
                {
                    try
                    {
                        carpan2 = (double)sorgu.First().Brm2Carpan;
                    }
                    catch
                    {
                    }
                }
                else if (editor.SelectedIndex == 2)
                {
                    try
                    {
                        carpan2 = (double)sorgu.First().Brm3Carpan;
                    }
                    catch
                    {
                    }
                }
                else if (editor.SelectedIndex == 3)
                {
                    try
                    {
                        carpan2 = (double)sorgu.First().Brm4Carpan;
                    }
                    catch
                    {
                    }
                }

                try
                {
                    miktar = System.Convert.ToDouble(this.gridViewKalemler.GetRowCellValue(gridViewKalemler.FocusedRowHandle, "Miktar").ToString());
                }
                catch
                {
                }
                this.gridViewKalemler.SetRowCellValue(gridViewKalemler.FocusedRowHandle, "BrmCarpani", carpan2);

                this.gridViewKalemler.SetRowCellValue(gridViewKalemler.FocusedRowHandle, "AnaMiktari", (carpan2 * miktar));

                this.gridViewKalemler.SetRowCellValue(gridViewKalemler.FocusedRowHandle, "BrmSira", (editor.SelectedIndex + 1).ToString());

                satirhesapla();

            }
        }

        /// <summary>
        /// Passes true to gridlayoutduzenle when the form closes, unless GridLayoutKaydedilmeyecek
        /// is set.
        /// </summary>
        private void FormBelgeYeni_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (GridLayoutKaydedilmeyecek == false)
            {
                gridlayoutduzenle(true);
            }
        }
        private void groupControl3_Paint(object sender, PaintEventArgs e)
        {

        }

        private void simpleButtonBarkodGiris_Click(object sender, EventArgs e)
        {

        }

        private void gridViewKalemler_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void gridViewKalemler_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Deletes the focused item row and recomputes the totals, but only for a row with a
        /// non-negative handle and a non-empty Kodu. Other rows are left untouched.
        /// </summary>
        private void satırSilToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.gridViewKalemler.FocusedRowHandle < 0)
            {
                return;
            }
            if (this.gridViewKalemler.GetRowCellValue(this.gridViewKalemler.FocusedRowHandle, "Kodu") == null)
            {
                return;
            }
            if (this.gridViewKalemler.GetRowCellValue(this.gridViewKalemler.FocusedRowHandle, "Kodu").ToString() == "")
            {
                return;
            }
            this.gridViewKalemler.DeleteRow(this.gridViewKalemler.FocusedRowHandle);
            toplamlarihesapla();
        }

        /// <summary>
        /// Opens the material picker; a returned id above zero means a material was chosen, and the
        /// rest of the method runs only then. The chosen material's Kodu is then written into a row
        /// of the item grid.
        /// </summary>
        private void simpleButtonRehberGiris_Click(object sender, EventArgs e)
        {


            int Malzemeid = 0;
            Malzemeid = LanneDex.MalzemeYonetimi.FormMalzemeler.ShowBox("", true, 0, 1, 2);

            if (Malzemeid > 0)
            {
                // With no focused data row, a new row is added and focus moved before the code is
                // written.
                if (this.gridViewKalemler.FocusedRowHandle < 0)
                {
                    this.gridViewKalemler.AddNewRow();
                    if (gridViewKalemler.DataRowCount >= 1)
                    {
                        gridViewKalemler.FocusedRowHandle = gridViewKalemler.DataRowCount;
                    }
                    else
                    {
                        gridViewKalemler.FocusedRowHandle = gridViewKalemler.DataRowCount - 1;
                    }
                }

                // When the focused row's Kodu is null or empty, a new row is added and focus moves
                // to the last data row.
                if (this.gridViewKalemler.GetRowCellValue(this.gridViewKalemler.FocusedRowHandle, "Kodu") == null)
                {
                    this.gridViewKalemler.AddNewRow();
                    try
                    {
                        gridViewKalemler.FocusedRowHandle = gridViewKalemler.DataRowCount - 1;
                    }
                    catch
                    {
                    }
                }
                else if (this.gridViewKalemler.GetRowCellValue(this.gridViewKalemler.FocusedRowHandle, "Kodu").ToString() == "")
                {
                    this.gridViewKalemler.AddNewRow();
                    try
                    {
                        gridViewKalemler.FocusedRowHandle = gridViewKalemler.DataRowCount - 1;
                    }
                    catch
                    {
                    }
                }

                SeltaNo.Malzemeler aktifurun;

                using (SeltaNo.OtomasyonSistemleriEntities db = new SeltaNo.OtomasyonSistemleriEntities())
                {
                    // Looks the material up by id alone, without the company and type filters used
                    // by the other lookups here.
                    aktifurun = db.Malzemeler.Where(p => p.MalzemeId == Malzemeid).SingleOrDefault();

                    if (this.gridViewKalemler.FocusedRowHandle >= 0)
                    {
                        this.gridViewKalemler.SetRowCellValue(this.gridViewKalemler.FocusedRowHandle, "Kodu", aktifurun.Kodu);
                    }
                    else
                    {
                        this.gridViewKalemler.SetRowCellValue(gridViewKalemler.DataRowCount - 2, "Kodu", aktifurun.Kodu);
                    }
                }
            }
        }

        private void gridControlKalemler_DragDrop(object sender, DragEventArgs e)
        {

            if (e.Data.GetData(DataFormats.Text) as string != "")
            {
            }
        }
        /// <summary>
        /// Accepts whatever effect the drag source allows, so drops onto the grid are not refused.
        /// </summary>
        private void gridControlKalemler_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.AllowedEffect;
        }
        /// <summary>
        /// Shift+Delete goes through the delete menu item, so it passes the same guards and
        /// refreshes the totals the same way.
        /// </summary>
        private void gridControlKalemler_ProcessGridKey(object sender, KeyEventArgs e)
        {
            if (e.Shift && e.KeyCode == Keys.Delete)
                satırSilToolStripMenuItem.PerformClick();
        }
   }
}
