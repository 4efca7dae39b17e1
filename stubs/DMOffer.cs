// Stand-in for DMOffer, the offer-wall SDK (an ad service): it only logs what it is asked to do.
using UnityEngine;

public static class DMOffer {
	public static void ConsumPointsWithNum(int num){
		Debug.Log("DMOffer consumes "+num+" points");
	}
}
