/*
 * A material maintenance screen that lists item cards from the company-numbered LG_ tables with
 * their current purchase and sales price, first-unit barcode and weight, class card, payment plan
 * and special codes, and lets the user edit them in a grid. Listele builds one SQL query from the
 * filter boxes and fills the grid, and the column order it selects is the index map that every
 * other method reads. Code, name, class, payment and special-code edits are written one cell at a
 * time from CellEndEdit. Price, barcode and weight edits wait for the save button, which walks
 * every row, writes through the hidden reference columns and then reloads. A separate button
 * creates a class-tree card through the LobjectYeni connection.
 */
using DevExpress.XtraEditors;
using SellaRix;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
namespace LanneDex.Satinalma
{
	/// <summary>
	/// All table names are built from the static FormMenu.SirketNo, so that value must be set
	/// before any button or grid event runs.
	/// </summary>
	public class FormMalzemeHizliKayitGuncelleme : XtraForm
	{
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;

		private DevExpress.XtraEditors.GroupControl groupControl1;

		private SimpleButton simpleButtonKaydet;

		private SimpleButton simpleButtonListele;

		private LabelControl labelControl2;

		private TextEdit textEditMalzemeOzelKodBit;

		private LabelControl labelControl1;

		private TextEdit textEditMalzemeOzelKodBas;

		private TextEdit textEditMalzemeKodBit;

		private TextEdit textEditMalzemeKodBas;

		/// <summary>
		/// Grid cell indexes are fixed by the AddRange order in InitializeComponent, not by the
		/// ColumnN names: 0 item ref, 1 code, 2 name, 3–5 purchase price, VAT flag and price ref,
		/// 6–8 the same for sales, 9–10 barcode and its ref, 11–12 weight and its ref, 13 class
		/// code, 14 card type, 15 payment code, 16–17 special codes.
		/// </summary>
		private DataGridView dataGridView1;

		private LabelControl labelControl4;

		private LabelControl labelControl3;

		private TextEdit textEditSinifAgaciAdi;

		private TextEdit textEditSinifAgaciKodu;

		private SimpleButton simpleButtonSinifAgaciEkle;

		private TextEdit textEditArama;

		private LabelControl labelControl5;

		private DataGridViewTextBoxColumn Column1;

		private DataGridViewTextBoxColumn Column2;

		private DataGridViewTextBoxColumn Column3;

		private DataGridViewTextBoxColumn Column4;

		private DataGridViewCheckBoxColumn Column8;

		private DataGridViewTextBoxColumn Column6;

		private DataGridViewTextBoxColumn Column5;

		private DataGridViewCheckBoxColumn Column9;

		private DataGridViewTextBoxColumn Column7;

		private DataGridViewTextBoxColumn Column10;

		private DataGridViewTextBoxColumn Column12;

		private DataGridViewTextBoxColumn Column11;

		private DataGridViewTextBoxColumn Column13;

		private DataGridViewTextBoxColumn Column14;

		private DataGridViewTextBoxColumn Column15;

		private DataGridViewTextBoxColumn Column16;

		private DataGridViewTextBoxColumn Column17;

		private DataGridViewTextBoxColumn Column18;

		private System.ComponentModel.IContainer components = null;

		public FormMalzemeHizliKayitGuncelleme()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Rebuilds the grid from the database; its 18 selected columns line up one to one with the
		/// grid columns, so adding or reordering a column here means changing every hard-coded cell
		/// index in this class.
		/// </summary>
		private void Listele()
		{
			string query = "";
			query = " SELECT LOGICALREF,CODE,NAME,";
			// Each price is the lowest-LOGICALREF active price-list row of that type whose date
			// range covers today; PTYPE 1 feeds the purchase columns and PTYPE 2 the sales
			// columns, and the matching LOGICALREF is selected too so the save can update that
			// exact row.
			query = query + "(SELECT TOP 1 PRICE FROM LG_" + FormMenu.SirketNo + "_PRCLIST  WITH(NOLOCK) WHERE (CARDREF=M1.LOGICALREF) AND PTYPE=1 AND ACTIVE=0 AND BEGDATE<=GETDATE() AND ENDDATE>=GETDATE() ORDER BY LOGICALREF),";
			// A missing VAT flag becomes 0 rather than NULL, which the read-only checkbox column
			// shows as unchecked through its FalseValue "0".
			query = query + " ( CASE WHEN (SELECT TOP 1 INCVAT FROM LG_" + FormMenu.SirketNo + "_PRCLIST  WITH(NOLOCK) WHERE (CARDREF=M1.LOGICALREF) AND PTYPE=1 AND ACTIVE=0 AND BEGDATE<=GETDATE() AND ENDDATE>=GETDATE() ORDER BY LOGICALREF) IS NULL THEN 0 ELSE  (SELECT TOP 1 INCVAT FROM LG_" + FormMenu.SirketNo + "_PRCLIST  WITH(NOLOCK) WHERE (CARDREF=M1.LOGICALREF) AND PTYPE=1 AND ACTIVE=0 AND BEGDATE<=GETDATE() AND ENDDATE>=GETDATE() ORDER BY LOGICALREF)  END ) , ";
			query = query + "(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_PRCLIST  WITH(NOLOCK) WHERE (CARDREF=M1.LOGICALREF) AND PTYPE=1 AND ACTIVE=0 AND BEGDATE<=GETDATE() AND ENDDATE>=GETDATE() ORDER BY LOGICALREF), ";
			query = query + "(SELECT TOP 1 PRICE FROM LG_" + FormMenu.SirketNo + "_PRCLIST  WITH(NOLOCK) WHERE (CARDREF=M1.LOGICALREF) AND PTYPE=2 AND ACTIVE=0 AND BEGDATE<=GETDATE() AND ENDDATE>=GETDATE() ORDER BY LOGICALREF),";
			query = query + "  ( CASE WHEN  (SELECT TOP 1 INCVAT FROM LG_" + FormMenu.SirketNo + "_PRCLIST  WITH(NOLOCK) WHERE (CARDREF=M1.LOGICALREF) AND PTYPE=2 AND ACTIVE=0  AND BEGDATE<=GETDATE() AND ENDDATE>=GETDATE() ORDER BY LOGICALREF) IS NULL THEN 0 ELSE (SELECT TOP 1 INCVAT FROM LG_" + FormMenu.SirketNo + "_PRCLIST  WITH(NOLOCK) WHERE (CARDREF=M1.LOGICALREF) AND PTYPE=2 AND ACTIVE=0 AND BEGDATE<=GETDATE() AND ENDDATE>=GETDATE() ORDER BY LOGICALREF) END ) , ";
			query = query + "(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_PRCLIST  WITH(NOLOCK) WHERE (CARDREF=M1.LOGICALREF) AND PTYPE=2 AND ACTIVE=0 AND BEGDATE<=GETDATE() AND ENDDATE>=GETDATE() ORDER BY LOGICALREF),";
			// The barcode is the newest (highest LOGICALREF) line-1 barcode tied to the item's
			// first line-1 unit; when none exists both barcode cells stay empty and the save
			// treats the row as a new barcode.
			query = query + "[BARKOD]= (SELECT TOP 1 BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1  AND ITEMREF=M1.LOGICALREF AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=M1.LOGICALREF) ORDER BY LOGICALREF DESC ), ";
			query = query + "[BARKODLOGREF]= (SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1  AND ITEMREF=M1.LOGICALREF AND ITMUNITAREF=(SELECT  TOP 1  LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=M1.LOGICALREF) ORDER BY LOGICALREF DESC ), ";
			// Weight and its reference come from the item's line-1 unit row, which KgNetGuncelle
			// later updates by that reference.
			query = query + "[AGIRLIK]= (SELECT TOP 1 WEIGHT FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=1  AND ITEMREF=M1.LOGICALREF  ORDER BY LOGICALREF  ), ";
			query = query + "[AGIRLIKLOGREF]= (SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=1  AND ITEMREF=M1.LOGICALREF  ORDER BY LOGICALREF  ), ";
			// The class code is shown as the CODE of the ITEMS row that DOMINANTREFS5 points to.
			query = query + " [SINIF KODU]=(SELECT CODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF =M1.DOMINANTREFS5), ";
			query += " CARDTYPE, ";
			query = query + " [ODEME KODU]=(SELECT CODE FROM LG_" + FormMenu.SirketNo + "_PAYPLANS WHERE LOGICALREF =M1.PAYMENTREF)  ";
			query += " ,SPECODE,SPECODE2 ";
			query = query + "  FROM LG_" + FormMenu.SirketNo + "_ITEMS AS M1 WHERE ACTIVE=0 AND CARDTYPE IN (1,2,3,4,10,11,12,13,20)";
			// A range filter applies only when both ends are filled; one empty box leaves that
			// range out entirely, and single quotes are doubled so typed text stays inside the SQL
			// literal.
			if (this.textEditMalzemeKodBas.Text != "" && this.textEditMalzemeKodBit.Text != "")
			{
				query = query + " AND (CODE BETWEEN '" + this.textEditMalzemeKodBas.Text.Replace("'", "''") + "' AND '" + this.textEditMalzemeKodBit.Text.Replace("'", "''") + "')";
			}
			if (this.textEditMalzemeOzelKodBas.Text != "" && this.textEditMalzemeOzelKodBit.Text != "")
			{
				query = query + " AND (SPECODE BETWEEN '" + this.textEditMalzemeOzelKodBas.Text.Replace("'", "''") + "' AND '" + this.textEditMalzemeOzelKodBit.Text.Replace("'", "''") + "')";
			}
			if (this.textEditArama.Text != "")
			{
				// Search matches the text anywhere in either the code or the name.
				query = query + " AND (CODE LIKE '%" + this.textEditArama.Text.Replace("'", "''") + "%'  OR NAME LIKE '%" + this.textEditArama.Text.Replace("'", "''") + "%'  )";
			}
			query += " ORDER BY CODE ";
			Kutuphanem.datagridislem.datagriddoldur2_sql_manual_liste_met(this.dataGridView1, query, 18);
			// Rows whose card type cell (index 14) reads "20", the same type the class-tree button
			// passes, get bold text in their first ten cells; any failure while styling is
			// ignored.
			for (int i = 0; i < this.dataGridView1.Rows.Count - 1; i++)
			{
				if (this.dataGridView1.Rows[i].Cells[14].Value.ToString() == "20")
				{
					try
					{
						this.dataGridView1.Rows[i].Cells[0].Style.Font = new Font(this.dataGridView1.Font.FontFamily, this.dataGridView1.Font.Size, FontStyle.Bold, GraphicsUnit.Point);
						this.dataGridView1.Rows[i].Cells[1].Style.Font = new Font(this.dataGridView1.Font.FontFamily, this.dataGridView1.Font.Size, FontStyle.Bold, GraphicsUnit.Point);
						this.dataGridView1.Rows[i].Cells[2].Style.Font = new Font(this.dataGridView1.Font.FontFamily, this.dataGridView1.Font.Size, FontStyle.Bold, GraphicsUnit.Point);
						this.dataGridView1.Rows[i].Cells[3].Style.Font = new Font(this.dataGridView1.Font.FontFamily, this.dataGridView1.Font.Size, FontStyle.Bold, GraphicsUnit.Point);
						this.dataGridView1.Rows[i].Cells[4].Style.Font = new Font(this.dataGridView1.Font.FontFamily, this.dataGridView1.Font.Size, FontStyle.Bold, GraphicsUnit.Point);
						this.dataGridView1.Rows[i].Cells[5].Style.Font = new Font(this.dataGridView1.Font.FontFamily, this.dataGridView1.Font.Size, FontStyle.Bold, GraphicsUnit.Point);
						this.dataGridView1.Rows[i].Cells[6].Style.Font = new Font(this.dataGridView1.Font.FontFamily, this.dataGridView1.Font.Size, FontStyle.Bold, GraphicsUnit.Point);
						this.dataGridView1.Rows[i].Cells[7].Style.Font = new Font(this.dataGridView1.Font.FontFamily, this.dataGridView1.Font.Size, FontStyle.Bold, GraphicsUnit.Point);
						this.dataGridView1.Rows[i].Cells[8].Style.Font = new Font(this.dataGridView1.Font.FontFamily, this.dataGridView1.Font.Size, FontStyle.Bold, GraphicsUnit.Point);
						this.dataGridView1.Rows[i].Cells[9].Style.Font = new Font(this.dataGridView1.Font.FontFamily, this.dataGridView1.Font.Size, FontStyle.Bold, GraphicsUnit.Point);
					}
					catch (Exception)
					{
					}
				}
			}
		}

		private void simpleButtonListele_Click(object sender, EventArgs e)
		{
			this.Listele();
		}

		/// <summary>
		/// Bulk-saves prices, barcode and weight for every grid row, whether or not it was edited,
		/// then reloads so the grid shows what is stored.
		/// </summary>
		private void simpleButtonKaydet_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
			{
				int logref = 0;
				try
				{
					// The item ref stays 0 if unreadable; it is needed only when a new barcode row
					// has to be inserted.
					logref = Convert.ToInt32(this.dataGridView1.Rows[i].Cells[0].Value.ToString());
				}
				catch (Exception)
				{
				}
				int logref2 = 0;
				double fiyat = 0.0;
				try
				{
					// The price ref is read before the price, so if the price cell is not a number
					// the catch resets the ref to 0 and FiyatGuncelle skips the row instead of
					// writing 0.
					logref2 = Convert.ToInt32(this.dataGridView1.Rows[i].Cells[5].Value.ToString());
					fiyat = Convert.ToDouble(this.dataGridView1.Rows[i].Cells[3].Value.ToString());
				}
				catch
				{
					logref2 = 0;
				}
				this.FiyatGuncelle(logref2, fiyat);
				int logref3 = 0;
				double fiyat2 = 0.0;
				try
				{
					logref3 = Convert.ToInt32(this.dataGridView1.Rows[i].Cells[8].Value.ToString());
					fiyat2 = Convert.ToDouble(this.dataGridView1.Rows[i].Cells[6].Value.ToString());
				}
				catch
				{
					logref3 = 0;
				}
				this.FiyatGuncelle(logref3, fiyat2);
				int logref4 = 0;
				string barkod = "";
				try
				{
					// A missing barcode ref (0) makes BarkodGuncelleEkle insert a new barcode row
					// for the item.
					logref4 = Convert.ToInt32(this.dataGridView1.Rows[i].Cells[10].Value.ToString());
				}
				catch
				{
					logref4 = 0;
				}
				try
				{
					barkod = this.dataGridView1.Rows[i].Cells[9].Value.ToString();
				}
				catch
				{
					logref4 = -1;
				}
				// An empty barcode sets the ref to -1 even when a barcode row exists, so a cleared
				// cell never inserts and never blanks the stored barcode; the update then filters
				// on LOGICALREF -1.
				if (barkod == "")
				{
					logref4 = -1;
				}
				this.BarkodGuncelleEkle(logref4, barkod, logref);
				int logref5 = 0;
				double kg = 0.0;
				try
				{
					// Same pattern as prices: an unreadable weight resets the ref to 0 and
					// KgNetGuncelle writes nothing.
					logref5 = Convert.ToInt32(this.dataGridView1.Rows[i].Cells[12].Value.ToString());
					kg = Convert.ToDouble(this.dataGridView1.Rows[i].Cells[11].Value.ToString());
				}
				catch
				{
					logref5 = 0;
				}
				this.KgNetGuncelle(logref5, kg);
			}
			this.Listele();
		}

		/// <summary>
		/// Stores the class link by looking up the ITEMS row whose CODE equals the typed text; if
		/// no row matches, the scalar subquery yields NULL and DOMINANTREFS5 is set to NULL.
		/// </summary>
		private void MalzemeSinifKoduGuncelle(int logref, string SinifKodu)
		{
			if (logref != 0)
			{
				SqlCommand sqlCommand = new SqlCommand();
				sqlCommand.CommandText = "UPDATE LG_" + FormMenu.SirketNo + "_ITEMS SET DOMINANTREFS5=(SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE CODE=@P1) WHERE LOGICALREF=@P2 ";
				sqlCommand.Parameters.Add("@P1", SqlDbType.VarChar).Value = SinifKodu;
				sqlCommand.Parameters.Add("@P2", SqlDbType.Int).Value = logref;
				Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne(sqlCommand, true);
			}
		}

		/// <summary>
		/// This and the following single-column updates share one pattern: a ref of 0, which
		/// callers use for an unreadable row, skips the write, and the typed value is passed as a
		/// parameter.
		/// </summary>
		private void MalzemeKoduGuncelle(int logref, string MalzemeKodu)
		{
			if (logref != 0)
			{
				SqlCommand sqlCommand = new SqlCommand();
				sqlCommand.CommandText = "UPDATE LG_" + FormMenu.SirketNo + "_ITEMS SET  CODE=@P1 WHERE LOGICALREF=@P2 ";
				sqlCommand.Parameters.Add("@P1", SqlDbType.VarChar).Value = MalzemeKodu;
				sqlCommand.Parameters.Add("@P2", SqlDbType.Int).Value = logref;
				Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne(sqlCommand, true);
			}
		}

		private void MalzemeAdiGuncelle(int logref, string MalzemeAdi)
		{
			if (logref != 0)
			{
				SqlCommand sqlCommand = new SqlCommand();
				sqlCommand.CommandText = "UPDATE LG_" + FormMenu.SirketNo + "_ITEMS SET  NAME=@P1 WHERE LOGICALREF=@P2 ";
				sqlCommand.Parameters.Add("@P1", SqlDbType.VarChar).Value = MalzemeAdi;
				sqlCommand.Parameters.Add("@P2", SqlDbType.Int).Value = logref;
				Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne(sqlCommand, true);
			}
		}

		/// <summary>
		/// The payment code is turned into a PAYPLANS LOGICALREF by subquery, so an unknown code
		/// stores NULL in PAYMENTREF.
		/// </summary>
		private void MalzemeOdemeKoduGuncelle(int logref, string odemekodu)
		{
			if (logref != 0)
			{
				SqlCommand sqlCommand = new SqlCommand();
				sqlCommand.CommandText = "UPDATE LG_" + FormMenu.SirketNo + "_ITEMS SET  PAYMENTREF=( SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_PAYPLANS  WHERE CODE=@P1) WHERE LOGICALREF=@P2 ";
				sqlCommand.Parameters.Add("@P1", SqlDbType.VarChar).Value = odemekodu;
				sqlCommand.Parameters.Add("@P2", SqlDbType.Int).Value = logref;
				Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne(sqlCommand, true);
			}
		}

		private void MalzemeOzelKodGuncelle(int logref, string ozelkod)
		{
			if (logref != 0)
			{
				SqlCommand sqlCommand = new SqlCommand();
				sqlCommand.CommandText = "UPDATE LG_" + FormMenu.SirketNo + "_ITEMS SET  SPECODE=@P1 WHERE LOGICALREF=@P2 ";
				sqlCommand.Parameters.Add("@P1", SqlDbType.VarChar).Value = ozelkod;
				sqlCommand.Parameters.Add("@P2", SqlDbType.Int).Value = logref;
				Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne(sqlCommand, true);
			}
		}

		private void MalzemeOzelKod2Guncelle(int logref, string ozelkod2)
		{
			if (logref != 0)
			{
				SqlCommand sqlCommand = new SqlCommand();
				sqlCommand.CommandText = "UPDATE LG_" + FormMenu.SirketNo + "_ITEMS SET  SPECODE2=@P1 WHERE LOGICALREF=@P2 ";
				sqlCommand.Parameters.Add("@P1", SqlDbType.VarChar).Value = ozelkod2;
				sqlCommand.Parameters.Add("@P2", SqlDbType.Int).Value = logref;
				Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne(sqlCommand, true);
			}
		}

		/// <summary>
		/// Updates one price-list row by its own LOGICALREF, so only the row picked by Listele's
		/// date and type rules changes.
		/// </summary>
		private void FiyatGuncelle(int logref, double fiyat)
		{
			if (logref != 0)
			{
				SqlCommand sqlCommand = new SqlCommand();
				sqlCommand.CommandText = "UPDATE LG_" + FormMenu.SirketNo + "_PRCLIST SET PRICE=@P1 WHERE LOGICALREF=@P2 ";
				sqlCommand.Parameters.Add("@P1", SqlDbType.Float).Value = fiyat;
				sqlCommand.Parameters.Add("@P2", SqlDbType.Int).Value = logref;
				Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne(sqlCommand, true);
			}
		}

		/// <summary>
		/// Inserts a barcode when logref is 0 and otherwise updates the barcode row with that ref;
		/// itemref is used only on the insert path.
		/// </summary>
		private void BarkodGuncelleEkle(int logref, string barkod, int itemref)
		{
			SqlCommand sqlCommand = new SqlCommand();
			if (logref == 0)
			{
				sqlCommand.CommandText = "INSERT INTO LG_" + FormMenu.SirketNo + "_UNITBARCODE (ITMUNITAREF,ITEMREF,VARIANTREF,UNITLINEREF,LINENR,BARCODE,SITEID,RECSTATUS,ORGLOGICREF,TYP,WBARCODESHIFT) VALUES (@P1,@P2,@P3,@P4,@P5,@P6,@P7,@P8,@P9,@P10,@P11)";
				int itmunitaref = 0;
				try
				{
					// The new barcode is attached to the item's line-1 unit; if that unit or its
					// UNITLINEREF cannot be read as a number, the method returns without writing
					// anything.
					itmunitaref = Convert.ToInt32(Kutuphanem.sqlsorgularım.sqloku_hata_dondermeyen("LOGICALREF", "LG_" + FormMenu.SirketNo + "_ITMUNITA", "ITEMREF=" + itemref.ToString() + " AND LINENR=1"));
				}
				catch (Exception)
				{
					return;
				}
				int unitlineref = 0;
				try
				{
					unitlineref = Convert.ToInt32(Kutuphanem.sqlsorgularım.sqloku_hata_dondermeyen("UNITLINEREF", "LG_" + FormMenu.SirketNo + "_ITMUNITA", "ITEMREF=" + itemref.ToString() + " AND LINENR=1"));
				}
				catch (Exception)
				{
					return;
				}
				// Apart from the unit refs, item ref and barcode text, every inserted field is a
				// fixed value.
				sqlCommand.Parameters.Add("@P1", SqlDbType.Int).Value = itmunitaref;
				sqlCommand.Parameters.Add("@P2", SqlDbType.Int).Value = itemref;
				sqlCommand.Parameters.Add("@P3", SqlDbType.Int).Value = 0;
				sqlCommand.Parameters.Add("@P4", SqlDbType.Int).Value = unitlineref;
				sqlCommand.Parameters.Add("@P5", SqlDbType.SmallInt).Value = 1;
				sqlCommand.Parameters.Add("@P6", SqlDbType.VarChar).Value = barkod;
				sqlCommand.Parameters.Add("@P7", SqlDbType.SmallInt).Value = 0;
				sqlCommand.Parameters.Add("@P8", SqlDbType.SmallInt).Value = 1;
				sqlCommand.Parameters.Add("@P9", SqlDbType.Int).Value = 0;
				sqlCommand.Parameters.Add("@P10", SqlDbType.SmallInt).Value = 0;
				sqlCommand.Parameters.Add("@P11", SqlDbType.SmallInt).Value = 0;
			}
			else
			{
				sqlCommand.CommandText = "UPDATE LG_" + FormMenu.SirketNo + "_UNITBARCODE SET BARCODE=@P1 WHERE LOGICALREF=@P2 ";
				sqlCommand.Parameters.Add("@P1", SqlDbType.VarChar).Value = barkod;
				sqlCommand.Parameters.Add("@P2", SqlDbType.Int).Value = logref;
			}
			Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne(sqlCommand, true);
		}

		/// <summary>
		/// Writes the weight to the line-1 unit row found by Listele; a ref of 0 skips the write.
		/// </summary>
		private void KgNetGuncelle(int logref, double kg)
		{
			if (logref != 0)
			{
				SqlCommand sqlCommand = new SqlCommand();
				sqlCommand.CommandText = "UPDATE LG_" + FormMenu.SirketNo + "_ITMUNITA SET WEIGHT=@P1 WHERE LOGICALREF=@P2 ";
				sqlCommand.Parameters.Add("@P1", SqlDbType.Float).Value = kg;
				sqlCommand.Parameters.Add("@P2", SqlDbType.Int).Value = logref;
				Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne(sqlCommand, true);
			}
		}

		private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
		{
		}

		/// <summary>
		/// Writes code (1), name (2), class code (13), payment code (15) and special codes (16, 17)
		/// as soon as editing of that cell ends; price, barcode and weight columns are left for the
		/// save button.
		/// </summary>
		private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex == 1)
			{
				int logref = 0;
				try
				{
					// If the hidden item ref cannot be parsed it stays 0, and the update helper
					// then does nothing.
					logref = Convert.ToInt32(this.dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString());
				}
				catch (Exception)
				{
				}
				string malzemekodu = this.dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString();
				this.MalzemeKoduGuncelle(logref, malzemekodu);
			}
			if (e.ColumnIndex == 2)
			{
				int logref2 = 0;
				try
				{
					logref2 = Convert.ToInt32(this.dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString());
				}
				catch (Exception)
				{
				}
				string malzemekodu2 = this.dataGridView1.Rows[e.RowIndex].Cells[2].Value.ToString();
				this.MalzemeAdiGuncelle(logref2, malzemekodu2);
			}
			if (e.ColumnIndex == 15)
			{
				int logref3 = 0;
				try
				{
					logref3 = Convert.ToInt32(this.dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString());
				}
				catch (Exception)
				{
				}
				string odemekodu = this.dataGridView1.Rows[e.RowIndex].Cells[15].Value.ToString();
				this.MalzemeOdemeKoduGuncelle(logref3, odemekodu);
			}
			if (e.ColumnIndex == 13)
			{
				int logref4 = 0;
				try
				{
					logref4 = Convert.ToInt32(this.dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString());
				}
				catch (Exception)
				{
				}
				string sinifkodu = this.dataGridView1.Rows[e.RowIndex].Cells[13].Value.ToString();
				this.MalzemeSinifKoduGuncelle(logref4, sinifkodu);
			}
			if (e.ColumnIndex == 16)
			{
				int logref5 = 0;
				try
				{
					logref5 = Convert.ToInt32(this.dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString());
				}
				catch (Exception)
				{
				}
				string ozelkod = this.dataGridView1.Rows[e.RowIndex].Cells[16].Value.ToString();
				this.MalzemeOzelKodGuncelle(logref5, ozelkod);
			}
			if (e.ColumnIndex == 17)
			{
				int logref6 = 0;
				try
				{
					logref6 = Convert.ToInt32(this.dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString());
				}
				catch (Exception)
				{
				}
				string ozelkod2 = this.dataGridView1.Rows[e.RowIndex].Cells[17].Value.ToString();
				this.MalzemeOzelKod2Guncelle(logref6, ozelkod2);
			}
		}

		/// <summary>
		/// Creates a class-tree card from the two text boxes through a LobjectYeni connection made
		/// with the FormMenu company, period, SQL and program credentials.
		/// </summary>
		private void simpleButtonSinifAgaciEkle_Click(object sender, EventArgs e)
		{
			// The mytype_logo company, period and SQL connection are set before LobjectYeni
			// connects.
			mytype_logo.Sirketno = FormMenu.SirketNo;
			mytype_logo.Donemno = FormMenu.BolumNo;
			mytype_logo.sqlbaglantiayarla(FormMenu.TicariSqlName, FormMenu.TicariSqlUserName, FormMenu.TicariSqlUserPass, FormMenu.TicariSqlDatabaseName);
			LobjectYeni lobjectYeni = new LobjectYeni();
			lobjectYeni.Baglan(FormMenu.TicariProgramKullanici, FormMenu.TicariProgramSifre, Convert.ToInt32(FormMenu.SirketNo), Convert.ToInt32(FormMenu.BolumNo), true, false);
			// On a failed connection the method returns with the text boxes left filled so the
			// entry can be retried.
			if (!lobjectYeni.Baglandi)
			{
				return;
			}
			// The boxes are cleared and the connection closed after the card is added; the grid is
			// not reloaded, so the new card appears only on the next Listele.
			lobjectYeni.MalzemeEkleme(20, this.textEditSinifAgaciKodu.Text, this.textEditSinifAgaciAdi.Text, "", 8.0, "0", "05", true);
			this.textEditSinifAgaciAdi.Text = "";
			this.textEditSinifAgaciKodu.Text = "";
			lobjectYeni.BaglantiKes();
		}

		/// <summary>
		/// Leaving the search box reruns Listele with all current filters, not only the search
		/// text.
		/// </summary>
		private void textEditArama_Leave(object sender, EventArgs e)
		{
			this.Listele();
		}

		private void FormMalzemeHizliKayitGuncelleme_Load(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout; the AddRange call fixes the grid column indexes, the item, price,
		/// barcode and weight refs are hidden, and the VAT checkbox columns are read-only with "1"
		/// and "0" as their true and false values.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.textEditArama = new DevExpress.XtraEditors.TextEdit();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.textEditSinifAgaciAdi = new DevExpress.XtraEditors.TextEdit();
			this.textEditSinifAgaciKodu = new DevExpress.XtraEditors.TextEdit();
			this.simpleButtonKaydet = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonSinifAgaciEkle = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonListele = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.textEditMalzemeOzelKodBit = new DevExpress.XtraEditors.TextEdit();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.textEditMalzemeOzelKodBas = new DevExpress.XtraEditors.TextEdit();
			this.textEditMalzemeKodBit = new DevExpress.XtraEditors.TextEdit();
			this.textEditMalzemeKodBas = new DevExpress.XtraEditors.TextEdit();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column9 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)this.splitContainerControl1).BeginInit();
			this.splitContainerControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.groupControl1).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.textEditArama.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.textEditSinifAgaciAdi.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.textEditSinifAgaciKodu.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.textEditMalzemeOzelKodBit.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.textEditMalzemeOzelKodBas.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.textEditMalzemeKodBit.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.textEditMalzemeKodBas.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.dataGridView1).BeginInit();
			base.SuspendLayout();
			this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl1.Horizontal = false;
			this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
			this.splitContainerControl1.Name = "splitContainerControl1";
			this.splitContainerControl1.Panel1.Controls.Add(this.groupControl1);
			this.splitContainerControl1.Panel1.Text = "Panel1";
			this.splitContainerControl1.Panel2.Controls.Add(this.dataGridView1);
			this.splitContainerControl1.Panel2.Text = "Panel2";
			this.splitContainerControl1.Size = new System.Drawing.Size(1093, 684);
			this.splitContainerControl1.SplitterPosition = 133;
			this.splitContainerControl1.TabIndex = 0;
			this.splitContainerControl1.Text = "splitContainerControl1";
			this.groupControl1.Controls.Add(this.textEditArama);
			this.groupControl1.Controls.Add(this.labelControl4);
			this.groupControl1.Controls.Add(this.labelControl3);
			this.groupControl1.Controls.Add(this.textEditSinifAgaciAdi);
			this.groupControl1.Controls.Add(this.textEditSinifAgaciKodu);
			this.groupControl1.Controls.Add(this.simpleButtonKaydet);
			this.groupControl1.Controls.Add(this.simpleButtonSinifAgaciEkle);
			this.groupControl1.Controls.Add(this.simpleButtonListele);
			this.groupControl1.Controls.Add(this.labelControl2);
			this.groupControl1.Controls.Add(this.textEditMalzemeOzelKodBit);
			this.groupControl1.Controls.Add(this.labelControl5);
			this.groupControl1.Controls.Add(this.labelControl1);
			this.groupControl1.Controls.Add(this.textEditMalzemeOzelKodBas);
			this.groupControl1.Controls.Add(this.textEditMalzemeKodBit);
			this.groupControl1.Controls.Add(this.textEditMalzemeKodBas);
			this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupControl1.Location = new System.Drawing.Point(0, 0);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(1093, 133);
			this.groupControl1.TabIndex = 0;
			this.textEditArama.Location = new System.Drawing.Point(128, 104);
			this.textEditArama.Name = "textEditArama";
			this.textEditArama.Size = new System.Drawing.Size(100, 20);
			this.textEditArama.TabIndex = 17;
			this.textEditArama.Leave += new System.EventHandler(textEditArama_Leave);
			this.labelControl4.Location = new System.Drawing.Point(844, 63);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(15, 13);
			this.labelControl4.TabIndex = 16;
			this.labelControl4.Text = "Adi";
			this.labelControl3.Location = new System.Drawing.Point(844, 37);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(24, 13);
			this.labelControl3.TabIndex = 16;
			this.labelControl3.Text = "Kodu";
			this.textEditSinifAgaciAdi.Location = new System.Drawing.Point(885, 60);
			this.textEditSinifAgaciAdi.Name = "textEditSinifAgaciAdi";
			this.textEditSinifAgaciAdi.Size = new System.Drawing.Size(100, 20);
			this.textEditSinifAgaciAdi.TabIndex = 8;
			this.textEditSinifAgaciKodu.Location = new System.Drawing.Point(885, 34);
			this.textEditSinifAgaciKodu.Name = "textEditSinifAgaciKodu";
			this.textEditSinifAgaciKodu.Size = new System.Drawing.Size(100, 20);
			this.textEditSinifAgaciKodu.TabIndex = 7;
			this.simpleButtonKaydet.Location = new System.Drawing.Point(344, 60);
			this.simpleButtonKaydet.Name = "simpleButtonKaydet";
			this.simpleButtonKaydet.Size = new System.Drawing.Size(131, 34);
			this.simpleButtonKaydet.TabIndex = 6;
			this.simpleButtonKaydet.Text = "Fiyat,Barkod,Ağırlık \r\nDeğişiklikleri Kaydet";
			this.simpleButtonKaydet.Click += new System.EventHandler(simpleButtonKaydet_Click);
			this.simpleButtonSinifAgaciEkle.Location = new System.Drawing.Point(885, 86);
			this.simpleButtonSinifAgaciEkle.Name = "simpleButtonSinifAgaciEkle";
			this.simpleButtonSinifAgaciEkle.Size = new System.Drawing.Size(100, 34);
			this.simpleButtonSinifAgaciEkle.TabIndex = 9;
			this.simpleButtonSinifAgaciEkle.Text = "Sınıf Ağacı\r\nEkle";
			this.simpleButtonSinifAgaciEkle.Click += new System.EventHandler(simpleButtonSinifAgaciEkle_Click);
			this.simpleButtonListele.Location = new System.Drawing.Point(251, 60);
			this.simpleButtonListele.Name = "simpleButtonListele";
			this.simpleButtonListele.Size = new System.Drawing.Size(72, 34);
			this.simpleButtonListele.TabIndex = 5;
			this.simpleButtonListele.Text = "Listele";
			this.simpleButtonListele.Click += new System.EventHandler(simpleButtonListele_Click);
			this.labelControl2.Location = new System.Drawing.Point(26, 60);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(118, 13);
			this.labelControl2.TabIndex = 7;
			this.labelControl2.Text = "Malzeme Özel Kod Aralığı";
			this.textEditMalzemeOzelKodBit.Location = new System.Drawing.Point(128, 74);
			this.textEditMalzemeOzelKodBit.Name = "textEditMalzemeOzelKodBit";
			this.textEditMalzemeOzelKodBit.Size = new System.Drawing.Size(100, 20);
			this.textEditMalzemeOzelKodBit.TabIndex = 4;
			this.labelControl5.Location = new System.Drawing.Point(26, 107);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(31, 13);
			this.labelControl5.TabIndex = 0;
			this.labelControl5.Text = "Arama";
			this.labelControl1.Location = new System.Drawing.Point(26, 20);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(94, 13);
			this.labelControl1.TabIndex = 0;
			this.labelControl1.Text = "Malzeme Kod Aralığı";
			this.textEditMalzemeOzelKodBas.Location = new System.Drawing.Point(22, 74);
			this.textEditMalzemeOzelKodBas.Name = "textEditMalzemeOzelKodBas";
			this.textEditMalzemeOzelKodBas.Size = new System.Drawing.Size(100, 20);
			this.textEditMalzemeOzelKodBas.TabIndex = 3;
			this.textEditMalzemeKodBit.Location = new System.Drawing.Point(128, 34);
			this.textEditMalzemeKodBit.Name = "textEditMalzemeKodBit";
			this.textEditMalzemeKodBit.Size = new System.Drawing.Size(100, 20);
			this.textEditMalzemeKodBit.TabIndex = 2;
			this.textEditMalzemeKodBas.Location = new System.Drawing.Point(22, 34);
			this.textEditMalzemeKodBas.Name = "textEditMalzemeKodBas";
			this.textEditMalzemeKodBas.Size = new System.Drawing.Size(100, 20);
			this.textEditMalzemeKodBas.TabIndex = 1;
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToResizeRows = false;
			this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(this.Column1, this.Column2, this.Column3, this.Column4, this.Column8, this.Column6, this.Column5, this.Column9, this.Column7, this.Column10, this.Column12, this.Column11, this.Column13, this.Column14, this.Column15, this.Column16, this.Column17, this.Column18);
			this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView1.Location = new System.Drawing.Point(0, 0);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.Size = new System.Drawing.Size(1093, 546);
			this.dataGridView1.TabIndex = 1;
			this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(dataGridView1_CellEndEdit);
			this.dataGridView1.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(dataGridView1_CellLeave);
			this.Column1.HeaderText = "Logicalref";
			this.Column1.Name = "Column1";
			this.Column1.ReadOnly = true;
			this.Column1.Visible = false;
			this.Column2.HeaderText = "Malzeme Kodu";
			this.Column2.Name = "Column2";
			this.Column3.HeaderText = "Malzeme Adı";
			this.Column3.Name = "Column3";
			this.Column3.Width = 250;
			dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
			dataGridViewCellStyle.Format = "N3";
			this.Column4.DefaultCellStyle = dataGridViewCellStyle;
			this.Column4.HeaderText = "Alış Fiyatı";
			this.Column4.Name = "Column4";
			this.Column8.FalseValue = "0";
			this.Column8.FillWeight = 75f;
			this.Column8.HeaderText = "Alış Kdv Dahil";
			this.Column8.Name = "Column8";
			this.Column8.ReadOnly = true;
			this.Column8.TrueValue = "1";
			this.Column8.Width = 75;
			this.Column6.HeaderText = "Alış Logicalref";
			this.Column6.Name = "Column6";
			this.Column6.ReadOnly = true;
			this.Column6.Visible = false;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
			dataGridViewCellStyle2.Format = "N3";
			this.Column5.DefaultCellStyle = dataGridViewCellStyle2;
			this.Column5.HeaderText = "Satış Fiyatı";
			this.Column5.Name = "Column5";
			this.Column9.FalseValue = "0";
			this.Column9.FillWeight = 75f;
			this.Column9.HeaderText = "Satış Kdv Dahil";
			this.Column9.Name = "Column9";
			this.Column9.ReadOnly = true;
			this.Column9.TrueValue = "1";
			this.Column9.Width = 75;
			this.Column7.HeaderText = "Satış Logicalref";
			this.Column7.Name = "Column7";
			this.Column7.ReadOnly = true;
			this.Column7.Visible = false;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			this.Column10.DefaultCellStyle = dataGridViewCellStyle3;
			this.Column10.HeaderText = "Barkod";
			this.Column10.Name = "Column10";
			this.Column12.HeaderText = "BarcodeRef";
			this.Column12.Name = "Column12";
			this.Column12.Visible = false;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
			this.Column11.DefaultCellStyle = dataGridViewCellStyle4;
			this.Column11.HeaderText = "Ağırlık";
			this.Column11.Name = "Column11";
			this.Column13.HeaderText = "Ağırlık Logicalref";
			this.Column13.Name = "Column13";
			this.Column13.Visible = false;
			dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
			this.Column14.DefaultCellStyle = dataGridViewCellStyle5;
			this.Column14.HeaderText = "Sınıf Kart Kodu";
			this.Column14.Name = "Column14";
			this.Column15.HeaderText = "CardType";
			this.Column15.Name = "Column15";
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
			this.Column16.DefaultCellStyle = dataGridViewCellStyle6;
			this.Column16.HeaderText = "Ödeme Kodu";
			this.Column16.Name = "Column16";
			this.Column17.HeaderText = "Özel Kod 1";
			this.Column17.Name = "Column17";
			this.Column18.HeaderText = "Özel Kod 2";
			this.Column18.Name = "Column18";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(1093, 684);
			base.Controls.Add(this.splitContainerControl1);
			base.Name = "FormMalzemeHizliKayitGuncelleme";
			this.Text = "Malzeme Hızlı Kayıt Güncelleme";
			base.Load += new System.EventHandler(FormMalzemeHizliKayitGuncelleme_Load);
			((System.ComponentModel.ISupportInitialize)this.splitContainerControl1).EndInit();
			this.splitContainerControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.groupControl1).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.textEditArama.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.textEditSinifAgaciAdi.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.textEditSinifAgaciKodu.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.textEditMalzemeOzelKodBit.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.textEditMalzemeOzelKodBas.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.textEditMalzemeKodBit.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.textEditMalzemeKodBas.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.dataGridView1).EndInit();
			base.ResumeLayout(false);
		}
	}
}
