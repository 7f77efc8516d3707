// Stand-in for the device's share sheet: what would be shared is reported to the host.
using UnityEngine;

public static class SocialNetworks
{
	public static void ShareURL(string title, string url)
	{
		Host.Report("share " + title + " " + url);
	}
}
