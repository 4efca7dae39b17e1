using UnityEngine;

/// <summary>
/// Shop controller on "shopCtrl": the gold is the offer-wall points, all earned less all spent.
/// </summary>
public class MainMenu : MonoBehaviour {

	[SerializeField]
	UILabel goldL;

	public static int GetCurGold(){
		return DataBinding.GetInt("dmtotal")-DataBinding.GetInt("dmconsumed");
	}

	public static void SpendGold(int n){
		DataBinding.SetInt("dmconsumed",DataBinding.GetInt("dmconsumed")+n);
		DMOffer.ConsumPointsWithNum(n);
	}

	void RefreshGoldL(){
		goldL.text=GetCurGold().ToString();
	}
}
