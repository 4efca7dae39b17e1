using UnityEngine;

/// <summary>
/// The game's saved ints (bought and equipped items, offer-wall points), kept in PlayerPrefs.
/// </summary>
public static class DataBinding {

	public static int GetInt(string key){
		return PlayerPrefs.GetInt(key);
	}

	public static void SetInt(string key,int value){
		PlayerPrefs.SetInt(key,value);
	}
}
