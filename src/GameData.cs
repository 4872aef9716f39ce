/*
 * Stores and reads per-car spec strings in PlayerPrefs under a key built from fixed table strings,
 * KeyPrefix and the car id.
 */
using UnityEngine;
using App.Strings;

public static class GameData{

	public static string KeyPrefix;

	public static void AddCarSpec(string id, int sp){
		PlayerPrefs.SetString (StringTable.litt() + KeyPrefix + StringTable.link() + id, sp.ToString ());
	}

	public static void AddCarSpec(string id, Color ls){
		// The color is saved as its r, g and b components formatted with one table format string
		// and joined by a separator; alpha is not stored.
		PlayerPrefs.SetString (StringTable.litt() + KeyPrefix + StringTable.link() + id, ls.r.ToString (StringTable.litu()) + StringTable.litv() + ls.g.ToString (StringTable.litu()) + StringTable.litv() + ls.b.ToString (StringTable.litu()));
	}

	/// <summary>
	/// Returns def when no value exists for the key.
	/// </summary>
	public static string GetCarSpec(string id, string def = ""){
		return PlayerPrefs.GetString (StringTable.litt() + KeyPrefix + StringTable.link() + id, def);
	}
}
