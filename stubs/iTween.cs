// Stand-in for iTween, the tweening library: MoveTo glides an object to a world position.
using System;
using UnityEngine;

public class iTween : MonoBehaviour {
	Vector3 from;
	Vector3 to;
	float startT;
	float time;

	public static void MoveTo(GameObject target,Vector3 position,float time){
		iTween tw=target.AddComponent<iTween>();
		tw.from=target.transform.position;
		tw.to=position;
		tw.startT=Time.realtimeSinceStartup;
		tw.time=time;
	}

	void Update(){
		float f=Math.Min(1,(Time.realtimeSinceStartup-startT)/time);
		transform.position=from+(to-from)*f;
		enabled=f<1;
	}
}
