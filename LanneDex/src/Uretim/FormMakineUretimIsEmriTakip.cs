using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraRichEdit;
using SeltaNo;
using Kutuphanem;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LanneDex.Uretim
{
    public partial class FormMakineUretimIsEmriTakip : Form
    {
        public FormMakineUretimIsEmriTakip()
        {
            InitializeComponent();
        }

        int SeciliIndex;

        private void simpleButtonRaporla_Click(object sender, EventArgs e)
        {
            Raporla();
        }

        private void simpleButtonYazdir_Click(object sender, EventArgs e)
        {
            gridView1.ShowRibbonPrintPreview();
        }

        /// <summary>
        /// Rebuilds the whole grid from the database: one row per machine and one HTML cell per
        /// open order in OncelikSira order, then a total cell. The focused row is kept across the
        /// rebuild.
        /// </summary>
        private void Raporla()
        {

            try
            {
                // The focused row is saved so it can be restored after the table is replaced
                // below.
                SeciliIndex = gridView1.FocusedRowHandle;
            }
            catch
            {
                SeciliIndex = 0;
            }


            // Columns are rebuilt on every run because their number follows EnUzun, which changes
            // as orders are added or closed.
            gridView1.Columns.Clear();


            DataTable table = new DataTable();
            table.Columns.Add("MakineId");
            table.Columns.Add("Makine Adı");
            table.Columns.Add("Günlük Kapasite", typeof(double));

            // Hours per working day: day shift 10, night shift 10, overtime 4. Example: day plus
            // overtime gives 14. All unticked gives 0.
            decimal GunlukMakineZamani = 0;
            if (checkEditGunduz.Checked)
            {
                GunlukMakineZamani += 10;
            }

            if (checkEditGece.Checked)
            {
                GunlukMakineZamani += 10;
            }
            if (checkEditMesaili.Checked)
            {
                GunlukMakineZamani += 4;
            }

            int EnUzun = 0;

            using (OtomasyonSistemleriEntities mSEntities = new OtomasyonSistemleriEntities())
            {
                // EnUzun is the longest open queue over all machines. It fixes how many order
                // columns every row gets, so the longest queue fits.
                var makineIsEmriSayilari = mSEntities.UretimIsEmri.Where(em => em.Tamamlandi == false).GroupBy(em => em.MakineNo).Select(g => new { Key = g.Key, Say = g.Count() });

                foreach (var makgur in makineIsEmriSayilari.ToList())
                {
                    if (EnUzun < makgur.Say)
                    {
                        EnUzun = makgur.Say;
                    }
                }


                for (int i = 0; i < EnUzun; i++)
                {
                    table.Columns.Add("IsSira-" + i.ToString());
                }
                table.Columns.Add("Makine Toplamı");


                var makine = mSEntities.Makineler.Select(m => m);

                foreach (Makineler makina in makine.ToList())
                {
                    decimal XGunToplam = 0;
                    decimal XGunGun = 0;
                    table.Rows.Add();
                    table.Rows[table.Rows.Count - 1][0] = makina.Id;
                    table.Rows[table.Rows.Count - 1][1] = makina.Adi;
                    // Every machine needs a daily capacity here. A null value throws, and nothing
                    // in Raporla catches it.
                    table.Rows[table.Rows.Count - 1][2] = makina.KapasiteDegeriGunluk.Value.ToString("N1");
                    // Order cells start at column 3, after MakineId, name and capacity.
                    int OrderId = 3;

                    decimal IsEmriKgTop = 0;
                    decimal IsEUretimKgTop = 0;

                    var isemri = mSEntities.UretimIsEmri.Where(fis => fis.Tamamlandi == false && fis.MakineNo == makina.Id).OrderBy(fis => fis.OncelikSira);

                    foreach (UretimIsEmri iemdet in isemri.ToList())
                    {
                        decimal HesaplanacakKg = 0;
                        decimal HesaplanacakAdet = 0;
                        decimal fireToplam = 0;

                        var iemDetaylari = mSEntities.UretimIsEmriDetaylari.Where(det => det.IsEmriId == iemdet.Id);
                        decimal agirlik = 0;
                        foreach (UretimIsEmriDetaylari det in iemDetaylari.ToList())
                        {
                            try
                            {
                                HesaplanacakKg += det.Agirlik.Value;
                            }
                            catch
                            {

                            }
                            try
                            {
                                HesaplanacakAdet += det.Miktar.Value;
                            }
                            catch
                            {

                            }

                            var iUretim = mSEntities.MakineGunlukHamUretimler.Where(ur => ur.IsEmriDetayId == det.Id);
                            decimal UretilenKgDet = 0;
                            // agirlik is declared outside the loop, so when this division fails
                            // (null or zero Miktar) the previous detail's per-piece weight is used
                            // again.
                            try
                            {
                                agirlik = det.Agirlik.Value / det.Miktar.Value;
                            }
                            catch
                            {

                            }
                            try
                            {
                                UretilenKgDet = iUretim.Sum(ur => ur.MiktarKg).Value;
                                // Produced kg for this detail is the summed MiktarKg times the
                                // per-piece weight. With no production rows the Sum is null,
                                // .Value throws, and nothing is added.
                                fireToplam += UretilenKgDet * agirlik;
                            }
                            catch
                            {

                            }
                        }
                        IsEmriKgTop += HesaplanacakKg;
                        decimal IG = 0;
                        try
                        {
                            // Days = remaining kg / (hourly capacity * chosen hours). Example:
                            // capacity 2400 kg/day with day and night shifts gives 100 * 20 = 2000
                            // kg/day, so 5000 kg left with 1000 produced takes 2.0 days. With no
                            // shift ticked the divisor is 0, the division throws, and IG stays 0.
                            IG = (HesaplanacakKg - fireToplam) / ((makina.KapasiteDegeriGunluk.Value / 24) * GunlukMakineZamani);
                        }
                        catch
                        {

                        }


                        XGunGun += IG;




                        string val = "";
                        // The sale header lines appear only when the order's sale exists.
                        // Otherwise the cell starts at the kg lines.
                        var siparis = mSEntities.UretimSiparisi.Where(sip => sip.Id == iemdet.SiparisId).FirstOrDefault();
                        if (siparis != null)
                        {
                            val += "<font color='#ff181c' size='3'> <strong> " + stringislem.Soldan(siparis.Ulke + "              ", 10) + "</font> </color>  &nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<font color='#191919' size='4'> <strong> " + iemdet.Id.ToString() + "</color></font>  <br> ";

                            val += "<font color='#009bff' size='3'> <strong> " + iemdet.OzelKodu + "</color></font>  <br> ";
                            val += "<font color='#191919'> <strong> " + stringislem.Soldan(siparis.CariAdi + "                            ", 20) + "</color></font>  <br> ";
                            val += "<font color='#191919'> <strong> " + "Sipariş No : " + siparis.FisNo + "</color> </font> <br> ";
                        }


                        val += "<font color='#0804ed'> <strong> İş Emri Kg : " + HesaplanacakKg.ToString("N2") + " </strong></font> <br>";
                        IsEUretimKgTop += fireToplam;
                        val += "<font color='#ed04e9'> <strong> Üretilen Kg : " + fireToplam.ToString("N2") + "</color> </font> <br> ";

                        // The per-order date is today plus that order's own days only. Weekends
                        // and the orders ahead of it in the queue are not included. Only the
                        // machine total adds those.
                        val += "<font color='#03a025'> <strong> Gün : " + IG.ToString("N1") + " (" + DateTime.Today.AddDays((double)IG).ToShortDateString() + ")" + "</color></font>  <br> ";
                        // The order id must stay the last text in the cell and only the digits may
                        // follow it. RowCellStyle, DurumDegistir, the menu handlers and DragDrop
                        // all read the id as everything after the first "Id:". Any earlier text in
                        // the cell, such as country, customer or code, must not contain "Id:".
                        val += "Id:" + iemdet.Id;
                        table.Rows[table.Rows.Count - 1][OrderId] = val;
                        OrderId++;



                    }
                    int pazar = 0;
                    int alti = 0;
                    // This counts Sundays and Saturdays from today through the whole-day part of
                    // the estimate, inclusive. Example: 10.3 days checks today plus 10 more days.
                    // The weekend days added below are not themselves checked again for weekends.
                    for (int i = 0; i <= XGunGun; i++)
                    {
                        DateTime day = DateTime.Today.AddDays(i);
                        if (day.DayOfWeek == DayOfWeek.Sunday)
                        {
                            pazar++;
                        }
                        else
                        {
                            if (day.DayOfWeek == DayOfWeek.Saturday)
                            {
                                alti++;
                            }
                        }
                    }

                    if (checkEditPazarTatil.Checked)
                    {
                        XGunGun += pazar;
                    }

                    if (checkEditCumartesiTatil.Checked)
                    {
                        // Integer division counts each Saturday as half a day (afternoon off).
                        // Example: 3 Saturdays add 1 day and 1 Saturday adds none.
                        XGunGun += alti / 2;
                    }


                    string val2 = "<font color='#0804ed'> <strong> Toplam İş Emri  Kg : " + IsEmriKgTop.ToString("N2") + " </strong></font> <br>";
                    val2 += "<font color='#ed04e9'> <strong> Toplam Üretilen Kg : " + IsEUretimKgTop.ToString("N2") + "</color> </font><br> ";
                    val2 += "<font color='#ed04e9'> <strong> Toplam Kalan Kg : " + (IsEmriKgTop - IsEUretimKgTop).ToString("N2") + "</color></font> <br> ";
                    val2 += "<font color='#03a025'> <strong> Toplam Gün : " + XGunGun.ToString("N1") + " (" + DateTime.Today.AddDays((double)XGunGun).ToShortDateString() + ")" + "</color></font> <br> ";



                    // The machine total always goes in the last column (3 + EnUzun), whatever the
                    // machine's own queue length.
                    table.Rows[table.Rows.Count - 1][3 + EnUzun] = val2;
                }
            }
            gridControl1.DataSource = table;
            gridView1.OptionsView.AutoCalcPreviewLineCount = false;

            RepositoryItemRichTextEdit repositoryItemRichTextEdit1 = new RepositoryItemRichTextEdit();
            repositoryItemRichTextEdit1.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            repositoryItemRichTextEdit1.ReadOnly = true;

            repositoryItemRichTextEdit1.DocumentFormat = DevExpress.XtraRichEdit.DocumentFormat.Html;
            repositoryItemRichTextEdit1.ShowCaretInReadOnly = true;
            repositoryItemRichTextEdit1.Name = "repositoryItemRichTextEdit1";
            gridControl1.RepositoryItems.Add(repositoryItemRichTextEdit1);
            // The rich-text HTML editor covers the order columns and the total column.
            for (int i = 3; i < gridView1.Columns.Count; i++)
            {
                gridView1.Columns[i].Width = 100;
                gridView1.Columns[i].ColumnEdit = repositoryItemRichTextEdit1;
            }



            this.gridView1.BestFitColumns();
            this.gridView1.Columns[2].Width = 80;
            // Column 0 holds the machine id that DragDrop reads by field name, so it is kept but
            // made very narrow.
            this.gridView1.Columns[0].Width = 5;
            try
            {
                gridView1.FocusedRowHandle = SeciliIndex;
            }
            catch
            {
                try
                {
                    gridView1.FocusedRowHandle = SeciliIndex - 1;
                }
                catch
                {
                    gridView1.FocusedRowHandle = table.Rows.Count - 1;
                }
            }




        }


        private void gridView1_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            using (OtomasyonSistemleriEntities mSEntities = new OtomasyonSistemleriEntities())
            {

                // Status colours apply only to order columns, from column 3 up to but not
                // including the total column. Each painted cell opens a context and queries its
                // order.
                if (e.Column.VisibleIndex >= 3)
                {
                    if (e.Column.VisibleIndex <= gridView1.Columns.Count - 2)
                    {
                        string str = e.CellValue.ToString();

                        int Id1 = str.IndexOf("Id:");

                        if (Id1 > -1)
                        {
                            string AktifIdStr = str.Substring(Id1 + 3, str.Length - Id1 - 3);
                            if (AktifIdStr != "")
                            {
                                int AktifId = Convert.ToInt32(AktifIdStr);
                                var iem = mSEntities.UretimIsEmri.Where(em => em.Id == AktifId).FirstOrDefault();
                                if (iem != null)
                                {
                                    // Status 1 is green, 2 is salmon, 3 is orange-red, and 0 keeps
                                    // the default colour.
                                    if (iem.DurumKodu == 1)
                                    {
                                        e.Appearance.BackColor = Color.LightGreen;
                                    }
                                    else
                                    {
                                        if (iem.DurumKodu == 2)
                                        {
                                            e.Appearance.BackColor = Color.LightSalmon;
                                        }
                                        else
                                        {
                                            if (iem.DurumKodu == 3)
                                            {
                                                e.Appearance.BackColor = Color.OrangeRed;
                                            }

                                        }

                                    }
                                }

                            }

                        }
                    }
                }
            }

        }

        private void retlýorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DurumDegistir(1);
        }

        private void bekliyorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DurumDegistir(0);
        }

        private void tamamlandıBekliyorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DurumDegistir(2);
        }

        private void tamamlandıKapandıToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DurumDegistir(3);
        }

        /// <summary>
        /// Codes 0-3 map to status text. Only code 3 sets Tamamlandi, which removes the order from
        /// the next Raporla, since it lists only unfinished orders.
        /// </summary>
        private void DurumDegistir(int durum)
        {
            using (OtomasyonSistemleriEntities mSEntities = new OtomasyonSistemleriEntities())
            {
                string str = gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.FocusedColumn.FieldName).ToString();

                int Id1 = str.IndexOf("Id:");

                if (Id1 > -1)
                {
                    string AktifIdStr = str.Substring(Id1 + 3, str.Length - Id1 - 3);
                    if (AktifIdStr != "")
                    {
                        int AktifId = Convert.ToInt32(AktifIdStr);
                        var iem = mSEntities.UretimIsEmri.Where(em => em.Id == AktifId).FirstOrDefault();
                        if (iem != null)
                        {
                            iem.DurumKodu = durum;
                            if (durum == 0)
                            {
                                iem.DurumYazi = "Bekliyor.";
                                iem.Tamamlandi = false;
                            }
                            else
                            {
                                if (durum == 1)
                                {
                                    iem.DurumYazi = "Üretiliyor.";
                                    iem.Tamamlandi = false;
                                }
                                else
                                {
                                    if (durum == 2)
                                    {
                                        iem.DurumYazi = "Tamamlandı-Bekliyor.";
                                        iem.Tamamlandi = false;
                                    }
                                    else
                                    {
                                        if (durum == 3)
                                        {
                                            iem.DurumYazi = "Tamamlandı-Kapandı.";
                                            iem.Tamamlandi = true;
                                        }
                                    }
                                }

                            }

                            // The change is saved before Raporla so the rebuilt grid reads the new
                            // status.
                            mSEntities.SaveChanges();
                            Raporla();
                        }

                    }

                }
            }

        }

        private void işEmriniGörüntüleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OtomasyonSistemleriEntities mSEntities = new OtomasyonSistemleriEntities())
            {
                string str = gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.FocusedColumn.FieldName).ToString();

                int Id1 = str.IndexOf("Id:");

                if (Id1 > -1)
                {
                    string AktifIdStr = str.Substring(Id1 + 3, str.Length - Id1 - 3);
                    if (AktifIdStr != "")
                    {
                        int AktifId = Convert.ToInt32(AktifIdStr);
                        var iem = mSEntities.UretimIsEmri.Where(em => em.Id == AktifId).FirstOrDefault();
                        if (iem != null)
                        {
#if DERLENMEZ // FormUretimIsEmri (the work order screen) is not in the project
                            FormUretimIsEmri cs = new FormUretimIsEmri();
                            cs.GelenId = iem.Id;
                            cs.ShowDialog();
#endif

                        }

                    }

                }
            }
        }

        private void işEmriGörüntüleBaskiOnizlemeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OtomasyonSistemleriEntities mSEntities = new OtomasyonSistemleriEntities())
            {
                string str = gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.FocusedColumn.FieldName).ToString();

                int Id1 = str.IndexOf("Id:");

                if (Id1 > -1)
                {
                    string AktifIdStr = str.Substring(Id1 + 3, str.Length - Id1 - 3);
                    if (AktifIdStr != "")
                    {
                        int AktifId = Convert.ToInt32(AktifIdStr);
                        var iem = mSEntities.UretimIsEmri.Where(em => em.Id == AktifId).FirstOrDefault();
                        if (iem != null)
                        {
#if DERLENMEZ // the work order print (LanneDex.Uretim.FormUretimIsEmirleri.Yazdir) is not in the project
                            FormUretimIsEmirleri cs = new FormUretimIsEmirleri();
                            cs.Yazdir(iem.Id, false);
#endif

                        }

                    }

                }
            }
        }

        private void siparişiGörüntüleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OtomasyonSistemleriEntities mSEntities = new OtomasyonSistemleriEntities())
            {
                string str = gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.FocusedColumn.FieldName).ToString();

                int Id1 = str.IndexOf("Id:");

                if (Id1 > -1)
                {
                    string AktifIdStr = str.Substring(Id1 + 3, str.Length - Id1 - 3);
                    if (AktifIdStr != "")
                    {
                        int AktifId = Convert.ToInt32(AktifIdStr);
                        var iem = mSEntities.UretimIsEmri.Where(em => em.Id == AktifId).FirstOrDefault();
                        if (iem != null)
                        {

                            FormUretimSiparisi cs = new FormUretimSiparisi();
                            cs.gelenid = (int)iem.SiparisId;

                            cs.geleninceleme = true;
                            cs.ShowDialog();
                        }

                    }

                }
            }
        }
        GridHitInfo downHitInfo = null;

        public bool IsCellSelected
        {
            get; set;
        }

        /// <summary>
        /// In cell-select mode this remembers whether the pressed cell was already selected, so
        /// MouseUp can unselect it again. Ctrl on a selected cell instead focuses it without
        /// toggling, which makes it the source cell for DragDrop.
        /// </summary>
        private void gridView1_MouseDown(object sender, MouseEventArgs e)
        {

            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            downHitInfo = null;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hit = view.CalcHitInfo(new Point(e.X, e.Y));
            if (e.Button == MouseButtons.Left && hit.InRow)
            {
                downHitInfo = hit;
                IsCellSelected = view.IsCellSelected(downHitInfo.RowHandle, downHitInfo.Column);
            }
            if ((gridView1.IsCellSelected(hit.RowHandle, hit.Column)) && ModifierKeys == Keys.Control)
            {
                (e as DevExpress.Utils.DXMouseEventArgs).Handled = true;
                gridView1.FocusedRowHandle = hit.RowHandle;
                gridView1.FocusedColumn = hit.Column;
            }

        }

        /// <summary>
        /// Undoes the selection of a cell that was already selected when pressed, so a plain click
        /// toggles it off.
        /// </summary>
        private void gridView1_MouseUp(object sender, MouseEventArgs e)
        {
            if (downHitInfo != null)
            {
                if (IsCellSelected)
                {
                    DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                    view.UnselectCell(downHitInfo.RowHandle, downHitInfo.Column);
                }
            }
        }

        private void gridControl1_DragDrop(object sender, DragEventArgs e)
        {
            System.Drawing.Point pt = gridControl1.PointToClient(new System.Drawing.Point(e.X, e.Y));
            GridHitInfo info = ((sender as DevExpress.XtraGrid.GridControl).FocusedView as DevExpress.XtraGrid.Views.Grid.GridView).CalcHitInfo(pt);
            if (info.InRowCell)
            {
                int OncekiColumn = gridView1.FocusedColumn.VisibleIndex;
                int AktifColumn = info.Column.VisibleIndex;

                int EskiId = 0;
                int AktifId = 0;
                string EskiStr = gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.FocusedColumn.FieldName).ToString();

                int Id1 = EskiStr.IndexOf("Id:");
                {
                    if (Id1 > -1)
                    {
                        string EskiIdStr = EskiStr.Substring(Id1 + 3, EskiStr.Length - Id1 - 3);
                        if (EskiIdStr != "")
                        {
                            EskiId = Convert.ToInt32(EskiIdStr);

                        }
                    }

                }
                // Both the source and the target cell are read from the focused row, so this only
                // reorders within one machine. The row under the drop point is not used.
                string AktifStr = gridView1.GetRowCellValue(gridView1.FocusedRowHandle, info.Column.FieldName).ToString();

                int Id2 = AktifStr.IndexOf("Id:");

                if (Id2 > -1)
                {
                    string AktifIdStr = AktifStr.Substring(Id2 + 3, AktifStr.Length - Id2 - 3);
                    if (AktifIdStr != "")
                    {
                        AktifId = Convert.ToInt32(AktifIdStr);

                    }
                }


                // Drops are accepted only on order columns, not on the name, capacity or total
                // columns.
                if (info.Column.VisibleIndex >= 3)
                {
                    if (info.Column.VisibleIndex < gridView1.Columns.Count - 1)
                    {
                        int MakineId = 0;
                        try
                        {
                            MakineId = Convert.ToInt32(gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "MakineId").ToString());
                        }
                        catch
                        {

                        }
                        using (OtomasyonSistemleriEntities mSEntities = new OtomasyonSistemleriEntities())
                        {

                            int Sira = 0;
                            // This renumbers the focused row's orders in column order and puts the
                            // dragged order just before the order it was dropped on. Example:
                            // A,B,C,D sit in columns 3-6 and A is dropped on C's column. The
                            // result is B=1, A=2, C=3, D=4. A's old column still uses up a number
                            // (0), which leaves a gap. Only relative order matters, because
                            // Raporla sorts by OncelikSira.
                            for (int i = 3; i < gridView1.Columns.Count; i++)
                            {
                                if (i == AktifColumn)
                                {
                                    var iem = mSEntities.UretimIsEmri.Where(fis => fis.Id == EskiId).FirstOrDefault();
                                    if (iem != null)
                                    {
                                        iem.OncelikSira = Sira;
                                    }
                                    Sira++;
                                }

                                int AktifId2 = 0;
                                string AktifStr2 = gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns[i].FieldName).ToString();

                                int Id3 = AktifStr2.IndexOf("Id:");
                                if (Id3 > -1)
                                {
                                    string AktifIdStr = AktifStr2.Substring(Id3 + 3, AktifStr2.Length - Id3 - 3);
                                    if (AktifIdStr != "")
                                    {
                                        AktifId2 = Convert.ToInt32(AktifIdStr);

                                    }
                                }

                                {
                                    if (AktifId2 != EskiId)
                                    {
                                        var iem = mSEntities.UretimIsEmri.Where(fis => fis.Id == AktifId2).FirstOrDefault();
                                        if (iem != null)
                                        {
                                            iem.OncelikSira = Sira;
                                        }

                                    }
                                }
                                // Each column's change is committed as the loop goes, not once at
                                // the end.
                                mSEntities.SaveChanges();
                                Sira++;

                            }


                            Raporla();

                        }

                    }
                }

            }
        }

        private void gridControl1_DragOver(object sender, DragEventArgs e)
        {
            // Every drag is accepted over the grid. DragDrop decides whether the drop position is
            // usable.
            e.Effect = DragDropEffects.Copy;
        }
    }
}
