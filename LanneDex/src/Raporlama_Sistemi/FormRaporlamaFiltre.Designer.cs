using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;

namespace LanneDex.Raporlama_Sistemi
{
    partial class FormRaporlamaFiltre
    {
        private System.ComponentModel.IContainer components = null;
        private VGridControl vGridControl1;
        private MultiEditorRow rowMalzemeKodAraligi, rowCariHesap, rowPlasiyerKodAraligi, rowTarihAraligi;
        private EditorRow rowMalzemeOzelKodu, rowMalzemeOzelkod2, rowMalzemeOzelKod3, rowMalzemeOzelKod4, rowMalzemeOzelKod5, rowMalzemeGrubu,
            rowMalzemeDurumu, rowAmbarlar, rowFaturaTuru, rowTicariIslemGrubu, rowTekTarih, rowBirOncekiYilSirketi, rowEkSatisFiyatiGrupKodu, rowEkSatisFiyatiGrupKodu2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRaporla;

        public FormRaporlamaFiltre()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        static MultiEditorRow AralikSatiri(string baslik, RepositoryItem editor)
        {
            MultiEditorRow satir = new MultiEditorRow();
            satir.PropertiesCollection.Add(new MultiEditorRowProperties { Caption = baslik + " Başlangıç", RowEdit = editor });
            satir.PropertiesCollection.Add(new MultiEditorRowProperties { Caption = "Bitiş", RowEdit = editor });
            return satir;
        }

        static EditorRow Satir(string baslik, RepositoryItem editor = null, object deger = null)
        {
            EditorRow satir = new EditorRow();
            satir.Properties.Caption = baslik;
            satir.Properties.RowEdit = editor;
            satir.Properties.Value = deger;
            return satir;
        }

        private void InitializeComponent()
        {
            RepositoryItemDateEdit tarihEditor = new RepositoryItemDateEdit();
            vGridControl1 = new VGridControl { Dock = DockStyle.Fill };
            rowMalzemeKodAraligi = AralikSatiri("Malzeme Kodu", null);
            rowCariHesap = AralikSatiri("Cari Hesap Kodu", null);
            rowPlasiyerKodAraligi = AralikSatiri("Satış Elemanı Kodu", null);
            rowTarihAraligi = AralikSatiri("Tarih", tarihEditor);
            rowTarihAraligi.PropertiesCollection[0].Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            rowTarihAraligi.PropertiesCollection[1].Value = DateTime.Today;
            rowMalzemeOzelKodu = Satir("Malzeme Özel Kodu");
            rowMalzemeOzelkod2 = Satir("Malzeme Özel Kodu 2");
            rowMalzemeOzelKod3 = Satir("Malzeme Özel Kodu 3");
            rowMalzemeOzelKod4 = Satir("Malzeme Özel Kodu 4");
            rowMalzemeOzelKod5 = Satir("Malzeme Özel Kodu 5");
            rowMalzemeGrubu = Satir("Malzeme Grup Kodu");
            rowMalzemeDurumu = Satir("Malzeme Durumu", new RepositoryItemCheckedComboBoxEdit());
            rowAmbarlar = Satir("Ambarlar", new RepositoryItemCheckedComboBoxEdit());
            rowFaturaTuru = Satir("Fatura Türü", new RepositoryItemCheckedComboBoxEdit());
            rowTicariIslemGrubu = Satir("Ticari İşlem Grubu", new RepositoryItemCheckedComboBoxEdit());
            rowTekTarih = Satir("Tarih", tarihEditor, DateTime.Today);
            rowBirOncekiYilSirketi = Satir("Bir Önceki Yıl Şirketi (Firma-Dönem)");
            rowEkSatisFiyatiGrupKodu = Satir("Ek Satış Fiyatı Grup Kodu");
            rowEkSatisFiyatiGrupKodu2 = Satir("Ek Satış Fiyatı Grup Kodu 2");
            vGridControl1.Rows.AddRange(new BaseRow[] { rowMalzemeKodAraligi, rowMalzemeOzelKodu, rowMalzemeOzelkod2, rowMalzemeOzelKod3, rowMalzemeOzelKod4, rowMalzemeOzelKod5,
                rowMalzemeGrubu, rowMalzemeDurumu, rowAmbarlar, rowCariHesap, rowPlasiyerKodAraligi, rowTarihAraligi, rowTekTarih, rowFaturaTuru, rowTicariIslemGrubu,
                rowBirOncekiYilSirketi, rowEkSatisFiyatiGrupKodu, rowEkSatisFiyatiGrupKodu2 });
            vGridControl1.EndInit();
            simpleButtonRaporla = new DevExpress.XtraEditors.SimpleButton { Text = "Raporla", Dock = DockStyle.Bottom, Height = 32 };
            simpleButtonRaporla.Click += simpleButtonRaporla_Click;
            ClientSize = new System.Drawing.Size(520, 560);
            Controls.Add(vGridControl1);
            Controls.Add(simpleButtonRaporla);
            Text = "Rapor Filtresi";
            Load += FormRaporlamaFiltre_Load;
        }
    }
}
