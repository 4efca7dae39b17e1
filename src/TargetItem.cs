/*
 * Drives one target row in the UI: an icon, a target count and a reached count. SetRe colors both
 * labels by whether the reached count meets the target.
 */
using UnityEngine;

public class TargetItem : MonoBehaviour {
		
		[SerializeField]
		UISprite iconS;
		
		[SerializeField] 
		UILabel tarL;
		[SerializeField]
		UILabel reL;
		
		[SerializeField] 
		GameObject body;
		
		[SerializeField]
		UISprite gouS;
		
		int totalC;
		void Start () {
	
		}
		
		void SetActive(){
			body.transform.localPosition=Vector3.zero;
			gameObject.GetComponent<NcAttachSound>().enabled=true;
			
		}
		
		void SetCount(int c){
			totalC=c;
			tarL.text=c.ToString();
		}
		
		void SetIcon(int i){
			iconS.spriteName="wanju_"+i.ToString("00");
		}
		
		void SetRe(int r){
			reL.text=r.ToString()+"/";
			// This is r>=totalC, so SetCount must run first to set the target; with a target of 3,
			// r=3 takes this branch and r=2 the other.
			if(r>totalC-1){
				reL.color=new Color(0.234375f,0.8984375f,0.1328125f,1);
				tarL.color=new Color(0.234375f,0.8984375f,0.1328125f,1);
				gouS.alpha=1;
			}
			else{
				reL.color=new Color(1,0.09765625f,0.09765625f,1);
				tarL.color=new Color(1,0.09765625f,0.09765625f,1);
			}
		}
		
		
	
}
