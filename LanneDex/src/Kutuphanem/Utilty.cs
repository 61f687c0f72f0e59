using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Kutuphanem
{
    /// <summary>A form's window state and size (and, with konumDahil, its place) kept under HKCU\Software\regKey\FormName.</summary>
    public class Utilty
    {
        public static void FormAyarlariniRegeditteSakla(string regKey, Form form, bool konumDahil)
        {
            using (RegistryKey anahtar = Registry.CurrentUser.CreateSubKey("Software\\" + regKey + "\\" + form.Name))
            {
                anahtar.SetValue("WindowState", (int)form.WindowState);
                System.Drawing.Rectangle sinir = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
                anahtar.SetValue("Width", sinir.Width);
                anahtar.SetValue("Height", sinir.Height);
                if (konumDahil)
                {
                    anahtar.SetValue("Left", sinir.Left);
                    anahtar.SetValue("Top", sinir.Top);
                }
            }
        }

        /// <summary>Applies what FormAyarlariniRegeditteSakla kept; nothing when it kept nothing yet.</summary>
        public static void FormAyarlariniRegedittenGetir(string regKey, Form form, bool konumDahil)
        {
            using (RegistryKey anahtar = Registry.CurrentUser.OpenSubKey("Software\\" + regKey + "\\" + form.Name))
            {
                if (anahtar == null || anahtar.GetValue("Width") == null)
                    return;
                form.Size = new System.Drawing.Size(Convert.ToInt32(anahtar.GetValue("Width")), Convert.ToInt32(anahtar.GetValue("Height")));
                if (konumDahil && anahtar.GetValue("Left") != null)
                {
                    form.StartPosition = FormStartPosition.Manual;
                    form.Location = new System.Drawing.Point(Convert.ToInt32(anahtar.GetValue("Left")), Convert.ToInt32(anahtar.GetValue("Top")));
                }
                form.WindowState = (FormWindowState)Convert.ToInt32(anahtar.GetValue("WindowState", 0));
            }
        }
    }

    /// <summary>Values under HKEY_CURRENT_USER\anahtarYolu.</summary>
    public class regeditislem
    {
        public static void reg_yaz(string anahtarYolu, string ad, string deger)
        {
            using (RegistryKey anahtar = Registry.CurrentUser.CreateSubKey(anahtarYolu))
                anahtar.SetValue(ad, deger ?? "");
        }

        /// <summary>The value as text; "" when it is missing.</summary>
        public static string reg_oku(string anahtarYolu, string ad)
        {
            using (RegistryKey anahtar = Registry.CurrentUser.OpenSubKey(anahtarYolu))
                return anahtar?.GetValue(ad)?.ToString() ?? "";
        }

        /// <summary>Deletes the subkey ad (with what is under it) of anahtarYolu, if it is there.</summary>
        public static void regsil(string anahtarYolu, string ad)
        {
            using (RegistryKey anahtar = Registry.CurrentUser.OpenSubKey(anahtarYolu.TrimEnd('\\'), true))
                anahtar?.DeleteSubKeyTree(ad, false);
        }
    }

    /// <summary>Amounts written as report text.</summary>
    public class alveyazdir_noYansıtma
    {
        /// <summary>The amount with two decimals (binlikAyrac: with thousands separators, "N2") and ek after it.</summary>
        public static string yaz(decimal tutar, string ek, bool binlikAyrac)
        {
            return tutar.ToString(binlikAyrac ? "N2" : "0.00") + ek;
        }
    }
}
