using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using SeltaNo;

namespace LanneDex.DisTicaret
{
    // Plain designer of the new work order fragment: order picker, its lines, stage 5 machine choice.
    public partial class FormUretimIsEmriYeni
    {
        private System.ComponentModel.IContainer components = null;
        private GridLookUpEdit gridLookUpEditSiparisler;
        private GridControl gridControlSiparisDetaylari;
        private LabelControl labelMakineAdi5;
        private ComboBoxEdit comboBoxEditCiktiTuruAsama5;
        private SimpleButton simpleButtonMakineSec5;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem işEmirleriniYazdırToolStripMenuItem;
        private Makineler MakineAsama5;

        public FormUretimIsEmriYeni()
        {
            InitializeComponent();
            using (var db = new OtomasyonSistemleriEntities())
            {
                gridLookUpEditSiparisler.Properties.DataSource = db.UretimSiparisi.Select(s => new { s.Id, s.FisNo, s.CariAdi, s.Tarih }).ToList();
                gridLookUpEditSiparisler.Properties.ValueMember = "Id";
                gridLookUpEditSiparisler.Properties.DisplayMember = "FisNo";
                // The combo index is the output type id (see simpleButtonMakineSec5_Click), so index i holds type i.
                var turler = db.MakineCiktiTuru.ToList();
                for (int i = 0; i <= (turler.Count == 0 ? -1 : turler.Max(t => t.Id)); i++)
                    comboBoxEditCiktiTuruAsama5.Properties.Items.Add(turler.FirstOrDefault(t => t.Id == i)?.Aciklama ?? "");
            }
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            gridLookUpEditSiparisler = new GridLookUpEdit();
            gridControlSiparisDetaylari = new GridControl { MainView = new DevExpress.XtraGrid.Views.Grid.GridView() };
            labelMakineAdi5 = new LabelControl { Text = "Makine :" };
            comboBoxEditCiktiTuruAsama5 = new ComboBoxEdit();
            simpleButtonMakineSec5 = new SimpleButton { Text = "Makine Seç" };
            contextMenuStrip1 = new ContextMenuStrip(components);
            işEmirleriniYazdırToolStripMenuItem = new ToolStripMenuItem("İş Emirlerini Yazdır");
            simpleButtonMakineSec5.Click += simpleButtonMakineSec5_Click;
            gridLookUpEditSiparisler.EditValueChanged += gridLookUpEditSiparisler_EditValueChanged;
            işEmirleriniYazdırToolStripMenuItem.Click += işEmirleriniYazdırToolStripMenuItem_Click;
            Text = "Yeni İş Emri";
            ClientSize = new System.Drawing.Size(900, 550);
            Tasarim.Yerlestir(this);
        }

        /// <summary>Lists the lines of the chosen production order.</summary>
        private void ListeleSiparis(int siparisId)
        {
            using (var db = new OtomasyonSistemleriEntities())
            {
                gridControlSiparisDetaylari.DataSource = db.UretimSiparisDetaylari.Where(d => d.UretimSiparisId == siparisId)
                    .Select(d => new { d.Id, d.MalzemeKodu, d.MalzemeAdi, d.Miktar, d.Birimi, d.Uretilen, d.Kapandi }).ToList();
            }
        }
    }
}
