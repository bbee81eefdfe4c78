// Stand-in for SimpleWifi, a Windows-only Wi-Fi library that is not served for this platform.
// It stands for the PC's Wi-Fi adapter, which this machine lacks: the PC is taken to be on the
// trial kit's network (Connected) until Disconnect is called, and no access points are listed.
// Only the members that frmMain calls are here.
using System;
using System.Collections.Generic;

namespace SimpleWifi
{
    public enum WifiStatus { Disconnected, Connected }

    public class WifiStatusEventArgs : EventArgs
    {
        public WifiStatus NewStatus { get; private set; }

        public WifiStatusEventArgs(WifiStatus status)
        {
            NewStatus = status;
        }
    }

    public class Wifi
    {
        public event EventHandler<WifiStatusEventArgs> ConnectionStatusChanged;

        public WifiStatus ConnectionStatus { get; private set; } = WifiStatus.Connected;

        public List<AccessPoint> GetAccessPoints()
        {
            return new List<AccessPoint>();
        }

        public void Disconnect()
        {
            ConnectionStatus = WifiStatus.Disconnected;
            ConnectionStatusChanged?.Invoke(this, new WifiStatusEventArgs(ConnectionStatus));
        }
    }

    /// <summary>
    /// A network the adapter sees. The stand-in sees none, so none is ever made.
    /// </summary>
    public class AccessPoint
    {
        private AccessPoint() { }

        public string Name { get; private set; }
        public uint SignalStrength { get; private set; }
        public bool HasProfile { get; private set; }

        public bool IsValidPassword(string password)
        {
            return !string.IsNullOrEmpty(password);
        }

        public void ConnectAsync(AuthRequest request, bool overwriteProfile, Action<bool> onConnectComplete)
        {
            onConnectComplete(false);
        }
    }

    public class AuthRequest
    {
        public AuthRequest(AccessPoint ap)
        {
        }

        public bool IsPasswordRequired { get { return true; } }
        public string Password { get; set; }
    }
}
