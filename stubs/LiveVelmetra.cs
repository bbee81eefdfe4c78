// Stand-in for LiveIDC.LiveVelmetra, the vendor's online service, which can't be had.
// It contacts no host: the connection check asks this PC's network interfaces, and the update
// server always answers that there is no newer version.
using System.Net.NetworkInformation;

namespace LiveIDC
{
    public static class LiveVelmetra
    {
        public static bool CheckForInternetConnection()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }

        public static bool php_sw_update(string version)
        {
            return false;
        }
    }
}
