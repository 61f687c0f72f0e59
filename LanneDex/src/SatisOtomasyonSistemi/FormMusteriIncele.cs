/*
 * Shows one customer's card from the commercial program's table and that customer's orders from
 * the automation database, both filtered by carikodu. A caller can set carikodu before the form is
 * shown, since Load runs listele. Otherwise the code typed in the top box is trimmed into
 * carikodu, and listele runs again on Göster or Enter. Each listele call refreshes the title, the
 * box and both grids, and Tablo binds carikodu as @P1 for either query.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Kutuphanem;

namespace LanneDex.SatisOtomasyonSistemi
{
    /// <summary>
    /// Müşteri Bilgi Ekranı: carikodu verilen müşterinin ticari programdaki kartı (Logo CLCARD, Netsis TBLCASABIT) ve
    /// plasiyerlerden gelen siparişleri; menüden kodsuz açılınca kod üstteki kutuya girilip "Göster" ile gösterilir.
    /// </summary>
    public class FormMusteriIncele : Form
    {
        public string carikodu = "";
        public string subekodu = "";
        readonly DataGridView dataGridViewKart = new DataGridView { Name = "dataGridViewKart", Dock = DockStyle.Top, Height = 120, ReadOnly = true, AllowUserToAddRows = false };
        readonly DataGridView dataGridViewSiparisler = new DataGridView { Name = "dataGridViewSiparisler", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
        readonly TextBox textBoxCariKodu = new TextBox { Name = "textBoxCariKodu" };
        readonly Button buttonGoster = new Button { Name = "buttonGoster", Text = "Göster", AutoSize = true };

        public FormMusteriIncele()
        {
            Text = "Müşteri Bilgi Ekranı";
            Size = new System.Drawing.Size(900, 550);
            // The fill grid is added first and the panel last, so the panel docks topmost, the
            // card grid sits below it and the orders grid takes the rest.
            Controls.Add(dataGridViewSiparisler);
            Controls.Add(dataGridViewKart);
            FlowLayoutPanel ust = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            ust.Controls.AddRange(new Control[] { new Label { Text = "Cari Kodu", AutoSize = true }, textBoxCariKodu, buttonGoster });
            Controls.Add(ust);
            // Pressing Enter in the code box runs the same handler as Göster.
            AcceptButton = buttonGoster;
            buttonGoster.Click += (s, e) => { carikodu = textBoxCariKodu.Text.Trim(); listele(); };
            Load += (s, e) => listele();
        }

        public void listele()
        {
            Text = "Müşteri Bilgi Ekranı - " + carikodu;
            textBoxCariKodu.Text = carikodu;
            // A TicariProgramTuru of 3 selects TBLCASABIT keyed by CARI_KOD. Any other value uses
            // the company's CLCARD keyed by CODE; for example, SirketNo 001 gives LG_001_CLCARD.
            string kart = FormMenu.TicariProgramTuru == 3 ? "SELECT * FROM TBLCASABIT WHERE CARI_KOD=@P1"
                : "SELECT * FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE=@P1";
            dataGridViewKart.DataSource = Tablo(kart);
            dataGridViewSiparisler.DataSource = Tablo("SELECT ID,TARIH,FISNO,STKOD,NET,KDV,GENELTOP,ACIKLAMA,DURUMU,NETSISFISNO FROM " + FormMenu.SqlDatabaseName +
                ".DBO.ST_TABLO_SIPARISFIS WHERE CARIKOD=@P1 ORDER BY TARIH DESC");
        }

        DataTable Tablo(string sorgu)
        {
            SqlCommand komut = new SqlCommand(sorgu);
            // A null carikodu is sent as an empty string, so @P1 is never null.
            komut.Parameters.Add("@P1", SqlDbType.VarChar).Value = carikodu ?? "";
            return Datatable_islem.data_tablo_doldur_sql_d_source_met(komut);
        }
    }
}
