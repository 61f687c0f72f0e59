using System.Windows.Forms;

namespace LanneDex
{
    // Plain designer of the document printing screen: the document choice and its preview/print/design/Excel/e-mail buttons.
    public partial class FormYazdirDizayn
    {
        private System.ComponentModel.IContainer components = null;
        private ComboBox comboBoxBelge;
        private Button buttonOnizle, buttonYazdir, buttonDizayn, buttonExcel, buttonEposta;

        public FormYazdirDizayn()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            comboBoxBelge = new ComboBox { Name = "comboBoxBelge", DropDownStyle = ComboBoxStyle.DropDownList, Width = 260 };
            comboBoxBelge.Items.AddRange(new object[] { "Packing List", "Proforma / Commercial Invoice" });
            comboBoxBelge.SelectedIndex = 0;
            buttonOnizle = new Button { Name = "buttonOnizle", Text = "Önizle", AutoSize = true };
            buttonYazdir = new Button { Name = "buttonYazdir", Text = "Yazdır", AutoSize = true };
            buttonDizayn = new Button { Name = "buttonDizayn", Text = "Dizayn", AutoSize = true };
            buttonExcel = new Button { Name = "buttonExcel", Text = "Excel", AutoSize = true };
            buttonEposta = new Button { Name = "buttonEposta", Text = "E-posta", AutoSize = true };
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            panel.Controls.AddRange(new Control[] { comboBoxBelge, buttonOnizle, buttonYazdir, buttonDizayn, buttonExcel, buttonEposta });
            Controls.Add(panel);
            buttonOnizle.Click += buttonOnizle_Click;
            buttonYazdir.Click += buttonYazdir_Click;
            buttonDizayn.Click += buttonDizayn_Click;
            buttonExcel.Click += buttonExcel_Click;
            buttonEposta.Click += buttonEposta_Click;
            Load += FormYazdirDizayn_Load;
            Name = "FormYazdirDizayn";
            Text = "Yazdır";
            ClientSize = new System.Drawing.Size(700, 120);
        }
    }
}
