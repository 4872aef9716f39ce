// Stand-in for the Chartboost SDK: no network; each request is recorded and logged, nothing is shown or paid.
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
	public static class Chartboost
	{
		// Every call made to the SDK, in order.
		public static readonly List<string> Requests = new List<string>();

		public static void showMoreApps(CBLocation location)
		{
			Requests.Add("showMoreApps " + location);
			Debug.Log("[Chartboost] showMoreApps " + location);
		}
	}

	// A named place in the game where an ad may show.
	public sealed class CBLocation
	{
		public static readonly CBLocation MainMenu = new CBLocation("Main Menu");

		readonly string m_Name;

		CBLocation(string name)
		{
			m_Name = name;
		}

		public override string ToString()
		{
			return m_Name;
		}
	}
}
