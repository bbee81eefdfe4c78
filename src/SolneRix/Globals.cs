using System.IO;
using System.Windows.Forms;

namespace SolneRix
{
    public enum tipo_connessione { wifi, ethernet }

    public enum partenza_arrivo { partenza, arrivo }

    /// <summary>
    /// Stato e impostazioni condivise dalle form, letti da setup.ini all'avvio.
    /// </summary>
    public static class Globals
    {
        /// <summary>
        /// setup.ini, the storico folder and img are resolved against this, the folder of the
        /// executable.
        /// </summary>
        public static string appPath = Path.GetDirectoryName(Application.ExecutablePath);
        public static bool prova_in_corso;

        //KIT PROVA 1 E PROVA 2
        public static string ip_box_start;
        public static string ip_box_arrivo;
        public static string ip_box_start2;
        public static string ip_box_arrivo2;
        public static string Ssid1;
        public static string Ssid2;
        public static string PassWiFi1;
        public static string PassWiFi2;

        public static string pdfpass;
        public static tipo_connessione ConnessioneDispositivi;
        public static bool flag_clock_present;
        public static bool ManualMode;
        public static bool partenza_arrivo_coincidenti;
        public static int limite_milliseconds_1;
        public static int limite_milliseconds_2;
        public static bool VisualizzaOrariAssoluti;
        public static string ip_clock;
        /// <summary>
        /// When true, clock frames and recorded times keep the minutes, e.g. 01:05.70 instead of
        /// 05.70.
        /// </summary>
        public static bool led_6_cifre;
        public static bool hide_moto_gif;
        public static string StringNote;
        /// <summary>
        /// When true, START PROVA pressed during a trial stops it without asking; in both cases the
        /// trial is not recorded.
        /// </summary>
        public static bool flag_salva_allo_stop;
        public static string LicenseExpireDate;
        public static string LicenseExpireDateString;

        /// <summary>
        /// Un passaggio letto da una box: id del tag, ora locale HH:mm:ss.fff e stazione.
        /// </summary>
        public class TagDetection
        {
            public string tagid;
            public string tagtime;
            public partenza_arrivo partenza_arrivo;
        }
    }
}
