/*
 * Builds the settings dialog. The Load handler fills the controls and the matching static Globals
 * fields from setup.ini, and the save button copies the controls back into both the INI file and
 * Globals. manini is created only in the Load handler and is used by the save handler, so saving
 * relies on the form having loaded first. Other buttons open the device-kit and license dialogs,
 * or check online for a newer build and start the updater executable.
 */
using SimpleWifi;
using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Windows.Forms;
using static LiveIDC.LiveVelmetra;

namespace SolneRix
{
    public partial class frmTabConfig : Form
    {
        /// <summary>
        /// INI accessor for setup.ini. It is assigned in frmTabConfig_Load and is null before that.
        /// </summary>
        private ManagementINI manini;

        public frmTabConfig()
        {
            InitializeComponent();
        }

        private void bRefresh_Click(object sender, EventArgs e)
        {
            LoadComPorts();
        }

        /// <summary>
        /// Refills cboPorts with the serial port names reported by the system, then selects one of
        /// them.
        /// </summary>
        private void LoadComPorts()
        {
            cboPorts.Items.Clear();
            string[] ports = null;
            int i = -1;
            string port = null;


            ports = SerialPort.GetPortNames();

            // With no ports the list stays empty and nothing is selected.
            if (ports.Length > 0)
            {
                // port is still null here, so the loop ends when i reaches the last index. For
                // three ports, i runs 0, 1, 2 and all three names are added in the order
                // GetPortNames returned them.
                do
                {
                    i = i + 1;
                    //add item to list
                    cboPorts.Items.Add(ports[i]);
                    
                    //check if exists 
                 } while (!((ports[i] == port) || (i == ports.GetUpperBound(0))));

                // Sorting reorders only the array; the items already added to cboPorts keep their
                // original order.
                Array.Sort<string>(ports);

                if (i == ports.GetUpperBound(0))
                {
                    port = ports[0];
                }
                // With DropDownList style, setting Text selects the item with that text, here the
                // alphabetically first port name.
                cboPorts.Text = ports[0];
            }
        }

        /// <summary>
        /// Each setting is written to setup.ini and also copied into the matching Globals field, so
        /// it takes effect without a restart. Combo box choices are stored as their index.
        /// </summary>
        private void bSalva_Click(object sender, EventArgs e)
        {
            // With no selection an empty string is stored, and on the next load that makes
            // frmTabConfig_Load enumerate the ports again.
            TabelloneChina.ComPort = cboPorts.SelectedItem == null ? "" : cboPorts.SelectedItem.ToString();
            manini.WriteFile("LCD", "com", TabelloneChina.ComPort);

            // Limits are entered in seconds but stored in milliseconds: an entry of 12 is written
            // as "12000".
            manini.WriteFile("CONFIG", "limite1", (nUpDownLimite1.Value * 1000).ToString());
            manini.WriteFile("CONFIG", "limite2", (nUpDownLimite2.Value * 1000).ToString());

            Globals.limite_milliseconds_1 = (Convert.ToInt32(nUpDownLimite1.Value) * 1000);
            Globals.limite_milliseconds_2 = (Convert.ToInt32(nUpDownLimite2.Value) * 1000);

            // Index 0 is "NO" and 1 is "SI"; only 1 turns on absolute times.
            manini.WriteFile("CONFIG", "visualizza_orari", this.cmbVisualizzaOrari.SelectedIndex.ToString());

            Globals.VisualizzaOrariAssoluti = false;
            if (cmbVisualizzaOrari.SelectedIndex == 1)
            {
                Globals.VisualizzaOrariAssoluti = true;
            }

            // The flag is reset first and set only when the box is checked, so Globals never keeps
            // a value from an earlier save.
            Globals.ManualMode = false;
            if (chkModManuale.Checked == true)
            {
                Globals.ManualMode = true;
                manini.WriteFile("CONFIG", "man_mode", "1");
            }
            else
            {
                manini.WriteFile("CONFIG", "man_mode", "0");
            }
            //chkSingleFtc
            Globals.partenza_arrivo_coincidenti = false;
            if (chkSingleFtc.Checked)
            {
                Globals.partenza_arrivo_coincidenti = true;
                manini.WriteFile("CONFIG", "single_ftc", "1");
            }
            else
            {
                manini.WriteFile("CONFIG", "single_ftc", "0");
            }

            Globals.ip_clock = txtIPclock.Text;
            manini.WriteFile("LCD", "ip_clock", txtIPclock.Text);

            // Despite the key name, the stored value is the index: 0 is "4 Cifre", 1 is "6 Cifre".
            // Any index other than 0, including -1 for no selection, sets led_6_cifre.
            manini.WriteFile("LCD", "6_cifre", cmbTipoLED.SelectedIndex.ToString());
            if (cmbTipoLED.SelectedIndex == 0)
            {
                Globals.led_6_cifre = false;
            }else
            {
                Globals.led_6_cifre = true;
            }

            //chkHideGif
            if (chkHideGif.Checked)
            {
                Globals.hide_moto_gif = true;
                manini.WriteFile("CONFIG", "hide_moto_gif", "1");
            }
            else
            {
                Globals.hide_moto_gif = false;
                manini.WriteFile("CONFIG", "hide_moto_gif", "0");
            }

            if (chkSaveStop.Checked)
            {
                Globals.flag_salva_allo_stop = true;
                manini.WriteFile("CONFIG", "salva_stop", "1");
            }
            else
            {
                Globals.flag_salva_allo_stop = false;
                manini.WriteFile("CONFIG", "salva_stop", "0");
            }

            if (chkLedPresent.Checked)
            {
                Globals.flag_clock_present = true;
                manini.WriteFile("LCD", "present", "1");
            }
            else
            {
                Globals.flag_clock_present = false;
                manini.WriteFile("LCD", "present", "0");
            }

            // Index 1 selects ethernet; any other index leaves the wifi default.
            manini.WriteFile("CONFIG", "tipo_connessione", cmbTipoConnessione.SelectedIndex.ToString());
            Globals.ConnessioneDispositivi = tipo_connessione.wifi;
            if (cmbTipoConnessione.SelectedIndex == 1)
            {
                Globals.ConnessioneDispositivi = tipo_connessione.ethernet;
            }

            MessageBox.Show("Impostazioni correttamente salvate", "Salva", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            
        }

        /// <summary>
        /// Reads every key back into the controls and into Globals. When a value fails to convert
        /// or is out of range, the catch blocks fall back to index or value 0, or leave the control
        /// as it is.
        /// </summary>
        private void frmTabConfig_Load(object sender, EventArgs e)
        {
            //initialize manini
            manini = new ManagementINI(Globals.appPath + "\\setup.ini");

           

            cboPorts.Items.Clear();

            //get tabellone com port
            TabelloneChina.ComPort = manini.ReadKey("LCD", "com");
            //check if empty
            if (TabelloneChina.ComPort == "") {
                LoadComPorts();
            }
            else
            {
                cboPorts.Items.Add(TabelloneChina.ComPort);
                
            }

            if (cboPorts.Items.Count > 0) {
                cboPorts.SelectedIndex = 0;
            }

            try
            {
                // Integer division turns stored milliseconds back into seconds, so "12500" shows
                // as 12.
                nUpDownLimite1.Value = Convert.ToInt32(manini.ReadKey("CONFIG", "limite1")) / 1000;
            }
            catch
            {
                nUpDownLimite1.Value = 0;
            }

            try
            {
                nUpDownLimite2.Value = Convert.ToInt32(manini.ReadKey("CONFIG", "limite2")) / 1000;
            }
            catch
            {
                nUpDownLimite2.Value = 0;
            }


            try
            {
                // A stored index outside the two items throws, and the catch falls back to Wi-Fi.
                this.cmbTipoConnessione.SelectedIndex = Convert.ToInt32(manini.ReadKey("CONFIG", "tipo_connessione"));
            }
            catch
            {
                this.cmbTipoConnessione.SelectedIndex = 0;
            }

            
            // Only the exact string "1" enables the board. Any other value leaves the checkbox
            // unchanged.
            Globals.flag_clock_present = false;
            if (manini.ReadKey("LCD", "present") == "1")
            {
                Globals.flag_clock_present = true;
                this.chkLedPresent.Checked = true;
            }
            

            // The global is set from the raw string, while the combo box below is set from the
            // parsed index.
            Globals.VisualizzaOrariAssoluti = false;
            if (manini.ReadKey("CONFIG", "visualizza_orari") == "1")
            {
                Globals.VisualizzaOrariAssoluti = true;
            }

            try
            {
                this.cmbVisualizzaOrari.SelectedIndex = Convert.ToInt32(manini.ReadKey("CONFIG", "visualizza_orari"));
            }
            catch
            {
                this.cmbVisualizzaOrari.SelectedIndex = 0;
            }


            try
            {
                // Every value other than "1", including a missing key, counts as off.
                if (manini.ReadKey("CONFIG", "man_mode") == "1")
                {
                    chkModManuale.Checked = true;
                    Globals.ManualMode = true;
                }
                else
                {
                    chkModManuale.Checked = false;
                    Globals.ManualMode = false;
                }
            }
            catch { }




            try
            {
                if (manini.ReadKey("CONFIG", "single_ftc") == "1")
                {
                    chkSingleFtc.Checked = true;
                    Globals.partenza_arrivo_coincidenti = true;
                }
                else
                {
                    chkSingleFtc.Checked = false;
                    Globals.partenza_arrivo_coincidenti = false;
                }
            }
            catch { }

            try
            {
                if (manini.ReadKey("CONFIG", "salva_stop") == "1")
                {
                    chkSaveStop.Checked = true;
                    Globals.flag_salva_allo_stop = true;
                }
                else
                {
                    chkSaveStop.Checked = false;
                    Globals.flag_salva_allo_stop = false;
                }
            }
            catch { }

            // "1" selects the 6-digit entry; anything else selects 4 digits.
            try
            {
                if (manini.ReadKey("LCD", "6_cifre") == "1")
                {
                    this.cmbTipoLED.SelectedIndex = 1;
                    Globals.led_6_cifre = true;
                }
                else
                {
                    this.cmbTipoLED.SelectedIndex = 0;
                    Globals.led_6_cifre = false;
                }
            }
            catch { }

            try
            {
                if (manini.ReadKey("CONFIG", "hide_moto_gif") == "1")
                {
                    chkHideGif.Checked = true;
                    Globals.hide_moto_gif = true;
                }
                else
                {
                    chkHideGif.Checked = false;
                    Globals.hide_moto_gif = false;
                }
            }
            catch { }



            try
            {
                // The IP text comes from Globals.ip_clock, not from the INI file, so it shows
                // whatever value Globals held before this form loaded.
                txtIPclock.Text = Globals.ip_clock;
            }
            catch { }


        }

        private void cboPorts_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void bConfigDevices_Click(object sender, EventArgs e)
        {
            // The using block disposes the device dialog once it closes.
            using (frmConfigDevices f = new frmConfigDevices())
            {
                f.ShowDialog();
            }
        }

        private void bLicenseManager_Click(object sender, EventArgs e)
        {
            // Shown modally with this form as its owner.
            frmLicenseRequestLoad f = new frmLicenseRequestLoad();
            f.ShowDialog(this);
        }

        private void bCheckUpdate_Click(object sender, EventArgs e)
        {
            if (LiveIDC.LiveVelmetra.CheckForInternetConnection())
            {
                //check version
                Assembly assembly = Assembly.GetExecutingAssembly();
                FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(assembly.Location);
                string version = fvi.FileVersion.Replace(".", "");

                if (php_sw_update(version))
                {
                    // When php_sw_update returns true, updater.exe is started from the application
                    // folder, and this form stays open.
                    Process.Start(Globals.appPath + "\\updater.exe");
                }
                else
                {
                    MessageBox.Show("Non sono presenti nuovi aggiornamenti", "Update", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("Nessuna connessione a internet." + Environment.NewLine + "Non è stato possibile cercare nuovi aggiornamenti.", "Update", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
