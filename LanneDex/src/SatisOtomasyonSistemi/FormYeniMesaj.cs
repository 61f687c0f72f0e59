/*
 * Holds a message box and a read-only recipient line built from the static alicilar array. The
 * Alıcılar button clears the static guncellemevar flag and then opens FormMesajAlicilar modally.
 * The recipient line is redrawn only if the flag is true once that dialog closes, so a new
 * selection appears only when the flag is set during the dialog.
 */
using System.Windows.Forms;

namespace LanneDex.SatisOtomasyonSistemi
{
    /// <summary>Yeni mesaj: alıcıları FormMesajAlicilar ile seçilir; seçim alicilar'da (kodlar) tutulur.</summary>
    public class FormYeniMesaj : Form
    {
        /// <summary>
        /// These fields are static, so every FormYeniMesaj shares the selection and it outlives the
        /// form. A null array shows an empty line.
        /// </summary>
        public static string[] alicilar;
        public static bool guncellemevar;
        readonly TextBox textBoxAlicilar = new TextBox { Name = "textBoxAlicilar", Dock = DockStyle.Top, ReadOnly = true };
        readonly TextBox textBoxMesaj = new TextBox { Name = "textBoxMesaj", Dock = DockStyle.Fill, Multiline = true };

        public FormYeniMesaj()
        {
            Text = "Yeni Mesaj";
            Size = new System.Drawing.Size(600, 400);
            Button buttonAlicilar = new Button { Name = "buttonAlicilar", Text = "Alıcılar", Dock = DockStyle.Top };
            buttonAlicilar.Click += (s, e) =>
            {
                guncellemevar = false;
                new FormMesajAlicilar().ShowDialog(this);
                if (guncellemevar) AlicilariGoster();
            };
            Controls.Add(textBoxMesaj);
            Controls.Add(textBoxAlicilar);
            Controls.Add(buttonAlicilar);
            Load += (s, e) => AlicilariGoster();
        }

        /// <summary>
        /// The codes are joined with a comma and a space; for example, {"A1","B2"} shows as "A1,
        /// B2".
        /// </summary>
        void AlicilariGoster() => textBoxAlicilar.Text = alicilar == null ? "" : string.Join(", ", alicilar);
    }
}
