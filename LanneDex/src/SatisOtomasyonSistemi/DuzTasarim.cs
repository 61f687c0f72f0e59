/*
 * Uses reflection to do the work of designer code. Olustur fills every still-null component field
 * declared on the owner's own class with a new instance, names it after the field, and gives it a
 * caption taken from that name. Serbestler then gathers the controls that the layout code never
 * placed and puts them into a flow panel docked at the top. Olustur must run before any layout
 * code uses the fields, and Serbestler only after that code, because a control that already has a
 * parent is left where it is.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace LanneDex
{
    /// <summary>
    /// Tasarım dosyası kayıp ekranların düz InitializeComponent'i için: tanımlı her kontrol alanını oluşturur, adını
    /// ve boş yazısını alan adından verir; yeri verilmemiş küçük kontrolleri üstte bir akış paneline dizer.
    /// </summary>
    internal static class DuzTasarim
    {
        const BindingFlags Alanlar = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly;
        /// <summary>
        /// Strips a known type prefix or the ToolStripMenuItem suffix to make a caption:
        /// simpleButtonKaydet becomes Kaydet and aktarToolStripMenuItem becomes aktar. Longer
        /// prefixes such as comboBoxEdit and labelControl are listed before comboBox and label, so
        /// they win. Matching is case-sensitive.
        /// </summary>
        static readonly Regex Onek = new Regex("^(simpleButton|checkEdit|labelControl|navBarItem|navBarGroup|textEdit|dateEdit|radioButton|button|checkBox|comboBoxEdit|comboBox|label|groupControl|textBox|xtraTabPage|tabPage)|ToolStripMenuItem$");

        /// <summary>Boş kalan her bileşen alanını oluşturur (tasarımcının new satırları).</summary>
        public static void Olustur(object sahip)
        {
            foreach (FieldInfo f in sahip.GetType().GetFields(Alanlar))
            {
                Type t = f.FieldType;
                // Skips fields that are already set, abstract types, non-components and forms. The
                // catch below skips types that cannot be built without arguments.
                if (f.GetValue(sahip) != null || t.IsAbstract || !typeof(IComponent).IsAssignableFrom(t) || typeof(Form).IsAssignableFrom(t)) continue;
                object o;
                try { o = Activator.CreateInstance(t); } catch { continue; }
                Ayarla(o, "Name", f.Name);
                string yazi = Onek.Replace(f.Name, "");
                // A field named only by its prefix, such as labelControl, gives an empty caption
                // and gets no Text.
                if (yazi != "" && (o is ButtonBase || o is Label || o is GroupBox || o is TabPage || o is ToolStripItem || o is DevExpress.XtraEditors.CheckEdit)) Ayarla(o, "Text", yazi);
                if (yazi != "" && o is DevExpress.XtraNavBar.NavElement) Ayarla(o, "Caption", yazi);
                f.SetValue(sahip, o);
            }
        }

        static void Ayarla(object o, string ozellik, string deger)
        {
            PropertyInfo p = o.GetType().GetProperty(ozellik, typeof(string));
            // Writes only when the property is a writable string and is still empty, so values
            // that the constructor already set are kept.
            if (p != null && p.CanWrite && string.IsNullOrEmpty(p.GetValue(o) as string)) try { p.SetValue(o, deger); } catch { }
        }

        /// <summary>Yeri verilmemiş küçük kontrolleri (düğme, kutu, etiket...) hedefin üstünde bir akış paneline dizer.</summary>
        public static FlowLayoutPanel Serbestler(Control hedef, object sahip)
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, WrapContents = true };
            foreach (FieldInfo f in sahip.GetType().GetFields(Alanlar).Where(x => typeof(Control).IsAssignableFrom(x.FieldType)))
            {
                Control c = f.GetValue(sahip) as Control;
                // Leaves out controls that already have a parent, as well as context menus, forms
                // and popup containers.
                if (c == null || c.Parent != null || c is ContextMenuStrip || c is Form || c is DevExpress.XtraEditors.PopupContainerControl) continue;
                if (c is ButtonBase || c is Label || c is DevExpress.XtraEditors.LabelControl) c.AutoSize = true;
                panel.Controls.Add(c);
            }
            hedef.Controls.Add(panel);
            return panel;
        }
    }
}
