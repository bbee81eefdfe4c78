using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SolneRix.Tests
{
    public class FrmMainTests : IDisposable
    {
        /// <summary>
        /// Compared by exact ARGB, so it must match the colour the program gives out-of-limit rows.
        /// </summary>
        static readonly Color Rosso = Color.FromArgb(215, 90, 74);
        private frmMain f;

        public void Dispose()
        {
            // Tests share static Globals, so each one closes the form and waits for its workers
            // before the next starts.
            if (f != null && !f.IsDisposed) Chiudi(f);
        }

        /// <summary>
        /// Starts frmMain behind the licence check: frmMain_Load is taken off, AvviaProgramma runs.
        /// </summary>
        void Avvia(params string[] setup)
        {
            Aiuti.NuovaCartella(setup);
            AvviaNellaCartella();
        }

        void AvviaNellaCartella()
        {
            // a new process starts with no box selected yet
            typeof(frmMain).GetField("ip_start_selezionato", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            typeof(frmMain).GetField("ip_arrivo_selezionato", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            f = new frmMain();
            // -= removes by equality: a delegate with the same target and method matches the
            // designer's handler.
            f.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), f, "frmMain_Load");
            f.Show();
            Aiuti.Chiama(f, "AvviaProgramma");
        }

        static bool Attendi(Func<bool> condizione, int millisecondi = 15000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!condizione() && sw.ElapsedMilliseconds < millisecondi)
            {
                // Pumps messages so UI-thread work (invokes, timers) still runs; Attendi(() =>
                // false, n) is a plain n ms wait.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // Rechecked after the timeout, so a timeout returns false.
            return condizione();
        }

        /// <summary>
        /// Closes the form answering Yes, and waits for both workers to stop.
        /// </summary>
        static void Chiudi(frmMain f)
        {
            BackgroundWorker[] workers = { Aiuti.Campo<BackgroundWorker>(f, "SavePostgres_Worker"), Aiuti.Campo<BackgroundWorker>(f, "CheckConnection_Worker") };
            Assert.Equal("Si desidera chiudere il programma?", Aiuti.RispondiMessageBox(() => f.Close(), "Yes"));
            // The workers stop asynchronously after Close returns.
            Assert.True(Attendi(() => !workers.Any(w => w.IsBusy)));
        }

        static ListView Lista(frmMain f)
        {
            return Aiuti.Campo<ListView>(f, "lstStoricoProve");
        }

        static string[] Riga(ListViewItem riga)
        {
            return riga.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        static double Secondi(string tempo)
        {
            // Times always use '.', whatever the machine's culture.
            return double.Parse(tempo, System.Globalization.CultureInfo.InvariantCulture);
        }

        static string FileCsv()
        {
            // One CSV per day, named yyyyMMdd.
            return Path.Combine(Globals.appPath, "storico", "csv", DateTime.Now.ToString("yyyyMMdd") + ".csv");
        }

        static void Start(frmMain f, bool anagrafica)
        {
            Button start = Aiuti.Campo<Button>(f, "bStartProva");
            // The button can still be disabled right after start-up.
            Assert.True(Attendi(() => start.Enabled));
            if (anagrafica)
            {
                Aiuti.Campo<TextBox>(f, "txtNome").Text = "Mario";
                Aiuti.Campo<TextBox>(f, "txtCognome").Text = "Rossi";
                Aiuti.Campo<TextBox>(f, "txtMO").Text = "12";
            }
            start.PerformClick();
            // PerformClick runs the handler synchronously, so the trial is already running here.
            Assert.True(Globals.prova_in_corso);
        }

        /// <summary>
        /// OraPartenza is moved back 65 s after about 0.7 s of waiting, giving about 65.7 s:
        /// "01:05.70" with six digits, "05.70" without minutes.
        /// </summary>
        [Theory]
        [InlineData("0", "0", 5, @"^0[5-9]\.\d\d$")]
        [InlineData("1", "1", 7, @"^01:0[5-9]\.\d\d$")]
        public void DueBox_RegistraRigaCsvEFrameOrologio(string tipo_connessione, string sei_cifre, int lunghezza_frame, string tempo)
        {
            using (var partenza = new DispositivoFinto("127.0.0.2"))
            using (var arrivo = new DispositivoFinto("127.0.0.3"))
            using (var orologio = new DispositivoFinto("127.0.0.4", 5000))
            {
                Avvia("[CONFIG]", "ip_start=127.0.0.2", "ip_arrivo=127.0.0.3", "tipo_connessione=" + tipo_connessione, "note_string=M.O.", "[LCD]", "present=1", "ip_clock=127.0.0.4", "6_cifre=" + sei_cifre);
                Start(f, true);
                // a line of other than seven fields is no detection; a line may come in two reads
                partenza.Invia("x;y\r\n1;2026-01-01;");
                // Gives the half line time to be processed, if it were going to be.
                Thread.Sleep(300);
                Assert.False(Aiuti.Campo<bool>(f, "partenza_ok"));
                partenza.Invia("10:00:00.000;127.0.0.2;0;0;0\r\n");
                Assert.True(Attendi(() => Aiuti.Campo<bool>(f, "partenza_ok")));
                // Lets running frames reach the clock before the arrival.
                Attendi(() => false, 700);
                // a run of more than a minute: six-digit mode keeps the minutes
                typeof(frmMain).GetField("OraPartenza", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, Aiuti.Campo<DateTime>(f, "OraPartenza").AddSeconds(-65));
                // two lines in one read: the detection follows a line of other than seven fields
                arrivo.Invia("x;y\r\n1;2026-01-01;10:00:00.000;127.0.0.3;0;0;0\r\n");
                Assert.True(Attendi(() => Lista(f).Items.Count == 1));

                string[] riga = Riga(Lista(f).Items[0]);
                Assert.Equal(new[] { "Mario", "Rossi", "12", "PROVA 1" }, riga.Take(4));
                Assert.Matches(tempo, riga[6]);
                // The CSV line is the row's sub-items joined by ';'.
                Assert.Equal(string.Join(";", riga), File.ReadAllLines(FileCsv()).Single());
                Assert.False(Globals.prova_in_corso);
                // At least three frames: the zero frame, a running frame, the final time.
                Assert.True(Attendi(() => orologio.Testi.Count >= 3));
                lock (orologio.Testi)
                {
                    // The first frame is all zeros in both modes.
                    Assert.Equal("W000000", orologio.Testi[0]);
                    Assert.All(orologio.Testi, t => Assert.Matches("^W[0-9]+$", t));
                    // while running: W and 4 digits (ss, tenths, 0) or 6 (mm, ss, hundredths)
                    Assert.Contains(orologio.Testi, t => t.Length == lunghezza_frame && t != "W000000");
                    // the last frame is the recorded time's digits
                    Assert.Equal("W" + riga[6].Replace(":", "").Replace(".", ""), orologio.Testi.Last());
                }
            }
        }
        [Theory]
        [InlineData("0")]
        [InlineData("1")]
        public void Watchdog_RiapreIlCollegamentoChiusoDallaBoxAncheConOrologio(string tipo_connessione)
        {
            using (var partenza = new DispositivoFinto("127.0.0.2"))
            using (var arrivo = new DispositivoFinto("127.0.0.3"))
            using (var orologio = new DispositivoFinto("127.0.0.4", 5000))
            {
                Avvia("[CONFIG]", "ip_start=127.0.0.2", "ip_arrivo=127.0.0.3", "tipo_connessione=" + tipo_connessione, "[LCD]", "present=1", "ip_clock=127.0.0.4");
                Assert.True(Attendi(() => partenza.Connessi == 1 && arrivo.Connessi == 1 && orologio.Connessi == 1));
                // the finish box closes its link; it still answers ping
                lock (arrivo.Collegati) arrivo.Collegati[0].Close();
                // The watchdog has reopened the link; the closed one no longer counts.
                Assert.True(Attendi(() => arrivo.Connessi == 1));
                Start(f, false);
                partenza.Passaggio("1");
                Assert.True(Attendi(() => Aiuti.Campo<bool>(f, "partenza_ok")));
                arrivo.Passaggio("1");
                Assert.True(Attendi(() => Lista(f).Items.Count == 1));
            }
        }

        [Fact]
        public void SingolaBox_PrimoPassaggioAvviaUnoDopo5sChiude()
        {
            // a UI thread that hangs ends the run with this message instead of stalling it
            using (new System.Threading.Timer(_ => Environment.FailFast("SingolaBox: il programma non risponde"), null, 60000, Timeout.Infinite))
            using (var box = new DispositivoFinto("127.0.0.3"))
            {
                // more rows than the list shows: the new row makes it scroll
                Aiuti.NuovaCartella("[CONFIG]", "ip_arrivo=127.0.0.3", "single_ftc=1");
                // 3 × 3 = 9 rows, so the new one makes 10.
                StoricoDiOggi(3);
                AvviaNellaCartella();
                Start(f, true);
                box.Passaggio("7");
                Assert.True(Attendi(() => Aiuti.Campo<bool>(f, "partenza_ok")));
                // A second read one second later must leave the trial running.
                box.Passaggio("7");
                Attendi(() => false, 1000);
                Assert.True(Globals.prova_in_corso);
                // more than a minute on the stopwatch: the next read is the finish
                Aiuti.Campo<StopWatchWithOffset>(f, "ElapsedTime").ElapsedTimeSpan = TimeSpan.FromMinutes(1);
                // changed from the worker's thread, the list's scroll could hang the program
                int ui = Thread.CurrentThread.ManagedThreadId;
                bool altro_thread = false;
                // Records whether any layout of the list runs off the UI thread.
                Lista(f).Layout += (s, e) => altro_thread |= Thread.CurrentThread.ManagedThreadId != ui;
                box.Passaggio("7");
                Assert.True(Attendi(() => Lista(f).Items.Count == 10 && File.ReadAllLines(FileCsv()).Length == 10));
                Assert.False(altro_thread);
                string[] riga = Riga(Lista(f).Items[9]);
                Assert.Equal("Mario", riga[0]);
                Assert.InRange(Secondi(riga[6]), 0.5, 5);
                string csv = File.ReadAllLines(FileCsv()).Last();
                Assert.StartsWith("Mario;Rossi;12;", csv);
                Assert.EndsWith(";" + riga[6], csv);
            }
        }

        [Theory]
        [InlineData("0", @"^0[0-4]\.\d\d$")]
        [InlineData("1", @"^01:0[0-4]\.\d\d$")]
        public void Manuale_PartenzaEArrivoRegistranoRigaECsv(string sei_cifre, string tempo)
        {
            using (var orologio = new DispositivoFinto("127.0.0.4", 5000))
            {
                // in manual mode the clock is connected only when the trial is changed
                Avvia("[CONFIG]", "man_mode=1", "ip_start2=127.0.0.2", "ip_arrivo2=127.0.0.3", "[LCD]", "present=1", "ip_clock=127.0.0.4", "6_cifre=" + sei_cifre);
                Aiuti.Campo<ComboBox>(f, "cmbSelezioneProva").SelectedIndex = 1;
                Assert.True(Attendi(() => orologio.Connessi == 1));
                Aiuti.Campo<TextBox>(f, "txtNome").Text = "Anna";
                Aiuti.Chiama(f, "pnlPartenza_Click", null, EventArgs.Empty);
                // 60 s plus the 0.6 s wait: "01:00.60" with six digits, "00.60" without minutes.
                Aiuti.Campo<StopWatchWithOffset>(f, "ElapsedTime").ElapsedTimeSpan = TimeSpan.FromMinutes(1);
                Attendi(() => false, 600);
                // Manual arrival records synchronously: the list is read below without waiting.
                Aiuti.Chiama(f, "pnlArrivo_Click", null, EventArgs.Empty);
                string[] riga = Riga(Lista(f).Items.Cast<ListViewItem>().Single());
                // Empty surname and M.O. fields give empty cells; index 1 is PROVA 2.
                Assert.Equal(new[] { "Anna", "", "", "PROVA 2" }, riga.Take(4));
                Assert.Matches(tempo, riga[6]);
                Assert.Equal(string.Join(";", riga), File.ReadAllLines(FileCsv()).Single());
                Assert.True(Attendi(() => { lock (orologio.Testi) return orologio.Testi.LastOrDefault() == "W" + riga[6].Replace(":", "").Replace(".", ""); }));
            }
        }

        [Theory]
        [InlineData("1", null)]
        [InlineData("0", "Si desidera interrompere la prova?")]
        public void Stop_InterrompeLaProvaSenzaRegistrare(string salva_stop, string domanda)
        {
            using (var partenza = new DispositivoFinto("127.0.0.2"))
            using (var arrivo = new DispositivoFinto("127.0.0.3"))
            {
                Avvia("[CONFIG]", "ip_start=127.0.0.2", "ip_arrivo=127.0.0.3", "salva_stop=" + salva_stop);
                Globals.flag_salva_allo_stop = salva_stop == "1";
                Start(f, true);
                partenza.Passaggio("1");
                Assert.True(Attendi(() => Aiuti.Campo<bool>(f, "partenza_ok")));
                Button start = Aiuti.Campo<Button>(f, "bStartProva");
                // RispondiMessageBox gives null when no box appears, so with salva_stop=1 no
                // question is asked.
                Assert.Equal(domanda, Aiuti.RispondiMessageBox(() => start.PerformClick(), "Yes"));
                Assert.False(Globals.prova_in_corso);
                Assert.Equal("START PROVA", start.Text);
                arrivo.Passaggio("1");
                Attendi(() => false, 600);
                Assert.Empty(Lista(f).Items);
                // Not even an empty CSV file is created for the day.
                Assert.False(File.Exists(FileCsv()));
            }
        }

        [Fact]
        public void CambioProva_ChiudeICollegamentiEApreIlSecondoKit()
        {
            using (var partenza1 = new DispositivoFinto("127.0.0.2"))
            using (var arrivo1 = new DispositivoFinto("127.0.0.3"))
            using (var partenza2 = new DispositivoFinto("127.0.0.5"))
            using (var arrivo2 = new DispositivoFinto("127.0.0.6"))
            {
                Avvia("[CONFIG]", "ip_start=127.0.0.2", "ip_arrivo=127.0.0.3", "ip_start2=127.0.0.5", "ip_arrivo2=127.0.0.6");
                Assert.True(Attendi(() => partenza1.Connessi == 1 && arrivo1.Connessi == 1));
                Aiuti.Campo<ComboBox>(f, "cmbSelezioneProva").SelectedIndex = 1;
                Assert.True(Attendi(() => partenza2.Connessi == 1 && arrivo2.Connessi == 1));
                // Kit 1's links are closed once kit 2 is selected.
                Assert.True(Attendi(() => partenza1.Connessi == 0 && arrivo1.Connessi == 0));
                Start(f, true);
                arrivo2.Passaggio("1");
                // An arrival read before any start leaves the trial running.
                Assert.True(Attendi(() => Globals.prova_in_corso));
            }
        }

        static void StoricoDiOggi(int volte = 1)
        {
            Directory.CreateDirectory(Path.Combine(Globals.appPath, "storico", "csv"));
            File.WriteAllLines(FileCsv(), Enumerable.Repeat(new[] {
                "Anna;Bianchi;3;PROVA 1;10:00:00.00;10:00:12.00;12.00",
                "Carlo;Verdi;1;PROVA 1;10:01:00.00;10:01:05.00;05.00",
                "Bruno;Neri;2;PROVA 2;10:02:00.00;10:02:15.00;15.00" }, volte).SelectMany(r => r));
        }

        [Fact]
        public void Storico_RicaricatoConFuoriLimiteInRosso()
        {
            Aiuti.NuovaCartella("[CONFIG]", "man_mode=1", "limite1=10000", "limite2=12000");
            StoricoDiOggi();
            // six-digit rows: the minutes count
            File.AppendAllLines(FileCsv(), new[] { "Dario;Gialli;4;PROVA 1;10:03:00.00;10:03:09.50;00:09.50", "Elena;Blu;5;PROVA 1;10:04:00.00;10:05:05.00;01:05.00" });
            AvviaNellaCartella();
            ListViewItem[] righe = Lista(f).Items.Cast<ListViewItem>().ToArray();
            Assert.Equal(new[] { "Anna", "Carlo", "Bruno", "Dario", "Elena" }, righe.Select(r => r.Text));
            // Carlo's 05.00 and Dario's 09.50 are under 10000 ms; Elena's 01:05.00 is 65 s, not 5
            // s, so she stays white.
            Assert.Equal(new[] { false, true, true, true, false }, righe.Select(r => r.BackColor == Rosso));
        }

        [Fact]
        public void ClickColonna_OrdinaLaLista()
        {
            Aiuti.NuovaCartella("[CONFIG]", "man_mode=1");
            StoricoDiOggi();
            AvviaNellaCartella();
            Aiuti.Chiama(f, "LstStoricoProve_ColumnClick", Lista(f), new ColumnClickEventArgs(0));
            Assert.Equal(new[] { "Anna", "Bruno", "Carlo" }, Lista(f).Items.Cast<ListViewItem>().Select(r => r.Text));
            // Column 6 sorts by time: 05.00, 12.00, 15.00.
            Aiuti.Chiama(f, "LstStoricoProve_ColumnClick", Lista(f), new ColumnClickEventArgs(6));
            Assert.Equal(new[] { "Carlo", "Anna", "Bruno" }, Lista(f).Items.Cast<ListViewItem>().Select(r => r.Text));
        }

        [Fact]
        public void Chiusura_ChiedeESuSiFermaIWorkerEDisconnetteIlWifi()
        {
            Avvia("[CONFIG]", "man_mode=1");
            Assert.Equal("Si desidera chiudere il programma?", Aiuti.RispondiMessageBox(() => f.Close(), "No"));
            // Answering No leaves the form open.
            Assert.True(f.Visible);
            SimpleWifi.Wifi wifi = Aiuti.Campo<SimpleWifi.Wifi>(f, "wifi");
            Chiudi(f);
            Assert.Equal(SimpleWifi.WifiStatus.Disconnected, wifi.ConnectionStatus);
        }
        [Theory]
        [InlineData("0", 5)]
        [InlineData("1", 7)]
        public void StampaRisultati_PdfCifratoConRigheRosseEPiePagina(string visualizza_orari, int colonne)
        {
            string cartella = Aiuti.NuovaCartella("[CONFIG]", "man_mode=1", "limite1=10000", "pdf_password=segreta", "visualizza_orari=" + visualizza_orari);
            StoricoDiOggi();
            Directory.CreateDirectory(Path.Combine(cartella, "img"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "img", "logo_chiaro_piccolo.png"), Path.Combine(cartella, "img", "logo_chiaro_piccolo.png"));
            AvviaNellaCartella();
            Aiuti.Chiama(f, "bStampaProva_Click", null, EventArgs.Empty);

            string giorno = DateTime.Now.ToString("yyyyMMdd");
            // The report is written only under the _L name.
            Assert.False(File.Exists(Path.Combine(cartella, "storico", giorno + ".pdf")));
            var reader = new iTextSharp.text.pdf.PdfReader(Path.Combine(cartella, "storico", giorno + "_L.pdf"));
            Assert.True(reader.IsEncrypted());
            string pagina = System.Text.Encoding.GetEncoding(1252).GetString(reader.GetPageContent(1));
            // Texts appear as (text) literals in the PDF content stream.
            Assert.Contains("(Carlo)", pagina);
            Assert.Contains("(Bruno)", pagina);
            Assert.Contains("(Pagina 1)", pagina);
            // Only with visualizza_orari=1 are the start and finish times printed, making 7
            // columns.
            Assert.Equal(colonne == 7, pagina.Contains("(10:01:05.00)"));
            // one shaded row, Carlo's (PROVA 1 under limite1): a fill for each of its cells
            Assert.Equal(colonne, System.Text.RegularExpressions.Regex.Matches(pagina, @"1 0\.56\d* 0\.47\d* rg").Count);
        }
    }
}
