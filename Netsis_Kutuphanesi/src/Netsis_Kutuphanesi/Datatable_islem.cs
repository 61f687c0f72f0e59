using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;


namespace Netsis_Kutuphanesi
{
  public  class Datatable_islem
    {

      /// <summary>
      /// Runs the query on the caller's connection and returns a new table. The connection is
      /// opened here if it is Closed and is left open afterwards, because an adapter only closes
      /// connections that it opened itself. Fill exceptions propagate to the caller.
      /// </summary>
      public static DataTable data_tablo_doldur_sql_d_source_sqlcon_met(string sqlcumle, SqlConnection sqlconnesne)
      {
          DataTable Dt = new DataTable();
          DataTable DtLocal = Dt;
          if (sqlconnesne.State.ToString() == "Closed")
          {
          	sqlconnesne.Open();
          }
          SqlDataAdapter da = new SqlDataAdapter(sqlcumle, sqlconnesne);
          try
          {
          	DtLocal.Clear();
          }
          catch
          {
          }
          
          da.Fill(DtLocal);

          da = null;
          return DtLocal;
      }    

      /// <summary>
      /// Fills the caller's table in place from mytype.SqlBaglanti. If Fill fails, the exception is
      /// discarded and the shared connection is closed, so the next caller reopens it.
      /// </summary>
      public static void data_tablo_doldur_sql_d_source_met(DataTable tablo, string  sqlcumle)
      {
          if (mytype.SqlBaglanti.State.ToString() == "Closed")
          {
              mytype.SqlBaglanti.Open();
              
          }
          SqlDataAdapter da = new SqlDataAdapter(sqlcumle, mytype.SqlBaglanti);
          // A CommandTimeout of 0 removes the time limit, so a long-running query waits instead of
          // timing out.
          da.SelectCommand.CommandTimeout = 0;
          try
          {
              // Clearing first keeps rows from an earlier fill from mixing with the new result.
              tablo.Clear();
          }
          catch
          {
          }
          try
          {
              da.Fill(tablo);
              
          }
          catch (Exception hata)
          {
              da = null;
              try
              {
                  mytype.SqlBaglanti.Close();  
              }
              catch
              {
                  
              }
              
          }
          finally
          {
              try
              {
                  da.Dispose();
              }
              catch
              {
                  da = null;
                  mytype.SqlBaglanti.Close(); 
              }
             
              da = null;
          }
      }

      /// <summary>
      /// Binds the caller's command to the shared connection without opening it; Fill opens a
      /// closed connection itself and closes it again afterwards. The command is disposed at the
      /// end, so the caller cannot reuse it. A failed Fill returns an empty table instead of
      /// throwing.
      /// </summary>
      public static DataTable data_tablo_doldur_sql_d_source_met(SqlCommand komut)
      {
          DataTable Dt = new DataTable();
          DataTable DtLocal = Dt;
          komut.Connection = mytype.SqlBaglanti;
          SqlDataAdapter da = new SqlDataAdapter(komut);
          da.SelectCommand.CommandTimeout = 0;
          try
          {
              DtLocal.Clear();
          }
          catch
          {
          }
          try
          {
              da.Fill(DtLocal);
              
          }
          catch (Exception hata)
          {
              da = null;             
          }
          finally
          {
              try
              {
                  da.Dispose();
              }
              catch
              {
                  da = null;                  
              }
              da = null;
              try
              {
                  komut.Dispose();
                  komut = null;
              }
              catch
              {
                  
              }
             
          }
          return DtLocal;
      }

      /// <summary>
      /// Follows the same flow as the string-query fill above, then rewrites every string cell: its
      /// text is turned into bytes with code page 1252, and those bytes are read back with the
      /// system's default ANSI code page. For example, with a default of 1254, 'Ý' (byte 0xDD in
      /// 1252) becomes 'İ'. A cell that fails to convert or write keeps its value.
      /// </summary>
      public static void data_tablo_doldur_sql_d_source_met_NetsisTurkceSorunu(DataTable tablo, string sqlcumle)
      {
          if (mytype.SqlBaglanti.State.ToString() == "Closed")
          {
              mytype.SqlBaglanti.Open();

          }
          SqlDataAdapter da = new SqlDataAdapter(sqlcumle, mytype.SqlBaglanti);
          da.SelectCommand.CommandTimeout = 0;
          try
          {
              tablo.Clear();
          }
          catch
          {
          }
          try
          {
              da.Fill(tablo);

          }
          catch (Exception hata)
          {
              da = null;
              try
              {
                  mytype.SqlBaglanti.Close();
              }
              catch
              {

              }

          }
          finally
          {
              try
              {
                  da.Dispose();

                  for (int kol = 0; kol < tablo.Columns.Count; kol++)
                  {
                      // Only String columns are re-encoded; numeric and date columns keep their
                      // typed values.
                      if (tablo.Columns[kol].DataType == System.Type.GetType("System.String"))
                      {
                          for (int sat = 0; sat < tablo.Rows.Count; sat++)
                          {
                              try
                              {
                                  tablo.Rows[sat][kol] = System.Text.Encoding.Default.GetString(System.Text.Encoding.GetEncoding(1252).GetBytes(tablo.Rows[sat][kol].ToString()));
                              }
                              catch
                              {
                                  
                              }
                              
                          }

                      }
                  }

              }
              catch
              {
                  da = null;
                  mytype.SqlBaglanti.Close();
              }

              da = null;
          }

         
      }

      /// <summary>
      /// OLE DB counterpart of the string-query fill, using mytype.olebaglanti; Fill errors reach
      /// the caller.
      /// </summary>
      public static void data_table_doldur_ole_d_source_met(DataTable dttable, string olequerycumle)
      {
          if (mytype.olebaglanti.State.ToString() == "Closed")
          {
              mytype.olebaglanti.Open();
              
          }
          OleDbDataAdapter da = new OleDbDataAdapter(olequerycumle, mytype.olebaglanti);
          try
          {
              dttable.Clear();
          }
          catch
          {
          }
          da.Fill(dttable);
          da = null;
      }

      //datatable transaction modu ile
      [System.ComponentModel.Description("Datatable Sql Bağlantı ve Sorgusu ile ttransaction kullanarak doldurma")]
      public static void data_tablo_doldur_sql_d_source_sqlcon_transaction(DataTable tablo, string sqlcumle, SqlConnection sqlconnesne,SqlTransaction trans)
      {
         
          if (sqlconnesne.State.ToString()=="Closed")
          {
              sqlconnesne.Open();
              
          }
          SqlDataAdapter da = new SqlDataAdapter(sqlcumle, sqlconnesne);
          // When the connection has a pending local transaction, SqlClient refuses commands whose
          // Transaction does not match it. Enlisting the select in the caller's transaction lets
          // it run and see that transaction's own uncommitted changes.
          da.SelectCommand.Transaction = trans;
          try
          {
              tablo.Clear();
          }
          catch (Exception hata)
          {
              MessageBox.Show(hata.Message,"DataTable Fill SqlConnection and SqlTransaction class");
          }
          da.Fill(tablo);
          da = null;
          
      }


      /// <summary>
      /// Sums one column by converting each cell's text with the current culture. Empty, DBNull and
      /// non-numeric cells throw and are skipped. For example, cells 2, DBNull and 4.5 give 6.5; an
      /// empty table returns 0.
      /// </summary>
      public static double datatable_sutun_alttopla(DataTable datatablo, int sutun_index)
      {
          double toplam = 0;
          for (int i = 0; i < datatablo.Rows.Count; i++)
          {
              try
              {
                  toplam = toplam +Convert.ToDouble(datatablo.Rows[i][sutun_index].ToString());
              }
              catch 
              {

              }
              
          }
          return toplam;
      }
 
      //Sürekli 2 sütun çaprırır ve çıkan sonuçları toplar
      public static double datatable_iki_sutun_carp_alttopla(DataTable datatablo,int sutun_index1,int sutun_index2)
      {
          double toplam = 0;
          for (int i = 0; i < datatablo.Rows.Count; i++)
          {
              try
              {
                  toplam = toplam +(Convert.ToDouble(datatablo.Rows[i][sutun_index1].ToString()) * Convert.ToDouble(datatablo.Rows[i][sutun_index2].ToString()));
              }
              catch 
              {

              }
              
          }
          return toplam;
      }

      /// <summary>
      /// Runs the query into a temporary DataSet, then copies the first kolonsayısı values of each
      /// result row, by position, into a new row of tablo. Because of this, tablo keeps its own
      /// column names and types.
      /// </summary>
      public static void data_table_doldur_sql_manual_liste(DataTable tablo, string sqlcumle,int kolonsayısı)
      {
          //tablo kolonu ile sqldeki kolon sayısı uyuşması gerekir
          if (mytype.SqlBaglanti.State.ToString() == "Closed")
          {
              mytype.SqlBaglanti.Open();
              
          }
          SqlDataAdapter da = new SqlDataAdapter(sqlcumle, mytype.SqlBaglanti);
          DataSet ds = new DataSet();
          try
          {
              // tablo must be empty before the copy, because each new row is addressed as
              // tablo.Rows[row] using the result row's index. The fresh DataSet has no table yet,
              // so the next line throws, and the catch ends this step with tablo already cleared.
              tablo.Rows.Clear();
              ds.Tables[0].Clear();
              
          }
          catch
          {
          }
          try
          {
              da.Fill(ds);
              for (int row = 0; row <= ds.Tables[0].Rows.Count - 1; row++)
              {

                  // An empty item array adds a row holding column defaults, which the inner loop
                  // then overwrites.
                  tablo.Rows.Add(new object[0]);

                  // kolonsayısı must not exceed the column count of either table. An index past
                  // either one raises an exception, the message box shows it, and the remaining
                  // rows are not copied. For example, kolonsayısı 2 copies columns 0 and 1.
                  for (int colum = 0; colum <= kolonsayısı-1; colum++)
                  {
                      tablo.Rows[row][colum] = ds.Tables[0].Rows[row].ItemArray[colum];
                      
                  }
              }
              
          }
          catch (Exception hata)
          {
              System.Windows.Forms.MessageBox.Show(hata.Message,"Hata Table To Sql for met. mod Manual");
          }
          ds = null;
          da = null;
      }

      /// <summary>
      /// Writes col2 / col1 * 100 - 100 into the result column, which is the percent change of the
      /// second column relative to the first. For example, 80 and 100 give 125 - 100 = 25. Rows
      /// whose cells fail to convert, or whose result cannot be stored, are left unchanged. A zero
      /// first value does not throw in double arithmetic.
      /// </summary>
      public static void datatable_iki_sutun_fark_(DataTable datatablo, int sutun_index1, int sutun_index2,int sonuc_yaz_sutun_index)
      {
        
          for (int i = 0; i < datatablo.Rows.Count; i++)
          {
              //(CODUSD) / (CODDĞ) * 100 - 100
              try
              {
                  datatablo.Rows[i][sonuc_yaz_sutun_index] = (Convert.ToDouble(datatablo.Rows[i][sutun_index2].ToString()) / Convert.ToDouble(datatablo.Rows[i][sutun_index1].ToString()) * 100 - 100);
              }
              catch
              {
                  
              }
              
          }
        
      }

      /// <summary>
      /// Same as the OLE DB string fill, but runs a prepared command, which is first rebound to
      /// mytype.olebaglanti.
      /// </summary>
      public static void data_table_doldur_ole_d_source_met_command(DataTable dttable, OleDbCommand selectcommand)
      {
          if (mytype.olebaglanti.State.ToString() == "Closed")
          {
              mytype.olebaglanti.Open();

          }
          selectcommand.Connection = mytype.olebaglanti;
          OleDbDataAdapter da = new OleDbDataAdapter(selectcommand);
          try
          {
              dttable.Clear();
          }
          catch
          {
          }
          da.Fill(dttable);
          da = null;
      }

    }
}
