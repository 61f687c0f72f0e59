using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraVerticalGrid;
using System.Data.Entity;
using System.Windows.Forms;
using System;
namespace LanneDex.DisTicaret.Yeni
{
    // Plain designer: the screen's controls in a plain layout (Tasarim.Yerlestir) with their handlers wired by name.
    public partial class UserControlNakliyeGiderleri
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            gridControlNakliyeGiderleri = new DevExpress.XtraGrid.GridControl();
            gridViewNakliyeGiderleri = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn52 = new GridColumn();
            gridColumn2 = new GridColumn();
            gridColumn3 = new GridColumn();
            gridColumn1 = new GridColumn();
            gridColumn4 = new GridColumn();
            gridColumn5 = new GridColumn();
            gridColumn6 = new GridColumn();
            gridColumn7 = new GridColumn();
            gridColumn8 = new GridColumn();
            gridColumn9 = new GridColumn();
            gridColumn10 = new GridColumn();
            gridColumn11 = new GridColumn();
            repositoryItemComboBox2 = new RepositoryItemComboBox();
            repositoryItemComboBox1 = new RepositoryItemComboBox();
            repositoryItemMemoExEdit2 = new RepositoryItemMemoExEdit();
            repositoryItemButtonEdit2 = new RepositoryItemButtonEdit();
            repositoryItemGridLookUpEdit1 = new RepositoryItemGridLookUpEdit();
            gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn58 = new GridColumn();
            gridColumn59 = new GridColumn();
            gridColumn60 = new GridColumn();
            gridColumn61 = new GridColumn();
            repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            popupContainerControl1 = new PopupContainerControl();
            textEditMasrafTutari = new TextEdit();
            labelControl22 = new LabelControl();
            labelControl28 = new LabelControl();
            gridLookUpEditMasraflar = new GridLookUpEdit();
            gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            simpleButtonMasrafEsle = new SimpleButton();
            gridColumn12 = new GridColumn();
            simpleButtonBağla = new SimpleButton();
            simpleButton2 = new SimpleButton();
            simpleButtonkapat = new SimpleButton();
            labelControlDovizturu = new LabelControl();
            Load += UserControlNakliyeGiderleri_Load;
            Text = "UserControlNakliyeGiderleri";
            ClientSize = new System.Drawing.Size(1000, 600);
            Tasarim.Yerlestir(this);
        }
    }
}
