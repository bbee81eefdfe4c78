using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SolneRix
{
    /// <summary>
    /// Mostra il codice di richiesta di questo PC (gli stessi campi che CheckLicense confronta:
    /// ID processore e MAC) e carica il file di licenza ricevuto in IDClicense.idl.
    /// </summary>
    public partial class frmLicenseRequestLoad : Form
    {
        private VelmeTraLicense.IDLicense idclic = new VelmeTraLicense.IDLicense();

        public frmLicenseRequestLoad()
        {
            InitializeComponent();
        }

        private void frmLicenseRequestLoad_Load(object sender, EventArgs e)
        {
            txtCodiceRichiesta.Text = idclic.GetProcID() + idclic.GetAllMacID().FirstOrDefault();
        }

        private void bCaricaLicenza_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Licenza (*.idl)|*.idl|Tutti i file (*.*)|*.*";
            if (ofd.ShowDialog(this) == DialogResult.OK)
            {
                CaricaLicenza(ofd.FileName);
            }
        }

        /// <summary>
        /// Copia il file scelto accanto al programma; viene verificato al prossimo avvio.
        /// </summary>
        private void CaricaLicenza(string fileLicenza)
        {
            try
            {
                File.Copy(fileLicenza, Globals.appPath + "\\IDClicense.idl", true);
                lblEsito.Text = "Licenza caricata: riavviare il programma";
            }
            catch (Exception EX)
            {
                _log.WriteLog("Lic load: " + EX.Message);
                lblEsito.Text = "Errore nel caricamento della licenza";
            }
        }
    }
}
