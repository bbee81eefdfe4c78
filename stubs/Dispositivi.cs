// Stand-ins for the devices the program talks to over TCP, which this machine lacks:
//   box IP    a timing box (start or finish photocell) listening on IP, port 20001. Each line
//             typed on standard input sends one detection line of seven ';'-separated fields
//             ending in CRLF; the first field is the tag id typed, or a running number.
//   clock IP  the LED clock listening on IP, port 5000. It prints each frame it receives, as hex
//             and as the text between 0x02 and 0x03.
// Build: mcs -out:stubs/Dispositivi.exe stubs/Dispositivi.cs   Use loopback addresses only.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SolneRix.Stubs
{
    static class Dispositivi
    {
        static void Main(string[] args)
        {
            if (args.Length != 2 || (args[0] != "box" && args[0] != "clock"))
            {
                Console.WriteLine("uso: Dispositivi.exe box|clock IP");
                return;
            }
            IPAddress ip = IPAddress.Parse(args[1]);
            if (args[0] == "box")
                Box(ip);
            else
                Orologio(ip);
        }

        static void Box(IPAddress ip)
        {
            TcpListener listener = new TcpListener(ip, 20001);
            listener.Start();
            List<TcpClient> clients = new List<TcpClient>();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient c = listener.AcceptTcpClient();
                    lock (clients) clients.Add(c);
                    Console.WriteLine("collegato " + c.Client.RemoteEndPoint);
                }
            }) { IsBackground = true }.Start();

            Console.WriteLine("box su " + ip + ":20001, invio per un passaggio");
            int numero = 0;
            string riga;
            while ((riga = Console.ReadLine()) != null)
            {
                numero++;
                string tag = riga.Trim() == "" ? numero.ToString() : riga.Trim();
                DateTime ora = DateTime.Now;
                string linea = tag + ";" + ora.ToString("yyyy-MM-dd") + ";" + ora.ToString("HH:mm:ss.fff") + ";" + ip + ";0;0;0\r\n";
                byte[] dati = Encoding.ASCII.GetBytes(linea);
                lock (clients)
                {
                    foreach (TcpClient c in clients.ToArray())
                    {
                        try { c.GetStream().Write(dati, 0, dati.Length); }
                        catch { clients.Remove(c); }
                    }
                }
                Console.Write("inviato a " + clients.Count + ": " + linea);
            }
        }

        static void Orologio(IPAddress ip)
        {
            TcpListener listener = new TcpListener(ip, 5000);
            listener.Start();
            Console.WriteLine("orologio su " + ip + ":5000");
            while (true)
            {
                TcpClient c = listener.AcceptTcpClient();
                Console.WriteLine("collegato " + c.Client.RemoteEndPoint);
                new Thread(() =>
                {
                    List<byte> frame = new List<byte>();
                    byte[] buffer = new byte[256];
                    int letti;
                    try
                    {
                        while ((letti = c.GetStream().Read(buffer, 0, buffer.Length)) > 0)
                        {
                            for (int i = 0; i < letti; i++)
                            {
                                frame.Add(buffer[i]);
                                // la cornice finisce con ETX (0x03) e 0x04
                                if (buffer[i] == 0x04 && frame.Count > 1 && frame[frame.Count - 2] == 0x03)
                                {
                                    int stx = frame.IndexOf(0x02);
                                    string testo = stx < 0 ? "" : Encoding.ASCII.GetString(frame.ToArray(), stx + 1, frame.Count - stx - 3);
                                    Console.WriteLine(BitConverter.ToString(frame.ToArray()).Replace("-", " ") + "  " + testo);
                                    frame.Clear();
                                }
                            }
                        }
                    }
                    catch { }
                    Console.WriteLine("scollegato");
                }) { IsBackground = true }.Start();
            }
        }
    }
}
