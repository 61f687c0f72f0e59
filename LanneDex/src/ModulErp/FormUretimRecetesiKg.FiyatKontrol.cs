/*
 * Holds the event handlers of the kilogram-based production recipe form for layout reset, price
 * checking, recipe-linked price refresh, expense and profit rate edits, old-recipe viewing and
 * change highlighting. The price check opens a SQL Server connection to the external accounting
 * database, looks up each item and packaging row's local material record, and writes the latest
 * purchase unit price into the row's KontrolFiyati cell. The rate editors and the recipe price
 * button route into the form's shared recalculation helpers. Row styling reads per-row change
 * flags to paint cells red.
 */
namespace LanneDex.ModulErp
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Data.Entity;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using SeltaNo;

    public partial class FormUretimRecetesiKg : XtraForm
    {
        private void rehberDüzeniSıfırlaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A fresh context is created per click, so the delete below is committed on its own
            // and doesn't share tracked state with other handlers.
            using (OtomasyonSistemleriEntities otomasyonSistemleriEntities = new OtomasyonSistemleriEntities())
            {
                try
                {
                    // The saved layout is keyed on three values together: this form's Name, the
                    // item grid's Name and the active user's ID, so only this user's layout for
                    // this grid is removed.
                    KullaniciRehberGorunum kullaniciRehberGorunum = otomasyonSistemleriEntities.KullaniciRehberGorunum.FirstOrDefault((KullaniciRehberGorunum kayit) => kayit.FormName == Name && kayit.GridName == gridControlKalemler.Name && kayit.KullaniciId == FormMenu.AktifKullanici.ID);
                    if (kullaniciRehberGorunum != null)
                    {
                        otomasyonSistemleriEntities.KullaniciRehberGorunum.Remove(kullaniciRehberGorunum);
                    }
                    // Runs even when no record was found; in that case there is nothing pending
                    // and the call writes nothing.
                    otomasyonSistemleriEntities.SaveChanges();
                    // Set before Close() so that any close-time code reading this flag already
                    // sees it as true.
                    GridLayoutKaydedilmeyecek = true;
                    FormMesaj.ShowBox("Rehber Sıfırlandı.Yeniden Başlatın.", "Rehber Sıfırlandı.", 99, FormMesaj.MesajTuru.Ok);
                    Close();
                }
                catch (Exception ex)
                {
                    // Any database failure is shown with the full exception text and the form
                    // stays open.
                    FormMesaj.ShowBox(ex.ToString(), "Hata oluştu ", 99, FormMesaj.MesajTuru.Hata);
                }
            }
        }

        private void simpleButtonTicariProgramdanFiyatlariKontrolEt_Click(object sender, EventArgs e)
        {
            string ticariSqlName = FormMenu.TicariSqlName;

            string ticariSqlUserName = FormMenu.TicariSqlUserName;

            string ticariSqlUserPass = FormMenu.TicariSqlUserPass;

            string ticariSqlDatabaseName = FormMenu.TicariSqlDatabaseName;

            string sirketNo = FormMenu.SirketNo;

            string bolumNo = FormMenu.BolumNo;

            // The connection string is assembled from the accounting-server settings held on
            // FormMenu, with SQL login rather than Windows authentication and a 15-second connect
            // timeout; the new connection replaces whatever baglanti held before.
            baglanti = new SqlConnection("workstation id=Evrorel;packet size=4096;user id=" + ticariSqlUserName + ";password =" + ticariSqlUserPass + ";data source=" + ticariSqlName + ";persist security info=False;Trusted_Connection=False;initial catalog=" + ticariSqlDatabaseName + ";MultipleActiveResultSets=True;Connect Timeout=15");
            try
            {
                // If Open fails, control jumps to the outer catch and no grid row is touched.
                baglanti.Open();

                FormMesaj.ShowBox("Bağlantı Sağlandı.", "Bağlantı", 3, FormMesaj.MesajTuru.Ok);


                try
                {
                    string query = "";


                    using (OtomasyonSistemleriEntities otomasyonSistemleriEntities = new OtomasyonSistemleriEntities())
                    {

                        // DataRowCount counts only data rows, so index i runs over every material
                        // row of the item grid.
                        for (int i = 0; i < gridViewKalemler.DataRowCount; i++)
                        {


                            if (gridViewKalemler.GetRowCellValue(i, "Kodu") != null)
                            {


                                string malzemekodu = gridViewKalemler.GetRowCellValue(i, "Kodu").ToString();

                                // The match needs the same code, a type other than 5 and the
                                // current company number. SingleOrDefault throws if more than one
                                // record matches; that exception reaches the "Aktarım Hatası!"
                                // catch and stops the loops, leaving the remaining rows unchecked.
                                Malzemeler kayit = otomasyonSistemleriEntities.Malzemeler.Where((Malzemeler p) => p.Kodu == malzemekodu && p.Turu != 5 && p.SirketKodu == FormMenu.SirketNo).SingleOrDefault();



                                if (kayit == null)
                                {
                                    // An unknown code on the last data row is passed over without
                                    // a message; on any other row a numbered error is shown and
                                    // the loop continues.
                                    if (i != gridViewKalemler.DataRowCount - 1)
                                    {
                                        string hata = FormMesaj.ShowBox((i + 1) + " Nolu Satıdaki Malzeme Kodu Hatalıydı Kayıt Yapılmadı.!", "Malzeme Seçimi Hatalı!.", 5, Color.Red, FormMesaj.MesajTuru.Hata);
                                    }
                                }
                                else
                                {

                                    // Only materials linked to an external record by a non-null,
                                    // non-empty DisProgramFiziksel are queried; other rows keep
                                    // their current KontrolFiyati.
                                    if (kayit.DisProgramFiziksel != null)
                                    {
                                        if (kayit.DisProgramFiziksel != "")
                                        {
                                            // Assigned rather than appended so text from the
                                            // previous row's query doesn't pile up in the reused
                                            // string.
                                            query = "SELECT   ";

                                            // Takes the newest qualifying stock line (highest
                                            // LOGICALREF) for the item and divides its tax base by
                                            // amount and then by UINFO1*UINFO2, with either
                                            // divisor replaced by 1 when it is zero. For example
                                            // 120 / 10 / (2*3) gives 2.
                                            query += " [SONALISFIYAT]=(SELECT TOP 1  [FIYAT]=(VATMATRAH /CASE WHEN AMOUNT=0 THEN 1 ELSE AMOUNT END /CASE WHEN (UINFO1 *UINFO2 )=0 THEN 1 ELSE (UINFO1 *UINFO2 ) END ) FROM LG_" + sirketNo + "_" + bolumNo + "_STLINE WHERE TRCODE=1  AND INVOICEREF>0 AND LINETYPE=0 AND STOCKREF=IT.LOGICALREF    ";

                                            query += " ORDER BY LOGICALREF DESC )  ";



                                            // The company number is spliced into the table names,
                                            // while the item reference itself goes in as the
                                            // @LOGICALREF parameter.
                                            query += " FROM LG_" + sirketNo + "_ITEMS IT   WHERE CARDTYPE NOT IN (20) ";

                                            query += " AND LOGICALREF =@LOGICALREF ";

                                            DataTable dataTable = new DataTable();
                                            SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(query, baglanti);
                                            sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@LOGICALREF", kayit.DisProgramFiziksel);
                                            sqlDataAdapter.Fill(dataTable);
                                            // No row means the external item wasn't found or has
                                            // card type 20; the cell is then left unchanged.
                                            if (dataTable.Rows.Count > 0)
                                            {
                                                decimal fiyat = 0m;
                                                // When no stock line qualifies the subquery yields
                                                // DBNull, whose ToString is empty; Convert.ToDecimal
                                                // throws on that, and the empty catch leaves the
                                                // price at 0.
                                                try
                                                {
                                                    fiyat = Convert.ToDecimal(dataTable.Rows[0][0].ToString());
                                                }
                                                catch
                                                {
                                                }
                                                gridViewKalemler.SetRowCellValue(i, "KontrolFiyati", fiyat);
                                            }
                                        }
                                    }
                                    

                                }
                            }
                        }

                        // Repeats the same lookup and price query for the packaging grid, writing
                        // into its own KontrolFiyati column.
                        for (int i = 0; i < gridViewAmbalajlar.DataRowCount; i++)
                        {


                            if (gridViewAmbalajlar.GetRowCellValue(i, "Kodu") != null)
                            {


                                string malzemekodu = gridViewAmbalajlar.GetRowCellValue(i, "Kodu").ToString();

                                Malzemeler kayit = otomasyonSistemleriEntities.Malzemeler.Where((Malzemeler p) => p.Kodu == malzemekodu && p.Turu != 5 && p.SirketKodu == FormMenu.SirketNo).SingleOrDefault();



                                if (kayit == null)
                                {
                                    // As in the item grid, a bad code on the last data row is
                                    // skipped without a message.
                                    if (i != gridViewAmbalajlar.DataRowCount - 1)
                                    {
                                        string hata = FormMesaj.ShowBox((i + 1) + " Nolu Satıdaki Malzeme Kodu Hatalıydı Kayıt Yapılmadı.!", "Malzeme Seçimi Hatalı!.", 5, Color.Red, FormMesaj.MesajTuru.Hata);
                                    }
                                }
                                else
                                {

                                    if (kayit.DisProgramFiziksel != null)
                                    {
                                        if (kayit.DisProgramFiziksel != "")
                                        {
                                            // Reset for the same reason as in the item loop, since
                                            // query is shared across both loops.
                                            query = "SELECT   ";

                                            query += " [SONALISFIYAT]=(SELECT TOP 1  [FIYAT]=(VATMATRAH /CASE WHEN AMOUNT=0 THEN 1 ELSE AMOUNT END /CASE WHEN (UINFO1 *UINFO2 )=0 THEN 1 ELSE (UINFO1 *UINFO2 ) END ) FROM LG_" + sirketNo + "_" + bolumNo + "_STLINE WHERE TRCODE=1  AND INVOICEREF>0 AND LINETYPE=0 AND STOCKREF=IT.LOGICALREF    ";

                                            query += " ORDER BY LOGICALREF DESC )  ";


                                            query += " FROM LG_" + sirketNo + "_ITEMS IT   WHERE CARDTYPE NOT IN (20) ";

                                            query += " AND LOGICALREF =@LOGICALREF ";

                                            DataTable dataTable = new DataTable();
                                            SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(query, baglanti);
                                            sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@LOGICALREF", kayit.DisProgramFiziksel);
                                            sqlDataAdapter.Fill(dataTable);

                                            if (dataTable.Rows.Count > 0)
                                            {
                                                decimal fiyat = 0m;
                                                try
                                                {
                                                    // A missing or non-numeric value leaves fiyat at 0
                                                    // rather than aborting the loop.
                                                    fiyat = Convert.ToDecimal(dataTable.Rows[0][0].ToString());
                                                }
                                                catch
                                                {
                                                }
                                                gridViewAmbalajlar.SetRowCellValue(i, "KontrolFiyati", fiyat);
                                            }
                                        }
                                    }
                                    

                                }
                            }



                        }
                    }
                }
                catch (Exception ee)
                {
                    FormMesaj.ShowBox(ee.ToString(), "Aktarım Hatası!", 999, FormMesaj.MesajTuru.Hata);

                }
            }
            catch (Exception ee)
            {
                FormMesaj.ShowBox(ee.ToString(), "Bağlantı Hatası!", 999, FormMesaj.MesajTuru.Hata);
            }
        }

        private void simpleButtonReceteBagliFiyatGuncelle_Click(object sender, EventArgs e)
        {
            // Recomputes every item row through the recipe-linked row update, passing 0 as the
            // second argument.
            for (int i = 0; i < gridViewKalemler.DataRowCount; i++)
            {
                satirguncelleReceteBagli(i, 0d);
            }
            // Marks the form's prices as refreshed once every row has been processed.
            fiyatguncel = true;

            // When the update is triggered by an automatic recipe update, the confirmation box is
            // suppressed.
            if (!gelenOtoRecetedenGuncelleme)
            {
                FormMesaj.ShowBox("Reçete Fiyatları Güncellendi. (Gider Kalemlerini Kontrol Ediniz.)", "Fiyatlar Güncellendi.", 1, FormMesaj.MesajTuru.Ok);

            }
        }

        /// <summary>
        /// Each expense, profit and commission rate editor reruns the shared totals calculation on
        /// every value change, so totals follow the typed rate at once.
        /// </summary>
        private void textEditMasrafGumruklemeOran_EditValueChanged(object sender, EventArgs e)
        {
            toplamlarihesapla();
        }

        private void textEditMasrafFobOran_EditValueChanged(object sender, EventArgs e)
        {
            toplamlarihesapla();
        }

        private void textEditMasrafDigerOran_EditValueChanged(object sender, EventArgs e)
        {
            toplamlarihesapla();
        }

        private void textEditMasrafFDiger2Oran_EditValueChanged(object sender, EventArgs e)
        {
            toplamlarihesapla();
        }

        private void textEditKarlilıkOrani_EditValueChanged(object sender, EventArgs e)
        {
            toplamlarihesapla();
        }

        private void textEditKomisyonOran_EditValueChanged(object sender, EventArgs e)
        {
            toplamlarihesapla();
        }

        private void simpleButtonEskiReceteGoruntule_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the old recipe in a separate instance of this form, in review mode, under
                // the same MDI parent.
                FormUretimRecetesiKg formUretimRecetesi = new FormUretimRecetesiKg();
                // A non-numeric id makes Convert.ToInt32 throw; the empty catch then means no form
                // opens and no message appears.
                formUretimRecetesi.gelenid = Convert.ToInt32(textEditEskiREceteId.Text);
                formUretimRecetesi.gelenInceleme = true;
                formUretimRecetesi.MdiParent = frmana;
                // A zero old-recipe id is passed to the opened form, so it gets no further old
                // recipe to compare against.
                formUretimRecetesi.gelenEskiReceteId = 0;
                formUretimRecetesi.Show();
            }
            catch
            {
            }
        }

        private void gridViewKalemler_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
        }

        private void gridViewKalemler_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Highlighting happens only while change tracking is on; otherwise cells keep the
            // default appearance.
            if (DegisiklikleriRenkliIzle)
            {
                // Each of the three columns is tied to its own flag field: Miktar to a quantity
                // change, BrmFiyati to a price change and Adi to a newly added line.
                if (e.Column.FieldName == "Miktar")
                {
                    bool değerr = false;
                    try
                    {
                        // A null or non-bool flag makes the cast throw; the empty catch treats
                        // that as false, so the cell isn't highlighted.
                        değerr = (bool)gridViewKalemler.GetRowCellValue(e.RowHandle, "EskiRecetedenMiktarDegisti");
                    }
                    catch
                    {
                    }
                    if (değerr)
                    {
                        // Changed cells get a red background with white text.
                        e.Appearance.BackColor = Color.Red;
                        e.Appearance.ForeColor = Color.White;
                    }
                }
                if (e.Column.FieldName == "BrmFiyati")
                {
                    bool değerr = false;
                    try
                    {
                        değerr = (bool)gridViewKalemler.GetRowCellValue(e.RowHandle, "EskiRecetedenFiyatDegisti");
                    }
                    catch
                    {
                    }
                    if (değerr)
                    {
                        e.Appearance.BackColor = Color.Red;
                        e.Appearance.ForeColor = Color.White;
                    }
                }
                if (e.Column.FieldName == "Adi")
                {
                    bool değerr = false;
                    try
                    {
                        // True marks a line that is in this recipe but wasn't in the old one.
                        değerr = (bool)gridViewKalemler.GetRowCellValue(e.RowHandle, "EskiReceteyeYeniEklendi");
                    }
                    catch
                    {
                    }
                    if (değerr)
                    {
                        e.Appearance.BackColor = Color.Red;
                        e.Appearance.ForeColor = Color.White;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only on explicit disposal does it free the designer's component container before
            // base disposal runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
