using System.Collections.Generic;

/// <summary>
/// State of the level being played, shared by its scripts.
/// </summary>
public static class PublicData {
	// The level's target toy types, in the order of their counter panels.
	public static List<int> tarToyList=new List<int>();
	public static bool isGameSus;
}
