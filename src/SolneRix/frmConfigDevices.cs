using System;
using System.Windows.Forms;

namespace SolneRix
{
    /// <summary>
    /// Kit delle due prove: SSID e password del Wi-Fi e IP delle box di partenza e arrivo.
    /// </summary>
    public partial class frmConfigDevices : Form
    {
        /// <summary>
        /// Created in Load, so bSalva_Click assumes the form has already been loaded.
        /// </summary>
        private ManagementINI manini;

        public frmConfigDevices()
        {
            InitializeComponent();
        }

        private void frmConfigDevices_Load(object sender, EventArgs e)
        {
            manini = new ManagementINI(Globals.appPath + "\\setup.ini");

            //KIT PROVA 1
            txtSsid1.Text = manini.ReadKey("CONFIG", "wifissid1");
            txtPass1.Text = manini.ReadKey("CONFIG", "wifipass1");
            // Kit 1 keys have no suffix, unlike kit 2's "2" keys; other readers of setup.ini use
            // these exact names.
            txtIpStart1.Text = manini.ReadKey("CONFIG", "ip_start");
            txtIpArrivo1.Text = manini.ReadKey("CONFIG", "ip_arrivo");

            //KIT PROVA 2
            txtSsid2.Text = manini.ReadKey("CONFIG", "wifissid2");
            txtPass2.Text = manini.ReadKey("CONFIG", "wifipass2");
            txtIpStart2.Text = manini.ReadKey("CONFIG", "ip_start2");
            txtIpArrivo2.Text = manini.ReadKey("CONFIG", "ip_arrivo2");
        }

        private void bSalva_Click(object sender, EventArgs e)
        {
            manini.WriteFile("CONFIG", "wifissid1", txtSsid1.Text);
            manini.WriteFile("CONFIG", "wifipass1", txtPass1.Text);
            manini.WriteFile("CONFIG", "ip_start", txtIpStart1.Text);
            manini.WriteFile("CONFIG", "ip_arrivo", txtIpArrivo1.Text);
            // The values in memory are updated at once so they match what was just written to
            // setup.ini.
            Globals.Ssid1 = txtSsid1.Text;
            Globals.PassWiFi1 = txtPass1.Text;
            Globals.ip_box_start = txtIpStart1.Text;
            Globals.ip_box_arrivo = txtIpArrivo1.Text;

            manini.WriteFile("CONFIG", "wifissid2", txtSsid2.Text);
            manini.WriteFile("CONFIG", "wifipass2", txtPass2.Text);
            manini.WriteFile("CONFIG", "ip_start2", txtIpStart2.Text);
            manini.WriteFile("CONFIG", "ip_arrivo2", txtIpArrivo2.Text);
            Globals.Ssid2 = txtSsid2.Text;
            Globals.PassWiFi2 = txtPass2.Text;
            Globals.ip_box_start2 = txtIpStart2.Text;
            Globals.ip_box_arrivo2 = txtIpArrivo2.Text;

            MessageBox.Show("Impostazioni correttamente salvate", "Salva", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
