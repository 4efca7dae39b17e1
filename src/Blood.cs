/*
 * Shows one of two objects: b_t when SetBlood gets 1, b_f for any other value; Awake starts with
 * b_t shown.
 */
using UnityEngine;

public class Blood : MonoBehaviour {
	[SerializeField]
	private GameObject b_t;
	[SerializeField]
	private GameObject b_f;
	void Start () {
	
	}
	
	void Awake () {
		SetBlood(1);
	}

	void SetBlood(int isOn){
		if(isOn==1){
			NGUITools.SetActive(b_t,true);
			NGUITools.SetActive(b_f,false);
		}else{
			NGUITools.SetActive(b_t,false);
			NGUITools.SetActive(b_f,true);
		}
	}
}
