using System.IO;
using Xunit;

namespace SolneRix.Tests
{
    public class ManagementINITests
    {
        [Fact]
        public void ReadKey_DaVuotoPerFileSezioneOChiaveMancante()
        {
            string cartella = Aiuti.NuovaCartella("[CONFIG]", "limite1=12000");
            // A missing file, section or key all give "" rather than an exception.
            Assert.Equal("", new ManagementINI(Path.Combine(cartella, "manca.ini")).ReadKey("CONFIG", "limite1"));
            var ini = new ManagementINI(Path.Combine(cartella, "setup.ini"));
            Assert.Equal("", ini.ReadKey("LCD", "limite1"));
            Assert.Equal("", ini.ReadKey("CONFIG", "limite2"));
            // Section and key names match regardless of case.
            Assert.Equal("12000", ini.ReadKey("config", "LIMITE1"));
        }

        [Fact]
        public void WriteFile_CreaSostituisceEConservaIlResto()
        {
            string cartella = Aiuti.NuovaCartella();
            string file = Path.Combine(cartella, "nuovo.ini");
            var ini = new ManagementINI(file);
            // Writing an existing key replaces it in place; a new key goes at the end of its own
            // section, before the next section header.
            ini.WriteFile("CONFIG", "limite1", "1000");
            ini.WriteFile("LCD", "com", "COM3");
            ini.WriteFile("CONFIG", "limite2", "2000");
            ini.WriteFile("CONFIG", "limite1", "5000");
            Assert.Equal(new[] { "[CONFIG]", "limite1=5000", "limite2=2000", "[LCD]", "com=COM3" }, File.ReadAllLines(file));
            Assert.Equal("5000", ini.ReadKey("CONFIG", "limite1"));
            Assert.Equal("COM3", ini.ReadKey("LCD", "com"));
        }
    }
}
