using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SolneRix.Tests
{
    public class LicenzaTests
    {
        [Fact]
        public void CheckLicense_RifiutaLicenzaMancanteCortaPMeScaduta()
        {
            var idclic = new VelmeTraLicense.IDLicense();
            string proc = idclic.GetProcID();
            string mac = idclic.GetAllMacID().First();
            using (frmMain f = new frmMain())
            {
                // A license string is the processor ID, then an expiry as yyyyMM, then a MAC; null
                // and strings too short to hold all three give a plain error.
                Assert.Equal("Error License", Aiuti.Chiama(f, "CheckLicense", new object[] { null }));
                Assert.Equal("Error License", Aiuti.Chiama(f, "CheckLicense", proc + "2099"));
                // A wrong processor ID is echoed after "P", and a wrong MAC after "M".
                Assert.Equal("Error License P0000000000000000", Aiuti.Chiama(f, "CheckLicense", "0000000000000000209912" + mac));
                Assert.Equal("Error License MFFFFFFFFFFFF", Aiuti.Chiama(f, "CheckLicense", proc + "209912FFFFFFFFFFFF"));
                // A well-formed license for this machine whose yyyyMM has passed reports that
                // month.
                Assert.Equal("License Expired 202001", Aiuti.Chiama(f, "CheckLicense", proc + "202001" + mac));
            }
        }

        [Fact]
        public void FormLicenza_MostraIlCodiceECaricaIlFile()
        {
            string cartella = Aiuti.NuovaCartella();
            string scelto = Path.Combine(cartella, "ricevuta.idl");
            File.WriteAllText(scelto, "licenza cifrata");
            using (frmLicenseRequestLoad f = new frmLicenseRequestLoad())
            {
                f.Show();
                var idclic = new VelmeTraLicense.IDLicense();
                // The request code shown is the processor ID followed by the first MAC address.
                Assert.Equal(idclic.GetProcID() + idclic.GetAllMacID().First(), Aiuti.Campo<TextBox>(f, "txtCodiceRichiesta").Text);
                // The chosen file is stored as IDClicense.idl in the working folder with its
                // content unchanged.
                Aiuti.Chiama(f, "CaricaLicenza", scelto);
            }
            Assert.Equal("licenza cifrata", File.ReadAllText(Path.Combine(cartella, "IDClicense.idl")));
        }
    }
}
