using UnityEngine;

/// <summary>
/// The player, "main": each toy picked up counts on the counter panel of its type.
/// </summary>
public class Allen : MonoBehaviour {

	[SerializeField]
	GameObject[] toyCounts;

	void AddToy(int typ){
		// Panels follow PublicData.tarToyList; a type that is no target has none.
		int i=PublicData.tarToyList.IndexOf(typ);
		if(i>=0){
			toyCounts[i].SendMessage("AddCount");
		}
	}
}
