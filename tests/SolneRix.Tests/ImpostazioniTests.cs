using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SolneRix.Tests
{
    public class ImpostazioniTests
    {
        [Fact]
        public void Settaggi_SalvaERicaricaDaSetupIni()
        {
            // The seeded note_string has no control on the form, so the save must keep existing
            // keys of setup.ini that it does not write.
            string cartella = Aiuti.NuovaCartella("[CONFIG]", "note_string=M.O.");
            // ip_clock is set before the form opens and is expected back under the LCD section,
            // not CONFIG.
            Globals.ip_clock = "127.0.0.4";
            using (frmTabConfig f = new frmTabConfig())
            {
                f.Show();
                // Limits are entered in seconds and stored in milliseconds: 12 becomes 12000 in
                // Globals, and 30 becomes "30000" in the file.
                Aiuti.Campo<NumericUpDown>(f, "nUpDownLimite1").Value = 12;
                Aiuti.Campo<NumericUpDown>(f, "nUpDownLimite2").Value = 30;
                Aiuti.Campo<ComboBox>(f, "cmbVisualizzaOrari").SelectedIndex = 1;
                Aiuti.Campo<CheckBox>(f, "chkSingleFtc").Checked = true;
                Aiuti.Campo<CheckBox>(f, "chkSaveStop").Checked = true;
                Aiuti.Campo<CheckBox>(f, "chkLedPresent").Checked = true;
                Aiuti.Campo<ComboBox>(f, "cmbTipoLED").SelectedIndex = 1;
                // Index 1 of this combo is expected to map to tipo_connessione.ethernet.
                Aiuti.Campo<ComboBox>(f, "cmbTipoConnessione").SelectedIndex = 1;
                // The message box is answered with OK and its text returned, so the modal dialog
                // does not block the test.
                string msg = Aiuti.RispondiMessageBox(() => Aiuti.Chiama(f, "bSalva_Click", null, EventArgs.Empty), "OK");
                Assert.Equal("Impostazioni correttamente salvate", msg);
            }
            Assert.Equal(12000, Globals.limite_milliseconds_1);
            Assert.Equal(tipo_connessione.ethernet, Globals.ConnessioneDispositivi);
            var ini = new ManagementINI(Path.Combine(cartella, "setup.ini"));
            Assert.Equal("30000", ini.ReadKey("CONFIG", "limite2"));
            Assert.Equal("M.O.", ini.ReadKey("CONFIG", "note_string"));
            Assert.Equal("127.0.0.4", ini.ReadKey("LCD", "ip_clock"));

            // Cleared so that only reading setup.ini when the second form opens can set it true
            // again.
            Globals.flag_salva_allo_stop = false;
            using (frmTabConfig f = new frmTabConfig())
            {
                f.Show();
                Assert.Equal(30, Aiuti.Campo<NumericUpDown>(f, "nUpDownLimite2").Value);
                Assert.Equal(1, Aiuti.Campo<ComboBox>(f, "cmbVisualizzaOrari").SelectedIndex);
                Assert.True(Aiuti.Campo<CheckBox>(f, "chkSingleFtc").Checked);
                Assert.True(Aiuti.Campo<CheckBox>(f, "chkLedPresent").Checked);
                Assert.Equal(1, Aiuti.Campo<ComboBox>(f, "cmbTipoLED").SelectedIndex);
                Assert.Equal(1, Aiuti.Campo<ComboBox>(f, "cmbTipoConnessione").SelectedIndex);
            }
            Assert.True(Globals.flag_salva_allo_stop);
        }

        [Fact]
        public void KitProve_SalvaERicaricaDaSetupIni()
        {
            string cartella = Aiuti.NuovaCartella("[CONFIG]", "ip_start=127.0.0.2");
            using (frmConfigDevices f = new frmConfigDevices())
            {
                f.Show();
                Assert.Equal("127.0.0.2", Aiuti.Campo<TextBox>(f, "txtIpStart1").Text);
                Aiuti.Campo<TextBox>(f, "txtSsid1").Text = "KIT1";
                Aiuti.Campo<TextBox>(f, "txtIpArrivo1").Text = "127.0.0.3";
                Aiuti.Campo<TextBox>(f, "txtPass2").Text = "segreta";
                Aiuti.Campo<TextBox>(f, "txtIpStart2").Text = "127.0.0.5";
                Aiuti.RispondiMessageBox(() => Aiuti.Chiama(f, "bSalva_Click", null, EventArgs.Empty), "OK");
            }
            Assert.Equal("KIT1", Globals.Ssid1);
            Assert.Equal("127.0.0.5", Globals.ip_box_start2);
            using (frmConfigDevices f = new frmConfigDevices())
            {
                f.Show();
                Assert.Equal("127.0.0.2", Aiuti.Campo<TextBox>(f, "txtIpStart1").Text);
                Assert.Equal("127.0.0.3", Aiuti.Campo<TextBox>(f, "txtIpArrivo1").Text);
                Assert.Equal("segreta", Aiuti.Campo<TextBox>(f, "txtPass2").Text);
            }
            Assert.Equal("segreta", new ManagementINI(Path.Combine(cartella, "setup.ini")).ReadKey("CONFIG", "wifipass2"));
        }
        [Fact]
        public void ControllaAggiornamenti_NessunNuovoAggiornamento()
        {
            Aiuti.NuovaCartella();
            using (frmTabConfig f = new frmTabConfig())
            {
                f.Show();
                string msg = Aiuti.RispondiMessageBox(() => Aiuti.Chiama(f, "bCheckUpdate_Click", null, EventArgs.Empty), "OK");
                // The expected text depends on whether a network is available on the machine
                // running the test.
                Assert.Equal(System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable() ? "Non sono presenti nuovi aggiornamenti" : "Nessuna connessione a internet." + Environment.NewLine + "Non è stato possibile cercare nuovi aggiornamenti.", msg);
            }
        }
    }
}
