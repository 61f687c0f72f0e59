/*
 * Prepares the order form when it loads: it applies the mode flags, builds an empty typed detail
 * table for the grid, fills the customer, salesperson, item and vehicle lookups with SQL picked by
 * FormMenu.TicariProgramTuru, and fills the combo boxes from the entity context. When gelenid is
 * positive it reads the saved header and its detail lines and rebinds the grid to those rows, with
 * remaining and lot quantities worked out in the query. It then loads the requested documents and
 * calls ToplamlariHesapla and EvraktipiListele. Lookups are filled before saved values are
 * assigned, so those values can match existing entries. Last, gelenkopya clears gelenid and every
 * row Id.
 */
using System;
using System.Collections.Generic;
using SeltaNo;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Kutuphanem;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraSpreadsheet;
using System.Data.SqlClient;
using DevExpress.XtraBars;
using DevExpress.Utils;

namespace LanneDex.Uretim
{
    public partial class FormUretimSiparisi : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Load handler, and its steps run in a fixed order. Mode flags come first, then the empty
        /// grid table, then lookup and combo sources, then the saved record, and last the copy
        /// reset, which needs the loaded rows to exist.
        /// </summary>
        private void FormUretimSiparisi_Load(object sender, EventArgs e)
        {

            // With geleninceleme set, row delete, saving, document add and remove, and the five
            // group panels are switched off, and grid cells can no longer be edited.
            if (geleninceleme)
            {
                silToolStripMenuItem.Enabled = false;
                simpleButtonKaydet.Enabled = false;
                gridViewliste.OptionsBehavior.Editable = false;
                gridViewliste.OptionsBehavior.ReadOnly = false;
                simpleButtonEvrakEkle.Enabled = false;
                simpleButtonEvraksil.Enabled = false;
                groupControl1.Enabled = false;
                groupControl2.Enabled = false;
                groupControl3.Enabled = false;
                groupControl5.Enabled = false;
                groupControl6.Enabled = false;
            }
            // With gelenteklif set, the title and the fis prefix text change, and the customs gate
            // combo and its label are hidden; that combo is still filled further down.
            if (gelenteklif)
            {
                Text = "Teklif";
                textEditFisEk.Text = "TEK";
                comboBoxEditTeslimEdilecekGumruk.Visible = false;
                labelControl36.Visible = false;
            }
            // Starts empty and is replaced by the stored document list when a saved record is
            // opened.
            Evraklistesi = new List<UretimSiparisiIstenilenEvraklar>();
            // Default due date is two days after now; a saved record overwrites it.
            dateEditTemrinTarihi.DateTime = DateTime.Now.AddDays(2);
            dateTimePickerTarih.DateTime = DateTime.Now;
            // Empty detail table the grid is bound to for a new order. Numeric columns are typed
            // as Double and the others default to string, so totals can be summed without parsing
            // text.
            tablo = new DataTable("SiparisDetay");
            tablo.Columns.Add("Id", Type.GetType("System.Int32"));
            tablo.Columns.Add("MalzemeLogref");
            tablo.Columns.Add("Miktar", Type.GetType("System.Double"));
            tablo.Columns.Add("BirimFiyat", Type.GetType("System.Double"));
            tablo.Columns.Add("Carpan", Type.GetType("System.Double"));
            tablo.Columns.Add("Net", Type.GetType("System.Double"));
            tablo.Columns.Add("Kdv", Type.GetType("System.Double"));
            tablo.Columns.Add("KdvOrani", Type.GetType("System.Double"));
            tablo.Columns.Add("Genel", Type.GetType("System.Double"));
            tablo.Columns.Add("DovizliNet", Type.GetType("System.Double"));
            tablo.Columns.Add("DovizliKdv", Type.GetType("System.Double"));
            tablo.Columns.Add("DovizliGenel", Type.GetType("System.Double"));
            tablo.Columns.Add("DovizKuru", Type.GetType("System.Double"));
            tablo.Columns.Add("DovizTuru");
            tablo.Columns.Add("Birimi");
            tablo.Columns.Add("Aciklama");
            tablo.Columns.Add("KontrolMaddesi1");
            tablo.Columns.Add("KontrolMaddesi2");
            tablo.Columns.Add("KontrolMaddesi3");
            tablo.Columns.Add("KontrolMaddesi4");
            tablo.Columns.Add("KontrolMaddesi5");
            tablo.Columns.Add("KontrolMaddesi6");
            tablo.Columns.Add("KontrolMaddesi7");
            tablo.Columns.Add("KontrolMaddesi8");
            tablo.Columns.Add("KontrolMaddesi9");
            tablo.Columns.Add("KontrolMaddesi10");
            tablo.Columns.Add("KontrolMaddesi11");
            tablo.Columns.Add("KontrolMaddesi12");
            tablo.Columns.Add("AciklamaEng");
            tablo.Columns.Add("BirimEn", Type.GetType("System.Double"));
            tablo.Columns.Add("BirimBoy", Type.GetType("System.Double"));
            tablo.Columns.Add("BirimYukseklik", Type.GetType("System.Double"));
            tablo.Columns.Add("ToplamAgirlikKg", Type.GetType("System.Double"));
            tablo.Columns.Add("UretimKalan", Type.GetType("System.Double"));
            tablo.Columns.Add("SevkKalan", Type.GetType("System.Double"));
            tablo.Columns.Add("LotStogu", Type.GetType("System.Double"));
            gridControlListe.DataSource = tablo;
            DataTable dttablelg = new DataTable();
            // The customer query runs only for TicariProgramTuru 1 or 2. For any other value the
            // lookup is bound to an empty table with no columns.
            if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
            {
                // Only cards with ACTIVE=0 are listed, ordered by code. The aliases Adı and
                // Logicref must match the DisplayMember and ValueMember set below.
                Datatable_islem.data_tablo_doldur_sql_d_source_met(dttablelg, "SELECT [Logicref]=LOGICALREF,[Kodu]=CODE,[Adı]=DEFINITION_ ,[Vergi No]=TAXNR,[TckNo]=TCKNO,[VergiDairesi]=TAXOFFICE FROM  LG_" + FormMenu.SirketNo + "_CLCARD where  ACTIVE=0 ORDER BY CODE ");
            }
            gridLookUpEditCariKodu.Properties.DataSource = dttablelg;
            gridLookUpEditCariKodu.Properties.DisplayMember = "Adı";
            gridLookUpEditCariKodu.Properties.ValueMember = "Logicref";
            gridLookUpEditCariKodu.Properties.View.BestFitColumns();

            DataTable dttableplasiyer = new DataTable();
            // The salesperson list follows the same rule: it is filled only for TicariProgramTuru
            // 1 or 2.
            if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
            {
                // SirketNo goes through Convert.ToInt16 before it is compared with FIRMNR, so
                // "001" becomes 1 and the filter reads FIRMNR='1'. A value that is not numeric, or
                // is above 32767, throws here.
                Datatable_islem.data_tablo_doldur_sql_d_source_met(dttableplasiyer, "SELECT [Kodu]=CODE,[Adı]=DEFINITION_ FROM  [" + FormMenu.TicariSqlDatabaseName + "].DBO.LG_SLSMAN WHERE  FIRMNR='" + Convert.ToInt16(FormMenu.SirketNo) + "' ORDER BY CODE ");
            }
            lookUpEditPlasiyer.Properties.DataSource = dttableplasiyer;
            lookUpEditPlasiyer.Properties.DisplayMember = "Adı";
            lookUpEditPlasiyer.Properties.ValueMember = "Kodu";
            // One table, filled by whichever branch matches TicariProgramTuru (4, 1 or 2, or 3).
            // Any other value leaves it empty.
            DataTable dttableSirketAdi = new DataTable();
            if (FormMenu.TicariProgramTuru == 4)//EvroRel Ticari
            {
                Datatable_islem.data_tablo_doldur_sql_d_source_met(dttableSirketAdi, "SELECT ID,SirketKodu,Adi,[Birlesmis]=SirketKodu+'-'+Adi,Yıl FROM  Sirketler ORDER BY Yıl,Adi");
            }

            if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)//Logo Tiger
            {
                // Lists every company period. SirketKodu joins the firm and period numbers, so
                // firm 1 period 3 gives "1-3", and ACTIVE=1 is shown as Aktif and anything else as
                // Pasif.
                Datatable_islem.data_tablo_doldur_sql_d_source_met(dttableSirketAdi, "SELECT [SirketKodu]=convert(varchar,FIRMNR)+'-'+convert(varchar,NR),[Adi]=(SELECT NAME FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].L_CAPIFIRM WHERE NR=PER.FIRMNR),[Birlesmis]=(SELECT NAME FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].L_CAPIFIRM WHERE NR=PER.FIRMNR),[DonemNo]=NR,[DonemBaşlangıcı]=BEGDATE,[DonemBitisi]=ENDDATE,[Durum]= CASE WHEN ACTIVE=1 THEN 'Aktif' ELSE 'Pasif'END  FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].L_CAPIPERIOD PER ORDER BY FIRMNR");
            }
            if (FormMenu.TicariProgramTuru == 3)//Netsis
            {
                // Caps the list at 1000 rows, newest year first.
                Datatable_islem.data_tablo_doldur_sql_d_source_met(dttableSirketAdi, " SELECT TOP 1000 [SirketKodu]=SIRKET,[Adi]=SIRKET,[Birlesmis]=SIRKET,SIRKETYILI FROM [NETSIS].[dbo].[SIRKETLER30] ORDER BY SIRKETYILI DESC");
            }

            DataTable dttable = new DataTable();
            if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
            {
                // Items with CARDTYPE 20 and items whose ACTIVE is not 0 are left out.
                Datatable_islem.data_tablo_doldur_sql_d_source_met(dttable, "SELECT [Logicalref]=LOGICALREF,[Kodu]=CODE,[Adı]=NAME,[OzelKodu]=SPECODE FROM  [" + FormMenu.TicariSqlDatabaseName + "].DBO.LG_" + FormMenu.SirketNo + "_ITEMS WHERE   CARDTYPE NOT IN (20) AND ACTIVE =0  ORDER BY CODE ");
            }
            // The name lookup and the code lookup below share this one table and both use
            // Logicalref as their value. Choosing an item by either one stores the same reference;
            // only the shown text differs.
            repositoryItemGridLookUpEditMalzeme.DataSource = dttable;
            repositoryItemGridLookUpEditMalzeme.DisplayMember = "Adı";
            repositoryItemGridLookUpEditMalzeme.ValueMember = "Logicalref";
            repositoryItemGridLookUpEditMalzeme.View.BestFitColumns();

            repositoryItemGridLookUpEditMalzemeKodu.DataSource = dttable;
            repositoryItemGridLookUpEditMalzemeKodu.DisplayMember = "Kodu";
            repositoryItemGridLookUpEditMalzemeKodu.ValueMember = "Logicalref";
            repositoryItemGridLookUpEditMalzemeKodu.View.BestFitColumns();

            // The vehicle query runs whatever TicariProgramTuru is and reads from the database
            // named in DepoOtomasyonSistemiSqlDatabase.
            DataTable dttablearac = new DataTable();
            string cumle = "SELECT ";
            cumle = cumle + " PLAKA,ADI,ID,HACIM,AGIRLIK FROM ";
            cumle = cumle + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.[TBL_MOBIL_ARACLAR] ORDER BY PLAKA  ";

            Datatable_islem.data_tablo_doldur_sql_d_source_met(dttablearac, cumle);
            gridLookUpEditAraclar.Properties.DataSource = dttablearac;
            gridLookUpEditAraclar.Properties.DisplayMember = "ADI";
            // The stored AracId is later matched against this ID column.
            gridLookUpEditAraclar.Properties.ValueMember = "ID";
            gridLookUpEditAraclar.Properties.View.BestFitColumns();
            // Each query is turned into a list with ToList inside this block, so every combo is
            // filled before the context is disposed.
            using (OtomasyonSistemleriEntities ots = new OtomasyonSistemleriEntities())
            {
                var doviztur = ots.Dovizturleri.Select(h => h);
                // Each combo is cleared before it is filled, so items are not added twice if this
                // code runs again.
                repositoryItemComboBoxDoviz.Items.Clear();
                foreach (var li in doviztur.ToList())
                {
                    repositoryItemComboBoxDoviz.Items.Add(li.MerkezBankasıKodu);
                }
                // Grouping on OzelKodu gives one entry per distinct special code. The null group
                // is skipped below, so no empty item is added.
                var ozelkod = ots.UretimSiparisi.GroupBy(h => h.OzelKodu).Select(g => new { OzelKod = g.Key });
                comboBoxEditOzelKod.Properties.Items.Clear();
                foreach (var li in ozelkod.ToList())
                {
                    if (li.OzelKod != null)
                    {
                        comboBoxEditOzelKod.Properties.Items.Add(li.OzelKod);
                    }
                }
                var odemesekli = ots.DisTicaretOdemeTipi.Select(h => h);
                comboBoxEditOdemeSekli.Properties.Items.Clear();
                foreach (var li in odemesekli.ToList())
                {
                    comboBoxEditOdemeSekli.Properties.Items.Add(li.Aciklama);
                }
                // The transport and delivery combos are filled in the order the rows are returned.
                // A saved record selects them by index, so that order decides which text a stored
                // number shows.
                var tasimasekli = ots.DisTicaretTasimaTipi.Select(h => h);
                comboBoxEditTasimaTipi.Properties.Items.Clear();
                foreach (var li in tasimasekli.ToList())
                {
                    comboBoxEditTasimaTipi.Properties.Items.Add(li.Aciklama);
                }

                var teslimsekli = ots.DisTicaretTeslimSekli.Select(h => h);
                comboBoxEditTeslimSekli.Properties.Items.Clear();
                foreach (var li in teslimsekli.ToList())
                {
                    comboBoxEditTeslimSekli.Properties.Items.Add(li.Aciklama);
                }
                // The group key here is the whole row, and the item text is read from the key's
                // EvrakTuru.
                var evraklar = ots.UretimSiparisiIstenilenEvraklar.GroupBy(h => h, h => h.EvrakTuru).Select(g => new { EvrakTuru = g.Key.EvrakTuru });
                comboBoxEditEvrakTuru.Properties.Items.Clear();
                foreach (var li in evraklar.ToList())
                {
                    comboBoxEditEvrakTuru.Properties.Items.Add(li.EvrakTuru);
                }
                var banka = ots.DisTicaretBankaBilgileri.Select(h => h);
                comboBoxEditBanka.Properties.Items.Clear();
                foreach (var li in banka.ToList())
                {
                    comboBoxEditBanka.Properties.Items.Add(li.BankaAdi);
                }

                var gumruk = ots.UretimSiparisi.GroupBy(h => h, h => h.TeslimEdilecekGumrukKapisi).Select(g => new { TeslimEdilecekGumrukKapisi = g.Key.TeslimEdilecekGumrukKapisi });
                comboBoxEditTeslimEdilecekGumruk.Properties.Items.Clear();
                foreach (var li in gumruk.ToList())
                {
                    // If adding one value throws, it is skipped and the loop goes on with the
                    // rest; the delivery-place loop below works the same way.
                    try
                    {
                        comboBoxEditTeslimEdilecekGumruk.Properties.Items.Add(li.TeslimEdilecekGumrukKapisi);
                    }
                    catch (Exception)
                    {
                    }

                }

                var teslimedilecekyer = ots.UretimSiparisi.GroupBy(h => h, h => h.TeslimEdilecekYer).Select(g => new { TeslimEdilecekYer = g.Key.TeslimEdilecekYer });
                COMBOEditTeslimEdilecekYer.Properties.Items.Clear();
                foreach (var li in teslimedilecekyer.ToList())
                {
                    try
                    {
                        COMBOEditTeslimEdilecekYer.Properties.Items.Add(li.TeslimEdilecekYer);
                    }
                    catch (Exception)
                    {
                    }

                }

            }


            // A positive gelenid opens a saved order; zero or less keeps the blank form.
            if (gelenid > 0)
            {
                using (OtomasyonSistemleriEntities det = new OtomasyonSistemleriEntities())
                {

                    // If no header has this Id, the header fields stay at their defaults, but the
                    // detail lines and documents are still read by gelenid.
                    var fat = det.UretimSiparisi.Where(fatu => fatu.Id == gelenid).FirstOrDefault();
                    if (fat != null)
                    {
                        // The fis prefix is locked for a saved record, while the number itself is
                        // shown.
                        textEditFisEk.ReadOnly = true;
                        textEditFisNo.Text = fat.FisNo;
                        // Tarih and TerminTarihi are read through .Value outside any try, so a
                        // saved header must have both.
                        dateTimePickerTarih.DateTime = fat.Tarih.Value;
                        dateEditTemrinTarihi.DateTime = fat.TerminTarihi.Value;
                        comboBoxEditOncelikTuru.Text = fat.OncelikDurum;
                        comboBoxEditOdemeSekli.Text = fat.OdemeSekli;
                        memoEditOdemeSekli.Text = fat.OdemeSekliDetayi;
                        memoEditAciklama.Text = fat.Aciklama;
                        try
                        {
                            // The stored status number is used as a position in the combo. If it
                            // is null or the assignment throws, the combo keeps its current state.
                            comboBoxEditUretimDurumu.SelectedIndex = (int)fat.UretimDurumTuru;
                        }
                        catch (Exception)
                        {
                        }

                        try
                        {
                            comboBoxEditOzelKod.Text = fat.OzelKodu;
                        }
                        catch (Exception)
                        {
                        }
                        //dövizli toplalmlar
                        try
                        {
                            textEditDovizliGenelTutar.Text = fat.DovizliGenelTutar.ToString();
                            textEditDovizliKdvTutar.Text = fat.DovizliKdvTutar.ToString();
                            textEditDovizliNetTutar.Text = fat.DovizliNetTutar.ToString();

                        }
                        catch (Exception)
                        {
                        }
                        try
                        {
                            textEditGenelİndirimTutari.Text = fat.GenelIndirimTutar.ToString();
                            textEditNetTutar.Text = fat.NetTutar.ToString();
                            textEditKdvTutari.Text = fat.KdvTutar.ToString();
                            textEditGenelTutari.Text = fat.GenelTutar.ToString();

                        }
                        catch (Exception)
                        {
                        }
                        try
                        {
                            textEditSevkCariAdi.Text = fat.TeslimCariAdi;
                            memoEditSevkAdres.Text = fat.TeslimAdres;
                            textEditSevkUlke.Text = fat.TeslimUlke;
                            textEditSevkVergino.Text = fat.TeslimVergiNo;
                            textEditSevkTelnr.Text = fat.TeslimTelNo;
                        }
                        catch (Exception)
                        {
                        }

                        try
                        {
                            // Catches a null OncelikSira, and also a value outside the control's
                            // Minimum to Maximum range, which NumericUpDown rejects with an
                            // exception.
                            numericUpDownOncelikSira.Value = (decimal)fat.OncelikSira.Value;
                        }
                        catch (Exception)
                        {
                        }

                        try
                        {
                            numericUpDownOdemeGunu.Value = (decimal)fat.OdemeGunu.Value;
                        }
                        catch (Exception)
                        {
                        }
                        try
                        {
                            comboBoxEditBanka.Text = fat.BankaAdi;
                        }
                        catch (Exception)
                        {
                        }
                        try
                        {
                            textEditNavlunTutar.Text = fat.NavlunTutar.ToString();
                        }
                        catch
                        {
                        }
                        try
                        {
                            textEditSigorta.Text = fat.SigortaTutari.ToString();
                        }
                        catch
                        {
                        }
                        // Only true takes this branch; false or null is handled as an existing
                        // customer.
                        if (fat.YeniCariHesap == true)
                        {
                            // A customer typed in by hand has no Logicref in the lookup, so its
                            // name is put in as text. Ulke fills both the country box and the
                            // country code box.
                            gridLookUpEditCariKodu.Text = fat.CariAdi;
                            textEditYeniCariAdi.Text = fat.CariAdi;
                            textEditYeniCariAdres.Text = fat.Adres;
                            textEditYeniCariUlke.Text = fat.Ulke;
                            textEditUlkeKodu.Text = fat.Ulke;
                            textEditPostakodu.Text = fat.PostaKodu;
                            textEdittelno.Text = fat.Tel;
                            textEditvergino.Text = fat.VergiNo;
                            checkEditYeniCari.Checked = true;
                        }
                        else
                        {
                            checkEditYeniCari.Checked = false;
                            try
                            {
                                // CariLogref is matched against the Logicref value column of the
                                // customer lookup.
                                gridLookUpEditCariKodu.EditValue = fat.CariLogref;

                            }
                            catch
                            {
                            }
                        }
                        try
                        {
                            // PlasiyerKodu is matched against the Kodu value column of the
                            // salesperson lookup.
                            lookUpEditPlasiyer.EditValue = fat.PlasiyerKodu;

                        }
                        catch
                        {
                        }

                        try
                        {
                            gridLookUpEditAraclar.EditValue = fat.AracId;
                        }
                        catch
                        {
                        }
                        try
                        {
                            // TasimaSekli is a position in the list filled from
                            // DisTicaretTasimaTipi, so it only picks the right text while that
                            // list keeps the same row order.
                            comboBoxEditTasimaTipi.SelectedIndex = (int)fat.TasimaSekli;
                        }
                        catch
                        {
                        }
                        try
                        {
                            // TeslimatSekli is likewise a position in the DisTicaretTeslimSekli
                            // list.
                            comboBoxEditTeslimSekli.SelectedIndex = (int)fat.TeslimatSekli;
                        }
                        catch
                        {
                        }
                        try
                        {
                            dateEditIstenilenTeslimTarihi.DateTime = fat.IstenilenTeslimTarihi.Value;
                        }
                        catch
                        {
                        }
                        // Unlike most header fields this assignment has no try around it.
                        COMBOEditTeslimEdilecekYer.Text = fat.TeslimEdilecekYer;
                    }
                    // Reads every detail line of the order with derived quantities. SevkEdilen
                    // sums the shipped amounts. UretimKalan is Miktar less Uretilen, with null
                    // counted as 0: 100 with nothing produced gives 100, and with 40 produced
                    // gives 60. SevkKalan is Miktar less the shipped sum, with a null sum counted
                    // as 0: 100 with shipments of 30 and 20 gives 50.
                    var recete = det.UretimSiparisDetaylari.Where(recet => recet.UretimSiparisId == gelenid).Select(recet => new
                    {
                        recet.Aciklama,
                        recet.AciklamaEng,
                        recet.BirimBoy,
                        recet.BirimEn,
                        recet.BirimFiyat,
                        recet.Birimi,
                        recet.BirimYukseklik,
                        recet.Carpan,
                        recet.DepodanHazirlanan,
                        recet.DovizKuru,
                        recet.DovizliGenel,
                        recet.DovizliKdv,
                        recet.DovizliNet,
                        recet.DovizTuru,
                        recet.Genel,
                        recet.Id,
                        recet.Kapandi,
                        recet.Kdv,
                        recet.KdvOrani,
                        recet.KontrolMaddesi1,
                        recet.KontrolMaddesi10,
                        recet.KontrolMaddesi11,
                        recet.KontrolMaddesi12,
                        recet.KontrolMaddesi2,
                        recet.KontrolMaddesi3,
                        recet.KontrolMaddesi4,
                        recet.KontrolMaddesi5,
                        recet.KontrolMaddesi6,
                        recet.KontrolMaddesi7,
                        recet.KontrolMaddesi8,
                        recet.KontrolMaddesi9,
                        recet.MalzemeAdi,
                        recet.MalzemeKodu,
                        recet.MalzemeLogref,
                        recet.Miktar,
                        recet.Net,
                        recet.SonPaletSirasi,
                        recet.ToplamAgirlikKg,
                        recet.Uretilen,
                        recet.UretimiAktarildi,
                        recet.UretimSiparisId,
                        recet.UretimTeklifDetayId,
                        recet.UretimTicariProgramLog,
                        recet.UretimTicariProgramNo,
                        SevkEdilen = det.LotSevkiyatlari.Where(s => s.UretimSiparisDetayId == recet.Id).Sum(s => s.SevkMiktar),
                        UretimKalan = recet.Miktar - (recet.Uretilen == null ? 0 : recet.Uretilen),
                        SevkKalan = recet.Miktar - (det.LotSevkiyatlari.Where(s => s.UretimSiparisDetayId == recet.Id).Sum(s => s.SevkMiktar) == null ? 0 : det.LotSevkiyatlari.Where(s => s.UretimSiparisDetayId == recet.Id).Sum(s => s.SevkMiktar)),
                        LotStogu = (from s in det.TBL_DEPO_LOTHAREKET
                                    where det.LotSevkiyatlari.Any(c => c.LotNo == s.LOTNO && c.UretimSiparisDetayId == recet.Id)
                                    select s).Sum(s => s.ANAMIKTAR * s.TUR) / (recet.Carpan == 0 ? null : recet.Carpan)

                    });

                    var plu = new DataTable();
                    plu = EntityGerecleri.LINQToDataTable(recete);
                    // The grid is rebound from the empty tablo to the table built from this query,
                    // so the rows shown are the loaded lines.
                    gridControlListe.DataSource = plu;

                    // The documents are read by gelenid, so this line does not depend on the
                    // header being found.
                    Evraklistesi = det.UretimSiparisiIstenilenEvraklar.Where(evraklar => evraklar.TeklifId == gelenid).ToList();
                    // ToplamlariHesapla and EvraktipiListele run after the grid and Evraklistesi
                    // hold the loaded data.
                    ToplamlariHesapla();
                    EvraktipiListele();
                }
            }
            // For a copy, gelenid is reset to 0 after loading, and every grid row's Id is set to 0
            // below. The copy keeps the loaded values but no longer carries the original Ids.
            if (gelenkopya)
            {
                gelenid = 0;
                // DataRowCount counts data rows only, so each loaded line gets an Id of 0. On a
                // new form the loop does nothing, because the table is empty.
                for (int i = 0; i < gridViewliste.DataRowCount; i++)
                {
                    gridViewliste.SetRowCellValue(i, "Id", 0);
                }
            }
        }
    }
}
