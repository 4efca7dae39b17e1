/*
 * Tracks collected toys of one kind against a total. Each AddCount call raises the shown count,
 * and on first reaching the total the row is marked complete, the shouji prefab is spawned and the
 * missioncs audio plays. Deactive resets the count and hides the row by moving body far along z.
 */
using UnityEngine;

public class ToyCount : MonoBehaviour {
	
	[SerializeField]
	GameObject body;
	
	[SerializeField] 
	UISprite iconS;
	[SerializeField]
	UILabel totalL;
	[SerializeField]
	UILabel curL;
	int curCount;
	int totalCount;
	
	[SerializeField]
	UISprite gouS;
	
	bool isC;
	
	AudioSource mcS;
	
	// Use this for initialization
	Object shouji_OB;
	void Start () {	
		curCount=0;
		shouji_OB=Resources.Load("shouji");
		mcS=GameObject.Find("missioncs").GetComponent<AudioSource>();
	}
	
	void SetActive(){
		body.transform.localPosition=Vector3.zero;
		gameObject.collider.enabled=true;
		gouS.alpha=0;
	}
	
	void Deactive(){
		curCount=0;
		curL.text="0";
		totalL.color=Color.white;
		curL.color=Color.white;
		body.transform.localPosition=new Vector3(0,0,10000);
		gameObject.collider.enabled=false;
		gouS.alpha=0;
		isC=false;
	}
	
	void SetIcon(int i){
		iconS.spriteName="wanju_"+i.ToString("00");
	}
	
	void SetTotal(int c){
		totalCount=c;
		totalL.text="/"+c.ToString();
	}
	
	void AddCount(){
		curCount++;
		curL.text=curCount.ToString();
		// curCount>totalCount-1 means curCount>=totalCount; isC limits the effects to one run, so
		// later calls only raise the number until Deactive clears it.
		if(curCount>totalCount-1 &&!isC){
			gouS.alpha=1;
			totalL.color=new Color(0.234375f,0.8984375f,0.1328125f,1);
			curL.color=new Color(0.234375f,0.8984375f,0.1328125f,1);
			Instantiate(shouji_OB,gameObject.transform.position+new Vector3(0,0,0.1f),Quaternion.identity);
			mcS.Play();
			isC=true;
		}
	}
}
