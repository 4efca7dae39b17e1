/*
 * Receives point counts as strings, saves them and asks shopCtrl to refresh its gold label.
 */
using UnityEngine;
using P31RestKit;

public class ShopMainMenu : MonoBehaviour {

    [SerializeField]
    GameObject shopCtrl;


    void Start () {
	
	}
	

    //以下代码是返回广告请求的积分
    void DMTotalPoint(string sg)
    {
       int tpoint= int.Parse( sg);
        DataBinding.SetInt("dmtotal", tpoint);
        shopCtrl.SendMessage("RefreshGoldL");
        Debug.Log("dmtotal points="+tpoint);
    }

    //以下代码是返回消费的积分
    void DMConsumedPoint(string sg)
    {
       // int.Parse throws on non-numeric text. If the saved consumed count exceeds the reported
       // one, the gap is consumed: saved 50, reported 30 consumes 20.
       int cpoint= int.Parse( sg);
        if (DataBinding.GetInt("dmconsumed") < cpoint)
        {
            DataBinding.SetInt("dmconsumed", cpoint);
        }
        else if (DataBinding.GetInt("dmconsumed") > cpoint)
        {
            DMOffer.ConsumPointsWithNum(DataBinding.GetInt("dmconsumed") - cpoint);
        }
        shopCtrl.SendMessage("RefreshGoldL");
        Debug.Log("dmconsumed points="+cpoint);
    }
}
