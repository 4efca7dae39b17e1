/*
 * Shows a count against a total in two labels: SetTotal stores the total and writes "/c", and
 * AddCount increments and displays the count.
 */
using UnityEngine;

public class BadCount : MonoBehaviour {
	[SerializeField]
	private UILabel totalL;
	[SerializeField]
	private UILabel curL;
	private int curCount=0;

	private int totalCount;

	// Use this for initialization
	void Start () {
		curCount=0;
	}

	void SetActive(){

	}

	void SetIcon(int i){
		
	}

	void SetTotal(int c){
		totalCount = c;
		totalL.text = "/"+c;
	}

	void AddCount(){
		curCount++;
		curL.text=curCount.ToString();
		// Same as curCount >= totalCount: with a total of 3, the third AddCount turns the label
		// red.
		if(curCount>totalCount-1){
			curL.color = new Color(1.0f,0.09765625f,0.09765625f,1.0f);
		}
	}
}
