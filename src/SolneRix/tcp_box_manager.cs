using System.Linq;
using System.Net.Sockets;
using System.IO.Ports;
using System;
using System.Text;
using System.Net;
using System.Threading;
using System.Net.NetworkInformation;
using System.Management;
using System.Windows.Forms;
using System.IO;
using System.Resources;

namespace SolneRix
{
    public class tcp_box_manager
    {
        public static ManualResetEvent connectDone_start = new ManualResetEvent(false);
        public static ManualResetEvent sendDone_start = new ManualResetEvent(false);
        public static ManualResetEvent receiveDone_start = new ManualResetEvent(false);

        public static ManualResetEvent connectDone_arrivo = new ManualResetEvent(false);
        public static ManualResetEvent sendDone_arrivo = new ManualResetEvent(false);
        public static ManualResetEvent receiveDone_arrivo = new ManualResetEvent(false);

        public static ManualResetEvent connectDone_clock = new ManualResetEvent(false);
        public static ManualResetEvent sendDone_clock = new ManualResetEvent(false);
        public static ManualResetEvent receiveDone_clock = new ManualResetEvent(false);

        // State object for receiving data from remote device.  
        public class StateObject
        {
            // Client socket.  
            public Socket workSocket = null;
            // Size of receive buffer.  
            public const int BufferSize = 65;
            // Receive buffer.  
            public byte[] buffer = new byte[BufferSize];
            // Received data string.  
            public StringBuilder sb = new StringBuilder();
            public String message = "";
        }

        /// <summary>
        /// Every error is swallowed, so this can be called on a socket that is already closed.
        /// After Disconnect(false) the socket cannot be reused.
        /// </summary>
        public static void CloseSockets(Socket client)
        {
            try
            {
                client.Shutdown(SocketShutdown.Both);
                client.Disconnect(false);
                client.Close();
            }
            catch
            {
                if (client != null) client.Close();
            }
        }

        /// <summary>
        /// One request per connection: connect, send msgSend as ASCII, optionally read one reply,
        /// then close. Returns "" when no reply is asked for or anything fails. Errors only go to
        /// the console.
        /// </summary>
        public static string StartSendClient(string serverip,int serverport, string msgSend, bool receivemsg)
        {
            byte[] bytes = new byte[1024];
            string result = "";
            try
            {
                // Connect to a remote device.  
                // IP address of the server.
                IPAddress serverAddr = IPAddress.Parse(serverip);

                // Creation TCP/IP Socket using Socket Class Constructor  
                IPEndPoint endPoint = new IPEndPoint(serverAddr, serverport);

                Socket sender = new Socket(AddressFamily.InterNetwork,
                           SocketType.Stream, ProtocolType.Tcp);

                // If no reply starts within 2 s, Receive throws and the catch below leaves result
                // empty.
                sender.ReceiveTimeout = 2000;

                try
                {
                    IAsyncResult result2 = sender.BeginConnect(serverAddr, serverport, null, null);

                    // Waits at most 1 s for the connection. On timeout nothing is sent.
                    bool success = result2.AsyncWaitHandle.WaitOne(1000, true);
                    
                    if (success)
                    {
                        byte[] messageSend = Encoding.ASCII.GetBytes(msgSend);     
                        int byteSend = sender.Send(messageSend);

                        // Data buffer  
                        if (receivemsg)
                        {
                            // A single Receive, so a reply longer than 1024 bytes or split across
                            // segments comes back only in part.
                            int byteRecv = sender.Receive(bytes);
                            result = Encoding.ASCII.GetString(bytes, 0, byteRecv);
                        }
                    }

                    // always close the socket
                    sender.Shutdown(SocketShutdown.Both);
                    sender.Close();
                }

                catch (ArgumentNullException ane)
                {
                    Console.WriteLine("ArgumentNullException : {0}", ane.ToString());
                }

                catch (SocketException se)
                {
                    Console.WriteLine("SocketException : {0}", se.ToString());
                }

                catch (Exception e)
                {
                    Console.WriteLine("Unexpected exception : {0}", e.ToString());
                }
                finally
                {
                    // A failed connect or receive skips the Close above: the socket is released here.
                    sender.Close();
                }
                
            }

            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
            return result;
        }

        /// <summary>
        /// A readable socket with no bytes available means the peer has closed. The 1 µs poll does
        /// not block. Any exception, such as a disposed socket, reads as not connected.
        /// </summary>
        public static bool SocIsConnected(Socket socket)
        {
            try
            {
                return !(socket.Poll(1, SelectMode.SelectRead) && socket.Available == 0) && socket.Connected;
            }

            catch (Exception)
            {
                return false;
            }
        }
    }
}
