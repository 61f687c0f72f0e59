/*
 * Manages one shipment record in a form. It adds invoice and waybill rows to the shipment, removes
 * them again, exports a grid to a file, and saves the shipment header along with its linked
 * records. The field gelenid holds the header's ID and ties the steps together: detail inserts use
 * it as SEVKIYATID, and Kaydet updates the header when it is above 0, or otherwise inserts one and
 * stores the new identity in it. After the header is written, Kaydet books the driver allowance.
 * If the ID is non-zero it then moves rows held under the negated active user ID to that ID,
 * rebuilds the return-invoice rows (TUR 4) from their grid, and links the listed debt and
 * receivable records to the shipment. Finally it refreshes the open FrmSevkiyatRaporlari form and
 * closes itself. All SQL goes through the Kutuphanem.sqlsorgularım helpers, with the database name
 * taken from FormMenu.DepoOtomasyonSistemiSqlDatabase.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace LanneDex.DepoIsleyisSistemi
{
    public partial class FormSevkiyatRaporu : DevExpress.XtraEditors.XtraForm
    {
        #region SEVKİYATDETAY EKLE------SEVKİYATDETAY EKLE-------SEVKİYATDETAY EKLE
        /// <summary>
        /// Reloads the form's lists by calling listele.
        /// </summary>
        private void yenileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listele();
        }
        /// <summary>
        /// Adds the rows selected on the active tab of xtraTabControl2 to TBL_DEPO_SEVKIYATLARDETAY
        /// under the current gelenid, then reloads with listele. Each tab reads its own grid and
        /// writes its own TUR value: 1 for tab 0, 5 for tab 1, 6 for tab 2. TESLIMDURUMU and
        /// IADEFATURASIALINDI always start at 0. Any other tab index adds nothing but still
        /// reloads.
        /// </summary>
        private void ekleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (xtraTabControl2.SelectedTabPageIndex == 0)//--------Satış Faturaları
            {
                // A negative focused handle skips the whole tab. When a data row is focused, every
                // selected row is inserted, not only the focused one.
                if (gridViewSevEdilmemisFaturalar.FocusedRowHandle > -1)
                {
                    // Each selected handle becomes one insert. There is no check for rows already
                    // in the shipment, so adding the same row twice stores it twice.
                    int[] selectedindexs = gridViewSevEdilmemisFaturalar.GetSelectedRows();
                    foreach (int i in selectedindexs)
                    {
                        // Cells are read as strings. ID goes into an Int parameter, which
                        // SqlClient converts when the command runs, and TARIH is parsed back to a
                        // DateTime from its text. A null cell makes ToString throw at this point.
                        string ID = gridViewSevEdilmemisFaturalar.GetRowCellValue(i, "ID").ToString();
                        string FISNO = gridViewSevEdilmemisFaturalar.GetRowCellValue(i, "FISNO").ToString();
                        string CARIAD = gridViewSevEdilmemisFaturalar.GetRowCellValue(i, "CARIHESAP").ToString();
                        string CARIKOD = gridViewSevEdilmemisFaturalar.GetRowCellValue(i, "CARIKOD").ToString();
                        DateTime TARIH = Convert.ToDateTime(gridViewSevEdilmemisFaturalar.GetRowCellValue(i, "TARIH").ToString());
                        SqlCommand nesne = new SqlCommand();
                        // Only the database name is concatenated into the text; every row value is
                        // passed as a parameter. The grid's CARIHESAP column is stored as CARIAD.
                        nesne.CommandText = "INSERT INTO " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_SEVKIYATLARDETAY (SEVKIYATID,FIRMNR,DONEMNO,FATURALOGREF,TUR,FISNO,TARIH,CARIKOD,CARIAD,TESLIMDURUMU,IADEFATURASIALINDI)";
                        nesne.CommandText += "VALUES(@P0,@P1,@P2,@P3,@P4,@P5,@P6,@P7,@P8,@P9,@P10)";
                        // If gelenid still holds the negated active user ID at this point, Kaydet
                        // later moves these rows to the saved header's ID.
                        nesne.Parameters.Add("@P0", System.Data.SqlDbType.Int).Value = gelenid;
                        nesne.Parameters.Add("@P1", System.Data.SqlDbType.VarChar).Value = FormMenu.SirketNo;
                        nesne.Parameters.Add("@P2", System.Data.SqlDbType.VarChar).Value = FormMenu.BolumNo;
                        nesne.Parameters.Add("@P3", System.Data.SqlDbType.Int).Value = ID;
                        // TUR 1 marks rows taken from tab 0.
                        nesne.Parameters.Add("@P4", System.Data.SqlDbType.Int).Value = 1;
                        nesne.Parameters.Add("@P5", System.Data.SqlDbType.VarChar).Value = FISNO;
                        nesne.Parameters.Add("@P6", System.Data.SqlDbType.DateTime).Value = TARIH;
                        nesne.Parameters.Add("@P7", System.Data.SqlDbType.VarChar).Value = CARIKOD;
                        nesne.Parameters.Add("@P8", System.Data.SqlDbType.VarChar).Value = CARIAD;
                        nesne.Parameters.Add("@P9", System.Data.SqlDbType.SmallInt).Value = 0;
                        nesne.Parameters.Add("@P10", System.Data.SqlDbType.SmallInt).Value = 0;

                        if (Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne_islem_durumu(nesne, true))
                        {
                        }
                    }
                }
            }
            else if (xtraTabControl2.SelectedTabPageIndex == 1)//--------SEVK EDİLMEMİŞ İRSALİYELER
            {
                if (gridViewSevkEdilmemisIrsaliyeler.FocusedRowHandle > -1)
                {
                    int[] selectedindexs = gridViewSevkEdilmemisIrsaliyeler.GetSelectedRows();
                    foreach (int i in selectedindexs)
                    {
                        // Same steps as tab 0, reading from gridViewSevkEdilmemisIrsaliyeler.
                        string ID = gridViewSevkEdilmemisIrsaliyeler.GetRowCellValue(i, "ID").ToString();
                        string FISNO = gridViewSevkEdilmemisIrsaliyeler.GetRowCellValue(i, "FISNO").ToString();
                        string CARIAD = gridViewSevkEdilmemisIrsaliyeler.GetRowCellValue(i, "CARIHESAP").ToString();
                        string CARIKOD = gridViewSevkEdilmemisIrsaliyeler.GetRowCellValue(i, "CARIKOD").ToString();
                        DateTime TARIH = Convert.ToDateTime(gridViewSevkEdilmemisIrsaliyeler.GetRowCellValue(i, "TARIH").ToString());
                        SqlCommand nesne = new SqlCommand();
                        nesne.CommandText = "INSERT INTO " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_SEVKIYATLARDETAY (SEVKIYATID,FIRMNR,DONEMNO,FATURALOGREF,TUR,FISNO,TARIH,CARIKOD,CARIAD,TESLIMDURUMU,IADEFATURASIALINDI)";
                        nesne.CommandText += "VALUES(@P0,@P1,@P2,@P3,@P4,@P5,@P6,@P7,@P8,@P9,@P10)";
                        nesne.Parameters.Add("@P0", System.Data.SqlDbType.Int).Value = gelenid;
                        nesne.Parameters.Add("@P1", System.Data.SqlDbType.VarChar).Value = FormMenu.SirketNo;
                        nesne.Parameters.Add("@P2", System.Data.SqlDbType.VarChar).Value = FormMenu.BolumNo;
                        nesne.Parameters.Add("@P3", System.Data.SqlDbType.Int).Value = ID;
                        // TUR 5 marks rows taken from tab 1.
                        nesne.Parameters.Add("@P4", System.Data.SqlDbType.Int).Value = 5;
                        nesne.Parameters.Add("@P5", System.Data.SqlDbType.VarChar).Value = FISNO;
                        nesne.Parameters.Add("@P6", System.Data.SqlDbType.DateTime).Value = TARIH;
                        nesne.Parameters.Add("@P7", System.Data.SqlDbType.VarChar).Value = CARIKOD;
                        nesne.Parameters.Add("@P8", System.Data.SqlDbType.VarChar).Value = CARIAD;
                        nesne.Parameters.Add("@P9", System.Data.SqlDbType.SmallInt).Value = 0;
                        nesne.Parameters.Add("@P10", System.Data.SqlDbType.SmallInt).Value = 0;

                        if (Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne_islem_durumu(nesne, true))
                        {
                        }
                    }
                }
            }
            else if (xtraTabControl2.SelectedTabPageIndex == 2)//--------ALIM İADE FATURALARI
            {
                if (gridViewAlimIade.FocusedRowHandle > -1)
                {
                    int[] selectedindexs = gridViewAlimIade.GetSelectedRows();
                    foreach (int i in selectedindexs)
                    {
                        // Same steps as tab 0, reading from gridViewAlimIade.
                        string ID = gridViewAlimIade.GetRowCellValue(i, "ID").ToString();
                        string FISNO = gridViewAlimIade.GetRowCellValue(i, "FISNO").ToString();
                        string CARIAD = gridViewAlimIade.GetRowCellValue(i, "CARIHESAP").ToString();
                        string CARIKOD = gridViewAlimIade.GetRowCellValue(i, "CARIKOD").ToString();
                        DateTime TARIH = Convert.ToDateTime(gridViewAlimIade.GetRowCellValue(i, "TARIH").ToString());
                        SqlCommand nesne = new SqlCommand();
                        nesne.CommandText = "INSERT INTO " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_SEVKIYATLARDETAY (SEVKIYATID,FIRMNR,DONEMNO,FATURALOGREF,TUR,FISNO,TARIH,CARIKOD,CARIAD,TESLIMDURUMU,IADEFATURASIALINDI)";
                        nesne.CommandText += "VALUES(@P0,@P1,@P2,@P3,@P4,@P5,@P6,@P7,@P8,@P9,@P10)";
                        nesne.Parameters.Add("@P0", System.Data.SqlDbType.Int).Value = gelenid;
                        nesne.Parameters.Add("@P1", System.Data.SqlDbType.VarChar).Value = FormMenu.SirketNo;
                        nesne.Parameters.Add("@P2", System.Data.SqlDbType.VarChar).Value = FormMenu.BolumNo;
                        nesne.Parameters.Add("@P3", System.Data.SqlDbType.Int).Value = ID;
                        // TUR 6 marks rows taken from tab 2.
                        nesne.Parameters.Add("@P4", System.Data.SqlDbType.Int).Value = 6;
                        nesne.Parameters.Add("@P5", System.Data.SqlDbType.VarChar).Value = FISNO;
                        nesne.Parameters.Add("@P6", System.Data.SqlDbType.DateTime).Value = TARIH;
                        nesne.Parameters.Add("@P7", System.Data.SqlDbType.VarChar).Value = CARIKOD;
                        nesne.Parameters.Add("@P8", System.Data.SqlDbType.VarChar).Value = CARIAD;
                        nesne.Parameters.Add("@P9", System.Data.SqlDbType.SmallInt).Value = 0;
                        nesne.Parameters.Add("@P10", System.Data.SqlDbType.SmallInt).Value = 0;
                        if (Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne_islem_durumu(nesne, true))
                        {
                        }
                    }
                }
            }
            // The reload runs once after all inserts, for every tab index, including when nothing
            // was added.
            listele();
        }

        #region FATURACIKAR

        /// <summary>
        /// Deletes each selected row of gridViewSatisFaturalari from TBL_DEPO_SEVKIYATLARDETAY by
        /// matching the grid's ID column against the detail table's ID. That grid's ID column
        /// therefore has to hold the detail row key.
        /// </summary>
        private void toolStripMenuItemSevkEdilecekSatisFaturaCıkar_Click(object sender, EventArgs e)
        {

            if (gridViewSatisFaturalari.FocusedRowHandle > -1)
            {
                int[] selectedindexs = gridViewSatisFaturalari.GetSelectedRows();
                foreach (int i in selectedindexs)
                {
                    string ID = gridViewSatisFaturalari.GetRowCellValue(i, "ID").ToString();
                    SqlCommand nesne = new SqlCommand();
                    nesne.CommandText = "DELETE FROM  " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_SEVKIYATLARDETAY  WHERE  ID=@P0 ";
                    nesne.Parameters.Add("@P0", System.Data.SqlDbType.Int).Value = ID;
                    if (Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne_islem_durumu(nesne, true))
                    {
                    }
                }
                // The reload sits inside the focus check, so with a negative focused handle
                // neither the deletes nor the reload run.
                listele();
            }
        }
        #endregion
        #endregion

        #region SEVKEDİLECEK SATIŞ FATURASI CIKAR
        /// <summary>
        /// Reloads the lists by calling listele.
        /// </summary>
        private void toolStripMenuItemSevkedilecekyenile_Click(object sender, EventArgs e)
        {
            listele();
        }
        #endregion

        #region gridcontrolexcel
        /// <summary>
        /// Asks for a target path and writes the given grid in the format implied by the file's
        /// extension. Only the extension decides the format, not the chosen filter: .xls, .xlsx,
        /// .rtf, .pdf, .html and .mht each call the matching Export method.
        /// </summary>
        private void GridcontrolKaydet(DevExpress.XtraGrid.GridControl gridControl)
        {
            using (System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog())
            {
                saveFileDialog.Filter = "Excel (2003)(.xls)|*.xls|Excel (2010) (.xlsx)|*.xlsx " +
                                        "|RichText File (.rtf)|*.rtf " +
                                        "|Pdf File (.pdf)|*.pdf " +
                                        "|Html File (.html)|*.html";
                // Cancel ends the method without writing anything.
                if (saveFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
                {
                    string exportFilePath = saveFileDialog.FileName;
                    // FileInfo.Extension keeps the leading dot, so report.xlsx gives .xlsx, which
                    // is the form the case labels expect.
                    string fileExtenstion = new System.IO.FileInfo(exportFilePath).Extension;

                    // The match is case-sensitive. A name ending in .XLSX, or in any unlisted
                    // extension, matches no case, and no file is written and no message is shown.
                    switch (fileExtenstion)
                    {
                        case ".xls":
                            gridControl.ExportToXls(exportFilePath);
                            break;
                        case ".xlsx":
                            gridControl.ExportToXlsx(exportFilePath);
                            break;
                        case ".rtf":
                            gridControl.ExportToRtf(exportFilePath);
                            break;
                        case ".pdf":
                            gridControl.ExportToPdf(exportFilePath);
                            break;
                        case ".html":
                            gridControl.ExportToHtml(exportFilePath);
                            break;
                        // .mht is not in the filter list, so this case runs only when the typed
                        // name ends in .mht.
                        case ".mht":
                            gridControl.ExportToMht(exportFilePath);
                            break;
                    }

                }
            }
        }
        #endregion


        #region GridViewIadeFaturaları
        /// <summary>
        /// Only edits to the CARIHESAP column call satirguncelleIadeFaturasi, and it receives the
        /// focused row handle rather than e.RowHandle.
        /// </summary>
        private void gridViewIadeFaturalari_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "CARIHESAP")
            {
                satirguncelleIadeFaturasi(gridViewIadeFaturalari.FocusedRowHandle);
            }

        }
        #endregion

        /// <summary>
        /// Save button; all of the work is done in Kaydet.
        /// </summary>
        private void simpleButtonKaydet_Click(object sender, EventArgs e)
        {
            Kaydet();
        }
        /// <summary>
        /// Writes the shipment header first, because every later step keys on gelenid. The order
        /// is: header update or insert, driver allowance, moving rows held under the negated user
        /// ID, rebuilding TUR 4 rows, then marking debt and receivable records. A failed header
        /// write leaves gelenid at 0, which skips the blocks guarded by gelenid and keeps the form
        /// open.
        /// </summary>
        private void Kaydet()
        {
            SqlCommand nesne = new SqlCommand();
            // A positive gelenid means the header already exists and is updated by ID; 0 or below
            // inserts a new header.
            if (gelenid > 0)
            {
                nesne.CommandText = "UPDATE " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_SEVKIYATLARFIS SET TARIH=@P1,NO=@P2,BOLGEKODU=@P3,ACIKLAMA=@P4,DURUM=@P5,KAYITTARIHI=@P6,ARAC=@P7,SOFOR1=@P8,MUAVIN1=@P9,MUAVIN2=@P10,MUAVIN3=@P11,KONTROLEDEN1=@P12,SEVKIYATHARCI=@P13,PALETSAYISI=@P14,DUZENLEYEN=@P15 ";
                nesne.CommandText += "WHERE ID=@P99";
                nesne.Parameters.Add("@P99", System.Data.SqlDbType.Int).Value = gelenid;
            }
            else
            {
                // YeniKayitNumaraArtir runs only when the number in textBoxNo equals what
                // YeniKayitNumarasiGetir returns. A number typed by hand is saved without calling
                // it.
                if (YeniKayitNumarasiGetir() == textBoxNo.Text)
                {
                    YeniKayitNumaraArtir();
                }

                // Both statements use the names @P1 to @P15, so the shared parameter code below
                // serves either one. @P99 is added only for the update.
                nesne.CommandText = "INSERT INTO " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_SEVKIYATLARFIS (TARIH,NO,BOLGEKODU,ACIKLAMA,DURUM,KAYITTARIHI,ARAC,SOFOR1,MUAVIN1,MUAVIN2,MUAVIN3,KONTROLEDEN1,SEVKIYATHARCI,PALETSAYISI,DUZENLEYEN )";
                nesne.CommandText += "VALUES(@P1,@P2,@P3,@P4,@P5,@P6,@P7,@P8,@P9,@P10,@P11,@P12,@P13,@P14,@P15)";
            }

            nesne.Parameters.Add("@P1", System.Data.SqlDbType.DateTime).Value = dateTimePicker1.Value;
            nesne.Parameters.Add("@P2", System.Data.SqlDbType.VarChar).Value = textBoxNo.Text;
            // An empty lookup stores NULL in BOLGEKODU; otherwise EditValue is passed as is and
            // converted when the command runs. The same pattern repeats for the vehicle, driver,
            // helpers and checker.
            if (gridLookUpEditBolge.EditValue != null && gridLookUpEditBolge.EditValue != "")
            {
                nesne.Parameters.Add("@P3", System.Data.SqlDbType.Int).Value = gridLookUpEditBolge.EditValue;
            }
            else
            {
                nesne.Parameters.Add("@P3", System.Data.SqlDbType.Int).Value = DBNull.Value;
            }
            nesne.Parameters.Add("@P4", System.Data.SqlDbType.VarChar).Value = textBoxAciklama.Text;
            // Every save, updates included, writes DURUM 0 and sets KAYITTARIHI to the current
            // time.
            nesne.Parameters.Add("@P5", System.Data.SqlDbType.TinyInt).Value = 0;
            nesne.Parameters.Add("@P6", System.Data.SqlDbType.DateTime).Value = DateTime.Now;
            if (gridLookUpEditArac.EditValue != null && gridLookUpEditArac.EditValue != "")
            {
                nesne.Parameters.Add("@P7", System.Data.SqlDbType.VarChar).Value = gridLookUpEditArac.EditValue;
            }
            else
            {
                nesne.Parameters.Add("@P7", System.Data.SqlDbType.VarChar).Value = DBNull.Value;
            }
            if (gridLookUpEditSofor1.EditValue != null && gridLookUpEditSofor1.EditValue != "")
            {
                nesne.Parameters.Add("@P8", System.Data.SqlDbType.Int).Value = gridLookUpEditSofor1.EditValue;
            }
            else
            {
                nesne.Parameters.Add("@P8", System.Data.SqlDbType.Int).Value = DBNull.Value;
            }
            if (gridLookUpEditMuavin1.EditValue != null && gridLookUpEditMuavin1.EditValue != "")
            {
                nesne.Parameters.Add("@P9", System.Data.SqlDbType.Int).Value = gridLookUpEditMuavin1.EditValue;
            }
            else
            {
                nesne.Parameters.Add("@P9", System.Data.SqlDbType.Int).Value = DBNull.Value;
            }
            if (gridLookUpEditMuavin2.EditValue != null && gridLookUpEditMuavin2.EditValue != "")
            {
                nesne.Parameters.Add("@P10", System.Data.SqlDbType.Int).Value = gridLookUpEditMuavin2.EditValue;
            }
            else
            {
                nesne.Parameters.Add("@P10", System.Data.SqlDbType.Int).Value = DBNull.Value;
            }
            if (gridLookUpEditMuavin3.EditValue != null && gridLookUpEditMuavin3.EditValue != "")
            {
                nesne.Parameters.Add("@P11", System.Data.SqlDbType.Int).Value = gridLookUpEditMuavin3.EditValue;
            }
            else
            {
                nesne.Parameters.Add("@P11", System.Data.SqlDbType.Int).Value = DBNull.Value;
            }
            if (gridLookUpEditKontrolEden.EditValue != null && gridLookUpEditKontrolEden.EditValue != "")
            {
                nesne.Parameters.Add("@P12", System.Data.SqlDbType.Int).Value = gridLookUpEditKontrolEden.EditValue;
            }
            else
            {
                nesne.Parameters.Add("@P12", System.Data.SqlDbType.Int).Value = DBNull.Value;
            }
            // Parsing uses the current culture. Text that does not parse leaves the allowance at
            // 0, and empty text also gives 0; an allowance of 0 means no driver booking is made
            // further down.
            double harcirah = 0;
            try
            {
                harcirah = Convert.ToDouble(currencyBoxharcirah.Text);
            }
            catch
            {
            }
            nesne.Parameters.Add("@P13", System.Data.SqlDbType.Decimal).Value = harcirah;
            // PALETSAYISI is written as 0 on every save.
            nesne.Parameters.Add("@P14", System.Data.SqlDbType.Decimal).Value = 0;
            try
            {
                nesne.Parameters.Add("@P15", System.Data.SqlDbType.VarChar).Value = FormMenu.AktifKullanici.AdiSoyadi;
            }
            catch { }
            // An update the helper reports as failed sets gelenid to 0, which cancels the later
            // steps that check it.
            if (gelenid > 0)
            {
                if (!Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne_islem_durumu(nesne, true))
                {
                    gelenid = 0;
                }
            }
            else
            {
                try
                {
                    // The insert path takes the new row's identity from the helper and stores it
                    // in gelenid; for example, identity 120 makes gelenid 120. Any exception from
                    // the call or the conversion leaves gelenid at 0.
                    gelenid = Convert.ToInt32(Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne_ScopeIdentiy(nesne, true));
                }
                catch
                {
                    gelenid = 0;
                }
            }

            #region SOFORHAREKET
            // The allowance is booked to the driver only when a driver is chosen and the allowance
            // is above 0. An earlier booking for this shipment is removed first, so saving again
            // replaces it rather than adding another debit row.
            if (gelenid > 0)
            {
                SqlCommand nesne0 = new SqlCommand();
                nesne0.CommandText = "DELETE FROM " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_SOFORCARIHAREKETLERI WHERE SEVKIYATFISID=@P1 AND TURU=@P2";
                nesne0.Parameters.Add("@P1", System.Data.SqlDbType.Int).Value = gelenid;
                // This TURU text must match the one written by the insert below exactly, or the
                // delete will miss the earlier booking.
                nesne0.Parameters.Add("@P2", System.Data.SqlDbType.VarChar).Value = "Sevkiyat Harcı Ödemesi";
                Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne(nesne0, true);
            }
            if (gridLookUpEditSofor1.EditValue != null && gridLookUpEditSofor1.EditValue != "")
            {
                if (harcirah > 0)
                {
                    /////////////////////////////SOFOR CARI HAREKETLERI
                    SqlCommand nesne1 = new SqlCommand();
                    nesne1.CommandText = "INSERT INTO " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_SOFORCARIHAREKETLERI (FIRMNR,DONEMNR, SEVKIYATFISID,TARIH,SOFORID,TURU,ACIKLAMA,BORC) VALUES(@P1,@P2,@P3,@P4,@P5,@P6,@P7,@P8)";
                    nesne1.Parameters.Add("@P1", System.Data.SqlDbType.VarChar).Value = FormMenu.SirketNo;
                    nesne1.Parameters.Add("@P2", System.Data.SqlDbType.VarChar).Value = FormMenu.BolumNo;
                    nesne1.Parameters.Add("@P3", System.Data.SqlDbType.Int).Value = gelenid;
                    nesne1.Parameters.Add("@P4", System.Data.SqlDbType.DateTime).Value = DateTime.Now;
                    nesne1.Parameters.Add("@P5", System.Data.SqlDbType.Int).Value = gridLookUpEditSofor1.EditValue;
                    nesne1.Parameters.Add("@P6", System.Data.SqlDbType.VarChar).Value = "Sevkiyat Harcı Ödemesi";
                    // ACIKLAMA is built from the shipment number; for example, number 45 gives "45
                    // Nolu Sevkiyat".
                    nesne1.Parameters.Add("@P7", System.Data.SqlDbType.VarChar).Value = textBoxNo.Text + " Nolu Sevkiyat";
                    nesne1.Parameters.Add("@P8", System.Data.SqlDbType.Decimal).Value = harcirah;
                    Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne(nesne1, true);
                }
            }
            #endregion
            // The test is non-zero, not positive, so everything below runs for any ID the save
            // produced.
            if (gelenid != 0)
            {
                #region PALETTAKIP
                // Rows stored under the negated active user ID are moved to the saved header. For
                // example, user 7 with header 120 moves every SEVKIYATID -7 row in
                // TBL_DEPO_PALETTAKIP and TBL_DEPO_SEVKIYATLARDETAY to 120.
                int paletidnull = FormMenu.AktifKullanici.ID;
                paletidnull = paletidnull * (-1);
                Kutuphanem.sqlsorgularım.sqlkomutcalistir("UPDATE " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_PALETTAKIP  SET SEVKIYATID=" + gelenid + " WHERE SEVKIYATID=" + paletidnull);
                Kutuphanem.sqlsorgularım.sqlkomutcalistir("UPDATE " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_SEVKIYATLARDETAY  SET SEVKIYATID=" + gelenid + " WHERE SEVKIYATID=" + paletidnull);

                #endregion
                // All TUR 4 rows of this shipment are deleted and then rebuilt from
                // gridViewIadeFaturalari. The grid's current contents therefore replace what was
                // stored, and rows removed from the grid drop out of the table.
                Kutuphanem.sqlsorgularım.sqlkomutcalistir("DELETE FROM " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_SEVKIYATLARDETAY WHERE TUR=4 AND SEVKIYATID=" + gelenid.ToString());

                #region, SEVKIYATLARDETAY IADE FATURASI
                // The loop runs up to DataRowCount inclusive and maps each visible index to a row
                // handle. Each cell read has its own try block, so a failed read keeps its
                // default: today's date or an empty string.
                for (int i = 0; i <= gridViewIadeFaturalari.DataRowCount; i++)
                {
                    int RowHandle = gridViewIadeFaturalari.GetVisibleRowHandle(i);
                    DateTime TARIH = DateTime.Today.Date;
                    string FISNO = "";
                    string CARIHESAPKODU = "";
                    string CARIHESAPAD = "";
                    try
                    {
                        TARIH = Convert.ToDateTime(gridViewIadeFaturalari.GetRowCellValue(RowHandle, "TARIH").ToString());
                    }
                    catch
                    {
                    }
                    try
                    {
                        FISNO = gridViewIadeFaturalari.GetRowCellValue(RowHandle, "FISNO").ToString();
                    }
                    catch
                    {

                    }
                    try
                    {
                        CARIHESAPKODU = gridViewIadeFaturalari.GetRowCellValue(RowHandle, "CARIHESAP").ToString();
                    }
                    catch
                    {
                    }
                    try
                    {
                        // Looks up the account name in LG_<SirketNo>_CLCARD by CODE. Quotes in the
                        // code are doubled so it stays inside the SQL literal, and LIKE treats any
                        // % or _ in the code as wildcards. A failed lookup leaves the name empty.
                        CARIHESAPAD = Kutuphanem.sqlsorgularım.sqloku_hata_dondermeyen("DEFINITION_", "LG_" + FormMenu.SirketNo + "_CLCARD", "CODE LIKE'" + CARIHESAPKODU.Replace("'", "''") + "'");
                    }
                    catch { }
                    // Rows with no account code are skipped, and this includes any row whose
                    // CARIHESAP read failed.
                    if (CARIHESAPKODU != "")
                    {
                        SqlCommand nesne2 = new SqlCommand();
                        // Unlike the menu inserts, this statement writes neither FATURALOGREF nor
                        // IADEFATURASIALINDI.
                        nesne2.CommandText = "INSERT INTO " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_SEVKIYATLARDETAY (SEVKIYATID,FIRMNR,DONEMNO,TUR,FISNO,TARIH,CARIKOD,CARIAD,TESLIMDURUMU)";
                        nesne2.CommandText += " VALUES(@P1,@P2,@P3,@P4,@P5,@P6,@P7,@P8,@P9)";
                        nesne2.Parameters.Add("@P1", System.Data.SqlDbType.Int).Value = gelenid;
                        nesne2.Parameters.Add("@P2", System.Data.SqlDbType.VarChar).Value = FormMenu.SirketNo;
                        nesne2.Parameters.Add("@P3", System.Data.SqlDbType.VarChar).Value = FormMenu.BolumNo;
                        nesne2.Parameters.Add("@P4", System.Data.SqlDbType.Int).Value = 4;
                        nesne2.Parameters.Add("@P5", System.Data.SqlDbType.VarChar).Value = FISNO;
                        nesne2.Parameters.Add("@P6", System.Data.SqlDbType.DateTime).Value = TARIH;
                        nesne2.Parameters.Add("@P7", System.Data.SqlDbType.VarChar).Value = CARIHESAPKODU;
                        nesne2.Parameters.Add("@P8", System.Data.SqlDbType.VarChar).Value = CARIHESAPAD;
                        nesne2.Parameters.Add("@P9", System.Data.SqlDbType.SmallInt).Value = 0;
                        Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne(nesne2, true);
                    }

                }
                #endregion
                #region borcalacaktutanakları
                // Each listed debt record gets MUSTERIYESEVKDURUMU set to 1 and is linked to this
                // shipment's ID. Any failure for a row, including a null cell, is swallowed, and
                // the loop moves on.
                for (int i = 0; i <= gridViewBorctutanaklari.DataRowCount; i++)
                {

                    int RowHandle = gridViewBorctutanaklari.GetVisibleRowHandle(i);
                    string bortutid = "";

                    try
                    {
                        bortutid = gridViewBorctutanaklari.GetRowCellValue(RowHandle, "BORCTUTANAKID").ToString();


                        if (bortutid != "")
                        {
                            SqlCommand nesne2 = new SqlCommand();
                            ///Müşteriye Sevk Durumu,Müşteriye Sevk edilen evkid
                            nesne2.CommandText = "UPDATE " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_URUNBORCLARI SET MUSTERIYESEVKDURUMU=1,MUSTERIYESEVKEDILENSEVKID=@P1 WHERE ID=@P99";
                            nesne2.Parameters.Add("@P1", System.Data.SqlDbType.Int).Value = gelenid;
                            nesne2.Parameters.Add("@P99", System.Data.SqlDbType.Int).Value = bortutid;
                            Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne(nesne2, true);
                        }
                    }
                    catch
                    {

                    }
                }
                #endregion
                #region alacakal,acaktutanakları
                // Same steps for receivable records in TBL_DEPO_URUNALACAKLARI, with the shipment
                // ID written to MUSTERIDENALINMASEVKID.
                for (int i = 0; i <= gridViewalacaktutanaklari.DataRowCount; i++)
                {

                    int RowHandle = gridViewalacaktutanaklari.GetVisibleRowHandle(i);
                    string altutid = "";

                    try
                    {
                        altutid = gridViewalacaktutanaklari.GetRowCellValue(RowHandle, "ALACAKTUTANAKID").ToString();

                        if (altutid != "")
                        {
                            SqlCommand nesne2 = new SqlCommand();
                            ///Müşteriye Sevk Durumu,Müşteriye Sevk edilen evkid
                            nesne2.CommandText = "UPDATE " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_URUNALACAKLARI SET MUSTERIYESEVKDURUMU=1,MUSTERIDENALINMASEVKID=@P1 WHERE ID=@P99";
                            nesne2.Parameters.Add("@P1", System.Data.SqlDbType.Int).Value = gelenid;
                            nesne2.Parameters.Add("@P99", System.Data.SqlDbType.Int).Value = altutid;
                            Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne(nesne2, true);

                        }
                    }
                    catch
                    {

                    }
                }
                #endregion
                // Finds the list form by the name FrmSevkiyatRaporlari in Application.OpenForms
                // and refreshes it before this form closes, so the list shows the saved shipment.
                FormSevkiyatRaporlari f = (FormSevkiyatRaporlari)Application.OpenForms["FrmSevkiyatRaporlari"];
                f.listele();
                this.Close();
            }


        }
    }
}
