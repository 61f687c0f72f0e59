using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

namespace LanneDex.SatisOtomasyonSistemi
{
    partial class FormGelenSiparisler
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DuzTasarim.Olustur(this);
            Text = "Gelen Siparişler";
            Name = "FormGelenSiparisler";
            Size = new System.Drawing.Size(1200, 750);
            // Sol: işlem menüsü; sağ üst: siparişler, alt: kalemler ve aktarım günlüğü.
            splitContainerControl1.Dock = splitContainerControl2.Dock = splitContainerControl3.Dock = DockStyle.Fill;
            splitContainerControl2.Horizontal = false;
            splitContainerControl2.SplitterPosition = 400;
            splitContainerControl3.SplitterPosition = 650;
            navBarControl1.Dock = gridControlSiparisler.Dock = gridControlKalemler.Dock = listBoxControl1.Dock = DockStyle.Fill;
            splitContainerControl1.Panel1.Controls.Add(navBarControl1);
            splitContainerControl1.Panel2.Controls.Add(splitContainerControl2);
            splitContainerControl2.Panel1.Controls.Add(gridControlSiparisler);
            foreach (Control c in new Control[] { labelControl1, dateEditTarihbas, labelControl2, dateEditTarihBit, checkEditaktarilmayanlarilistele, checkEditIptalleridelistele,
                labelControl3, comboBoxEditKalemSiralama, labelControl5, textEditOzelKod, checkEditOdemeSekliAciklamadaYaz, checkBoxTahsilatlarOzelTarihAktarilsin, labelControl4, dateEditOzelTarih })
                c.AutoSize = c is Label || c is CheckBox || c is DevExpress.XtraEditors.CheckEdit;
            FlowLayoutPanel filtre = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            filtre.Controls.AddRange(new Control[] { labelControl1, dateEditTarihbas, labelControl2, dateEditTarihBit, checkEditaktarilmayanlarilistele, checkEditIptalleridelistele,
                labelControl3, comboBoxEditKalemSiralama, labelControl5, textEditOzelKod, checkEditOdemeSekliAciklamadaYaz, checkBoxTahsilatlarOzelTarihAktarilsin, labelControl4, dateEditOzelTarih });
            splitContainerControl2.Panel1.Controls.Add(filtre);
            splitContainerControl2.Panel2.Controls.Add(splitContainerControl3);
            splitContainerControl3.Panel1.Controls.Add(gridControlKalemler);
            FlowLayoutPanel kalem = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            kalem.Controls.AddRange(new Control[] { simpleButtonKalemKodDegistir, simpleButtonKalemsil, simpleButtonKalemExcel, simpleButtonKalemYaz });
            splitContainerControl3.Panel1.Controls.Add(kalem);
            groupControl1.Dock = DockStyle.Fill;
            progressBarControl1.Dock = DockStyle.Top;
            groupControl1.Controls.Add(listBoxControl1);
            groupControl1.Controls.Add(progressBarControl1);
            splitContainerControl3.Panel2.Controls.Add(groupControl1);
            Controls.Add(splitContainerControl1);
            labelControl1.Text = "Başlangıç"; labelControl2.Text = "Bitiş"; labelControl3.Text = "Kalem Sıralama"; labelControl4.Text = "Özel Tarih"; labelControl5.Text = "Özel Kod";
            checkEditaktarilmayanlarilistele.Text = "Aktarılmayanları Listele"; checkEditIptalleridelistele.Text = "İptalleri de Listele";
            checkEditOdemeSekliAciklamadaYaz.Text = "Ödeme Şeklini Açıklamaya Yaz"; checkBoxTahsilatlarOzelTarihAktarilsin.Text = "Özel Tarihle Aktarılsın";
            checkEditaktarilmayanlarilistele.Checked = true;
            dateEditOzelTarih.Enabled = false;
            comboBoxEditKalemSiralama.Properties.Items.AddRange(new object[] { "Kayıt Sırası", "Malzeme Kodu", "Malzeme Adı" });
            comboBoxEditKalemSiralama.SelectedIndex = 0;
            groupControl1.Text = "Aktarım Sonuçları";
            // Logo muhasebe kodları açılır paneli.
            popupContainerControl1.Size = new System.Drawing.Size(320, 150);
            popupContainerControl1.Location = new System.Drawing.Point(300, 150);
            TableLayoutPanel muh = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            labelControl6.Text = "Kod 1"; labelControl7.Text = "Kod 8"; labelControl8.Text = "Kod 18";
            muh.Controls.AddRange(new Control[] { labelControl6, textEditLogoMuhasebeKodu1, labelControl7, textEditLogoMuhasebeKodu8, labelControl8, textEditLogoMuhasebeKodu18, simpleButtonKaydet, simpleButtonKapat });
            popupContainerControl1.Controls.Add(muh);
            Controls.Add(popupContainerControl1);
            popupContainerControl1.BringToFront();
            // Gezinti menüsü.
            navBarGroup1.Caption = "Aktarım"; navBarGroup2.Caption = "Sipariş"; navBarGroup3.Caption = "Çıktı";
            navBarControl1.Groups.AddRange(new[] { navBarGroup1, navBarGroup2, navBarGroup3 });
            navBarItemAktar.Caption = "Aktar"; navBarItemSecilerekAktar.Caption = "Seçilenleri Aktar"; navBarItemLogoMuhasebeKodu.Caption = "Logo Muhasebe Kodları";
            navBarItemYenile.Caption = "Yenile"; navBarItem7.Caption = "İptal Et"; navBarItemIptaldenGeriAl.Caption = "İptalden Geri Al"; navBarItemTumunuSec.Caption = "Tümünü Seç";
            navBarItemTemizle.Caption = "Seçimi Temizle"; navBarItemCariIncele.Caption = "Cari Hesap İncele"; navBarItemCariKilitAc.Caption = "Cari Kilidi Aç";
            navBarItem9.Caption = "Excel'e Kaydet"; navBarItem10.Caption = "Pdf Kaydet"; navBarItem11.Caption = "Yazdır"; navBarItem1.Visible = false;
            foreach (var i in new[] { navBarItemAktar, navBarItemSecilerekAktar, navBarItemLogoMuhasebeKodu }) navBarGroup1.ItemLinks.Add(i);
            foreach (var i in new[] { navBarItemYenile, navBarItem7, navBarItemIptaldenGeriAl, navBarItemTumunuSec, navBarItemTemizle, navBarItemCariIncele, navBarItemCariKilitAc }) navBarGroup2.ItemLinks.Add(i);
            foreach (var i in new[] { navBarItem9, navBarItem10, navBarItem11 }) navBarGroup3.ItemLinks.Add(i);
            navBarGroup1.Expanded = navBarGroup2.Expanded = navBarGroup3.Expanded = true;
            // Sağ tık menüsü.
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { aktarToolStripMenuItem, topluAktarToolStripMenuItem, yenileToolStripMenuItem, iptalEtToolStripMenuItem, iptaldenGeriAlToolStripMenuItem,
                toolStripSeparator1, tümünüSeçToolStripMenuItem, seçimiTemizleToolStripMenuItem, toolStripSeparator3, cariHesapİnceleToolStripMenuItem, cariKilidiAçToolStripMenuItem, toolStripSeparator2,
                exceleKaydetToolStripMenuItem, pdfKaydetToolStripMenuItem, yazdırToolStripMenuItem, toolStripSeparator4, görünümüÖndeğereDöndürToolStripMenuItem });
            aktarToolStripMenuItem.Text = "Aktar"; topluAktarToolStripMenuItem.Text = "Seçilenleri Aktar"; iptalEtToolStripMenuItem.Text = "İptal Et"; iptaldenGeriAlToolStripMenuItem.Text = "İptalden Geri Al";
            tümünüSeçToolStripMenuItem.Text = "Tümünü Seç"; seçimiTemizleToolStripMenuItem.Text = "Seçimi Temizle"; cariHesapİnceleToolStripMenuItem.Text = "Cari Hesap İncele"; cariKilidiAçToolStripMenuItem.Text = "Cari Kilidi Aç";
            exceleKaydetToolStripMenuItem.Text = "Excel'e Kaydet"; pdfKaydetToolStripMenuItem.Text = "Pdf Kaydet"; yazdırToolStripMenuItem.Text = "Yazdır"; görünümüÖndeğereDöndürToolStripMenuItem.Text = "Görünümü Öndeğere Döndür";
            gridControlSiparisler.ContextMenuStrip = contextMenuStrip1;
            // Gridler: siparişlerde seçim sütunu ve listele()'nin sütunları, kalemler veriden kurulur.
            gridControlSiparisler.MainView = gridViewSiparisler;
            gridControlKalemler.MainView = gridViewKalemler;
            repositoryItemCheckEdit1.ValueChecked = 1; repositoryItemCheckEdit1.ValueUnchecked = 0;
            gridControlSiparisler.RepositoryItems.Add(repositoryItemCheckEdit1);
            GridColumn[] sutunlar = { gridColumn1, gridColumn2, gridColumn3, gridColumn4, gridColumn5, gridColumn8, gridColumn9, gridColumn10, gridColumn11, gridColumnnET, gridColumnKdv,
                gridColumnGenel, gridColumn12, gridColumn14, gridColumn15, gridColumn16, gridColumn17, gridColumn18, gridColumn19, gridColumn20 };
            string[] alanlar = { "Aktarilacak", "Id", "Tarih", "FisNo", "Plasiyer", "CariKod", "CariAdi", "TeslimCari", "Brut", "Net", "Kdv",
                "GenelToplam", "Aciklama", "OdemeTuru", "GenIsk1", "GenIsk2", "Durumu", "AktarimDurumu", "AktarilanFisNo", "AktarimZamani" };
            for (int i = 0; i < sutunlar.Length; i++) { sutunlar[i].FieldName = alanlar[i]; sutunlar[i].Visible = true; sutunlar[i].OptionsColumn.AllowEdit = i == 0; }
            gridColumn1.ColumnEdit = repositoryItemCheckEdit1;
            gridViewSiparisler.Columns.AddRange(sutunlar);
            gridViewSiparisler.OptionsBehavior.Editable = true;
            gridViewKalemler.OptionsBehavior.Editable = false;
            // Olaylar.
            Load += FormGelenSiparisler_Load;
            FormClosing += FormGelenSiparisler_FormClosing;
            gridViewSiparisler.FocusedRowChanged += gridViewSiparisler_FocusedRowChanged;
            gridViewSiparisler.RowStyle += gridViewSiparisler_RowStyle;
            navBarItemAktar.LinkClicked += (s, e) => aktarToolStripMenuItem.PerformClick();
            navBarItemYenile.LinkClicked += (s, e) => yenileToolStripMenuItem.PerformClick();
            navBarItemSecilerekAktar.LinkClicked += navBarItemSecilerekAktar_LinkClicked;
            navBarItem7.LinkClicked += navBarItem7_LinkClicked;
            navBarItemIptaldenGeriAl.LinkClicked += navBarItemIptaldenGeriAl_LinkClicked;
            navBarItemCariKilitAc.LinkClicked += navBarItemCariKilitAc_LinkClicked;
            navBarItemTumunuSec.LinkClicked += navBarItem5_LinkClicked;
            navBarItemTemizle.LinkClicked += navBarItemTemizle_LinkClicked;
            navBarItemCariIncele.LinkClicked += navBarItemCariIncele_LinkClicked;
            navBarItem9.LinkClicked += navBarItem9_LinkClicked;
            navBarItem10.LinkClicked += navBarItem10_LinkClicked;
            navBarItem11.LinkClicked += navBarItem11_LinkClicked;
            navBarItemLogoMuhasebeKodu.LinkClicked += navBarItemLogoMuhasebeKodu_LinkClicked;
            simpleButtonKalemKodDegistir.Click += simpleButtonKalemKodDegistir_Click;
            simpleButtonKalemsil.Click += simpleButtonKalemsil_Click;
            simpleButtonKalemExcel.Click += simpleButtonKalemExcel_Click;
            simpleButtonKalemYaz.Click += simpleButtonKalemYaz_Click;
            simpleButtonKaydet.Click += simpleButtonKaydet_Click;
            simpleButtonKapat.Click += simpleButtonKapat_Click;
            aktarToolStripMenuItem.Click += aktarToolStripMenuItem_Click;
            topluAktarToolStripMenuItem.Click += topluAktarToolStripMenuItem_Click;
            yenileToolStripMenuItem.Click += yenileToolStripMenuItem_Click;
            iptalEtToolStripMenuItem.Click += iptalEtToolStripMenuItem_Click;
            iptaldenGeriAlToolStripMenuItem.Click += iptaldenGeriAlToolStripMenuItem_Click;
            tümünüSeçToolStripMenuItem.Click += tümünüSeçToolStripMenuItem_Click;
            seçimiTemizleToolStripMenuItem.Click += seçimiTemizleToolStripMenuItem_Click;
            cariHesapİnceleToolStripMenuItem.Click += cariHesapİnceleToolStripMenuItem_Click;
            cariKilidiAçToolStripMenuItem.Click += cariKilidiAçToolStripMenuItem_Click;
            exceleKaydetToolStripMenuItem.Click += exceleKaydetToolStripMenuItem_Click;
            pdfKaydetToolStripMenuItem.Click += pdfKaydetToolStripMenuItem_Click;
            yazdırToolStripMenuItem.Click += yazdırToolStripMenuItem_Click;
            görünümüÖndeğereDöndürToolStripMenuItem.Click += görünümüÖndeğereDöndürToolStripMenuItem_Click;
            checkEditOdemeSekliAciklamadaYaz.CheckedChanged += checkEditOdemeSekliAciklamadaYaz_CheckedChanged;
            comboBoxEditKalemSiralama.SelectedIndexChanged += comboBoxEdit1_SelectedIndexChanged;
            checkBoxTahsilatlarOzelTarihAktarilsin.CheckedChanged += checkBoxTahsilatlarOzelTarihAktarilsin_CheckedChanged;
            textEditOzelKod.EditValueChanged += textEditOzelKod_EditValueChanged;
        }
    }
}
