using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SolneRix.Tests
{
    /// <summary>
    /// Helpers: private members by reflection, a temporary program folder, and the answer to a
    /// MessageBox that the code under test opens.
    /// </summary>
    static class Aiuti
    {
        public static object Chiama(object oggetto, string metodo, params object[] argomenti)
        {
            MethodInfo m = oggetto.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try
            {
                return m.Invoke(oggetto, argomenti);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public static T Campo<T>(object oggetto, string nome)
        {
            return (T)oggetto.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Static).GetValue(oggetto);
        }

        /// <summary>
        /// A new empty folder as Globals.appPath, with setup.ini holding the given lines.
        /// </summary>
        public static string NuovaCartella(params string[] setup)
        {
            string cartella = Path.Combine(Path.GetTempPath(), "solnerix_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(cartella);
            File.WriteAllLines(Path.Combine(cartella, "setup.ini"), setup);
            Globals.appPath = cartella;
            return cartella;
        }

        /// <summary>
        /// Runs azione; a MessageBox it opens is answered with the button whose text is risposta.
        /// Returns the MessageBox's text, or null when none opened.
        /// </summary>
        public static string RispondiMessageBox(Action azione, string risposta)
        {
            string testo = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name != "MessageBoxForm") continue;
                    // clicked again on each tick until it closes: a click before it shows is lost
                    testo = (string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                    foreach (Control c in f.Controls)
                    {
                        if (c is Button && c.Text.Replace("&", "") == risposta) ((Button)c).PerformClick();
                    }
                    return;
                }
            };
            timer.Start();
            try
            {
                azione();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return testo;
        }
    }
}
