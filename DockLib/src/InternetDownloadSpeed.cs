/*
 * Measures, at construction, the download speed of the first interface whose type is Ethernet;
 * GetInternetDownloadSpeed returns that stored value, which stays 0 if no such interface exists.
 */
using System;
using System.Net.NetworkInformation;
using System.Threading;
using System.Runtime.InteropServices;

namespace DockLib
{
	public class InternetDownloadSpeed
	{
		[DllImport ("libUSBDevice.dylib",CharSet=CharSet.Auto)]
		private extern static double GetInternetSpeed(string Device);

		private double dDownloadSpeedKBps = 0;

		public InternetDownloadSpeed ()
		{
			foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                if (nic.NetworkInterfaceType.ToString().ToLower().Equals("ethernet"))
                {
					if(Program.IsWindows){
						IPv4InterfaceStatistics stats_before_cnx = nic.GetIPv4Statistics();
						double BytesReceived_before_cnx = stats_before_cnx.BytesReceived;

						System.Threading.Thread.Sleep(5000);

						IPv4InterfaceStatistics stats_after_cnx = nic.GetIPv4Statistics();
						double BytesReceived_after_cnx = stats_after_cnx.BytesReceived;
						// Bytes received over a 5-second sleep, divided by 5 × 1024: a rise of
						// 512000 bytes gives 100 KB/s. The constructor blocks for those 5 seconds.
						dDownloadSpeedKBps = (BytesReceived_after_cnx - BytesReceived_before_cnx) / 5120;
					}else{
						dDownloadSpeedKBps = GetInternetSpeed(nic.Name);
					}
                    break;
                }
		}

		public double GetInternetDownloadSpeed()
		{
			return dDownloadSpeedKBps;
		}
	}
}
