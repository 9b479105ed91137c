/*
 * Returns the hardware address of the first network interface whose status is Up, formatted by
 * PhysicalAddress.ToString. Returns "NG" when no interface is up.
 */
using UnityEngine;
using System.Net.Sockets;
using System.Net.NetworkInformation;

public static class NetWorker {

	public static string GetsM(){
		NetworkInterface[] interfaces
		    = NetworkInterface.GetAllNetworkInterfaces();
		
		foreach (NetworkInterface i in interfaces)
		{
			if (i.OperationalStatus == OperationalStatus.Up)
			{
				IPInterfaceProperties ipProp = i.GetIPProperties();
				UnicastIPAddressInformationCollection collection
				    = ipProp.UnicastAddresses;
				PhysicalAddress ipa = i.GetPhysicalAddress();
				return ipa.ToString();
			}
		}

		return "NG";
	}
}
