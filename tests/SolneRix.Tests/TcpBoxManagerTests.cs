using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace SolneRix.Tests
{
    public class TcpBoxManagerTests
    {
        [Fact]
        public void StartSendClient_RichiestaERisposta()
        {
            TcpListener box = new TcpListener(IPAddress.Parse("127.0.0.2"), 20002);
            box.Start();
            string ricevuto = null;
            // The fake box reads a single Receive and answers with one Send.
            Thread servizio = new Thread(() =>
            {
                using (Socket s = box.AcceptSocket())
                {
                    byte[] buffer = new byte[64];
                    ricevuto = Encoding.ASCII.GetString(buffer, 0, s.Receive(buffer));
                    s.Send(Encoding.ASCII.GetBytes("OK;1"));
                }
            });
            servizio.Start();
            Assert.Equal("OK;1", tcp_box_manager.StartSendClient("127.0.0.2", 20002, "STATO?", true));
            servizio.Join();
            Assert.Equal("STATO?", ricevuto);
            // a box that doesn't answer: no reply, and the request's socket is released all the same
            Socket muta = null;
            // Accepts the connection but never replies.
            servizio = new Thread(() => muta = box.AcceptSocket());
            servizio.Start();
            // With no reply the call returns "".
            Assert.Equal("", tcp_box_manager.StartSendClient("127.0.0.2", 20002, "STATO?", true));
            servizio.Join();
            muta.ReceiveTimeout = 1000;
            byte[] letti = new byte[64];
            // The six bytes of "STATO?" arrive, then 0 shows the client has closed its side.
            Assert.Equal(6, muta.Receive(letti));
            Assert.Equal(0, muta.Receive(letti));
            box.Stop();
            // With the listener stopped the connection is refused, and the call still returns ""
            // instead of throwing.
            Assert.Equal("", tcp_box_manager.StartSendClient("127.0.0.2", 20002, "STATO?", true));
        }

        [Fact]
        public void SocIsConnected_VeroFinoAllaChiusuraDelPari()
        {
            TcpListener box = new TcpListener(IPAddress.Parse("127.0.0.2"), 20003);
            box.Start();
            Socket client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            client.Connect(IPAddress.Parse("127.0.0.2"), 20003);
            Socket pari = box.AcceptSocket();
            Assert.True(tcp_box_manager.SocIsConnected(client));
            pari.Close();
            box.Stop();
            // Gives the peer's close time to reach the client before it is polled.
            Thread.Sleep(200);
            Assert.False(tcp_box_manager.SocIsConnected(client));
            // Checking a socket after CloseSockets gives false rather than an exception.
            tcp_box_manager.CloseSockets(client);
            Assert.False(tcp_box_manager.SocIsConnected(client));
        }
    }
}
