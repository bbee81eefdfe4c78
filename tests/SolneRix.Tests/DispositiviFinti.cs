using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SolneRix.Tests
{
    /// <summary>
    /// A device on a loopback address that the program connects to: a timing box (port 20001),
    /// which sends detection lines, or the LED clock (port 5000), whose frames' texts are kept.
    /// </summary>
    class DispositivoFinto : IDisposable
    {
        private TcpListener listener;
        public List<TcpClient> Collegati = new List<TcpClient>();
        public List<string> Testi = new List<string>();

        public DispositivoFinto(string ip, int porta = 20001)
        {
            listener = new TcpListener(IPAddress.Parse(ip), porta);
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        // Dispose's listener.Stop makes this throw; the empty catch ends the
                        // accept loop.
                        TcpClient c = listener.AcceptTcpClient();
                        lock (Collegati) Collegati.Add(c);
                        // One reader thread per accepted connection, so the clock and a box can
                        // both be read.
                        new Thread(() => Leggi(c)) { IsBackground = true }.Start();
                    }
                }
                catch { }
            }) { IsBackground = true }.Start();
        }

        private void Leggi(TcpClient c)
        {
            StringBuilder sb = new StringBuilder();
            byte[] buffer = new byte[256];
            int letti;
            try
            {
                while ((letti = c.GetStream().Read(buffer, 0, buffer.Length)) > 0)
                {
                    sb.Append(Encoding.ASCII.GetString(buffer, 0, letti));
                    string s = sb.ToString();
                    int fine;
                    // A frame is STX text ETX; text after the last ETX is kept in sb, because a
                    // frame can span reads of 256 bytes.
                    while ((fine = s.IndexOf('\u0003')) >= 0)
                    {
                        lock (Testi) Testi.Add(s.Substring(s.IndexOf('\u0002') + 1, fine - s.IndexOf('\u0002') - 1));
                        s = s.Substring(fine + 1);
                    }
                    sb = new StringBuilder(s);
                }
            }
            catch { }
        }

        public int Connessi
        {
            // A link counts only while open: readable with nothing available means the peer closed
            // it.
            get { lock (Collegati) return Collegati.FindAll(c => c.Connected && !(c.Client.Poll(1, SelectMode.SelectRead) && c.Client.Available == 0)).Count; }
        }

        /// <summary>Sends raw text to the last connection the program opened.</summary>
        public void Invia(string testo)
        {
            byte[] dati = Encoding.ASCII.GetBytes(testo);
            // Throws ArgumentOutOfRangeException if the program has not connected yet.
            lock (Collegati) Collegati[Collegati.Count - 1].GetStream().Write(dati, 0, dati.Length);
        }

        public void Passaggio(string tag)
        {
            // Seven ';'-separated fields ending in CRLF, the shape the program accepts as a
            // detection.
            Invia(tag + ";2026-01-01;10:00:00.000;127.0.0.1;0;0;0\r\n");
        }

        public void Dispose()
        {
            listener.Stop();
            lock (Collegati) foreach (TcpClient c in Collegati) c.Close();
        }
    }
}
