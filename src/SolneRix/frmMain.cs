/*
 * Runs a two-station timing console after checking a licence and reading setup.ini, connecting
 * over TCP to a start box, an arrival box (or one box serving both) and an optional clock display,
 * reached over Wi-Fi or Ethernet. The socket receive callbacks turn each complete line of seven
 * ';'-separated fields into a detection stamped with the PC's receipt time and queue it. A
 * BackgroundWorker drains that queue every 200 ms, starts and finishes the trial from it, and
 * enables START from the link flags. A second worker checks the links every 5 s and calls
 * Reconnect, which closes all three sockets and reopens them for the trial chosen in
 * cmbSelezioneProva. A 250 ms timer shows the running time on screen, on the serial board reached
 * through TabelloneChina and on the clock socket. Each run that reaches a finish goes into the
 * list and a daily CSV that is reloaded at startup, and the list can be printed to a
 * password-protected PDF.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Timers;
using System.Diagnostics;
using SimpleWifi;
using iTextSharp.text.pdf;

namespace SolneRix
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// TCP port of both boxes, used by StartClient_Partenza and StartClient_Arrivo; the clock
        /// uses its own fixed port 5000 in StartClient_clock.
        /// </summary>
        public static int tcp_port = 20001;//porta del serer
        /// <summary>
        /// Live socket to the start box. It is static because the static receive callbacks and
        /// CollegamentoCaduto compare against it to tell whether a failing socket is still the
        /// current one. In single-box mode it is connected to the arrival address and serves both
        /// stations.
        /// </summary>
        public static Socket client_start;
        /// <summary>
        /// Live socket to the arrival box, used only with distinct boxes and replaced on each
        /// StartClient_Arrivo.
        /// </summary>
        public static Socket client_arrivo;
        /// <summary>
        /// Live socket to the clock display, written to only, since StartClient_clock starts no
        /// receive loop. It is null until the first connection attempt, so every send through it
        /// sits in a try block or behind flag_clock_connected.
        /// </summary>
        public static Socket client_clock;
        /// <summary>
        /// SSID, password and box addresses of the trial chosen in cmbSelezioneProva: index 0 takes
        /// the first set read from setup.ini, index 1 the second. They are filled only by
        /// cmbSelezioneProva_SelectedIndexChanged and Reconnect, so they stay null until one of
        /// those runs its index switch.
        /// </summary>
        private static string wifi_ssid_selezionato;
        private static string wifi_password_selezionato;
        private static string ip_start_selezionato;
        private static string ip_arrivo_selezionato;
        /// <summary>
        /// Both workers are created and started at the end of AvviaProgramma and cancelled in
        /// frmMain_FormClosing; each loops until CancellationPending is set.
        /// </summary>
        private BackgroundWorker SavePostgres_Worker;
        private BackgroundWorker CheckConnection_Worker;
        /// <summary>
        /// Detections waiting to be handled: filled by the start and arrival receive callbacks,
        /// drained in arrival order by SavePostgres_Worker_DoWork. Detections dequeued while no
        /// trial is in progress are dropped.
        /// </summary>
        private static Queue<Globals.TagDetection> QueuePostgresql = new Queue<Globals.TagDetection>();
        /// <summary>
        /// Start and finish as times of day: parsed from the detection timestamps in automatic
        /// mode, or taken from DateTime.Now on a manual click. In automatic mode their difference
        /// is the recorded result, and in every mode they fill the start and arrival columns of the
        /// list and CSV.
        /// </summary>
        private DateTime OraPartenza;
        private DateTime OraArrivo;
        /// <summary>
        /// Run state: partenza_ok is set once the start is taken and arrivo_ok once the finish is;
        /// ResetEStartProva and StopProva clear both. The worker starts timing only when both are
        /// false and finishes only when partenza_ok is true, so repeated start reads after the
        /// start are ignored.
        /// </summary>
        private bool partenza_ok;
        private bool arrivo_ok;
        private VelmeTraLicense.IDLicense idclic = new VelmeTraLicense.IDLicense();
        /// <summary>
        /// Fires every 250 ms on a thread-pool thread while a run is timing and refreshes every
        /// display from ElapsedTime; it is always started and stopped together with the stopwatch.
        /// </summary>
        private System.Timers.Timer t_elapsed;
        private static SimpleWifi.Wifi wifi;
        /// <summary>
        /// Sorter attached to lstStoricoProve in AvviaProgramma; LstStoricoProve_ColumnClick sets
        /// its column before each sort.
        /// </summary>
        private ListViewColumnSorter lvwColumnSorter;
        /// <summary>
        /// Link flags read by both workers. A successful connect sets them; a failed ping, a closed
        /// or failing receive, Reconnect, Wi-Fi loss or a trial change clears them. In single-box
        /// mode the start connection sets and clears both box flags together.
        /// </summary>
        private static bool flag_start_connected;
        private static bool flag_arrivo_connected;
        private static bool flag_clock_connected;
        /// <summary>
        /// Running stopwatch behind the live display. In automatic mode the recorded result comes
        /// from the detection timestamps instead, but the 5 s repeat check in single-box mode and
        /// every manual-mode result use its reading.
        /// </summary>
        private static StopWatchWithOffset ElapsedTime;
        /// <summary>
        /// Last formatted running time, written by each timer tick and read by the Invoke that
        /// updates the label.
        /// </summary>
        private string tempo_scorre;
        /// <summary>
        /// Index of the trial last handled by cmbSelezioneProva_SelectedIndexChanged; a change
        /// event that reports the same index does nothing.
        /// </summary>
        private int indice_old;

        public frmMain()
        {
            // Turns off the WinForms cross-thread check. The workers read txtNome, txtCognome,
            // txtMO and cmbSelezioneProva and call Reconnect directly from their own threads,
            // while most writes to controls still go through Invoke.
            Control.CheckForIllegalCrossThreadCalls = false;
            InitializeComponent();
            
            // No trial runs at startup, so the worker drops detections until ResetEStartProva sets
            // this flag.
            Globals.prova_in_corso = false;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Holds "OK" only when CheckLicense accepts the decrypted licence; any other value is
            // shown to the user and ends the program below.
            string lic_result = "";
            try
            {
                //Controllo scadenza licenza
                if (File.Exists(Globals.appPath + "\\IDClicense.idl"))
                {
                    // The licence file beside the program is decrypted by the IDLicense object;
                    // CheckLicense then reads processor ID, expiry month and MAC address from
                    // fixed positions of the plain text.
                    var lic_crypt = File.ReadAllText(Globals.appPath + "\\IDClicense.idl");
                    string lic_read = idclic.DecryptLic(lic_crypt);
                    lic_result = CheckLicense(lic_read);
                    try
                    {
                        // Characters 16 to 19 are the expiry year and 20 to 21 the month; the
                        // label and Globals.LicenseExpireDate both take the first day of that
                        // month as the end. If the text is too short, the inner catch leaves the
                        // labels unchanged and the licence result stands as it is.
                        Globals.LicenseExpireDateString = "License expire date: " + lic_read.Substring(20, 2) + "/" + lic_read.Substring(16, 4);
                        Globals.LicenseExpireDate = lic_read.Substring(16, 4) + lic_read.Substring(20, 2) + "01";
                        lbllicenseexpiredate.Text = "Licenza valida fino al: 01/" + lic_read.Substring(20, 2) + "/" + lic_read.Substring(16, 4);
                    }
                    catch { }
                }
                else
                {
                    lic_result = "Nessuna licenza presente su questo PC";
                }
            }
            catch (Exception EX)
            {
                _log.WriteLog("Lic read: " + EX.Message);
                lic_result = "Errore licenza";
            }
            // Any result but "OK" shows the reason, opens the licence request dialog modally and
            // then ends the process with exit code 0 whatever the dialog did, so AvviaProgramma
            // only runs with an accepted licence.
            if(lic_result!="OK")
            {
                MessageBox.Show(lic_result, "Errore licenza", MessageBoxButtons.OK, MessageBoxIcon.Error);
                frmLicenseRequestLoad licload = new frmLicenseRequestLoad();
                licload.ShowDialog();
                System.Environment.Exit(0);
            }
            AvviaProgramma();
        }

        /// <summary>
        /// Avvio del programma dopo il controllo della licenza: impostazioni da setup.ini, LED,
        /// storico del giorno, cronometro, wifi e flussi di lavoro.
        /// </summary>
        private void AvviaProgramma()
        {
            // Resets the link flags and the last trial index before anything can open a
            // connection; the workers started at the end of this method read them at once.
            WindowState = FormWindowState.Maximized;
            flag_start_connected = false;
            flag_arrivo_connected = false;
            flag_clock_connected = false;
            indice_old = 0;

            System.Reflection.Assembly assembly;
            System.Diagnostics.FileVersionInfo fvi;
            // The version label text set in the designer is replaced by the file version of the
            // running assembly.
            assembly = System.Reflection.Assembly.GetExecutingAssembly();
            fvi = FileVersionInfo.GetVersionInfo(assembly.Location);
            lblVersion.Text = fvi.FileVersion;
            // The firewall rules are checked before any socket is opened; see AddFirewallRules.
            AddFirewallRules();

            // setup.ini beside the program supplies two sets of SSID, password and box addresses,
            // one per entry of cmbSelezioneProva, picked later by the index switch in
            // cmbSelezioneProva_SelectedIndexChanged and Reconnect.
            var iniMngt = new ManagementINI(Globals.appPath + "\\setup.ini");
            Globals.ip_box_start = iniMngt.ReadKey("CONFIG", "ip_start");
            Globals.ip_box_arrivo = iniMngt.ReadKey("CONFIG", "ip_arrivo");
            Globals.ip_box_start2 = iniMngt.ReadKey("CONFIG", "ip_start2");
            Globals.ip_box_arrivo2 = iniMngt.ReadKey("CONFIG", "ip_arrivo2");
            Globals.Ssid1 = iniMngt.ReadKey("CONFIG", "wifissid1");
            Globals.Ssid2 = iniMngt.ReadKey("CONFIG", "wifissid2");
            Globals.PassWiFi1 = iniMngt.ReadKey("CONFIG", "wifipass1");
            Globals.PassWiFi2 = iniMngt.ReadKey("CONFIG", "wifipass2");
            // Owner password used when bStampaProva_Click encrypts the PDF.
            Globals.pdfpass = iniMngt.ReadKey("CONFIG", "pdf_password");
            // Wi-Fi is the default and only tipo_connessione = 1 selects Ethernet. The choice
            // decides whether the watchdog pings the boxes and whether reconnecting first joins a
            // Wi-Fi network.
            Globals.ConnessioneDispositivi = tipo_connessione.wifi;
            try
            {
                if (iniMngt.ReadKey("CONFIG", "tipo_connessione") == "1")
                {
                    Globals.ConnessioneDispositivi = tipo_connessione.ethernet;//ethernet
                }
            }
            catch { }
            try
            {
                Globals.flag_clock_present = false;
                if (iniMngt.ReadKey("LCD", "present") == "1")
                {
                    Globals.flag_clock_present = true;
                }
            }
            catch { }
            lblTipoConnessione.Text = Globals.ConnessioneDispositivi.ToString();

            // Manual mode, man_mode = 1, lets the operator start and stop with the PARTENZA and
            // ARRIVO panels through pnlPartenza_Click and pnlArrivo_Click, and the watchdog skips
            // every check while it is set. A failing read falls back to automatic mode.
            Globals.ManualMode = false;
            lblManuale.Visible = false;
            try
            {
                if(iniMngt.ReadKey("CONFIG", "man_mode") == "1")
                {
                    //manuale attivata
                    Globals.ManualMode = true;
                    lblManuale.Visible = true;
                    toolTip1.SetToolTip(lblP, "Premi per start manuale");
                    toolTip1.SetToolTip(pnlPartenza, "Premi per start manuale");
                    toolTip1.SetToolTip(lblA, "Premi per stop manuale");
                    toolTip1.SetToolTip(pnlArrivo, "Premi per stop manuale");
                }
            }
            catch 
            {
                Globals.ManualMode = false;
                lblManuale.Visible = false;
            }

            // single_ftc = 1 means one box reports both crossings: the watchdog pings only the
            // arrival address, StartClient_Partenza connects to that address and sets both flags,
            // the worker takes the first detection as the start and a later one as the finish, and
            // the trial selector is hidden.
            Globals.partenza_arrivo_coincidenti = false;
            try
            {
                if(iniMngt.ReadKey("CONFIG", "single_ftc") == "1")
                {
                    Globals.partenza_arrivo_coincidenti = true;
                    label8.Visible = false;
                    cmbSelezioneProva.Visible = false;
                }
            }
            catch
            {
                Globals.partenza_arrivo_coincidenti = false;
            }

            // Limits in milliseconds checked by PopulateListview: a PROVA 1 time below limite1, or
            // any other time above limite2, gets a red row. An empty or non-numeric value ends as
            // 0, which turns that check off.
            try
            {
                Globals.limite_milliseconds_1 = Convert.ToInt32(iniMngt.ReadKey("CONFIG", "limite1"));
            }
            catch
            {
                Globals.limite_milliseconds_1 = 0;

            }
            try
            {
                Globals.limite_milliseconds_2 = Convert.ToInt32(iniMngt.ReadKey("CONFIG", "limite2"));
            }
            catch
            {
                Globals.limite_milliseconds_2 = 0;
            }

            // visualizza_orari = 1 adds the start and arrival time columns to the PDF; the list
            // keeps them at zero width either way.
            Globals.VisualizzaOrariAssoluti = false;
            try
            {
                if(iniMngt.ReadKey("CONFIG", "visualizza_orari") == "1")
                {
                    Globals.VisualizzaOrariAssoluti = true;
                }
            }
            catch { }

            //INIZIALIZZAZIONE LCD
            TabelloneChina.ComPort = iniMngt.ReadKey("LCD", "com");
            // Types 1 and 2 are the only board types acted on here and in the other Tab helpers;
            // any other value leaves the serial board untouched. ComPort and tab_type must be set
            // before InitTabellone reads them.
            TabelloneChina.tab_type = iniMngt.ReadKey("LCD", "type");
            Globals.ip_clock = iniMngt.ReadKey("LCD", "ip_clock");
            InitTabellone();

            // 6_cifre = 1 switches every time string to minutes, seconds and hundredths, mm:ss.ff;
            // otherwise the running display shows ss.f and results show ss.ff.
            Globals.led_6_cifre = false;
            try
            {
                if (iniMngt.ReadKey("LCD", "6_cifre") == "1")
                {
                    Globals.led_6_cifre = true;
                    lblTempoTotale.Text = "00:00.00";
                }
            }
            catch { }

            // hide_moto_gif = 1 keeps picMoto hidden during runs; only the code that shows the
            // picture checks this flag.
            Globals.hide_moto_gif = false;
            try
            {
                if (iniMngt.ReadKey("CONFIG", "hide_moto_gif") == "1")
                {
                    Globals.hide_moto_gif = true;
                }
            }
            catch { }
            // L'handle della gif nascosta nasce qui, sul thread della UI: i worker la mostrano con
            // Invoke, che altrimenti la legherebbe al loro thread e bloccherebbe StopProva.
            IntPtr handle_moto = picMoto.Handle;

            // The note label text doubles as the third list column header and the PDF header, so
            // it is read before CreaListView builds the columns.
            Globals.StringNote = iniMngt.ReadKey("CONFIG", "note_string");
            label7.Text = Globals.StringNote;

            // Columns are built before CaricaStoricoGiornata adds today's saved rows into them.
            CreaListView();
            lstStoricoProve.ColumnClick += LstStoricoProve_ColumnClick;
            lvwColumnSorter = new ListViewColumnSorter();
            lstStoricoProve.ListViewItemSorter = lvwColumnSorter;
            CaricaStoricoGiornata();

            //STOPWATCH/TIMER BASICS
            ElapsedTime = new StopWatchWithOffset(TimeSpan.Zero);
            // The timer is only configured here and started by each run; ElapsedTime starts from a
            // zero offset.
            t_elapsed = new System.Timers.Timer();
            t_elapsed.Interval = 250;
            t_elapsed.Elapsed += T_elapsed_Elapsed;

            //INIZIALIZZAZIONE WIFI
            wifi = new SimpleWifi.Wifi();
            wifi.ConnectionStatusChanged += Wifi_ConnectionStatusChanged;

            // Selecting index 0 while indice_old is already 0 skips the reconnect block of
            // cmbSelezioneProva_SelectedIndexChanged, so the selected SSID and addresses stay null
            // until the watchdog's first Reconnect fills them, which never happens in manual mode.
            cmbSelezioneProva.SelectedIndex = 0;
            SetBgImagePartenza(Properties.Resources.warning);
            SetBgImageArrivo(Properties.Resources.warning);

            // The workers start last, once the timer, stopwatch, Wi-Fi client and controls they
            // use exist; the queue worker polls every 200 ms, the watchdog every 5 s.
            SavePostgres_Worker = new System.ComponentModel.BackgroundWorker();
            SavePostgres_Worker.DoWork += SavePostgres_Worker_DoWork;
            SavePostgres_Worker.WorkerSupportsCancellation = true;
            SavePostgres_Worker.RunWorkerAsync();
            CheckConnection_Worker = new System.ComponentModel.BackgroundWorker();
            CheckConnection_Worker.DoWork += CheckConnection_Worker_DoWork;
            CheckConnection_Worker.WorkerSupportsCancellation = true;
            CheckConnection_Worker.RunWorkerAsync();
        
        }
        #region License
        /// <summary>
        /// Checks the decrypted licence text by fixed positions: characters 0 to 15 must equal the
        /// processor ID, 22 to 33 must be among the machine's MAC addresses, and 16 to 21 hold the
        /// expiry as yyyyMM. Each failure returns a message carrying the part that failed; text
        /// that is too short or a non-numeric month lands in the catch.
        /// </summary>
        private string CheckLicense(string lic)
        {
            try
            {
                //Controllo processore
                if (lic.Substring(0, 16) != idclic.GetProcID())
                {
                    return "Error License P" + lic.Substring(0, 16);
                }
                //Controllo MAC NIC
                if (!(idclic.GetAllMacID().Contains(lic.Substring(22, 12))))
                {
                    return "Error License M" + lic.Substring(22, 12);
                }

                //Controllo scadenza
                if (Convert.ToInt32(lic.Substring(16, 6)) <= Convert.ToInt32(DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString("00"))) //201803 <  yyyyMM
                {
                    // Reached when the stored month is the current month or earlier: an equal
                    // month already fails, so use ends with the month before the stored one.
                    return "License Expired " + lic.Substring(16, 6);
                }
                return "OK";
            }
            catch
            {
                return "Error License";
            }

        }

        #endregion

        #region Gestione della listview per l'ordinamento

        /// <summary>
        /// Sorts by the clicked column, ascending in both branches; ListViewColumnSorter decides
        /// how the values compare.
        /// </summary>
        private void LstStoricoProve_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            lvwColumnSorter.SortColumn = e.Column;
            if (e.Column == 0)
            {
                lvwColumnSorter.Order = SortOrder.Ascending;
            }
            else
            {
                lvwColumnSorter.Order = SortOrder.Ascending;
            }
            // Esegui l'ordinamento in base alla colonna selezionata
            lstStoricoProve.Sort();
        }
        #endregion Gestione della listview per l'ordinamento

        #region Funzioni wifi

        private void Wifi_ConnectionStatusChanged(object sender, WifiStatusEventArgs e)
        {
        }

        /// <summary>
        /// Watchdog loop, every 5 s until cancelled, doing nothing in manual mode. With Wi-Fi it
        /// first pings the boxes to clear stale flags, then either updates the status icons and
        /// calls Reconnect when a box flag is false or, when Wi-Fi itself is down, marks every link
        /// lost, disables START and calls Reconnect. With Ethernet it skips the pings and relies on
        /// the flags kept by the socket code. Exceptions are logged and the loop goes on.
        /// </summary>
        private void CheckConnection_Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            int job_sleep = 5000;
            while (!worker.CancellationPending)
            {
                try
                {
                    if (!Globals.ManualMode)
                    {
                        if (Globals.ConnessioneDispositivi == tipo_connessione.wifi)
                        {
                            //CONNESSIONE MIT
                            //una box che risponde al ping resta come l'ha lasciata il suo collegamento TCP
                            if (!Globals.partenza_arrivo_coincidenti)
                            {
                                // While the selected addresses are still null the ping fails,
                                // which clears the flags and leads to the first Reconnect below.
                                if (!PingApparati(ip_start_selezionato))
                                {
                                    flag_start_connected = false;
                                }
                                if (!PingApparati(ip_arrivo_selezionato))
                                {
                                    flag_arrivo_connected = false;
                                }
                            }
                            else
                            {
                                //SE LE DUE BOX FANNO PARTE DI UN UNICA SESSIONE -> I FTC(TEMPI) AVRANNO SEMPRE IL LORO STATO DI CONNESSIONE UGUALI
                                //non sarà mai INCOME 100 ma FTC x2
                                if (!PingApparati(ip_arrivo_selezionato))
                                {
                                    flag_start_connected = false;
                                    flag_arrivo_connected = false;
                                }
                            }
                            //solo se il wifi è connesso settiao lo stato altrimenti forzo la disconnessione di tutte le box
                            if (Status())
                            {
                                //CONNESSIONE DISPOSITIVI START
                                if (!flag_start_connected)
                                {
                                    SetBgImagePartenza(Properties.Resources.warning);
                                }
                                else
                                {
                                    SetBgImagePartenza(Properties.Resources.success);
                                }

                                //CONNESSIONE DISPOSITIVI ARRIVO
                                if (!flag_arrivo_connected)
                                {
                                    SetBgImageArrivo(Properties.Resources.warning);
                                }
                                else
                                {
                                    SetBgImageArrivo(Properties.Resources.success);
                                }
                                //RICONNESSIONE AUTOMATICA
                                if (Globals.partenza_arrivo_coincidenti)
                                {
                                    //MODALITA' BOX COINCIDENTI
                                    if (!flag_start_connected || (!flag_arrivo_connected))
                                    {
                                        // A box link that is down is reopened even while the
                                        // clock is connected: Reconnect reopens every link.
                                        Reconnect();
                                    }
                                }
                                else
                                {
                                    //MODALITA' BOX DISTINTE
                                    if (!flag_start_connected || (!flag_arrivo_connected))
                                    {
                                        Reconnect();
                                    }
                                }
                            }
                            else
                            {
                                // Wi-Fi is down: every link counts as lost and START is disabled
                                // at once; Reconnect then finds the flags false, closes the
                                // sockets and asks Connect to join the network again.
                                SetBgImagePartenza(Properties.Resources.warning);
                                SetBgImageArrivo(Properties.Resources.warning);
                                flag_start_connected = false;
                                flag_arrivo_connected = false;
                                flag_clock_connected = false;
                                bStartProva.Invoke(new MethodInvoker(delegate
                                {
                                    bStartProva.Enabled = false;
                                }));
                                //RICONNESSIONE AUTOMATICA
                                Reconnect();
                            }

                        }
                        else
                        {
                            //CONNESSIONE ETHERNET
                            //CONNESSIONE DISPOSITIVI START
                            if (!flag_start_connected)
                            {
                                // Over Ethernet the flags change only through the socket code,
                                // CollegamentoCaduto, Reconnect and a trial change, since nothing
                                // is pinged here.
                                SetBgImagePartenza(Properties.Resources.warning);
                            }
                            else
                            {
                                SetBgImagePartenza(Properties.Resources.success);
                            }

                            //CONNESSIONE DISPOSITIVI ARRIVO
                            if (!flag_arrivo_connected)
                            {
                                SetBgImageArrivo(Properties.Resources.warning);
                            }
                            else
                            {
                                SetBgImageArrivo(Properties.Resources.success);
                            }
                            //RICONNESSIONE AUTOMATICA
                            if (Globals.partenza_arrivo_coincidenti)
                            {
                                //MODALITA' BOX COINCIDENTI
                                if (!flag_start_connected || (!flag_arrivo_connected))
                                {
                                    // Over Ethernet, Reconnect pings before opening sockets, so an
                                    // unreachable box just leaves the flags false until the next
                                    // pass.
                                    Reconnect();
                                }
                            }
                            else
                            {
                                //MODALITA' BOX DISTINTE
                                if (!flag_start_connected || (!flag_arrivo_connected))
                                {
                                    Reconnect();
                                }
                            }
                        }
                    }
                }
                catch(Exception ce)
                {
                    _log.WriteLog(ce.ToString());
                }
                // The 5 s pause also bounds how long a CancelAsync waits before the loop notices
                // it.
                Thread.Sleep(job_sleep);
            }
            // Marks the work as cancelled once the loop has ended.
            e.Cancel = true;
        }

        

        /// <summary>
        /// Pings the clock with a 1 s timeout; only PingException becomes false, so any other
        /// exception reaches the caller.
        /// </summary>
        private static bool PingClock()
        {
            bool pingable = false;
            Ping pinger = null;
            try
            {
                pinger = new Ping();
                PingReply reply = pinger.Send(Globals.ip_clock, 1000);
                pingable = reply.Status == IPStatus.Success;
            }
            catch (PingException)
            {
                // Discard PingExceptions and return false;
            }
            finally
            {
                if (pinger != null)
                {
                    pinger.Dispose();
                }
            }
            return pingable;
        }

        /// <summary>
        /// Pings a box with the library's default timeout; any exception, including one for a null
        /// or malformed address, gives false, as does any reply status other than Success.
        /// </summary>
        private static bool PingApparati(string ip)
        {
            bool pingable = false;
            Ping pinger = null;
            try
            {
                pinger = new Ping();
                PingReply reply = pinger.Send(ip);
                pingable = reply.Status == IPStatus.Success;
            }
            catch (Exception)
            {
                // Discard PingExceptions and return false;
            }
            finally
            {
                if (pinger != null)
                {
                    pinger.Dispose();
                }
            }
            return pingable;
        }

        /// <summary>
        /// Socket.Poll with a 1 microsecond wait reports readable both when data is waiting and
        /// when the peer has closed; readable with nothing available is taken as closed, and only
        /// that case returns false.
        /// </summary>
        public static bool IsConnected(Socket socket)
        {
            return !((socket.Poll(1, SelectMode.SelectRead) && (socket.Available == 0)));
        }

      
        #endregion Funzioni wifi

        #region Gestione Timer

        /// <summary>
        /// Timer tick: formats the stopwatch, shows it, writes it to the serial board and, when
        /// connected, to the clock socket. Six digits at 65.45 s: label "01:05.45", board
        /// "01:0545", clock "W010545". Otherwise at 5.43 s: label "05.4", board "054", clock
        /// "W0540", where the appended 0 gives the clock four digits like the final result the
        /// worker sends. Every exception is swallowed, so a failed tick just waits for the next.
        /// </summary>
        private void T_elapsed_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (Globals.led_6_cifre)
                {
                    tempo_scorre = ElapsedTime.ElapsedTimeSpan.ToString("mm\\:ss\\.ff");
                }
                else
                {
                    tempo_scorre = ElapsedTime.ElapsedTimeSpan.ToString("ss\\.f");
                }
                // Invoke blocks this timer thread until the UI thread has set the label.
                lblTempoTotale.Invoke(new MethodInvoker(() =>
                {
                    lblTempoTotale.Text = tempo_scorre;
                }));
                WriteStringTab(tempo_scorre.Replace(".", ""));
                if (flag_clock_connected)
                {
                    if (Globals.led_6_cifre)
                    {
                        Send_clock(client_clock, TabelloneChina.WriteStringTCP("W" + tempo_scorre.Replace(".", "").Replace(":","")));
                    }
                    else
                    {
                        Send_clock(client_clock, TabelloneChina.WriteStringTCP("W" + tempo_scorre.Replace(".", "") + "0"));
                    }
                }
            }
            catch(Exception )
            { }
        }


        #endregion Gestione Timer

        #region Storico e formattazione elementi

        /// <summary>
        /// Reloads today's results from the file named by today's date under storico\csv. Fields
        /// are split on ';' in the order of the line built for _log.WriteCSV: nome, cognome, note,
        /// prova, start, arrival, time. Lines with fewer than 4 fields are skipped; any exception
        /// is logged and ends loading, keeping the rows already added.
        /// </summary>
        private void CaricaStoricoGiornata()
        {
            try
            {
                string nomeFileStorico = Globals.appPath + "\\storico\\csv\\" + DateTime.Now.ToString("yyyyMMdd") + ".csv";
                if (File.Exists(nomeFileStorico))
                {
                    StreamReader sr = new StreamReader(nomeFileStorico);

                    while (!sr.EndOfStream)
                    {
                        var line = sr.ReadLine();
                        var values = line.Split(';');
                        if (values.Length < 4)
                        { }
                        else
                        {
                            PopulateListview(values[0], values[1], values[2], values[3], values[4], values[5], values[6]);
                        }
                    }

                    sr.Dispose();
                    sr.Close();
                }
            }
            catch(Exception ex)
            {
                _log.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// Clear removes columns as well as items, so the seven columns below are rebuilt in the
        /// order PopulateListview fills them. Hidden columns get zero width instead of being left
        /// out, which keeps the subitem indexes fixed for bStampaProva_Click: PROVA when the
        /// selector is hidden, and the two time-of-day columns always.
        /// </summary>
        private void CreaListView()
        {
            lstStoricoProve.Clear();
            lstStoricoProve.Items.Clear();

            //Setup the Columns Property of the ListView
            lstStoricoProve.View = View.Details;
            lstStoricoProve.LabelEdit = false;
            lstStoricoProve.GridLines = true;
            lstStoricoProve.FullRowSelect = true;

            //Add columns to the ListView
            lstStoricoProve.Columns.Add("Nome", 180, HorizontalAlignment.Center);
            lstStoricoProve.Columns.Add("Cognome", 180, HorizontalAlignment.Center);
            lstStoricoProve.Columns.Add(Globals.StringNote, 150, HorizontalAlignment.Center);
            if (cmbSelezioneProva.Visible)
            {
                lstStoricoProve.Columns.Add("PROVA", 100, HorizontalAlignment.Center);
            }
            else { lstStoricoProve.Columns.Add("", 0, HorizontalAlignment.Center); }
            lstStoricoProve.Columns.Add("ORA " + Environment.NewLine + "PARTENZA", 0, HorizontalAlignment.Center);
            lstStoricoProve.Columns.Add("ORA " + Environment.NewLine + "ARRIVO", 0, HorizontalAlignment.Center);
            lstStoricoProve.Columns.Add("Tempo " + Environment.NewLine + "[mm:ss.ff]", 150, HorizontalAlignment.Center);
        }

        /// <summary>
        /// Builds one row from the seven values, colours it red when the time breaks its trial's
        /// limit, then adds it on the UI thread and scrolls to it. The time is parsed by prefixing
        /// hours, plus minutes when it has no colon: "11.67" becomes 00:00:11.67, 11670 ms;
        /// "01:05.45" becomes 00:01:05.45, 65450 ms. With limite1 = 12000 a PROVA 1 time of 11670
        /// is red; with limite2 = 60000 any other trial at 65450 is red. An unparsable time leaves
        /// the row uncoloured.
        /// </summary>
        private void PopulateListview(string nome, string cognome, string MO, string prova, string ora_start, string ora_arrivo, string tempo)
        {
            try
            {
                string[] arr = new string[7];
                ListViewItem itm;
                //add items to ListView
                arr[0] = nome;
                arr[1] = cognome;
                arr[2] = MO;
                arr[3] = prova;
                arr[4] = ora_start;
                arr[5] = ora_arrivo;
                arr[6] = tempo;
                itm = new ListViewItem(arr);

                //VERIFICO IL TEMPO E IMPOSTO LO SFONDO DA ROSSO SE NON A NORMA
                try
                {
                    var appoTemp = Convert.ToDateTime((tempo.Contains(":") ? "00:" : "00:00:") + tempo);
                    var appo_milli = appoTemp.Minute*60000 + appoTemp.Second*1000 + appoTemp.Millisecond;
                    if (prova  =="PROVA 1")
                    {
                        if (appo_milli < Globals.limite_milliseconds_1 && Globals.limite_milliseconds_1 > 0 )
                        {
                            // This exact colour is also how bStampaProva_Click recognises red
                            // rows, so both places must change together.
                            itm.BackColor = Color.FromArgb(215, 90, 74);
                        }
                    }
                    else
                    {
                        if (appo_milli > Globals.limite_milliseconds_2 && Globals.limite_milliseconds_2 > 0)
                        {
                            itm.BackColor = Color.FromArgb(215, 90, 74);
                        }
                    }
                }
                catch(Exception)
                { }
                // Invoke runs directly when already on the UI thread, as during
                // CaricaStoricoGiornata at startup, and blocks the calling worker thread
                // otherwise.
                lstStoricoProve.Invoke(new MethodInvoker(() =>
                {
                    lstStoricoProve.Items.Add(itm);
                    var li = lstStoricoProve.Items;
                    var item = li[li.Count - 1];
                    item.EnsureVisible();
                }));
            }
            catch (Exception EX)
            {
                _log.WriteLog(EX.ToString());
            }
        }

        #endregion Storico e formattazione elementi

        #region Gestione database

        /// <summary>
        /// Every 200 ms, empties the detection queue and runs the run logic, then refreshes the
        /// success icons and the START button. A detection counts only while Globals.prova_in_corso
        /// is set. With distinct boxes a start detection begins timing only when neither
        /// partenza_ok nor arrivo_ok is set, and an arrival detection finishes only after a start.
        /// With a single box the first detection starts and the first one more than 5 s later
        /// finishes. A finish computes the time from the two timestamps, shows it, records it in
        /// the list and CSV, then calls StopProva.
        /// </summary>
        private void SavePostgres_Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            int job_sleep = 200;
            while (!worker.CancellationPending)
            {
                try
                {
                    // The queue is filled from socket callback threads and emptied here; Enqueue
                    // and Dequeue each take a lock on the queue.
                    while(QueuePostgresql.Count != 0)
                    {
                        Globals.TagDetection tag_current;
                        lock (QueuePostgresql) tag_current = QueuePostgresql.Dequeue();

                        //CODICE PER AVVIARE LA PROVA
                        if (Globals.prova_in_corso)
                        {
                            // Stopwatch and timer start first so the display moves at once;
                            // OraPartenza then comes from the detection's own timestamp, and that
                            // is what the result is computed from.
                            if(Globals.partenza_arrivo_coincidenti && !partenza_ok && !arrivo_ok) //Avvio il crono perchè ho partenza e arrivo coincidenti
                            {
                                ElapsedTime.Start();
                                t_elapsed.Start();
                                partenza_ok = true;
                                pnlPartenza.Invoke(new MethodInvoker(() =>
                                {
                                    pnlPartenza.BackgroundImage = Properties.Resources.round;
                                }));
                                if (!Globals.hide_moto_gif)
                                {
                                    picMoto.Invoke(new MethodInvoker(() =>
                                    {
                                        picMoto.Visible = true;
                                    }));
                                }
                                // tagtime is HH:mm:ss.fff, twelve characters, as the receive
                                // callbacks build it; cutting it to eleven keeps hundredths, so
                                // "14:03:07.456" parses as 14:03:07.450 on today's date.
                                if (tag_current.tagtime.Length > 11)
                                    OraPartenza = Convert.ToDateTime(tag_current.tagtime.Substring(0, 11));
                                else
                                    OraPartenza = Convert.ToDateTime(tag_current.tagtime);
                            }
                            else if( Globals.partenza_arrivo_coincidenti && partenza_ok) //Ho partenza e arrivo coincidenti e ho già letto il primo passaggio
                            {
                                // This ignores repeat reads from the start crossing, within 5 s
                                // of the start.
                                if (ElapsedTime.ElapsedTimeSpan.TotalSeconds > 5) //SCARTO LE LETTURE DOPPIE 
                                {
                                    // Stopwatch and timer stop before the result is written, so no
                                    // later tick overwrites the label or board with a running
                                    // value.
                                    ElapsedTime.Stop();
                                    ElapsedTime.Reset();
                                    t_elapsed.Stop();

                                    //scrivo la fine della prova
                                    Globals.prova_in_corso = false;
                                    arrivo_ok = true;

                                    pnlArrivo.Invoke(new MethodInvoker(() =>
                                    {
                                        pnlArrivo.BackgroundImage = Properties.Resources.round;
                                    }));
                                    picMoto.Invoke(new MethodInvoker(() =>
                                    {
                                        picMoto.Visible = false;
                                    }));

                                    if (tag_current.tagtime.Length > 11)
                                        OraArrivo = Convert.ToDateTime(tag_current.tagtime.Substring(0, 11));
                                    else
                                        OraArrivo = Convert.ToDateTime(tag_current.tagtime);

                                    // Start 14:03:07.450 and finish 14:03:19.120 give 11.670 s.
                                    // Milliseconds / 10 is integer division, 670 / 10 = 67, so the
                                    // result is "11.67", or "00:11.67" with six digits; the board
                                    // gets "1167" or "001167" and the clock "W1167" or "W001167".
                                    // Only the Minutes and Seconds components are used.
                                    TimeSpan appo_ts = OraArrivo.Subtract(OraPartenza);
                                    double appo_dec = appo_ts.Milliseconds / 10;
                                    string tempo_calc = "";
                                    if (Globals.led_6_cifre)
                                    {
                                        tempo_calc = appo_ts.Minutes.ToString("00") + ":" + appo_ts.Seconds.ToString("00") + "." + Math.Truncate(appo_dec).ToString("00");
                                        // The clock send sits in its own try because client_clock
                                        // may be null or closed, and a failure there must not skip
                                        // the recording below.
                                        StopCountTab(appo_ts.Minutes.ToString("00") + appo_ts.Seconds.ToString("00") + Math.Truncate(appo_dec).ToString("00"));
                                        try
                                        {
                                            Send_clock(client_clock, TabelloneChina.WriteStringTCP("W" + appo_ts.Minutes.ToString("00") + appo_ts.Seconds.ToString("00") + Math.Truncate(appo_dec).ToString("00")));
                                        }
                                        catch { }
                                    }
                                    else
                                    {
                                        tempo_calc = appo_ts.Seconds.ToString("00") + "." + Math.Truncate(appo_dec).ToString("00");
                                        StopCountTab(appo_ts.Seconds.ToString("00") + Math.Truncate(appo_dec).ToString("00"));
                                        try
                                        {
                                            Send_clock(client_clock, TabelloneChina.WriteStringTCP("W" + appo_ts.Seconds.ToString("00") + Math.Truncate(appo_dec).ToString("00")));
                                        }
                                        catch { }
                                    }

                                    //visualizzo in tempo totale
                                    lblTempoTotale.Invoke(new MethodInvoker(() => lblTempoTotale.Text = (tempo_calc)));

                                    //Stampo nel listview
                                    if (cmbSelezioneProva.Visible)
                                    {
                                        // The entry fields and the combo are read here, from the
                                        // worker thread, before StopProva empties them; the CSV
                                        // line uses the combo item even when the selector is
                                        // hidden.
                                        PopulateListview(txtNome.Text, txtCognome.Text, txtMO.Text, cmbSelezioneProva.SelectedItem.ToString(), OraPartenza.ToString("HH:mm:ss.ff"), OraArrivo.ToString("HH:mm:ss.ff"), tempo_calc);
                                    }
                                    else
                                    {
                                        PopulateListview(txtNome.Text, txtCognome.Text, txtMO.Text, "", OraPartenza.ToString("HH:mm:ss.ff"), OraArrivo.ToString("HH:mm:ss.ff"), tempo_calc);
                                    }

                                    //SALVO NEL FILE CSV
                                    _log.WriteCSV(DateTime.Now.ToString("yyyyMMdd"), txtNome.Text + ";" + txtCognome.Text + ";" + txtMO.Text + ";" + cmbSelezioneProva.SelectedItem.ToString() + ";" + OraPartenza.ToString("HH:mm:ss.ff") + ";" + OraArrivo.ToString("HH:mm:ss.ff") + ";" + tempo_calc);

                                    // StopProva must follow the list and CSV writes, which read
                                    // the fields it clears.
                                    StopProva();//sblocco il bottone start e il flag che consente all'operatore di riprendere una prova
                                }
                            }



                            else if (!Globals.partenza_arrivo_coincidenti) //Ho SOLO e solo se le box sono distinte
                            {
                                // Distinct boxes: an arrival counts only after a start. An arrival
                                // without a start, or a second start, is dropped along with its
                                // detection.
                                if (tag_current.partenza_arrivo == partenza_arrivo.arrivo && partenza_ok)
                                {
                                    ElapsedTime.Stop();
                                    ElapsedTime.Reset();
                                    t_elapsed.Stop();

                                    //scrivo la fine della prova
                                    Globals.prova_in_corso = false;
                                    arrivo_ok = true;

                                    pnlArrivo.Invoke(new MethodInvoker(() =>
                                    {
                                        pnlArrivo.BackgroundImage = Properties.Resources.round;
                                    }));
                                    picMoto.Invoke(new MethodInvoker(() =>
                                    {
                                        picMoto.Visible = false;
                                    }));

                                    if (tag_current.tagtime.Length > 11)
                                        OraArrivo = Convert.ToDateTime(tag_current.tagtime.Substring(0, 11));
                                    else
                                        OraArrivo = Convert.ToDateTime(tag_current.tagtime);

                                    // In six-digit mode the minutes are included, as "01:05.45";
                                    // otherwise only seconds and hundredths, as "05.45".
                                    TimeSpan appo_ts = OraArrivo.Subtract(OraPartenza);
                                    double appo_dec = appo_ts.Milliseconds / 10;
                                    string minuti = Globals.led_6_cifre ? appo_ts.Minutes.ToString("00") : "";
                                    string tempo_calc = minuti + (Globals.led_6_cifre ? ":" : "") + appo_ts.Seconds.ToString("00") + "." + Math.Truncate(appo_dec).ToString("00");
                                    // Board and clock get the same digits without separators,
                                    // "010545" or "0545", the clock's with a leading W.
                                    StopCountTab(minuti + appo_ts.Seconds.ToString("00") + Math.Truncate(appo_dec).ToString("00"));
                                    try
                                    {
                                        Send_clock(client_clock, TabelloneChina.WriteStringTCP("W" + minuti + appo_ts.Seconds.ToString("00") + Math.Truncate(appo_dec).ToString("00")));
                                    }
                                    catch { }
                                    //visualizzo in tempo totale
                                    lblTempoTotale.Invoke(new MethodInvoker(() => lblTempoTotale.Text = (tempo_calc)));

                                    //Stampo nel listview
                                    if (cmbSelezioneProva.Visible)
                                    {
                                        PopulateListview(txtNome.Text, txtCognome.Text, txtMO.Text, cmbSelezioneProva.SelectedItem.ToString(), OraPartenza.ToString("HH:mm:ss.ff"), OraArrivo.ToString("HH:mm:ss.ff"), tempo_calc);
                                    }
                                    else
                                    {
                                        PopulateListview(txtNome.Text, txtCognome.Text, txtMO.Text, "", OraPartenza.ToString("HH:mm:ss.ff"), OraArrivo.ToString("HH:mm:ss.ff"), tempo_calc);
                                    }

                                    //SALVO NEL FILE CSV
                                    _log.WriteCSV(DateTime.Now.ToString("yyyyMMdd"), txtNome.Text + ";" + txtCognome.Text + ";" + txtMO.Text + ";" + cmbSelezioneProva.SelectedItem.ToString() + ";" + OraPartenza.ToString("HH:mm:ss.ff") + ";" + OraArrivo.ToString("HH:mm:ss.ff") + ";" + tempo_calc);

                                    StopProva();//sblocco il bottone start e il flag che consente all'operatore di riprendere una prova
                                }
                                else if (tag_current.partenza_arrivo == partenza_arrivo.partenza && !partenza_ok && !arrivo_ok)
                                {
                                    ElapsedTime.Start();
                                    t_elapsed.Start();
                                    partenza_ok = true;
                                    pnlPartenza.Invoke(new MethodInvoker(() =>
                                    {
                                        pnlPartenza.BackgroundImage = Properties.Resources.round;
                                    }));

                                    if (!Globals.hide_moto_gif)
                                    {
                                        picMoto.Invoke(new MethodInvoker(() =>
                                        {
                                            picMoto.Visible = true;
                                        }));
                                    }

                                    if (tag_current.tagtime.Length > 11)
                                        OraPartenza = Convert.ToDateTime(tag_current.tagtime.Substring(0, 11));
                                    else
                                        OraPartenza = Convert.ToDateTime(tag_current.tagtime);

                                    
                                }
                                
                            }
                        }
                    }

                    //CONNESSIONE DISPOSITIVI START
                    if (flag_start_connected)
                        SetBgImagePartenza(Properties.Resources.success);

                    //CONNESSIONE DISPOSITIVI ARRIVO
                    if (flag_arrivo_connected)
                        SetBgImageArrivo(Properties.Resources.success);

                    // After the queue is empty, a connected flag turns its icon green above, while
                    // the watchdog sets the warning icons, so the two loops together keep the
                    // icons current. START needs the start link in single-box mode and both links
                    // otherwise.
                    if (Globals.partenza_arrivo_coincidenti)
                    {
                        if(flag_start_connected)
                        {
                            bStartProva.Invoke(new MethodInvoker(() =>
                            {
                                bStartProva.Enabled = true;
                            }));
                        }
                        else
                        {
                            bStartProva.Invoke(new MethodInvoker(() =>
                            {
                                bStartProva.Enabled = false;
                            }));
                        }
                    }
                    else
                    {
                        if (flag_start_connected && flag_arrivo_connected)
                        {
                            //SBLOCCO BOTTINE START
                            bStartProva.Invoke(new MethodInvoker(() =>
                            {
                                bStartProva.Enabled = true;
                            }));
                        }
                        else
                        {
                            bStartProva.Invoke(new MethodInvoker(() =>
                            {
                                bStartProva.Enabled = false;
                            }));
                        }
                    }
                    // The pause is inside the try, so after an exception the loop starts its next
                    // pass without sleeping.
                    Thread.Sleep(job_sleep);
                }
                catch (Exception ex )
                {
                    _log.WriteLog("Dequeue: "+ex.ToString());

                }
            }
            e.Cancel = true;
        }

        #endregion Gestione database

        #region Gestione bottoni
        /// <summary>
        /// One button both starts and stops. Stopping here only resets the form through StopProva
        /// and writes nothing to the list or CSV; Globals.flag_salva_allo_stop skips the
        /// confirmation question.
        /// </summary>
        private void bStartProva_Click(object sender, EventArgs e)
        {
            if (!Globals.prova_in_corso)
            {
                ResetEStartProva();
            }
            else
            {
                // INTERROMPO LA PROVA
                if(Globals.flag_salva_allo_stop)
                {
                    try
                    {
                        t_elapsed.Stop();
                        ElapsedTime.Stop();
                        ElapsedTime.Reset();
                    }
                    catch
                    {
                    }
                    StopProva();
                }
                else
                {
                    if (MessageBox.Show("Si desidera interrompere la prova?", "Stop",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        try
                        {
                            t_elapsed.Stop();
                            ElapsedTime.Stop();
                            ElapsedTime.Reset();
                        }
                        catch
                        {
                        }
                        StopProva();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the form to its idle state from any thread, with every control change going
        /// through Invoke. It empties the entry fields, so callers that record a result must read
        /// them first. The status panels keep their colour until the next ResetEStartProva, and
        /// prova_in_corso is cleared last, after which the worker ignores detections.
        /// </summary>
        private void StopProva()
        {
            bStartProva.Invoke(new MethodInvoker(() =>
            {
                bStartProva.Text = "START PROVA";
            }));
            bStartProva.Invoke(new MethodInvoker(() =>
            {
                bStartProva.BackColor = Color.FromArgb(37, 174, 136);
            }));
            txtNome.Invoke(new MethodInvoker(() =>
            {
                txtNome.Enabled = true;
            }));
            txtCognome.Invoke(new MethodInvoker(() =>
            {
                txtCognome.Enabled = true;
            }));
            txtMO.Invoke(new MethodInvoker(() =>
            {
                txtMO.Enabled = true;
            }));
            txtCognome.Invoke(new MethodInvoker(() =>
            {
                txtCognome.Text = "";
            }));
            txtNome.Invoke(new MethodInvoker(() =>
            {
                txtNome.Text = "";
            }));
            txtMO.Invoke(new MethodInvoker(() =>
            {
                txtMO.Text = "";
            }));
            picMoto.Invoke(new MethodInvoker(() =>
            {
                picMoto.Visible = false;
            }));
            arrivo_ok = false;
            partenza_ok = false;
            //Resetto il flag per essere sicuro di poter iniziare una nuova prova
            Globals.prova_in_corso = false;
        }
        /// <summary>
        /// Runs on the UI thread from the START click, so it sets controls directly. Flags and
        /// panels are reset before prova_in_corso is set at the end, so the worker sees a clean
        /// state when it starts accepting detections. The clock is zeroed inside a try, which
        /// covers a clock socket that is still null or closed.
        /// </summary>
        private void ResetEStartProva()
        {
            //INIZILAIZZO C IL NUOVO PASSAGGIO
            bStartProva.Text = "STOP PROVA";
            bStartProva.BackColor = Color.FromArgb(215, 90, 74);
            txtNome.Enabled = false;
            txtCognome.Enabled = false;
            txtMO.Enabled = false;
            lblTempoTotale.Text = "00.00";
            if (Globals.led_6_cifre)lblTempoTotale.Text = "00:00.00";
            pnlPartenza.BackgroundImage = Properties.Resources.round_red;
            pnlArrivo.BackgroundImage = Properties.Resources.round_red;
            partenza_ok = false;
            arrivo_ok = false;
            try
            {
                Send_clock(client_clock, TabelloneChina.WriteStringTCP("W000000"));
            }
            catch { }
            Globals.prova_in_corso = true;
        }

        private void Printprova()
        {
            txtNome.Text = "";
            txtCognome.Text = "";
            txtMO.Text = "";
        }

        /// <summary>
        /// Writes today's list to storico\yyyyMMdd.pdf, encrypts it into storico\yyyyMMdd_L.pdf,
        /// deletes the unencrypted file and opens the encrypted one. The table has 5 columns, or 7
        /// with Globals.VisualizzaOrariAssoluti, under a date cell spanning them all. Any failure
        /// is only logged; the user sees nothing.
        /// </summary>
        private void bStampaProva_Click(object sender, EventArgs e)
        {
            FileStream streamPdf = null;
            try
            {
                string nomeFilePdf = DateTime.Now.ToString("yyyyMMdd") + ".pdf";
                string cartellaStorico = Globals.appPath + "\\storico\\";
                Directory.CreateDirectory(cartellaStorico);
                iTextSharp.text.Document doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.Letter, 40, 40, 60, 60);
                string myFile = cartellaStorico + nomeFilePdf;
                PdfWriter writer = PdfWriter.GetInstance(doc, streamPdf = new FileStream(myFile, FileMode.OpenOrCreate));
                writer.PageEvent = new PDFFooter();
                doc.Open();

                //Logo di intestazione
                string logoPath = Globals.appPath + "\\\\img\\\\logo_chiaro_piccolo.png";
                using (FileStream logoStream = new FileStream(logoPath, FileMode.Open))
                {
                    iTextSharp.text.Image logo = iTextSharp.text.Image.GetInstance(new BinaryReader(logoStream).ReadBytes((int)logoStream.Length));
                    logo.ScalePercent(50f);
                    // SetAbsolutePosition places the image's lower-left corner, so at doc.Top the
                    // logo sits in the top margin above the table.
                    logo.SetAbsolutePosition(doc.Left, doc.Top);
                    doc.Add(logo);
                }

                iTextSharp.text.Paragraph spazio = new iTextSharp.text.Paragraph("") { SpacingBefore = 10f, SpacingAfter = 10f };
                doc.Add(spazio);

                PdfPTable table = new PdfPTable(new float[] { 4f, 4f, 4f, 4f, 4f }) { HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT, WidthPercentage = 100f, DefaultCell = { MinimumHeight = 22f } };
                if (Globals.VisualizzaOrariAssoluti)
                {
                    table = new PdfPTable(new float[] { 4f, 4f, 4f, 4f, 4f, 4f, 4f }) { HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT, WidthPercentage = 100f, DefaultCell = { MinimumHeight = 22f } };
                }

                iTextSharp.text.Font fontIntestazione = iTextSharp.text.FontFactory.GetFont("Arial", 12f, iTextSharp.text.Font.BOLD);
                iTextSharp.text.Font fontRighe = iTextSharp.text.FontFactory.GetFont("Arial", 10f, iTextSharp.text.Font.NORMAL);

                // numeroColonne must equal the table's column count so the date cell fills exactly
                // one table row.
                int numeroColonne = 5;
                if (Globals.VisualizzaOrariAssoluti)
                {
                    numeroColonne = 7;
                }

                PdfPCell cellData = new PdfPCell(new iTextSharp.text.Phrase("Data: " + DateTime.Now.ToString("dd/MM/yyyy"), fontIntestazione)) { Colspan = numeroColonne, HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER, MinimumHeight = 20f };
                table.AddCell(cellData);

                // Headers must match the cells each list row yields: 5 without time-of-day
                // columns, 7 with them. The fourth header stays blank when the trial selector is
                // hidden, just as its list column has zero width.
                string[] intestazioni = new string[] { "NOME", "COGNOME", Globals.StringNote, "", "TEMPO [mm:ss.ff]" };
                if (cmbSelezioneProva.Visible)
                {
                    intestazioni = new string[] { "NOME", "COGNOME", Globals.StringNote, "PROVA", "TEMPO [mm:ss.ff]" };
                }
                if (Globals.VisualizzaOrariAssoluti)
                {
                    intestazioni = new string[] { "NOME", "COGNOME", Globals.StringNote, "", "ORA PARTENZA", "ORA ARRIVO", "TEMPO [mm:ss.ff]" };
                    if (cmbSelezioneProva.Visible)
                    {
                        intestazioni = new string[] { "NOME", "COGNOME", Globals.StringNote, "PROVA", "ORA PARTENZA", "ORA ARRIVO", "TEMPO [mm:ss.ff]" };
                    }
                }

                foreach (string intestazione in intestazioni)
                {
                    PdfPCell cellIntestazione = new PdfPCell(new iTextSharp.text.Phrase(intestazione, fontIntestazione)) { HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER, MinimumHeight = 20f };
                    table.AddCell(cellIntestazione);
                }

                foreach (ListViewItem riga in lstStoricoProve.Items)
                {
                    // Each row has seven subitems; without time-of-day columns, indexes 4 and 5
                    // are skipped, leaving 5 cells, exactly one table row. Example: nome, cognome,
                    // note, prova, start, arrival, time becomes nome, cognome, note, prova, time.
                    int colonna = 0;
                    foreach (ListViewItem.ListViewSubItem sottoElemento in riga.SubItems)
                    {
                        //Senza orari assoluti salto le colonne di ora partenza e ora arrivo
                        if (Globals.VisualizzaOrariAssoluti || (colonna != 4 && colonna != 5))
                        {
                            PdfPCell cell = new PdfPCell(new iTextSharp.text.Phrase(sottoElemento.Text, fontRighe)) { HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER, MinimumHeight = 20f };
                            if (riga.BackColor == Color.FromArgb(215, 90, 74))
                            {
                                cell.BackgroundColor = new iTextSharp.text.BaseColor(255, 144, 120);
                            }
                            table.AddCell(cell);
                        }
                        colonna++;
                    }
                }

                doc.Add(table);
                doc.Add(spazio);
                doc.Close();

                //Protezione del pdf con password
                string fileOutput = Path.Combine(cartellaStorico, DateTime.Now.ToString("yyyyMMdd") + "_L.pdf");
                using (Stream input = new FileStream(myFile, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    using (Stream output = new FileStream(fileOutput, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        PdfReader reader = new PdfReader(input);
                        // Encrypts with an empty user password and pdfpass as the owner password.
                        // The only permission granted is to screen readers.
                        PdfEncryptor.Encrypt(reader, output, true, null, Globals.pdfpass, PdfWriter.AllowScreenReaders);
                    }
                }
                // The unencrypted file is deleted once both using blocks have closed their
                // streams; Process.Start on the .pdf path opens it with the associated viewer.
                File.Delete(myFile);
                Process.Start(fileOutput);
            }
            catch (Exception EX)
            {
                _log.WriteLog("PDF Error: " + EX.ToString());
            }
            finally
            {
                // doc.Close closes it; a step that throws before that must not leave the file locked
                if (streamPdf != null) streamPdf.Close();
            }
        }

        #endregion Gestione bottoni

        #region Gestione start client

        /// <summary>
        /// Opens the start-box socket and waits at most 2 s on the calling thread, which may be the
        /// watchdog, the UI or a Wi-Fi callback. On success it sets the start flag, and the arrival
        /// flag too in single-box mode, then starts the receive loop. A timeout leaves the new
        /// socket unconnected and the flags unchanged; a bad address or a refused connection is
        /// swallowed the same way.
        /// </summary>
        public static void StartClient_Partenza(string serverip)
        {
            try
            {
                IPAddress ipAddress = IPAddress.Parse(serverip);
                IPEndPoint remoteEP = new IPEndPoint(ipAddress, tcp_port);
                client_start = new Socket(ipAddress.AddressFamily,
                SocketType.Stream, ProtocolType.Tcp);

                // No callback is given: completion is observed through the wait handle and
                // EndConnect below, not through ConnectCallback_start.
                IAsyncResult result = client_start.BeginConnect(remoteEP, null, client_start);

                bool success = result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(2));

                if (success)
                {
                    client_start.EndConnect(result);
                    flag_start_connected = true;
                    if (Globals.partenza_arrivo_coincidenti)
                    {
                        flag_arrivo_connected = true;
                    }
                    //Receive callback
                    Receive_start(client_start);
                }
            }
            catch (Exception )
            {
            }
        }
        /// <summary>
        /// Completes a connect begun with this callback and sets tcp_box_manager.connectDone_start,
        /// resetting it and logging on failure.
        /// </summary>
        private static void ConnectCallback_start(IAsyncResult ar)
        {
            try
            {
                // Retrieve the socket from the state object.
                Socket s = (Socket)ar.AsyncState;

                // Complete the connection.
                s.EndConnect(ar);

                // Signal that the connection has been made.
                tcp_box_manager.connectDone_start.Set();
            }
            catch (Exception e)
            {
                tcp_box_manager.connectDone_start.Reset();
                _log.WriteLog("ConnectCallBack start: " + e.ToString());
            }
        }
        /// <summary>
        /// Each connection gets a new state object, so a part line buffered from an old socket
        /// never mixes with the new one.
        /// </summary>
        private static void Receive_start(Socket client)
        {
            try
            {
                // Create the state object.
                tcp_box_manager.StateObject state = new tcp_box_manager.StateObject();
                state.workSocket = client;

                // Begin receiving the data from the remote device.
                client.BeginReceive(state.buffer, 0, tcp_box_manager.StateObject.BufferSize, 0,
                    new AsyncCallback(ReceiveCallback_start), state);
            }
            catch (Exception ) {  }
        }
        /// <summary>
        /// Last buffer text seen by each receive callback, rebuilt from the state's StringBuilder
        /// on every chunk.
        /// </summary>
        private static string response_start = string.Empty;
        private static string response_arrivo = string.Empty;
        /// <summary>
        /// Runs for each chunk from the start box. Bytes build up in the state's StringBuilder
        /// until a CRLF arrives. Each complete line in the buffer is handled and removed in turn;
        /// a part line waits for the next read.
        /// </summary>
        private static void ReceiveCallback_start(IAsyncResult ar)
        {
            try
            {
                // Retrieve the state object and the client socket
                // from the asynchronous state object.
                tcp_box_manager.StateObject state = (tcp_box_manager.StateObject)ar.AsyncState;
                Socket client = state.workSocket;

                // Read data from the remote device.
                int bytesRead = client.EndReceive(ar);

                if (bytesRead > 0)
                {
                    // There might be more data, so store the data received so far.
                    state.sb.Append(Encoding.ASCII.GetString(state.buffer, 0, bytesRead));
                    response_start = state.sb.ToString();
                    while (response_start.Contains("\r\n"))
                    {
                        // Example: buffer "a;b;c;d;e;f;g\r\nx;y" yields one detection with tagid
                        // "a" and keeps "x;y" for the next read. A line without ';' or with other
                        // than 7 fields is dropped but still removed; only field 0 is kept, and
                        // the time is the PC's clock at receipt as HH:mm:ss.fff.
                        string pezzo_tag = response_start.Split(new string[] { "\r\n" }, StringSplitOptions.None)[0];
                        if (pezzo_tag.Contains(";"))
                        {
                            var pezzi = pezzo_tag.Split(';');
                            if (pezzi.Length == 7)
                            {
                                Globals.TagDetection appo = new Globals.TagDetection();
                                appo.tagid = pezzi[0];
                                appo.tagtime = DateTime.Now.ToString("HH:mm:ss.fff");
                                appo.partenza_arrivo = partenza_arrivo.partenza;
                                lock (QueuePostgresql) QueuePostgresql.Enqueue(appo);
                            }
                        }

                        // Removing the line and its 2-character CRLF from the StringBuilder keeps
                        // it in step with response_start, which the loop tests next.
                        var response_start_corretto = state.sb.Remove(0, pezzo_tag.Length + 2).ToString();
                        Debug.WriteLine(response_start_corretto);
                        response_start = response_start_corretto;
                    }
                    // Get the rest of the data.
                    client.BeginReceive(state.buffer, 0, tcp_box_manager.StateObject.BufferSize, 0,
                        new AsyncCallback(ReceiveCallback_start), state);
                }
                else
                {
                    // Signal that all bytes have been received.
                    tcp_box_manager.receiveDone_start.Set();
                    // A zero-byte read means the box closed the connection: the receive loop is
                    // not rearmed and the flags drop so the watchdog reconnects.
                    CollegamentoCaduto(client);
                }
            }
            catch (Exception )
            {
                // Any failure, including EndReceive on a socket that Reconnect has already closed,
                // is handled as a dropped link for that socket.
                CollegamentoCaduto(((tcp_box_manager.StateObject)ar.AsyncState).workSocket);
            }
        }
        /// <summary>
        /// La box ha chiuso o perso il collegamento: il suo flag torna falso, così il watchdog
        /// riconnette. Un socket già sostituito da una riconnessione non cambia nulla.
        /// </summary>
        private static void CollegamentoCaduto(Socket client)
        {
            if (client == client_start)
            {
                flag_start_connected = false;
                // in modalità box coincidenti questo socket vale anche per l'arrivo
                if (Globals.partenza_arrivo_coincidenti)
                {
                    flag_arrivo_connected = false;
                }
            }
            if (client == client_arrivo)
            {
                flag_arrivo_connected = false;
            }
        }
        /// <summary>
        /// ASCII-encodes the text and sends it asynchronously; SendCallback_start completes the
        /// send and sets tcp_box_manager.sendDone_start.
        /// </summary>
        private static void Send_start(Socket client, String data)
        {
            // Convert the string data to byte data using ASCII encoding.
            byte[] byteData = Encoding.ASCII.GetBytes(data);

            // Begin sending the data to the remote device.
            client.BeginSend(byteData, 0, byteData.Length, 0,
                new AsyncCallback(SendCallback_start), client);
        }
        private static void SendCallback_start(IAsyncResult ar)
        {
            try
            {
                // Retrieve the socket from the state object.
                Socket client = (Socket)ar.AsyncState;

                // Complete sending the data to the remote device.
                int bytesSent = client.EndSend(ar);
                Console.WriteLine("Sent {0} bytes to server.", bytesSent);

                // Signal that all bytes have been sent.
                tcp_box_manager.sendDone_start.Set();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }
        /// <summary>
        /// A null socket, as before the first connection, makes Shutdown throw and the null check
        /// in the catch then skips Close, so nothing happens.
        /// </summary>
        private static void CloseSockets_start(Socket client)
        {
            // Release the socket.
            try
            {
                client.Shutdown(SocketShutdown.Both);
                client.Close();
            }
            catch (Exception)
            {
                // Shutdown throws on a socket that never connected: it is closed all the same.
                if (client != null) client.Close();
            }
        }

        /// <summary>
        /// Same pattern as StartClient_Partenza for the arrival box: a 2 s wait, only the arrival
        /// flag set, then the receive loop.
        /// </summary>
        public static void StartClient_Arrivo(string serverip)
        {
            try
            {
                IPAddress ipAddress = IPAddress.Parse(serverip);
                IPEndPoint remoteEP = new IPEndPoint(ipAddress, tcp_port);
                client_arrivo = new Socket(ipAddress.AddressFamily,
                SocketType.Stream, ProtocolType.Tcp);

                IAsyncResult result = client_arrivo.BeginConnect(remoteEP, null, client_arrivo);

                bool success = result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(2));

                if (success)
                {
                    client_arrivo.EndConnect(result);
                    flag_arrivo_connected = true;
                    //Receive callback
                    Receive_arrivo(client_arrivo);
                }
            }
            catch (Exception )
            {
            }
        }
        private static void ConnectCallback_arrivo(IAsyncResult ar)
        {
            try
            {
                // Retrieve the socket from the state object.
                Socket s = (Socket)ar.AsyncState;

                // Complete the connection.
                s.EndConnect(ar);

                // Signal that the connection has been made.
                tcp_box_manager.connectDone_arrivo.Set();
            }
            catch (Exception )
            {
                tcp_box_manager.connectDone_arrivo.Reset();
            }
        }
        private static void Receive_arrivo(Socket client)
        {
            try
            {
                // Create the state object.
                tcp_box_manager.StateObject state = new tcp_box_manager.StateObject();
                state.workSocket = client;

                // Begin receiving the data from the remote device.
                client.BeginReceive(state.buffer, 0, tcp_box_manager.StateObject.BufferSize, 0,
                    new AsyncCallback(ReceiveCallback_arrivo), state);
            }
            catch (Exception ) { }
        }
        /// <summary>
        /// Same framing as ReceiveCallback_start; detections here are marked
        /// partenza_arrivo.arrivo.
        /// </summary>
        private static void ReceiveCallback_arrivo(IAsyncResult ar)
        {
            try
            {
                // Retrieve the state object and the client socket
                // from the asynchronous state object.
                tcp_box_manager.StateObject state = (tcp_box_manager.StateObject)ar.AsyncState;
                Socket client = state.workSocket;

                // Read data from the remote device.
                int bytesRead = client.EndReceive(ar);
                if (bytesRead > 0)
                {
                    // There might be more data, so store the data received so far.
                    state.sb.Append(Encoding.ASCII.GetString(state.buffer, 0, bytesRead));
                    response_arrivo = state.sb.ToString();
                    while (response_arrivo.Contains("\r\n"))
                    {
                        string pezzo_tag = response_arrivo.Split(new string[] { "\r\n" }, StringSplitOptions.None)[0];
                        if (pezzo_tag.Contains(";"))
                        {
                            var pezzi = pezzo_tag.Split(';');
                            if (pezzi.Length == 7)
                            {
                                Globals.TagDetection appo = new Globals.TagDetection();
                                appo.tagid = pezzi[0];
                                appo.tagtime = DateTime.Now.ToString("HH:mm:ss.fff");
                                appo.partenza_arrivo = partenza_arrivo.arrivo;
                                lock (QueuePostgresql) QueuePostgresql.Enqueue(appo);
                            }
                        }

                        var response_arrivo_corretto = state.sb.Remove(0, pezzo_tag.Length + 2).ToString();
                        Debug.WriteLine(response_arrivo_corretto);
                        response_arrivo = response_arrivo_corretto;
                    }
                        // Get the rest of the data.
                        client.BeginReceive(state.buffer, 0, tcp_box_manager.StateObject.BufferSize, 0,
                            new AsyncCallback(ReceiveCallback_arrivo), state);
                }
                else
                {
                    // Signal that all bytes have been received.
                    tcp_box_manager.receiveDone_arrivo.Set();
                    CollegamentoCaduto(client);
                }
            }
            catch (Exception )
            {
                CollegamentoCaduto(((tcp_box_manager.StateObject)ar.AsyncState).workSocket);
            }
        }
        private static void Send_arrivo(Socket client, String data)
        {
            // Convert the string data to byte data using ASCII encoding.
            byte[] byteData = Encoding.ASCII.GetBytes(data);

            // Begin sending the data to the remote device.
            client.BeginSend(byteData, 0, byteData.Length, 0,
                new AsyncCallback(SendCallback_arrivo), client);
        }
        private static void SendCallback_arrivo(IAsyncResult ar)
        {
            try
            {
                // Retrieve the socket from the state object.
                Socket client = (Socket)ar.AsyncState;

                // Complete sending the data to the remote device.
                int bytesSent = client.EndSend(ar);

                // Signal that all bytes have been sent.
                tcp_box_manager.sendDone_arrivo.Set();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }
        private static void CloseSockets_arrivo(Socket client)
        {
            // Release the socket.
            try
            {
                client.Shutdown(SocketShutdown.Both);
                client.Close();
            }
            catch (Exception)
            {
                // Shutdown throws on a socket that never connected: it is closed all the same.
                if (client != null) client.Close();
            }
        }

        /// <summary>
        /// Opens the clock socket on port 5000 with a 3 s wait and sets flag_clock_connected on
        /// success. No receive loop starts, so the flag is cleared only by Reconnect, a trial
        /// change or Wi-Fi loss in the watchdog. Failures are logged, unlike the box connects.
        /// </summary>
        public static void StartClient_clock()
        {
            try
            {
                IPAddress ipAddress = IPAddress.Parse(Globals.ip_clock);
                IPEndPoint remoteEP = new IPEndPoint(ipAddress, 5000);
                client_clock = new Socket(ipAddress.AddressFamily,
                SocketType.Stream, ProtocolType.Tcp);

                IAsyncResult result = client_clock.BeginConnect(remoteEP, null, client_clock);

                bool success = result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(3));

                if (success)
                {
                    client_clock.EndConnect(result);
                    flag_clock_connected = true;
                }
            }
            catch (Exception e)
            {
                _log.WriteLog("Receive callback clock" + e.ToString());
            }
        }
        private static void ConnectCallback_clock(IAsyncResult ar)
        {
            try
            {
                // Retrieve the socket from the state object.
                Socket s = (Socket)ar.AsyncState;

                // Complete the connection.
                s.EndConnect(ar);
            }
            catch (Exception ) { }
        }
        /// <summary>
        /// Needs a non-null socket: with client_clock still null the call throws, which is why its
        /// callers wrap it in try or test flag_clock_connected first.
        /// </summary>
        private static void Send_clock(Socket client, byte[] byteData)
        {
            // Begin sending the data to the remote device.
            client.BeginSend(byteData, 0, byteData.Length, 0,
                new AsyncCallback(SendCallback_clock), client);
        }
        private static void SendCallback_clock(IAsyncResult ar)
        {
            try
            {
                // Retrieve the socket from the state object.
                Socket client = (Socket)ar.AsyncState;

                // Complete sending the data to the remote device.
                int bytesSent = client.EndSend(ar);
            }
            catch (Exception e)
            {
                _log.WriteLog(e.ToString());
            }
        }

        private static void CloseSockets_clock(Socket client)
        {
            // Release the socket.
            try
            {
                client.Shutdown(SocketShutdown.Both);
                client.Close();
            }
            catch (Exception)
            {
                // Shutdown throws on a socket that never connected: it is closed all the same.
                if (client != null) client.Close();
            }
        }
        #endregion Gestione start client

        /// <summary>
        /// Asks first, with No as the default button. On Yes both workers are asked to stop,
        /// noticing it at their next loop check, up to 5 s later for the watchdog, and Wi-Fi is
        /// disconnected whatever the connection type. On No, e.Cancel keeps the form open.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MessageBox.Show("Si desidera chiudere il programma?", "Uscita programma",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                //aggiornamento dei flussi di lavoro attivi
                try
                {
                    SavePostgres_Worker.CancelAsync();
                }
                catch
                {
                }
                try
                {
                    CheckConnection_Worker.CancelAsync();
                }
                catch
                {
                }

                try
                {
                    Disconnect();
                }
                catch
                { }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Opens the storico folder, where the PDFs are written, in the shell; errors are ignored.
        /// </summary>
        private void bOpenProve_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(Globals.appPath + "\\storico");
            }
            catch { }
        }

        private void picStatusPartenza_Click(object sender, EventArgs e)
        {
        }

        

        /// <summary>
        /// If netsh lists fewer than 4 lines for the VelmeTraRM rule, the rule is treated as
        /// missing. It then adds inbound and outbound allow rules with elevation.
        /// </summary>
        private void AddFirewallRules()
        {
            try
            {
                Process serviceProcess = new Process();
                serviceProcess.StartInfo.FileName = @"netsh.exe";
                serviceProcess.StartInfo.Arguments = "advfirewall firewall show rule name=\"VelmeTraRM\"";
                serviceProcess.StartInfo.UseShellExecute = false;
                serviceProcess.StartInfo.RedirectStandardOutput = true;
                serviceProcess.StartInfo.CreateNoWindow = true;
                serviceProcess.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
                serviceProcess.Start();
                string text = "";
                int righe = 0;
                while (!serviceProcess.StandardOutput.EndOfStream)
                {
                    text = text + serviceProcess.StandardOutput.ReadLine() + System.Environment.NewLine;
                    righe++;
                }

                if (righe < 4)
                {
                    //INBOUND RULE
                    Process serviceProcess2 = new Process();
                    serviceProcess2.StartInfo.FileName = @"netsh.exe";
                    // The program path is the executable's folder plus SolneRix.exe, so the rule
                    // covers that file name only.
                    serviceProcess2.StartInfo.Arguments = "advfirewall firewall add rule name=\"VelmeTraRM\" dir=in action=allow program=\"" + Path.GetDirectoryName(Application.ExecutablePath) + @"\SolneRix.exe"+"\" enable=yes";
                    // The runas verb asks Windows for elevation, so a consent prompt may appear;
                    // if it is refused the start throws and the catch ends the method, so the
                    // outbound rule is not attempted either.
                    serviceProcess2.StartInfo.Verb = "runas";
                    serviceProcess2.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
                    serviceProcess2.Start();

                    //OUTBOUND RULE
                    Process serviceProcess3 = new Process();
                    serviceProcess3.StartInfo.FileName = @"netsh.exe";
                    serviceProcess3.StartInfo.Arguments = "advfirewall firewall add rule name=\"VelmeTraRM\" dir=out action=allow program=\"" + Path.GetDirectoryName(Application.ExecutablePath) + @"\SolneRix.exe" + "\" enable=yes";
                    serviceProcess3.StartInfo.Verb = "runas";
                    serviceProcess3.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
                    serviceProcess3.Start();
                }
            }
            catch (Exception )
            { 
            }

        }

        delegate void SetBgImagePartenzaCallback(Image image);
        /// <summary>
        /// Sets the start status icon from any thread: called from a worker it re-enters itself
        /// through the form's Invoke, which blocks until the UI thread has run it.
        /// </summary>
        private void SetBgImagePartenza(Image image)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.picStatusPartenza.InvokeRequired)
            {
                SetBgImagePartenzaCallback d = new SetBgImagePartenzaCallback(SetBgImagePartenza);
                this.Invoke(d, new object[] { image });
            }
            else
            {
                this.picStatusPartenza.Image = image;
            }
        }
        delegate void SetBgImageArrivoCallback(Image image);
        private void SetBgImageArrivo(Image image)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.picStatusArrivo.InvokeRequired)
            {
                SetBgImageArrivoCallback d = new SetBgImageArrivoCallback(SetBgImageArrivo);
                this.Invoke(d, new object[] { image });
            }
            else
            {
                this.picStatusArrivo.Image = image;
            }
        }

        /// <summary>
        /// Switching trial drops every link and reconnects to the chosen trial's network and boxes.
        /// It runs on the UI thread, so the 200 ms pause, the pings and the connect waits of up to
        /// 2, 2 and 3 s all hold the window. A running trial is stopped without a record, and
        /// reselecting the same index does nothing.
        /// </summary>
        private void cmbSelezioneProva_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(indice_old != cmbSelezioneProva.SelectedIndex)
            {
                flag_start_connected = false;
                flag_arrivo_connected = false;
                flag_clock_connected = false;
                SetBgImageArrivo(Properties.Resources.warning);
                SetBgImagePartenza(Properties.Resources.warning);
                try
                {
                    t_elapsed.Stop();
                }
                catch
                { }
                StopProva();
                
                //STOP CLIENT PARTENZA E ARRIVO E CLOCK
                CloseSockets_start(client_start);
                CloseSockets_arrivo(client_arrivo);
                CloseSockets_clock(client_clock);
                Thread.Sleep(200);
                //Cambio le variabili per connessione in caso di wifi.
                switch (cmbSelezioneProva.SelectedIndex)
                {
                    // Index 0 uses the first set of setup.ini keys, wifissid1, wifipass1, ip_start
                    // and ip_arrivo; index 1 the second set. The combo holds only these two items.
                    case 0:
                        //passo all'ssid e psw della prova 1
                        wifi_ssid_selezionato = Globals.Ssid1;
                        wifi_password_selezionato = Globals.PassWiFi1;
                        ip_start_selezionato = Globals.ip_box_start;
                        ip_arrivo_selezionato = Globals.ip_box_arrivo;                       
                        break;
                    case 1:
                        //passo all'ssid e psw della prova 2
                        wifi_ssid_selezionato = Globals.Ssid2;
                        wifi_password_selezionato = Globals.PassWiFi2;
                        ip_start_selezionato = Globals.ip_box_start2;
                        ip_arrivo_selezionato = Globals.ip_box_arrivo2;
                        break;
                }
                //RICONNESSIONE
                if (Globals.ConnessioneDispositivi == tipo_connessione.wifi)
                {
                    // With Wi-Fi already up the sockets open at once; otherwise Connect joins the
                    // network asynchronously and OnConnectedComplete opens them.
                    if (Status())
                    {
                        //IN CASO DI WIFI SE E' CONNESSO (STATUS())
                        //INIZIALIZZO IL CLIENT CHE SONO GIA' CONNESSO
                        if (!Globals.partenza_arrivo_coincidenti)
                        {
                            StartClient_Partenza(ip_start_selezionato);
                            StartClient_Arrivo(ip_arrivo_selezionato);
                        }
                        else
                        {
                            StartClient_Partenza(ip_arrivo_selezionato);
                        }
                        StartClient_clock();
                    }
                    else
                    {
                        //IN CASO DI WIFI SE NON E' CONNESSO
                        //SE NON SONO CONNESSO TENTO RICONNESSIONE
                        Connect(wifi_ssid_selezionato);
                    }
                }
                else
                {
                    //caso ethernet
                    if(((Globals.partenza_arrivo_coincidenti || PingApparati(ip_start_selezionato)) && PingApparati(ip_arrivo_selezionato)))
                    {
                        // Reached over Ethernet only when the boxes answer: in single-box mode the
                        // || skips the start ping, so only the arrival address must answer, while
                        // distinct boxes both must. If a ping fails nothing is opened, not even
                        // the clock.
                        if (!Globals.partenza_arrivo_coincidenti)
                        {
                            StartClient_Partenza(ip_start_selezionato);
                            StartClient_Arrivo(ip_arrivo_selezionato);
                        }
                        else
                        {
                            StartClient_Partenza(ip_arrivo_selezionato);
                        }
                        StartClient_clock();
                    }
                }
            }
            indice_old = cmbSelezioneProva.SelectedIndex;
        }

        #region Rete Wifi
        /// <summary>
        /// Visible access points by name, walked strongest first, so when two share a name the
        /// later, weaker one overwrites the entry. Example: strengths 80 and 40 under one name
        /// leave the 40 entry.
        /// </summary>
        private static Dictionary<string, AccessPoint> List()
        {
            var results = wifi.GetAccessPoints().OrderByDescending(ap => ap.SignalStrength);
            Dictionary<string, AccessPoint> poss = new Dictionary<string, AccessPoint>();
            foreach (var result in results)
                poss[result.Name] = result;
            return poss;
        }

        /// <summary>
        /// Joins the SSID of the selected trial. A name not in range, or a null one, throws on the
        /// lookup and the catch ends the attempt quietly. With a saved profile the password is left
        /// unset and the profile is reused; otherwise PasswordPrompt supplies the configured one.
        /// "NOVALID" stops before ConnectAsync, and OnConnectedComplete receives the outcome.
        /// </summary>
        private static void Connect(string ssid)
        {
            try
            {
                var aps_app = List();
                AccessPoint ap = aps_app[ssid];
                AuthRequest ar = new AuthRequest(ap);

                bool overwrite = true; // overwrite existing profiles

                if (ar.IsPasswordRequired)
                {
                    if (ap.HasProfile)
                    {
                        // Profile already exists, we could just connect with the existing profile
                        overwrite = false;
                    }

                    if (overwrite)
                        ar.Password = PasswordPrompt(ap);
                }
                if(ar.Password != "NOVALID")
                { 
                    ap.ConnectAsync(ar, overwrite, OnConnectedComplete);
                }
            }
            catch(Exception)
            {
            }
        }
        /// <summary>
        /// Returns the selected trial's configured password once IsValidPassword accepts it;
        /// "NOVALID" is the marker Connect checks for.
        /// </summary>
        private static string PasswordPrompt(AccessPoint selectedAP)
        {
            string password = string.Empty;
            bool valid = false;
            while (!valid)
            {
                password = wifi_password_selezionato;
                valid = selectedAP.IsValidPassword(password);
                if (!valid)
                    password = "NOVALID";
            }

            return password;
        }

        /// <summary>
        /// Callback from ConnectAsync. When the network is joined it opens the box and clock
        /// sockets as Reconnect does; on failure, or if the status is not Connected, it calls
        /// Connect again, so attempts repeat until one succeeds or Connect stops early.
        /// </summary>
        private static void OnConnectedComplete(bool success)
        {
            if (success)
            {
                if (Status())
                {
                    //IN CASO DI WIFI SE E' CONNESSO (STATUS())
                    //INIZIALIZZO IL CLIENT CHE SONO GIA' CONNESSO
                    if (!Globals.partenza_arrivo_coincidenti)
                    {
                        StartClient_Partenza(ip_start_selezionato);
                        StartClient_Arrivo(ip_arrivo_selezionato);
                    }
                    else
                    {
                        StartClient_Partenza(ip_arrivo_selezionato);
                    }
                    StartClient_clock();
                }
                else
                {
                    //IN CASO DI WIFI SE NON E' CONNESSO
                    //SE NON SONO CONNESSO TENTO RICONNESSIONE
                    Connect(wifi_ssid_selezionato);
                }
            }
            else
            {
                Connect(wifi_ssid_selezionato);
            }
        }

        private static void Disconnect()
        {
            wifi.Disconnect();
        }

        private static bool Status()
        {
            if (wifi.ConnectionStatus == WifiStatus.Connected)
                return true;
            else
                return false;
        }

        #endregion Rete Wifi

        /// <summary>
        /// Settings open only between trials, as a modeless window owned by this form.
        /// </summary>
        private void bOpenTabSettings_Click(object sender, EventArgs e)
        {
            if (!Globals.prova_in_corso)
            {
                frmTabConfig frmTab = new frmTabConfig();
                frmTab.FormClosing += FrmTab_FormClosing;
                frmTab.Show(this);
            }
        }

        /// <summary>
        /// After the settings window closes, refreshes the manual-mode label and tips, the
        /// connection-type label and the serial board from Globals; other options are not
        /// re-applied here.
        /// </summary>
        private void FrmTab_FormClosing(object sender, FormClosingEventArgs e)
        {
            lblManuale.Visible = false;
            toolTip1.SetToolTip(lblP, "");
            toolTip1.SetToolTip(pnlPartenza, "");
            toolTip1.SetToolTip(lblA, "");
            toolTip1.SetToolTip(pnlArrivo, "");
            if (Globals.ManualMode)
            {
                //manuale attivata
                lblManuale.Visible = true;
                toolTip1.SetToolTip(lblP, "Premi per start manuale");
                toolTip1.SetToolTip(pnlPartenza, "Premi per start manuale");
                toolTip1.SetToolTip(lblA, "Premi per stop manuale");
                toolTip1.SetToolTip(pnlArrivo, "Premi per stop manuale");
            }
            lblTipoConnessione.Text = Globals.ConnessioneDispositivi.ToString();
            InitTabellone();
        }

        /// <summary>
        /// Opens the board's serial port and sends the initial command for its type; only types 1
        /// and 2 are handled.
        /// </summary>
        private void InitTabellone()
        {
            switch (TabelloneChina.tab_type)
            {
                case "1":
                    TabelloneChina.InitCom();
                    TabelloneChina.AzzeraContatore();
                    break;
                case "2":
                    TabelloneChina.InitCom();
                    TabelloneChina.WriteString_V2("D000000");
                    break;
            }
        }

        /// <summary>
        /// Sends the type-specific start command to the serial board; other types do nothing.
        /// </summary>
        private void StartCountTab()
        {
            switch (TabelloneChina.tab_type)
            {
                case "1":
                    TabelloneChina.WriteString("E2000000");
                    break;
                case "2":
                    TabelloneChina.WriteString_V2("T10000");
                    break;
            }
        }
        /// <summary>
        /// Shows a final time on the board, prefixed W for type 1 and D for type 2. The worker
        /// passes digits only, as "1167" or "001167", while pnlArrivo_Click passes the formatted
        /// text.
        /// </summary>
        private void StopCountTab(string tempo)
        {
            switch (TabelloneChina.tab_type)
            {
                case "1":
                    TabelloneChina.WriteString("W" + tempo);
                    break;
                case "2":
                    TabelloneChina.WriteString_V2("D" + tempo);
                    break;
            }
        }

        /// <summary>
        /// Writes a running time, prefixed W for type 1 and M for type 2; the timer passes it with
        /// only the dot removed.
        /// </summary>
        private void WriteStringTab(string tempo_no_semicolon)
        {
            switch (TabelloneChina.tab_type)
            {
                case "1":
                    TabelloneChina.WriteString("W" + tempo_no_semicolon);
                    break;
                case "2":
                    TabelloneChina.WriteString_V2("M" + tempo_no_semicolon);
                    break;
            }
        }

        //Se non sono connesso lo comunico e tendo riconnessione
        private void Reconnect()
        {
            //controllo flag connessione globale
            if(!(flag_start_connected && flag_arrivo_connected) || !flag_clock_connected)
            {
                // Entered when a box link or the clock link is down. It abandons any running trial
                // through StopProva without a record, clears every flag and closes all three
                // sockets, then reopens the links for the trial in cmbSelezioneProva. Called from
                // the watchdog, it reads SelectedIndex off the UI thread, which works because the
                // cross-thread check is off.
                flag_start_connected = false;
                flag_arrivo_connected = false;
                flag_clock_connected = false;
                SetBgImageArrivo(Properties.Resources.warning);
                SetBgImagePartenza(Properties.Resources.warning);
                try
                {
                    t_elapsed.Stop();
                }
                catch
                { }
                StopProva();

                //STOP CLIENT PARTENZA E ARRIVO E CLOCK
                CloseSockets_start(client_start);
                CloseSockets_arrivo(client_arrivo);
                CloseSockets_clock(client_clock);
                // A short pause after closing, then the same reselection and reconnection steps as
                // cmbSelezioneProva_SelectedIndexChanged.
                Thread.Sleep(100);
                //Cambio le variabili per connessione in caso di wifi.
                switch (cmbSelezioneProva.SelectedIndex)
                {
                    case 0:
                        //passo all'ssid e psw della prova 1
                        wifi_ssid_selezionato = Globals.Ssid1;
                        wifi_password_selezionato = Globals.PassWiFi1;
                        ip_start_selezionato = Globals.ip_box_start;
                        ip_arrivo_selezionato = Globals.ip_box_arrivo;
                        break;
                    case 1:
                        //passo all'ssid e psw della prova 2
                        wifi_ssid_selezionato = Globals.Ssid2;
                        wifi_password_selezionato = Globals.PassWiFi2;
                        ip_start_selezionato = Globals.ip_box_start2;
                        ip_arrivo_selezionato = Globals.ip_box_arrivo2;
                        break;
                }
                //RICONNESSIONE
                if (Globals.ConnessioneDispositivi == tipo_connessione.wifi)
                {
                    if (Status())
                    {
                        //IN CASO DI WIFI SE E' CONNESSO (STATUS())
                        //INIZIALIZZO IL CLIENT CHE SONO GIA' CONNESSO
                        if (!Globals.partenza_arrivo_coincidenti)
                        {
                            StartClient_Partenza(ip_start_selezionato);
                            StartClient_Arrivo(ip_arrivo_selezionato);
                        }
                        else
                        {
                            StartClient_Partenza(ip_arrivo_selezionato);
                        }
                        StartClient_clock();
                    }
                    else
                    {
                        //IN CASO DI WIFI SE NON E' CONNESSO
                        //SE NON SONO CONNESSO TENTO RICONNESSIONE
                        Connect(wifi_ssid_selezionato);
                    }
                }
                else
                {
                    //caso ethernet
                    if (((Globals.partenza_arrivo_coincidenti || PingApparati(ip_start_selezionato)) && PingApparati(ip_arrivo_selezionato)))
                    {
                        if (!Globals.partenza_arrivo_coincidenti)
                        {
                            StartClient_Partenza(ip_start_selezionato);
                            StartClient_Arrivo(ip_arrivo_selezionato);
                        }
                        else
                        {
                            StartClient_Partenza(ip_arrivo_selezionato);
                        }
                        StartClient_clock();
                    }
                }
            }
        }

        /// <summary>
        /// Manual start, only in manual mode: it resets and starts ElapsedTime and the display
        /// timer and takes OraPartenza from the PC clock. prova_in_corso is neither checked nor
        /// set, so START is not needed first.
        /// </summary>
        private void pnlPartenza_Click(object sender, EventArgs e)
        {
            if (Globals.ManualMode)
            {
                try
                {
                    ElapsedTime.Reset();
                }
                catch { }
                ElapsedTime.Start();
                t_elapsed.Start();
                partenza_ok = true;
                pnlPartenza.Invoke(new MethodInvoker(() =>
                {
                    pnlPartenza.BackgroundImage = Properties.Resources.round;
                }));
                if (!Globals.hide_moto_gif)
                {
                    picMoto.Invoke(new MethodInvoker(() =>
                    {
                        picMoto.Visible = true;
                    }));
                }
                OraPartenza = DateTime.Now;
            }
        }

        /// <summary>
        /// Manual finish: the stopwatch stops before it is read, and its reading is recorded with
        /// OraPartenza and the click time as the start and arrival columns; then the form, both
        /// panels and the stopwatch are reset. partenza_ok is not checked, so a finish without a
        /// start records whatever the stopwatch holds.
        /// </summary>
        private void pnlArrivo_Click(object sender, EventArgs e)
        {
            if (Globals.ManualMode)
            {
                ElapsedTime.Stop();
                t_elapsed.Stop();

                //scrivo la fine della prova
                Globals.prova_in_corso = false;

                picMoto.Invoke(new MethodInvoker(() =>
                {
                    picMoto.Visible = false;
                }));

                OraArrivo = DateTime.Now;
                // In manual mode the record uses the stopwatch reading, not the difference
                // between the timestamps: ss.ff, or mm:ss.ff in six-digit mode.
                string tempo_calc = ElapsedTime.ElapsedTimeSpan.ToString(Globals.led_6_cifre ? "mm\\:ss\\.ff" : "ss\\.ff");
                // The board receives the formatted text with its separators, for example
                // "01:05.45", while the clock gets digits only, "W010545".
                StopCountTab(tempo_calc);
                try
                {
                    Send_clock(client_clock, TabelloneChina.WriteStringTCP("W" + tempo_calc.Replace(".", "").Replace(":", "")));
                }
                catch { }
                //visualizzo in tempo totale
                lblTempoTotale.Invoke(new MethodInvoker(() => lblTempoTotale.Text = (tempo_calc)));

                //Stampo nel listview
                if (cmbSelezioneProva.Visible)
                {
                    PopulateListview(txtNome.Text, txtCognome.Text, txtMO.Text, cmbSelezioneProva.SelectedItem.ToString(), OraPartenza.ToString("HH:mm:ss.ff"), OraArrivo.ToString("HH:mm:ss.ff"), tempo_calc);
                }
                else
                {
                    PopulateListview(txtNome.Text, txtCognome.Text, txtMO.Text, "", OraPartenza.ToString("HH:mm:ss.ff"), OraArrivo.ToString("HH:mm:ss.ff"), tempo_calc);
                }

                //SALVO NEL FILE CSV
                _log.WriteCSV(DateTime.Now.ToString("yyyyMMdd"), txtNome.Text + ";" + txtCognome.Text + ";" + txtMO.Text + ";" + cmbSelezioneProva.SelectedItem.ToString() + ";" + OraPartenza.ToString("HH:mm:ss.ff") + ";" + OraArrivo.ToString("HH:mm:ss.ff") + ";" + tempo_calc);

                // StopProva comes after the record because it clears the entry fields; the panels
                // are set red here since StopProva leaves them as they are.
                StopProva();//sblocco il bottone start e il flag che consente all'operatore di riprendere una prova

                pnlPartenza.Invoke(new MethodInvoker(() =>
                {
                    pnlPartenza.BackgroundImage = Properties.Resources.round_red;
                }));
                pnlArrivo.Invoke(new MethodInvoker(() =>
                {
                    pnlArrivo.BackgroundImage = Properties.Resources.round_red;
                }));
                partenza_ok = false;
                arrivo_ok = false;
                try
                {
                    ElapsedTime.Reset();
                }
                catch { }
            }
        }
    }
}
