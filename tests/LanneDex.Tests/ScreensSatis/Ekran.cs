/*
 * Helpers shared by the screen tests. Ac opens a screen by its menu caption through the program's
 * internal LanneDex.Ortak.MenuyeGit. Sql and Deger run queries on the fixture's SQL server.
 * Mesajlar answers message boxes on a timer, so that a modal prompt neither blocks a test nor goes
 * unrecorded. Tests usually create Mesajlar first, then open a screen, then assert on its recorded
 * texts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanneDex.Tests.Start;

namespace LanneDex.Tests.ScreensSatis
{
    /// <summary>Screens opened as the program opens them (Ortak.MenuyeGit) and the stand-in's databases read/written directly.</summary>
    static class Ekran
    {
        public static T Ac<T>(string menu) where T : Form
        {
            // LanneDex.Ortak is looked up by name in the program's assembly. The true argument
            // lets Activator use a non-public constructor.
            object ortak = Activator.CreateInstance(typeof(FormMenu).Assembly.GetType("LanneDex.Ortak"), true);
            ortak.GetType().GetMethod("MenuyeGit").Invoke(ortak, new object[] { menu });
            // DoEvents lets the newly opened form process its pending messages before it is looked
            // up.
            Application.DoEvents();
            // Last picks the most recently opened form of type T, so an older open form of the
            // same type is not returned.
            return Application.OpenForms.OfType<T>().Last();
        }

        public static DataTable Sql(this BaslangicFixture fx, string veritabani, string sql)
        {
            // Each call opens a fresh connection to the named database on the fixture server's
            // port. The adapter opens and closes the connection itself.
            using (var c = new SqlConnection("Data Source=127.0.0.1," + fx.Sunucu.Port + ";Initial Catalog=" + veritabani + ";User ID=sa;Password=x"))
            {
                var t = new DataTable();
                // Fill runs the whole batch, so statements without a result set still execute and
                // return an empty table.
                new SqlDataAdapter(sql, c).Fill(t);
                return t;
            }
        }

        /// <summary>
        /// Returns the first cell of the first row. A query that returns no row throws here instead
        /// of yielding null.
        /// </summary>
        public static object Deger(this BaslangicFixture fx, string veritabani, string sql) => fx.Sql(veritabani, sql).Rows[0][0];
    }

    /// <summary>While alive, answers each message box (FormMesaj or MessageBox) with its first button and keeps its text; closes a print preview.</summary>
    sealed class Mesajlar : IDisposable
    {
        /// <summary>
        /// Holds one entry per handled box: its caption, a colon, then the texts of its labels and
        /// text boxes and its private string fields.
        /// </summary>
        public readonly List<string> Metinler = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread. It therefore also fires inside the message
        /// loop of a modal dialog opened by the code under test.
        /// </summary>
        readonly Timer zamanlayici = new Timer { Interval = 50 };

        public Mesajlar()
        {
            zamanlayici.Tick += (s, e) =>
            {
                // The open forms are copied to an array first, because clicking a button or
                // closing a form changes Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // A message box is recognised by its type name containing MessageBox. Every
                    // other form except FormMesaj and PrintPreviewDialog is left alone.
                    if (!(f is Kutuphanem.FormMesaj) && !f.GetType().Name.Contains("MessageBox") && !(f is PrintPreviewDialog)) continue;
                    var yazilar = Tum(f).Where(c => c is TextBox || c is Label).Select(c => c.Text)
                        .Concat(f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(a => a.FieldType == typeof(string)).Select(a => (string)a.GetValue(f)));
                    Metinler.Add(f.Text + ": " + string.Join(" ", yazilar));
                    // The AcceptButton is pressed when one is set; otherwise the first button
                    // found depth first is pressed. A form with no button is closed.
                    var dugme = f.AcceptButton as Button ?? Tum(f).OfType<Button>().FirstOrDefault();
                    if (dugme != null) dugme.PerformClick(); else f.Close();
                }
            };
            zamanlayici.Start();
        }

        /// <summary>
        /// Walks the control tree depth first, yielding each control before its children.
        /// </summary>
        static IEnumerable<Control> Tum(Control c) => c.Controls.Cast<Control>().SelectMany(a => new[] { a }.Concat(Tum(a)));

        /// <summary>
        /// Only the timer is disposed, so Metinler stays readable after Dispose.
        /// </summary>
        public void Dispose() { zamanlayici.Dispose(); }
    }
}
