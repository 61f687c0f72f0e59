/*
 * Edits a shipment's detail and pallet records in the depot database in response to grid and menu
 * events on this form. Changing a debt or credit record ID in its grid replaces that record's
 * detail row (TUR 2 or 3) under the shipment held in gelenid, and right-click menu items either
 * delete the selected rows by ID or just reload a list. Pallets leaving with the shipment are
 * added to and removed from TBL_DEPO_PALETTAKIP. Writes go through Kutuphanem.sqlsorgularım and
 * are followed by the matching list method, so the grids show database state. Closing the form
 * deletes rows filed under the negated active user ID.
 */
namespace LanneDex.DepoIsleyisSistemi
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;

    public partial class FormSevkiyatRaporu : XtraForm
    {
        /// <summary>
        /// Frees the designer's component container only on an explicit Dispose call, where
        /// disposing is true, and then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void gridViewBorctutanaklari_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Only an edit to the record-ID column writes anything; edits to other columns of this
            // grid are ignored here.
            if (e.Column.FieldName == "BORCTUTANAKID")
            {
                int rowHandle = e.RowHandle;
                // Reads the new ID back from the row and turns it into text, because it is
                // concatenated into the WHERE clauses below; Convert.ToInt32 yields 0 for a null
                // cell value.
                string ID = Convert.ToInt32(gridViewBorctutanaklari.GetRowCellValue(rowHandle, "BORCTUTANAKID")).ToString();
                string fISNO = "";
                // The account name, and on the next line the code, come from the account card
                // table named by the company number (SirketNo 5 gives LG_5_CLCARD), matched
                // through the debt record's CARILOGREF in two separate queries.
                string CARIACIKLAMA = Kutuphanem.sqlsorgularım.sqloku_hata_dondermeyen("DEFINITION_", "LG_" + FormMenu.SirketNo + "_CLCARD", "LOGICALREF=(SELECT CARILOGREF FROM " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_URUNBORCLARI WHERE ID=" + ID + ")");
                string cARIKOD = Kutuphanem.sqlsorgularım.sqloku_hata_dondermeyen("CODE", "LG_" + FormMenu.SirketNo + "_CLCARD", "LOGICALREF=(SELECT CARILOGREF FROM " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_URUNBORCLARI WHERE ID=" + ID + ")");
                DateTime tARIH = DateTime.Now;
                // Any existing TUR=2 row for this debt record is removed before the insert, so the
                // record is left with exactly one such row; the condition has no SEVKIYATID
                // filter, so a row under another shipment is removed as well.
                if (Kutuphanem.sqlsorgularım.kayıtkont("BORCTUTANAKID", "TBL_DEPO_SEVKIYATLARDETAY", " TUR=2 AND BORCTUTANAKID=" + ID))
                {
                    Kutuphanem.sqlsorgularım.sqldelete("TBL_DEPO_SEVKIYATLARDETAY", " TUR=2 AND BORCTUTANAKID=" + ID, true);
                }
                SqlCommand sqlcommand = new SqlCommand();
                sqlcommand.CommandText = "INSERT INTO " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_SEVKIYATLARDETAY (SEVKIYATID,FIRMNR,DONEMNO,FATURALOGREF,TUR,FISNO,TARIH,CARIKOD,CARIAD,TESLIMDURUMU,IADEFATURASIALINDI,BORCTUTANAKID)";
                sqlcommand.CommandText = sqlcommand.CommandText + "VALUES(@P0,@P1,@P2,@P3,@P4,@P5,@P6,@P7,@P8,@P9,@P10,@P11)";
                // The new row belongs to the current shipment via gelenid; TUR 2 is the value this
                // handler uses for rows keyed by BORCTUTANAKID, with FATURALOGREF 0, an empty
                // FISNO, and both delivery and return-invoice flags starting at 0.
                sqlcommand.Parameters.Add("@P0", SqlDbType.Int).Value = this.gelenid;
                sqlcommand.Parameters.Add("@P1", SqlDbType.VarChar).Value = FormMenu.SirketNo;
                sqlcommand.Parameters.Add("@P2", SqlDbType.VarChar).Value = FormMenu.BolumNo;
                sqlcommand.Parameters.Add("@P3", SqlDbType.Int).Value = 0;
                sqlcommand.Parameters.Add("@P4", SqlDbType.Int).Value = 2;
                sqlcommand.Parameters.Add("@P5", SqlDbType.VarChar).Value = fISNO;
                sqlcommand.Parameters.Add("@P6", SqlDbType.DateTime).Value = tARIH;
                sqlcommand.Parameters.Add("@P7", SqlDbType.VarChar).Value = cARIKOD;
                sqlcommand.Parameters.Add("@P8", SqlDbType.VarChar).Value = CARIACIKLAMA;
                sqlcommand.Parameters.Add("@P9", SqlDbType.SmallInt).Value = 0;
                sqlcommand.Parameters.Add("@P10", SqlDbType.SmallInt).Value = 0;
                sqlcommand.Parameters.Add("@P11", SqlDbType.Int).Value = ID;
                // The debt list is reloaded only when the helper reports success; otherwise the
                // grid keeps showing the edited value.
                if (Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne_islem_durumu(sqlcommand, true))
                {
                    this.borctutanakListele();
                }
            }
        }

        private void gridViewalacaktutanaklari_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Same flow as the debt-record handler, but for credit records: account data comes
            // through TBL_DEPO_URUNALACAKLARI and the detail row uses TUR 3 and ALACAKTUTANAKID.
            if (e.Column.FieldName == "ALACAKTUTANAKID")
            {
                int rowHandle = e.RowHandle;
                string ID = Convert.ToInt32(gridViewalacaktutanaklari.GetRowCellValue(rowHandle, "ALACAKTUTANAKID")).ToString();
                string fISNO = "";
                string CARIACIKLAMA = Kutuphanem.sqlsorgularım.sqloku_hata_dondermeyen("DEFINITION_", "LG_" + FormMenu.SirketNo + "_CLCARD", "LOGICALREF=(SELECT CARILOGREF FROM " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_URUNALACAKLARI WHERE ID=" + ID + ")");
                string cARIKOD = Kutuphanem.sqlsorgularım.sqloku_hata_dondermeyen("CODE", "LG_" + FormMenu.SirketNo + "_CLCARD", "LOGICALREF=(SELECT CARILOGREF FROM " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_URUNALACAKLARI WHERE ID=" + ID + ")");
                DateTime tARIH = DateTime.Now;
                // Existing TUR=3 rows for this credit record are removed first, across all
                // shipments, so only the new row remains.
                if (Kutuphanem.sqlsorgularım.kayıtkont("ALACAKTUTANAKID", "TBL_DEPO_SEVKIYATLARDETAY", " TUR=3 AND ALACAKTUTANAKID=" + ID))
                {
                    Kutuphanem.sqlsorgularım.sqldelete("TBL_DEPO_SEVKIYATLARDETAY", " TUR=3 AND ALACAKTUTANAKID=" + ID, true);
                }
                SqlCommand sqlcommand = new SqlCommand();
                sqlcommand.CommandText = "INSERT INTO " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_SEVKIYATLARDETAY (SEVKIYATID,FIRMNR,DONEMNO,FATURALOGREF,TUR,FISNO,TARIH,CARIKOD,CARIAD,TESLIMDURUMU,IADEFATURASIALINDI,ALACAKTUTANAKID)";
                sqlcommand.CommandText = sqlcommand.CommandText + "VALUES(@P0,@P1,@P2,@P3,@P4,@P5,@P6,@P7,@P8,@P9,@P10,@P11)";
                sqlcommand.Parameters.Add("@P0", SqlDbType.Int).Value = this.gelenid;
                sqlcommand.Parameters.Add("@P1", SqlDbType.VarChar).Value = FormMenu.SirketNo;
                sqlcommand.Parameters.Add("@P2", SqlDbType.VarChar).Value = FormMenu.BolumNo;
                sqlcommand.Parameters.Add("@P3", SqlDbType.Int).Value = 0;
                sqlcommand.Parameters.Add("@P4", SqlDbType.Int).Value = 3;
                sqlcommand.Parameters.Add("@P5", SqlDbType.VarChar).Value = fISNO;
                sqlcommand.Parameters.Add("@P6", SqlDbType.DateTime).Value = tARIH;
                sqlcommand.Parameters.Add("@P7", SqlDbType.VarChar).Value = cARIKOD;
                sqlcommand.Parameters.Add("@P8", SqlDbType.VarChar).Value = CARIACIKLAMA;
                sqlcommand.Parameters.Add("@P9", SqlDbType.SmallInt).Value = 0;
                sqlcommand.Parameters.Add("@P10", SqlDbType.SmallInt).Value = 0;
                sqlcommand.Parameters.Add("@P11", SqlDbType.Int).Value = ID;
                // The credit list is refreshed only after a successful insert.
                if (Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne_islem_durumu(sqlcommand, true))
                {
                    this.AlacaktutanakListele();
                }
            }
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // A focused row is required, but then every selected row is processed, not only the
            // focused one.
            if (gridViewBorctutanaklari.FocusedRowHandle > -1)
            {
                int[] selectedRows = gridViewBorctutanaklari.GetSelectedRows();
                for (int i = 0; i < selectedRows.Length; i++)
                {
                    string ID = gridViewBorctutanaklari.GetRowCellValue(selectedRows[i], "BORCTUTANAKID").ToString();
                    SqlCommand sqlcommand = new SqlCommand();
                    // Removes every detail row carrying this BORCTUTANAKID, whatever its TUR or
                    // shipment.
                    sqlcommand.CommandText = "DELETE FROM  " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_SEVKIYATLARDETAY  WHERE  BORCTUTANAKID=@P0 ";
                    sqlcommand.Parameters.Add("@P0", SqlDbType.Int).Value = ID;
                    // Each row's outcome is ignored; a failed delete does not stop the loop over
                    // the remaining selected rows.
                    if (Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne_islem_durumu(sqlcommand, true))
                    {
                    }
                }
                // A single reload after the loop shows what is left in the database.
                this.borctutanakListele();
            }
        }

        /// <summary>
        /// Reload only; nothing is written.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            this.borctutanakListele();
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // Same selection rule as the debt menu: needs a focused row, then acts on all selected
            // rows.
            if (gridViewalacaktutanaklari.FocusedRowHandle > -1)
            {
                int[] selectedRows = gridViewalacaktutanaklari.GetSelectedRows();
                for (int i = 0; i < selectedRows.Length; i++)
                {
                    string ID = gridViewalacaktutanaklari.GetRowCellValue(selectedRows[i], "ALACAKTUTANAKID").ToString();
                    SqlCommand sqlcommand = new SqlCommand();
                    // Removes every detail row carrying this ALACAKTUTANAKID, whatever its TUR or
                    // shipment.
                    sqlcommand.CommandText = "DELETE FROM  " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_SEVKIYATLARDETAY  WHERE  ALACAKTUTANAKID=@P0 ";
                    sqlcommand.Parameters.Add("@P0", SqlDbType.Int).Value = ID;
                    if (Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne_islem_durumu(sqlcommand, true))
                    {
                    }
                }
                // One reload after all deletes.
                this.AlacaktutanakListele();
            }
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            this.AlacaktutanakListele();
        }

        private void buttonPaletEkle_Click(object sender, EventArgs e)
        {
            // The pallet type ID defaults to "0" when nothing is picked in the lookup; the string
            // is bound to an Int parameter and converted when the command runs.
            string str = "0";
            if (this.gridLookUpEditPaletTuru.EditValue == null)
            {
                str = "0";
            }
            else
            {
                str = this.gridLookUpEditPaletTuru.EditValue.ToString();
            }
            double num = 0.0;
            try
            {
                // Text that does not parse leaves num at 0, so together with the check below
                // nothing is inserted for empty, invalid, zero or negative quantities.
                num = Convert.ToDouble(this.currencyBoxpaletmiktar.Text);
            }
            catch
            {
            }
            if (num > 0.0)
            {
                SqlCommand sqlcommand = new SqlCommand();
                sqlcommand.CommandText = "INSERT INTO " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_PALETTAKIP (FIRMNR,DONEMNO,SEVKIYATID,TARIH,CIKAN,ACIKLAMA,PALETID) VALUES(@P1,@P2,@P3,@P4,@P5,@P6,@P7)";
                sqlcommand.Parameters.Add("@P1", SqlDbType.VarChar).Value = FormMenu.SirketNo;
                sqlcommand.Parameters.Add("@P2", SqlDbType.VarChar).Value = FormMenu.BolumNo;
                sqlcommand.Parameters.Add("@P3", SqlDbType.Int).Value = this.gelenid;
                sqlcommand.Parameters.Add("@P4", SqlDbType.DateTime).Value = DateTime.Now;
                // The quantity is stored as CIKAN; with textBoxNo holding "125" the description
                // becomes "125 Nolu Sevkiyatta Giden Paletler.".
                sqlcommand.Parameters.Add("@P5", SqlDbType.Decimal).Value = num;
                sqlcommand.Parameters.Add("@P6", SqlDbType.VarChar).Value = this.textBoxNo.Text + " Nolu Sevkiyatta Giden Paletler.";
                sqlcommand.Parameters.Add("@P7", SqlDbType.Int).Value = str;
                // The insert result is not checked; the pallet list is reloaded and the quantity
                // box reset to "0" either way.
                Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne(sqlcommand, true);
                this.paletlistele();
                this.currencyBoxpaletmiktar.Text = "0";
            }
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewPaletler.CurrentRow != null)
            {
                // The first grid cell is taken as the TBL_DEPO_PALETTAKIP row ID, despite the
                // variable name fIRMNR; a row with an empty first cell deletes nothing.
                if (this.dataGridViewPaletler.CurrentRow.Cells[0].Value != null)
                {
                    int fIRMNR = Convert.ToInt32(this.dataGridViewPaletler.CurrentRow.Cells[0].Value.ToString());
                    Kutuphanem.sqlsorgularım.sqldelete("TBL_DEPO_PALETTAKIP", "ID=" + fIRMNR.ToString(), true);
                    this.paletlistele();
                }
            }
        }

        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
        }

        private void FrmSevkiyatRaporu_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The key is the active user's ID negated, so user 7 gives SEVKIYATID -7; every pallet
            // and detail row under that key is deleted on each close, whatever else happened on
            // the form.
            int num = FormMenu.AktifKullanici.ID;
            num *= -1;
            Kutuphanem.sqlsorgularım.sqlkomutcalistir("DELETE FROM  " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_PALETTAKIP   WHERE SEVKIYATID=" + num.ToString());
            Kutuphanem.sqlsorgularım.sqlkomutcalistir("DELETE " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_SEVKIYATLARDETAY   WHERE SEVKIYATID=" + num.ToString());
        }

        private void gridViewNamaSevk_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "CARIHESAP")
            {
                // Passes the focused row rather than e.RowHandle, which is the same row when the
                // edit is made through the grid editor.
                this.satirguncelleNamaSevk(gridViewNamaSevk.FocusedRowHandle);
            }
        }

        private void yenileToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void çıkarToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void gridControlBorcTutanaklari_Click(object sender, EventArgs e)
        {
        }

        private void dateEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // Any change of the date reloads the not-yet-shipped invoice list with the fixed
            // arguments 1 and "".
            this.FaturalariListeleSevkEdilmemis(1,"");
        }

        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            // Needs a focused row, then deletes each selected detail row by its own ID.
            if (gridView8.FocusedRowHandle > -1)
            {
                int[] selectedRows = gridView8.GetSelectedRows();
                for (int i = 0; i < selectedRows.Length; i++)
                {
                    string ID = gridView8.GetRowCellValue(selectedRows[i], "ID").ToString();
                    SqlCommand sqlcommand = new SqlCommand();
                    sqlcommand.CommandText = "DELETE FROM  " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_SEVKIYATLARDETAY  WHERE  ID=@P0 ";
                    sqlcommand.Parameters.Add("@P0", SqlDbType.Int).Value = ID;
                    // Per-row results are ignored, so the loop continues past a failed delete.
                    if (Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne_islem_durumu(sqlcommand, true))
                    {
                    }
                }
                // One refresh of the main list after all deletes.
                this.listele();
            }
        }

        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            // Reload only.
            this.listele();
        }

        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            // Same as the gridView8 delete, applied to the rows selected in the dispatch-note
            // grid.
            if (gridViewSevkedilecekirsaliye.FocusedRowHandle > -1)
            {
                int[] selectedRows = gridViewSevkedilecekirsaliye.GetSelectedRows();
                for (int i = 0; i < selectedRows.Length; i++)
                {
                    string ID = gridViewSevkedilecekirsaliye.GetRowCellValue(selectedRows[i], "ID").ToString();
                    SqlCommand sqlcommand = new SqlCommand();
                    sqlcommand.CommandText = "DELETE FROM  " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_SEVKIYATLARDETAY  WHERE  ID=@P0 ";
                    sqlcommand.Parameters.Add("@P0", SqlDbType.Int).Value = ID;
                    if (Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne_islem_durumu(sqlcommand, true))
                    {
                    }
                }
                // Refreshes the main list once after the loop.
                this.listele();
            }
        }

        private void toolStripMenuItem10_Click(object sender, EventArgs e)
        {
            // Reload only.
            this.listele();
        }
    }
}
