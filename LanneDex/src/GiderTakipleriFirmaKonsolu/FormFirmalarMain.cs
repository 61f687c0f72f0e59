/*
 * Builds the firm grid for one month and one branch: each Firmalar row becomes a row of a
 * DataTable, and the table is bound to gridControl1 only after every firm is done. Six stored
 * figures come from FirmaKarlilikTablosu inside the same Entity Framework query. Seven more come
 * from SQL texts kept on each firm. Each text gets the firm's codes pasted in, receives every row
 * of FirmaKonsolMainSorguParametre as a typed parameter, and is run through the Datatable_islem
 * helpers. A failure inside one of those seven figures only zeroes that figure, while a failure in
 * the firm query or in adding a row ends the method with the grid unchanged.
 */
using DevExpress.XtraEditors;
using Kutuphanem;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

using SeltaNo;
using System.Data.Entity;
using DevExpress.XtraEditors.Repository;
using System.Drawing.Imaging;
using System.Data.OleDb;
using DevExpress.XtraTreeList;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Columns;
using System.Xml.Serialization;
using Microsoft.VisualBasic.Devices;

namespace LanneDex.GiderTakipleriFirmaKonsolu
{
    public partial class FormFirmalarMain : XtraForm
    {
       
        
        /// <summary>
        /// Rebuilds the firm grid for the month chosen in comboBoxEdit1 and the branch in
        /// gridLookUpEditSube. Each firm gets one row with its stored profitability figures for
        /// that month and up to seven figures from its own SQL texts.
        /// </summary>
        void RaporuCalistir()
        {
            // The context is disposed when this block ends. Every query built on it, including
            // ordList and sorgusuz_gelen, has to be enumerated inside the block.
            using (var erp = new OtomasyonSistemleriEntities())
            {
            
            
            // The month is the combo position plus one, and the year is always the current year:
            // index 2 gives the first day of month 3 of this year. These dates must equal the
            // stored Baslangic and Bitis exactly, because the profitability lookups below compare
            // with ==, not with a range.
            DateTime aybasi = tarihsaatisle.belirli_tarihin_aybas_tarihi(comboBoxEdit1.SelectedIndex + 1, DateTime.Today.Year);
            // This is the last day of the same month and year, for example the last day of month 3
            // when index 2 is chosen. It is compared with Bitis by equality.
            DateTime aysonu = tarihsaatisle.belirli_tarihin_aybitis_tarihi(comboBoxEdit1.SelectedIndex + 1, DateTime.Today.Year);

            // Any negative value means no branch filter, so branches with a negative SubeId cannot
            // be selected on their own.
            int sube = -1;
            // Only the conversion sits inside this try, and its catch is empty. A bad value is
            // therefore not reported, and the report covers every branch. A boxed int 7 and the
            // text "7" both convert to 7, so the filter below keeps branch 7 only.
            try
            {
                // A null EditValue is skipped and leaves -1, which shows every branch.
                // A value that cannot be converted, such as DBNull or non-numeric text,
                // throws here and also leaves -1.
                if (gridLookUpEditSube.EditValue != null)
                    sube = Convert.ToInt32(gridLookUpEditSube.EditValue);
            }
            catch (Exception)
            {
              
            }
            // This query is deferred and runs only at the ToList in the foreach header. Every
            // profitability figure repeats the same lookup for the firm and month. When no
            // FirmaKarlilikTablosu row matches, the number becomes 0 and Songuncelleme becomes an
            // empty string. When several rows match, FirstOrDefault takes the one the database
            // returns first, because no ordering is applied.
            var ordList = erp.Firmalar.Select(Ozellik => new {
                           Id = Ozellik.Id,
                               FirmaAdi = Ozellik.FirmaAdi,
                               AlanSorgu1 = Ozellik.AlanSorgu1,
                               AlanSorgu2 = Ozellik.AlanSorgu2,
                               AlanSorgu3 = Ozellik.AlanSorgu3,
                               AlanSorgu4 = Ozellik.AlanSorgu4,
                               AlanSorgu5 = Ozellik.AlanSorgu5,
                               AlanSorgu6 = Ozellik.AlanSorgu6,
                               AlanSorgu7 = Ozellik.AlanSorgu7,
                               DetayAciklama = Ozellik.DetayAciklama,
                               Resim = Ozellik.Resim,
                               KisaAdi = Ozellik.KisaAdi,
                               CariKodu = Ozellik.CariKodu,
                BrutKar = (from b in erp.FirmaKarlilikTablosu
                           where (b.FirmaId == Ozellik.Id && b.Baslangic == aybasi && b.Bitis == aysonu) select b).FirstOrDefault() == null ? 0 : (from b in erp.FirmaKarlilikTablosu
                                                                                                                                                where (b.FirmaId == Ozellik.Id && b.Baslangic == aybasi && b.Bitis == aysonu)
                                                                                                                                       select b).FirstOrDefault().BrutKar
                , NetKar = (from b in erp.FirmaKarlilikTablosu
                           where (b.FirmaId == Ozellik.Id && b.Baslangic == aybasi && b.Bitis == aysonu) select b).FirstOrDefault() == null ? 0 : (from b in erp.FirmaKarlilikTablosu
                                                                                                                   where (b.FirmaId == Ozellik.Id && b.Baslangic == aybasi && b.Bitis == aysonu)  select b).FirstOrDefault().NetKar,
                GiderToplami = (from b in erp.FirmaKarlilikTablosu
                           where (b.FirmaId == Ozellik.Id  && b.Baslangic == aybasi && b.Bitis == aysonu) select b).FirstOrDefault() == null ? 0 : (from b in erp.FirmaKarlilikTablosu
                                                                                                                                                 where (b.FirmaId == Ozellik.Id  && b.Baslangic == aybasi && b.Bitis == aysonu) select b).FirstOrDefault().Gider,
                KesilenFatura = (from b in erp.FirmaKarlilikTablosu
                           where (b.FirmaId == Ozellik.Id &&  b.Baslangic == aybasi && b.Bitis == aysonu) select b).FirstOrDefault() == null ? 0 : (from b in erp.FirmaKarlilikTablosu
                                                                                                                                                  where (b.FirmaId == Ozellik.Id  && b.Baslangic == aybasi && b.Bitis == aysonu) select b).FirstOrDefault().KesilenFatura,
                AlinanFatura = (from b in erp.FirmaKarlilikTablosu
                           where (b.FirmaId == Ozellik.Id  && b.Baslangic == aybasi && b.Bitis == aysonu) select b).FirstOrDefault() == null ? 0 : (from b in erp.FirmaKarlilikTablosu
                                                                                                                                                  where (b.FirmaId == Ozellik.Id &&  b.Baslangic == aybasi && b.Bitis == aysonu) select b).FirstOrDefault().AlinanHizmetFatura,
                NetKarlilik = (from b in erp.FirmaKarlilikTablosu
                           where (b.FirmaId == Ozellik.Id  && b.Baslangic == aybasi && b.Bitis == aysonu) select b).FirstOrDefault() == null ? 0 : (from b in erp.FirmaKarlilikTablosu
                                                                                                                                                  where (b.FirmaId == Ozellik.Id  && b.Baslangic == aybasi && b.Bitis == aysonu) select b).FirstOrDefault().NetKarlilik,
                Songuncelleme = (from b in erp.FirmaKarlilikTablosu
                           where (b.FirmaId == Ozellik.Id  && b.Baslangic == aybasi && b.Bitis == aysonu) select b ).FirstOrDefault() == null ? "" : (from b in erp.FirmaKarlilikTablosu
                                                                                                                                                  where (b.FirmaId == Ozellik.Id && b.Baslangic == aybasi && b.Bitis == aysonu) select b ).FirstOrDefault().GuncellemeTarihi.ToString(),
                StokKodSorgusu = Ozellik.StokKodSorgusu,
                               SubeId = Ozellik.SubeId,
                               SubeKoduNetsis = Ozellik.SubeKoduNetsis,
                               DepoKodu = Ozellik.DepoKodu

            });
            // The filter is added to the deferred query, so it becomes part of the SQL. It has to
            // stay before the ToList in the foreach header to have any effect.
            if(sube > -1 )
            {
                // The lambda captures the local sube, and Entity Framework sends its value as a
                // query parameter when the query finally runs. With sube 3, only firms whose
                // SubeId is 3 stay. Because the test above is greater than -1, 0 also filters, so
                // a branch with SubeId 0 can be chosen on its own.
                ordList = ordList.Where(sb => sb.SubeId == sube);
            }
            // The order of these columns must match the order of the arguments to table.Rows.Add
            // below. Adding, removing or moving a column needs the same change there. Columns
            // added without a type hold strings.
            DataTable table = new DataTable();
            // Id takes o_l.Id, the first value in Rows.Add. Type.GetType("System.Int32") yields
            // the same type as typeof(int). Every type name in this block must be spelled exactly,
            // because Type.GetType returns null for a name it cannot resolve.
            table.Columns.Add("Id", Type.GetType("System.Int32"));
            // FirmaAdi takes the second value of Rows.Add, the firm name copied straight from the
            // Firmalar row.
            table.Columns.Add("FirmaAdi");
            
            
            // DetayAciklama follows FirmaAdi directly and is third in both this list and the
            // Rows.Add call; it is a text column filled from the firm row.
            table.Columns.Add("DetayAciklama");
            // Resim holds the firm's image bytes exactly as the query returns them.
            table.Columns.Add("Resim", Type.GetType("System.Byte[]"));
            // Alan1 receives the double alan1, and when the row is added the DataTable converts it
            // to decimal, so 12.5 is stored as 12.5. A double with no decimal equivalent, such as
            // one beyond the decimal range, makes Rows.Add throw. That call is outside the
            // per-field try blocks, so such a value ends the whole refresh.
            table.Columns.Add("Alan1", Type.GetType("System.Decimal"));
            // Alan2 to Alan7 follow the same rule as Alan1. Each is filled by the field block of
            // the same number and placed in Rows.Add in the order 2 to 7, right after alan1.
            table.Columns.Add("Alan2", Type.GetType("System.Decimal"));
            table.Columns.Add("Alan3", Type.GetType("System.Decimal"));
            table.Columns.Add("Alan4", Type.GetType("System.Decimal"));
            table.Columns.Add("Alan5", Type.GetType("System.Decimal"));
            table.Columns.Add("Alan6", Type.GetType("System.Decimal"));
            table.Columns.Add("Alan7", Type.GetType("System.Decimal"));
            // KisaAdi and CariKodu are only displayed. Of the firm's own columns, only
            // StokKodSorgusu, SubeKoduNetsis and DepoKodu reach the query texts, and none of those
            // three gets a column here.
            table.Columns.Add("KisaAdi");
            table.Columns.Add("CariKodu");
            // The six stored figures are listed here in a different order from the query:
            // GiderToplami, KesilenFatura and AlinanFatura come between BrutKar and NetKar.
            // Rows.Add follows this table order, so a new stored figure needs a matching position
            // in both this list and Rows.Add; its place in the query does not matter.
            table.Columns.Add("BrutKar", Type.GetType("System.Decimal"));
            // GiderToplami is filled from the Gider property of the matching profitability row,
            // under a different name.
            table.Columns.Add("GiderToplami", Type.GetType("System.Decimal"));
            table.Columns.Add("KesilenFatura", Type.GetType("System.Decimal"));
            // AlinanFatura is filled from AlinanHizmetFatura of the matching profitability row,
            // again under a different name.
            table.Columns.Add("AlinanFatura", Type.GetType("System.Decimal"));
            // NetKar is fifth among the stored figures here although it is second in the query.
            // Only its position in this list and in Rows.Add decides where it lands.
            table.Columns.Add("NetKar", Type.GetType("System.Decimal"));
            // NetKarlilik, like each of the other five stored figures, is read through its own
            // pair of subqueries. The SQL sent for the firm list therefore grows with every stored
            // figure added to the query.
            table.Columns.Add("NetKarlilik", Type.GetType("System.Decimal"));
            // Songuncelleme holds text: GuncellemeTarihi as a string, or empty when the month has
            // no profitability row.
            table.Columns.Add("Songuncelleme");
            // This query is not executed here. Each ToList over it inside the field blocks reads
            // the table again, once for every non-empty query of every firm.
            var sorgusuz_gelen = erp.FirmaKonsolMainSorguParametre.Select(Ozellik => Ozellik);
            // ToList runs the firm query once and buffers all rows. The reader is then closed
            // before the parameter table is read through the same context inside the loop.
            foreach (var o_l in ordList.ToList())
            {
                // This is the figure for column Alan1. It stays 0 unless its query runs and the
                // column total comes back.
                double alan1 = 0;
                


                // This try covers building the command, adding parameters, running the query and
                // totalling its result. alan1 is assigned only in the last statement, so an
                // exception at any earlier step leaves it at 0. The code then moves on to the next
                // field of the same firm.
                try
                {
                    // A null or empty query text leaves the field at 0 and sends nothing to the
                    // database.
                    if (o_l.AlanSorgu1 != null && o_l.AlanSorgu1 != "")
                    {
                        // Each field builds its own SqlCommand, so parameters added for one field
                        // never appear on another field's command, and names cannot clash between
                        // fields.
                        SqlCommand alan1_cmd = new SqlCommand();
                        // Placeholders are filled by plain text substitution in the order #ST,
                        // #SB, #DP. Text brought in by #ST that contains #SB or #DP is therefore
                        // replaced again by the later steps. A null firm value removes its
                        // placeholder, because String.Replace treats a null replacement as empty.
                        alan1_cmd.CommandText = o_l.AlanSorgu1.Replace("#ST", o_l.StokKodSorgusu);
                        // The firm's SubeKoduNetsis is pasted into the SQL text itself rather than
                        // sent as a parameter, so any quotes the value needs must already surround
                        // #SB in the stored query. With SubeKoduNetsis 10, SUBE = '#SB' becomes
                        // SUBE = '10', and SUBE = #SB becomes SUBE = 10.
                        alan1_cmd.CommandText = alan1_cmd.CommandText.Replace("#SB", o_l.SubeKoduNetsis);
                        // String.Replace here is an ordinal, case-sensitive match that also hits
                        // inside longer words. #dp is left as it is, while #DPX becomes the depot
                        // code followed by X. The same holds for #ST and #SB in the two lines
                        // above.
                        alan1_cmd.CommandText = alan1_cmd.CommandText.Replace("#DP", o_l.DepoKodu);

                        // 0 removes the command time limit, so a slow query holds up the whole
                        // refresh until it finishes.
                        alan1_cmd.CommandTimeout = 0;

                        // Every parameter row is added to every query, whether or not the query
                        // text refers to it.
                        foreach (var k in sorgusuz_gelen.ToList())
                        {
                            // A null Name passes the empty-string test below and adds a parameter
                            // named just @. Every row goes onto every command, so one row that
                            // fails to convert throws for every non-empty query of every firm. For
                            // example, a row with Type System.Int32 and Deger abc makes all those
                            // figures show 0.
                            string isim = k.Name;
                            string caption = k.Caption;
                            string type = k.Type;
                            // Deger is the stored value text. For DateTime rows it is either one
                            // of the short codes tested below or a full date; for other rows it is
                            // parsed as the type named in Type.
                            string deger = k.Deger;
                            // Rows with an empty Name add no parameter. Name is stored without the
                            // leading @, which is prepended here, so a stored "@x" would become
                            // "@@x".
                            if (isim != "")
                            {
                                // Type is matched against exact, case-sensitive .NET type names.
                                // Anything else, including null, falls through and is sent as
                                // VarChar.
                                if (type == "System.DateTime")
                                {
                                    // These date codes resolve against today, never against the
                                    // month chosen in comboBoxEdit1, so a query that uses them
                                    // covers a period that does not follow the selected month. B
                                    // is today, Y is tomorrow and D is yesterday, all at midnight;
                                    // the other codes come from tarihsaatisle helpers, each called
                                    // with today's date or year.
                                    if (deger == "B")
                                    {
                                        // B gives today at midnight; DateTime.Today already has no
                                        // time part, so .Date leaves it as it is. A query that
                                        // compares a column with >= on this parameter includes
                                        // every time of day from today's midnight on.
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = DateTime.Today.Date;
                                    }
                                    else if (deger == "Y")
                                    {
                                        // Y is midnight at the start of tomorrow, so a query using
                                        // < on this parameter takes in all of today, late-evening
                                        // times included.
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(1);
                                    }
                                    else if (deger == "D")
                                    {
                                        // D is midnight at the start of yesterday, exactly one day
                                        // before B.
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(-1);
                                    }
                                    else if (deger == "H1")
                                    {
                                        // H1 passes DateTime.Today to its tarihsaatisle helper and
                                        // sends whatever DateTime that helper returns, typed as
                                        // SqlDbType.DateTime.
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_haftabasi_ptesi_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "H2")
                                    {
                                        // H1 and H2 are worked out from the run day. The same
                                        // stored parameter row can therefore give different
                                        // figures on different days, even with the same month
                                        // selected in comboBoxEdit1.
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_haftasonu_pazar_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "A1")
                                    {
                                        // A1 and A2 use the overload that takes today's date. The
                                        // report month at the top uses the month-and-year overload
                                        // instead.
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybas_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "A2")
                                    {
                                        // DateTime.Today is read again for every parameter of
                                        // every field. A2 and the other codes keep one value
                                        // within a run unless the run crosses midnight, after
                                        // which later firms see the new day.
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybitis_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "Q1")
                                    {
                                        // Q1 and Q2 take today's full date, the same kind of
                                        // argument as A1 and A2, rather than a month and a year.
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_quarter_bas_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "Q2")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_quarter_bitis_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "Y1")
                                    {
                                        // Y1 and Y2 depend only on the current year.
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_YilinYilBasi_tarihi(DateTime.Today.Year);
                                    }
                                    else if (deger == "Y2")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_YilinYilSonu_tarihi(DateTime.Today.Year);
                                    }
                                    else if (deger == "BA1")
                                    {
                                        // BA1 and BA2 take the month from Today but the year from
                                        // Now. The helpers receive a month and a year, not a date.
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_gecenaybas_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                    }
                                    else if (deger == "BA2")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_gecenaybitis_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                    }
                                    else
                                    {
                                        // Any other Deger is parsed as a fixed date with the
                                        // current culture. Text that does not parse throws, and
                                        // the field stays 0.
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = Convert.ToDateTime(deger);
                                    }
                                }
                                else if (type == "System.Int32")
                                {
                                    // Numbers are parsed with the current culture. "1,5" is 1.5
                                    // where the comma is the decimal separator, but 15 under
                                    // en-US. A null Deger becomes 0. Text that fails to parse
                                    // throws, and the field stays 0.
                                    alan1_cmd.Parameters.Add("@" + isim, SqlDbType.Int).Value = Convert.ToInt32(deger);
                                }
                                else if (type == "System.Decimal")
                                {
                                    // Convert.ToDecimal parses with the current culture and allows
                                    // a sign, group separators and a decimal point. The stored
                                    // text must therefore be written in the number format of the
                                    // machine running the report, and the same row can give
                                    // different values on machines with different cultures. A null
                                    // Deger gives 0.
                                    alan1_cmd.Parameters.Add("@" + isim, SqlDbType.Decimal).Value = Convert.ToDecimal(deger);
                                }
                                else if (type == "System.Double")
                                {
                                    // Double maps to SqlDbType.Float, SQL Server's 8-byte
                                    // floating-point type.
                                    alan1_cmd.Parameters.Add("@" + isim, SqlDbType.Float).Value = Convert.ToDouble(deger);
                                }
                                else
                                {
                                    // Any other type is sent as non-Unicode VarChar with the
                                    // stored text unchanged.
                                    alan1_cmd.Parameters.Add("@" + isim, SqlDbType.VarChar).Value = (deger);
                                }
                            }
                        }
                        // This DataTable holds only the result of this field's query, and nothing
                        // refers to it after the total is taken.
                        DataTable alan1_datatable = new DataTable();
                       

                        // No connection is set on the command here. It is handed over with only
                        // text, timeout and parameters filled.
                        Datatable_islem.data_tablo_doldur_sql_d_source_met_Command_Nesne(alan1_datatable, alan1_cmd, false);
                        // Column index 0 is passed here, so each query must return its figure in
                        // its first column.
                        alan1 = Datatable_islem.datatable_sutun_alttopla(alan1_datatable, 0);
                    }
                }
                catch (Exception)
                {
                    
                }
                // Same steps as the first field, reading AlanSorgu2 and storing into alan2 and
                // column Alan2. The command variable keeps its alan1_ name.
                double alan2 = 0;
                // Each field has its own try, so a failure in field 1 does not stop field 2 from
                // running for the same firm, and field 2 starts again from 0.
                try
                {
                    // Only null and the empty string are skipped. Text made only of spaces passes
                    // this test and is sent to the database as a command.
                    if (o_l.AlanSorgu2 != null && o_l.AlanSorgu2 != "")
                    {
                        // The name alan1_cmd can be declared again because the earlier declaration
                        // lives inside the first field's if block and has gone out of scope there.
                        // The same applies to alan1_datatable.
                        SqlCommand alan1_cmd = new SqlCommand();
                        alan1_cmd.CommandText = o_l.AlanSorgu2.Replace("#ST", o_l.StokKodSorgusu);
                        alan1_cmd.CommandText = alan1_cmd.CommandText.Replace("#SB", o_l.SubeKoduNetsis);
                        alan1_cmd.CommandText = alan1_cmd.CommandText.Replace("#DP", o_l.DepoKodu);

                        // No command has a time limit, and the queries run one after another, so
                        // the refresh takes the sum of every query of every firm. A slow query
                        // text shared by many firms delays the grid once for each of them.
                        alan1_cmd.CommandTimeout = 0;

                        // The parameter table is read again for this field, so 20 firms with all
                        // seven texts filled cause 140 reads. If the table changes during the run,
                        // two fields of one firm can be built from different parameter sets.
                        foreach (var k in sorgusuz_gelen.ToList())
                        {
                            // Names are not checked for uniqueness, so two rows with the same Name
                            // add two parameters of that name to one command.
                            string isim = k.Name;
                            string caption = k.Caption;
                            string type = k.Type;
                            string deger = k.Deger;
                            if (isim != "")
                            {
                                // The Type test comes before any Deger test. A row typed
                                // System.String with Deger B is therefore sent as the text B, not
                                // as today's date; the short codes only mean something on DateTime
                                // rows.
                                if (type == "System.DateTime")
                                {
                                    if (deger == "B")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = DateTime.Today.Date;
                                    }
                                    else if (deger == "Y")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(1);
                                    }
                                    else if (deger == "D")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(-1);
                                    }
                                    else if (deger == "H1")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_haftabasi_ptesi_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "H2")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_haftasonu_pazar_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "A1")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybas_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "A2")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybitis_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "Q1")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_quarter_bas_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "Q2")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_quarter_bitis_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "Y1")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_YilinYilBasi_tarihi(DateTime.Today.Year);
                                    }
                                    else if (deger == "Y2")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_YilinYilSonu_tarihi(DateTime.Today.Year);
                                    }
                                    else if (deger == "BA1")
                                    {
                                        // BA1 passes today's month number, 1 to 12, unchanged.
                                        // Turning it into a date is left entirely to the helper,
                                        // which also receives the year.
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_gecenaybas_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                    }
                                    else if (deger == "BA2")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_gecenaybitis_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                    }
                                    else
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = Convert.ToDateTime(deger);
                                    }
                                }
                                else if (type == "System.Int32")
                                {
                                    alan1_cmd.Parameters.Add("@" + isim, SqlDbType.Int).Value = Convert.ToInt32(deger);
                                }
                                else if (type == "System.Decimal")
                                {
                                    // No Precision or Scale is set on Decimal parameters, so the
                                    // provider takes both from the converted value.
                                    alan1_cmd.Parameters.Add("@" + isim, SqlDbType.Decimal).Value = Convert.ToDecimal(deger);
                                }
                                else if (type == "System.Double")
                                {
                                    alan1_cmd.Parameters.Add("@" + isim, SqlDbType.Float).Value = Convert.ToDouble(deger);
                                }
                                else
                                {
                                    // No Size is set on VarChar parameters either, so the provider
                                    // takes the size from the length of the text.
                                    alan1_cmd.Parameters.Add("@" + isim, SqlDbType.VarChar).Value = (deger);
                                }
                            }
                        }
                        DataTable alan1_datatable = new DataTable();
                        Datatable_islem.data_tablo_doldur_sql_d_source_met_Command_Nesne(alan1_datatable, alan1_cmd, false);
                        // alan2 is the sixth value in Rows.Add, directly after alan1, which puts
                        // it in column Alan2.
                        alan2 = Datatable_islem.datatable_sutun_alttopla(alan1_datatable, 0);
                    }
                }
                catch (Exception)
                {

                }
                // Same steps as the first field, reading AlanSorgu3 and storing into alan3 and
                // column Alan3.
                double alan3 = 0;
                // Field 3 reads only AlanSorgu3 and writes only alan3, so each field can fail or
                // succeed on its own for the same firm.
                try
                {
                    if (o_l.AlanSorgu3 != null && o_l.AlanSorgu3 != "")
                    {
                        SqlCommand alan1_cmd = new SqlCommand();
                        alan1_cmd.CommandText = o_l.AlanSorgu3.Replace("#ST", o_l.StokKodSorgusu);
                        alan1_cmd.CommandText = alan1_cmd.CommandText.Replace("#SB", o_l.SubeKoduNetsis);
                        alan1_cmd.CommandText = alan1_cmd.CommandText.Replace("#DP", o_l.DepoKodu);

                        alan1_cmd.CommandTimeout = 0;

                        foreach (var k in sorgusuz_gelen.ToList())
                        {
                            string isim = k.Name;
                            string caption = k.Caption;
                            string type = k.Type;
                            string deger = k.Deger;
                            if (isim != "")
                            {
                                if (type == "System.DateTime")
                                {
                                    if (deger == "B")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = DateTime.Today.Date;
                                    }
                                    else if (deger == "Y")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(1);
                                    }
                                    else if (deger == "D")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(-1);
                                    }
                                    else if (deger == "H1")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_haftabasi_ptesi_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "H2")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_haftasonu_pazar_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "A1")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybas_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "A2")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybitis_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "Q1")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_quarter_bas_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "Q2")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_quarter_bitis_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "Y1")
                                    {
                                        // aybasi and aysonu at the top also use
                                        // DateTime.Today.Year, so Y1 and Y2 receive the same year
                                        // number as the report month.
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_YilinYilBasi_tarihi(DateTime.Today.Year);
                                    }
                                    else if (deger == "Y2")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_YilinYilSonu_tarihi(DateTime.Today.Year);
                                    }
                                    else if (deger == "BA1")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_gecenaybas_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                    }
                                    else if (deger == "BA2")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_gecenaybitis_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                    }
                                    else
                                    {
                                        // As in field 1, a Deger that is neither a code nor a
                                        // parsable date throws here, and field 3 stays 0. The row
                                        // is on every command, so the other filled fields of this
                                        // firm stay 0 as well.
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = Convert.ToDateTime(deger);
                                    }
                                }
                                else if (type == "System.Int32")
                                {
                                    alan1_cmd.Parameters.Add("@" + isim, SqlDbType.Int).Value = Convert.ToInt32(deger);
                                }
                                else if (type == "System.Decimal")
                                {
                                    alan1_cmd.Parameters.Add("@" + isim, SqlDbType.Decimal).Value = Convert.ToDecimal(deger);
                                }
                                else if (type == "System.Double")
                                {
                                    alan1_cmd.Parameters.Add("@" + isim, SqlDbType.Float).Value = Convert.ToDouble(deger);
                                }
                                else
                                {
                                    // Every type name not tested above, such as System.String or
                                    // System.Boolean, ends here and is sent as the stored text.
                                    alan1_cmd.Parameters.Add("@" + isim, SqlDbType.VarChar).Value = (deger);
                                }
                            }
                        }
                        DataTable alan1_datatable = new DataTable();
                        Datatable_islem.data_tablo_doldur_sql_d_source_met_Command_Nesne(alan1_datatable, alan1_cmd, false);
                        // A field whose query text is empty never reaches this line. Its 0
                        // therefore looks the same in the grid as the 0 of a field whose query
                        // failed.
                        alan3 = Datatable_islem.datatable_sutun_alttopla(alan1_datatable, 0);
                    }
                }
                catch (Exception)
                {

                }
                // Same steps as the first field, reading AlanSorgu4 and storing into alan4 and
                // column Alan4.
                double alan4 = 0;
                try
                {
                    if (o_l.AlanSorgu4 != null && o_l.AlanSorgu4 != "")
                    {
                        SqlCommand alan1_cmd = new SqlCommand();
                        alan1_cmd.CommandText = o_l.AlanSorgu4.Replace("#ST", o_l.StokKodSorgusu);
                        alan1_cmd.CommandText = alan1_cmd.CommandText.Replace("#SB", o_l.SubeKoduNetsis);
                        alan1_cmd.CommandText = alan1_cmd.CommandText.Replace("#DP", o_l.DepoKodu);

                        alan1_cmd.CommandTimeout = 0;

                        foreach (var k in sorgusuz_gelen.ToList())
                        {
                            string isim = k.Name;
                            string caption = k.Caption;
                            string type = k.Type;
                            string deger = k.Deger;
                            if (isim != "")
                            {
                                // A null Type fails every test in this chain and reaches the
                                // VarChar branch. There, a null Deger sets the parameter value to
                                // null rather than DBNull.Value.
                                if (type == "System.DateTime")
                                {
                                    // Codes are compared exactly. A lowercase b, or a code with
                                    // spaces around it, is not recognised; it falls to the date
                                    // parse at the end of the chain and throws there, leaving
                                    // field 4 at 0.
                                    if (deger == "B")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = DateTime.Today.Date;
                                    }
                                    else if (deger == "Y")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(1);
                                    }
                                    else if (deger == "D")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(-1);
                                    }
                                    else if (deger == "H1")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_haftabasi_ptesi_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "H2")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_haftasonu_pazar_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "A1")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybas_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "A2")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybitis_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "Q1")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_quarter_bas_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "Q2")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_quarter_bitis_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "Y1")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_YilinYilBasi_tarihi(DateTime.Today.Year);
                                    }
                                    else if (deger == "Y2")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_YilinYilSonu_tarihi(DateTime.Today.Year);
                                    }
                                    else if (deger == "BA1")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_gecenaybas_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                    }
                                    else if (deger == "BA2")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_gecenaybitis_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                    }
                                    else
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = Convert.ToDateTime(deger);
                                    }
                                }
                                else if (type == "System.Int32")
                                {
                                    // A text outside the Int32 range, such as 3000000000, makes
                                    // Convert.ToInt32 throw OverflowException, and field 4 keeps
                                    // 0.
                                    alan1_cmd.Parameters.Add("@" + isim, SqlDbType.Int).Value = Convert.ToInt32(deger);
                                }
                                else if (type == "System.Decimal")
                                {
                                    alan1_cmd.Parameters.Add("@" + isim, SqlDbType.Decimal).Value = Convert.ToDecimal(deger);
                                }
                                else if (type == "System.Double")
                                {
                                    alan1_cmd.Parameters.Add("@" + isim, SqlDbType.Float).Value = Convert.ToDouble(deger);
                                }
                                else
                                {
                                    alan1_cmd.Parameters.Add("@" + isim, SqlDbType.VarChar).Value = (deger);
                                }
                            }
                        }
                        DataTable alan1_datatable = new DataTable();
                        Datatable_islem.data_tablo_doldur_sql_d_source_met_Command_Nesne(alan1_datatable, alan1_cmd, false);
                        // The seven fields of one firm run strictly in order, 1 to 7, and all of
                        // them finish before the next firm in ordList starts.
                        alan4 = Datatable_islem.datatable_sutun_alttopla(alan1_datatable, 0);
                    }
                }
                catch (Exception)
                {

                }
                // Same steps as the first field, reading AlanSorgu5 and storing into alan5 and
                // column Alan5.
                double alan5 = 0;
                try
                {
                    if (o_l.AlanSorgu5 != null && o_l.AlanSorgu5 != "")
                    {
                        // CommandType is never set on these commands, so it stays Text, and each
                        // stored query is sent as SQL text.
                        SqlCommand alan1_cmd = new SqlCommand();
                        alan1_cmd.CommandText = o_l.AlanSorgu5.Replace("#ST", o_l.StokKodSorgusu);
                        alan1_cmd.CommandText = alan1_cmd.CommandText.Replace("#SB", o_l.SubeKoduNetsis);
                        alan1_cmd.CommandText = alan1_cmd.CommandText.Replace("#DP", o_l.DepoKodu);

                        alan1_cmd.CommandTimeout = 0;

                        foreach (var k in sorgusuz_gelen.ToList())
                        {
                            string isim = k.Name;
                            string caption = k.Caption;
                            string type = k.Type;
                            string deger = k.Deger;
                            if (isim != "")
                            {
                                if (type == "System.DateTime")
                                {
                                    if (deger == "B")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = DateTime.Today.Date;
                                    }
                                    else if (deger == "Y")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(1);
                                    }
                                    else if (deger == "D")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(-1);
                                    }
                                    else if (deger == "H1")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_haftabasi_ptesi_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "H2")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_haftasonu_pazar_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "A1")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybas_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "A2")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybitis_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "Q1")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_quarter_bas_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "Q2")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_quarter_bitis_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "Y1")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_YilinYilBasi_tarihi(DateTime.Today.Year);
                                    }
                                    else if (deger == "Y2")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_YilinYilSonu_tarihi(DateTime.Today.Year);
                                    }
                                    else if (deger == "BA1")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_gecenaybas_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                    }
                                    else if (deger == "BA2")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_gecenaybitis_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                    }
                                    else
                                    {
                                        // A date text reaching this fallback is parsed with the
                                        // current culture, so day and month order follow the
                                        // machine's regional settings. The same stored text can
                                        // mean different days on two machines, or fail to parse on
                                        // one of them.
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = Convert.ToDateTime(deger);
                                    }
                                }
                                else if (type == "System.Int32")
                                {
                                    // A Deger written as 12.0 fails Convert.ToInt32, because an
                                    // Int32 parse accepts no decimal part, and field 5 stays 0.
                                    alan1_cmd.Parameters.Add("@" + isim, SqlDbType.Int).Value = Convert.ToInt32(deger);
                                }
                                else if (type == "System.Decimal")
                                {
                                    alan1_cmd.Parameters.Add("@" + isim, SqlDbType.Decimal).Value = Convert.ToDecimal(deger);
                                }
                                else if (type == "System.Double")
                                {
                                    alan1_cmd.Parameters.Add("@" + isim, SqlDbType.Float).Value = Convert.ToDouble(deger);
                                }
                                else
                                {
                                    alan1_cmd.Parameters.Add("@" + isim, SqlDbType.VarChar).Value = (deger);
                                }
                            }
                        }
                        DataTable alan1_datatable = new DataTable();
                        Datatable_islem.data_tablo_doldur_sql_d_source_met_Command_Nesne(alan1_datatable, alan1_cmd, false);
                        alan5 = Datatable_islem.datatable_sutun_alttopla(alan1_datatable, 0);
                    }
                }
                catch (Exception)
                {

                }
                // Same steps as the first field, reading AlanSorgu6 and storing into alan6 and
                // column Alan6.
                double alan6 = 0;
                // The catch accepts every Exception type, including whatever reaches it from the
                // Datatable_islem helpers. Field 6 therefore shows 0 whatever the reason its query
                // did not produce a total.
                try
                {
                    if (o_l.AlanSorgu6 != null && o_l.AlanSorgu6 != "")
                    {
                        SqlCommand alan1_cmd = new SqlCommand();
                        alan1_cmd.CommandText = o_l.AlanSorgu6.Replace("#ST", o_l.StokKodSorgusu);
                        alan1_cmd.CommandText = alan1_cmd.CommandText.Replace("#SB", o_l.SubeKoduNetsis);
                        alan1_cmd.CommandText = alan1_cmd.CommandText.Replace("#DP", o_l.DepoKodu);

                        alan1_cmd.CommandTimeout = 0;

                        foreach (var k in sorgusuz_gelen.ToList())
                        {
                            string isim = k.Name;
                            string caption = k.Caption;
                            string type = k.Type;
                            string deger = k.Deger;
                            if (isim != "")
                            {
                                if (type == "System.DateTime")
                                {
                                    if (deger == "B")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = DateTime.Today.Date;
                                    }
                                    else if (deger == "Y")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(1);
                                    }
                                    else if (deger == "D")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(-1);
                                    }
                                    else if (deger == "H1")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_haftabasi_ptesi_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "H2")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_haftasonu_pazar_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "A1")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybas_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "A2")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybitis_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "Q1")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_quarter_bas_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "Q2")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_quarter_bitis_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "Y1")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_YilinYilBasi_tarihi(DateTime.Today.Year);
                                    }
                                    else if (deger == "Y2")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_YilinYilSonu_tarihi(DateTime.Today.Year);
                                    }
                                    else if (deger == "BA1")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_gecenaybas_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                    }
                                    else if (deger == "BA2")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_gecenaybitis_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                    }
                                    else
                                    {
                                        // A null Deger also lands in this fallback because it
                                        // matches none of the codes. Convert.ToDateTime(null)
                                        // gives DateTime.MinValue, which lies below the lowest
                                        // value SQL Server's datetime type can hold.
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = Convert.ToDateTime(deger);
                                    }
                                }
                                else if (type == "System.Int32")
                                {
                                    alan1_cmd.Parameters.Add("@" + isim, SqlDbType.Int).Value = Convert.ToInt32(deger);
                                }
                                else if (type == "System.Decimal")
                                {
                                    alan1_cmd.Parameters.Add("@" + isim, SqlDbType.Decimal).Value = Convert.ToDecimal(deger);
                                }
                                else if (type == "System.Double")
                                {
                                    alan1_cmd.Parameters.Add("@" + isim, SqlDbType.Float).Value = Convert.ToDouble(deger);
                                }
                                else
                                {
                                    alan1_cmd.Parameters.Add("@" + isim, SqlDbType.VarChar).Value = (deger);
                                }
                            }
                        }
                        DataTable alan1_datatable = new DataTable();
                        Datatable_islem.data_tablo_doldur_sql_d_source_met_Command_Nesne(alan1_datatable, alan1_cmd, false);
                        alan6 = Datatable_islem.datatable_sutun_alttopla(alan1_datatable, 0);
                    }
                }
                catch (Exception)
                {

                }
                // Same steps as the first field, reading AlanSorgu7 and storing into alan7 and
                // column Alan7.
                double alan7 = 0;
                // Field 7 is the last query figure. After its try, the firm's row is added with
                // every field at its total or 0.
                try
                {
                    if (o_l.AlanSorgu7 != null && o_l.AlanSorgu7 != "")
                    {
                        SqlCommand alan1_cmd = new SqlCommand();
                        // The same three firm codes feed all seven texts, so #ST stands for the
                        // same StokKodSorgusu in every field of one firm, while other firms supply
                        // their own codes.
                        alan1_cmd.CommandText = o_l.AlanSorgu7.Replace("#ST", o_l.StokKodSorgusu);
                        alan1_cmd.CommandText = alan1_cmd.CommandText.Replace("#SB", o_l.SubeKoduNetsis);
                        alan1_cmd.CommandText = alan1_cmd.CommandText.Replace("#DP", o_l.DepoKodu);

                        alan1_cmd.CommandTimeout = 0;

                        // Nothing in the parameter list depends on the firm. Firm-specific values
                        // can reach a query only through #ST, #SB and #DP.
                        foreach (var k in sorgusuz_gelen.ToList())
                        {
                            string isim = k.Name;
                            string caption = k.Caption;
                            string type = k.Type;
                            string deger = k.Deger;
                            if (isim != "")
                            {
                                if (type == "System.DateTime")
                                {
                                    if (deger == "B")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = DateTime.Today.Date;
                                    }
                                    else if (deger == "Y")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(1);
                                    }
                                    else if (deger == "D")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = DateTime.Today.Date.AddDays(-1);
                                    }
                                    else if (deger == "H1")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_haftabasi_ptesi_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "H2")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_haftasonu_pazar_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "A1")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybas_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "A2")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_aybitis_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "Q1")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_quarter_bas_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "Q2")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_quarter_bitis_tarihi(DateTime.Today);
                                    }
                                    else if (deger == "Y1")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_YilinYilBasi_tarihi(DateTime.Today.Year);
                                    }
                                    else if (deger == "Y2")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_YilinYilSonu_tarihi(DateTime.Today.Year);
                                    }
                                    else if (deger == "BA1")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_gecenaybas_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                    }
                                    else if (deger == "BA2")
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = tarihsaatisle.belirli_tarihin_gecenaybitis_tarihi(DateTime.Today.Month, DateTime.Now.Year);
                                    }
                                    else
                                    {
                                        alan1_cmd.Parameters.Add("@" + isim, SqlDbType.DateTime).Value = Convert.ToDateTime(deger);
                                    }
                                }
                                else if (type == "System.Int32")
                                {
                                    alan1_cmd.Parameters.Add("@" + isim, SqlDbType.Int).Value = Convert.ToInt32(deger);
                                }
                                else if (type == "System.Decimal")
                                {
                                    alan1_cmd.Parameters.Add("@" + isim, SqlDbType.Decimal).Value = Convert.ToDecimal(deger);
                                }
                                else if (type == "System.Double")
                                {
                                    alan1_cmd.Parameters.Add("@" + isim, SqlDbType.Float).Value = Convert.ToDouble(deger);
                                }
                                else
                                {
                                    alan1_cmd.Parameters.Add("@" + isim, SqlDbType.VarChar).Value = (deger);
                                }
                            }
                        }
                        DataTable alan1_datatable = new DataTable();
                        Datatable_islem.data_tablo_doldur_sql_d_source_met_Command_Nesne(alan1_datatable, alan1_cmd, false);
                        // The next step, adding the row, sits outside every try. It runs even when
                        // all seven fields failed, so the firm still appears in the grid with
                        // zeros.
                        alan7 = Datatable_islem.datatable_sutun_alttopla(alan1_datatable, 0);
                    }
                }
                catch (Exception)
                {

                }
                // Values go into columns by position, not by name. The double figures alan1 to
                // alan7 are stored in the Decimal columns Alan1 to Alan7.
                table.Rows.Add(
                    o_l.Id,
                    o_l.FirmaAdi,
                  
                    
                    o_l.DetayAciklama,
                    o_l.Resim,
                    alan1,
                    alan2,
                    alan3,
                    alan4,
                    alan5,
                    alan6,
                    alan7,
                    o_l.KisaAdi,
                    o_l.CariKodu,
                    o_l.BrutKar,
                    o_l.GiderToplami,
                    o_l.KesilenFatura,
                    o_l.AlinanFatura,
                    o_l.NetKar,
                    o_l.NetKarlilik,
                    o_l.Songuncelleme

                    );

            }
            // The binding is replaced in one step after every firm and every query has finished,
            // so the grid keeps its previous contents until then. Grid columns bind by the column
            // names set above.
            gridControl1.DataSource = table;
            }
        }

    }
}
