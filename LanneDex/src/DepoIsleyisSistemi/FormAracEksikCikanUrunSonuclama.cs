/*
 * Shows one TBL_DEPO_URUNBORCLARI row chosen by gelenid and writes its ACIKLAMA and SONUC back.
 * Getir runs on Load and Kaydet runs on the button. Both build their SQL through Komut, which
 * fills in the table name and binds gelenid as @P1, so gelenid must be set before the form is
 * shown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Kutuphanem;

namespace LanneDex.DepoIsleyisSistemi
{
    /// <summary>Araçta eksik çıkan ürün kaydının sonuçlanması: açıklama ve sonuç yazılıp kaydedilir.</summary>
    public class FormAracEksikCikanUrunSonuclama : Form
    {
        public int gelenid;
        readonly TextBox textBoxAciklama = new TextBox { Name = "textBoxAciklama", Width = 400 };
        readonly TextBox textBoxSonuc = new TextBox { Name = "textBoxSonuc", Width = 400 };
        readonly Label labelBilgi = new Label { Name = "labelBilgi", AutoSize = true };

        public FormAracEksikCikanUrunSonuclama()
        {
            Text = "Araçta Eksik Çıkan Ürün Sonuçlama";
            Size = new System.Drawing.Size(480, 260);
            Button buttonKaydet = new Button { Name = "buttonKaydet", Text = "Kaydet" };
            buttonKaydet.Click += (s, e) => Kaydet();
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            panel.Controls.AddRange(new Control[] { labelBilgi, new Label { Text = "Açıklama", AutoSize = true }, textBoxAciklama, new Label { Text = "Sonuç", AutoSize = true }, textBoxSonuc, buttonKaydet });
            Controls.Add(panel);
            Load += (s, e) => Getir();
        }

        SqlCommand Komut(string sql)
        {
            // Every "TABLO" in the SQL text becomes the full table name in the configured
            // database, so the SQL passed in must not use that word for anything else.
            SqlCommand komut = new SqlCommand(sql.Replace("TABLO", FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_URUNBORCLARI"));
            komut.Parameters.Add("@P1", SqlDbType.Int).Value = gelenid;
            return komut;
        }

        void Getir()
        {
            DataTable tablo = Datatable_islem.data_tablo_doldur_sql_d_source_met(Komut("SELECT TARIH,ANAMIKTAR,BIRIMI,ACIKLAMA,SONUC FROM TABLO WHERE ID=@P1"));
            if (tablo.Rows.Count == 0) return;
            DataRow satir = tablo.Rows[0];
            labelBilgi.Text = "Kayıt " + gelenid + " - " + satir["TARIH"] + " - Miktar: " + satir["ANAMIKTAR"] + " " + satir["BIRIMI"];
            // A NULL column gives an empty string here, so a later save writes '' back rather than
            // NULL.
            textBoxAciklama.Text = satir["ACIKLAMA"].ToString();
            textBoxSonuc.Text = satir["SONUC"].ToString();
        }

        void Kaydet()
        {
            SqlCommand komut = Komut("UPDATE TABLO SET ACIKLAMA=@P2,SONUC=@P3 WHERE ID=@P1");
            komut.Parameters.Add("@P2", SqlDbType.VarChar).Value = textBoxAciklama.Text;
            komut.Parameters.Add("@P3", SqlDbType.VarChar).Value = textBoxSonuc.Text;
            // The form closes only when the helper returns true; otherwise it stays open with the
            // typed text so the save can be tried again.
            if (sqlsorgularım.sqlkomutcalistir_komut_nesne_islem_durumu(komut, true)) Close();
        }
    }
}
