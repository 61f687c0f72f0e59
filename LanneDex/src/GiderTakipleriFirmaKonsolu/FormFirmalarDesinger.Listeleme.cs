/*
 * Fills the company console form from the database in one pass. Listele opens a single Entity
 * Framework context and then binds the branch lookup, fills seven label text boxes, loads
 * companies into the main grid and loads query parameters into the parameter grid. Each grid is
 * given a DataTable that is built by hand when the query returns nothing, and each grid is then
 * given a new blank row. Everything is read or materialized inside the using block, so no binding
 * depends on the context after it is disposed.
 */
using DevExpress.XtraEditors;
using SeltaNo;
using Kutuphanem;
using System;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace LanneDex.GiderTakipleriFirmaKonsolu
{
    public partial class FormFirmalarDesinger : Form
    {
        /// <summary>
        /// Reloads every data source on the form. Calling it again replaces the grids' tables, so
        /// unsaved grid edits are lost.
        /// </summary>
        void Listele()
        {

            using (OtomasyonSistemleriEntities context = new OtomasyonSistemleriEntities())
            {
                //repositoryItemLookUpEditSube Subeler
                repositoryItemLookUpEditSube.DataSource = context.Subeler.Select(s => s).ToList();
                // Grid cells store the branch Id, while the dropdown shows KisaAdi.
                repositoryItemLookUpEditSube.ValueMember = "Id";
                repositoryItemLookUpEditSube.DisplayMember = "KisaAdi";
       

                // FirstOrDefault has no ordering, so the labels come from whichever row the
                // database returns first. With no rows it returns null and the text boxes keep
                // their current text.
                var firmaKonsolMainEtiketler = context.FirmaKonsolMainEtiketler.Select(et => et).FirstOrDefault();
                if (firmaKonsolMainEtiketler != null)
                {

                    textEditEtiket1.Text = firmaKonsolMainEtiketler.ColonName1;
                    textEditEtiket2.Text = firmaKonsolMainEtiketler.ColonName2;
                    textEditEtiket3.Text = firmaKonsolMainEtiketler.ColonName3;
                    textEditEtiket4.Text = firmaKonsolMainEtiketler.ColonName4;
                    textEditEtiket5.Text = firmaKonsolMainEtiketler.ColonName5;
                    textEditEtiket6.Text = firmaKonsolMainEtiketler.ColonName6;
                    textEditEtiket7.Text = firmaKonsolMainEtiketler.ColonName7;


                }



                // Projects only the columns the console grid edits, so the resulting DataTable's
                // column names match the grid's field names.
                var query2 = from Ozellik in context.Firmalar
                             select new
                             {
                                 Id = Ozellik.Id,
                                 FirmaAdi = Ozellik.FirmaAdi,
                                 KisaAdi = Ozellik.KisaAdi,
                                 CariKodu = Ozellik.CariKodu,
                                 AlanSorgu1 = Ozellik.AlanSorgu1,
                                 AlanSorgu2 = Ozellik.AlanSorgu2,
                                 AlanSorgu3 = Ozellik.AlanSorgu3,
                                 AlanSorgu4 = Ozellik.AlanSorgu4,
                                 AlanSorgu5 = Ozellik.AlanSorgu5,
                                 AlanSorgu6 = Ozellik.AlanSorgu6,
                                 AlanSorgu7 = Ozellik.AlanSorgu7,
                                 DetayAciklama = Ozellik.DetayAciklama,
                                 Resim = Ozellik.Resim,
                                 SubeId = Ozellik.SubeId,
                                 StokKodSorgusu = Ozellik.StokKodSorgusu,
                                 GenelGiderPayi = Ozellik.GenelGiderPayi,
                                 DatabaseName = Ozellik.DatabaseName,
                                 SubeKoduNetsis = Ozellik.SubeKoduNetsis,
                                 DepoKodu = Ozellik.DepoKodu,
                                 LogoGiderKullan = Ozellik.LogoGiderKullan,
                                 VerilenHizmetSorgu = Ozellik.VerilenHizmetSorgu,
                                 AlinanHizmetSorgu = Ozellik.AlinanHizmetSorgu,
                                 GenelGiderSorgusu = Ozellik.GenelGiderSorgusu,
                                 GiderSorgusu = Ozellik.GiderSorgusu,

                             };
                var dt = query2.LINQToDataTable();

                // With no rows, the columns are added here so the grid still has its full schema
                // to bind. Columns added by name alone are string typed, so only Id, Resim,
                // GenelGiderPayi, SubeId and LogoGiderKullan get explicit types.
                if (dt.Rows.Count == 0)
                {
                    dt.Columns.Add("Id", Type.GetType("System.Int32"));
                    dt.Columns.Add("FirmaAdi");
                    dt.Columns.Add("AlanSorgu1");
                    dt.Columns.Add("AlanSorgu2");
                    dt.Columns.Add("AlanSorgu3");
                    dt.Columns.Add("AlanSorgu4");
                    dt.Columns.Add("AlanSorgu5");
                    dt.Columns.Add("AlanSorgu6");
                    dt.Columns.Add("AlanSorgu7");
                    dt.Columns.Add("DetayAciklama");
                    dt.Columns.Add("Resim", Type.GetType("System.Byte[]"));
                    dt.Columns.Add("KisaAdi");
                    dt.Columns.Add("CariKodu");
                    dt.Columns.Add("GenelGiderPayi", Type.GetType("System.Decimal"));
                    dt.Columns.Add("SubeId", Type.GetType("System.Int32"));
                    dt.Columns.Add("DatabaseName");
                    dt.Columns.Add("SubeKoduNetsis");
                    dt.Columns.Add("DepoKodu");
                    dt.Columns.Add("StokKodSorgusu");
                    dt.Columns.Add("LogoGiderKullan", Type.GetType("System.Boolean"));
                    dt.Columns.Add("VerilenHizmetSorgu");
                    dt.Columns.Add("AlinanHizmetSorgu");
                    dt.Columns.Add("GenelGiderSorgusu");
                    dt.Columns.Add("GiderSorgusu");
                }





                // The DataSource must be assigned before AddNewRow so the new row is created
                // against this table.
                gridControlKonsol.DataSource = dt;

                // Starts a blank new row, ready for entry even when the table is empty.
                gridViewDinamikKonsol.AddNewRow();




                // Loads the parameter definitions. Each row carries a caption, a value in Deger, a
                // name and a type.
                var query3 = from Ozellik in context.FirmaKonsolMainSorguParametre
                             select new
                             {
                                 Id = Ozellik.Id,
                                 Caption = Ozellik.Caption,
                                 Deger = Ozellik.Deger,
                                 Name = Ozellik.Name,
                                 Type = Ozellik.Type,
                             };
                var dt2 = query3.LINQToDataTable();

                // Follows the same empty-result rule as the company table: only Id is typed, and
                // the other four columns default to string.
                if (dt2.Rows.Count == 0)
                {
                    dt2.Columns.Add("Id", Type.GetType("System.Int32"));
                    dt2.Columns.Add("Caption");
                    dt2.Columns.Add("Deger");
                    dt2.Columns.Add("Name");
                    dt2.Columns.Add("Type");

                }

                gridControlParametre.DataSource = dt2;
                // Like the company grid, the parameter grid opens with a pending new row after its
                // table is bound.
                gridViewDİnamikParametre.AddNewRow();
            }
            }
    }
}
