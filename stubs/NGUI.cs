// Stand-in for NGUI, the UI library: the widgets, tools and tween that the game's scripts use.
using System;
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text;
	public Color color=Color.white;
}

public class UISprite : MonoBehaviour {
	public string spriteName;
	public float alpha=1;
}

public static class NGUITools {
	public static void SetActive(GameObject go,bool state){
		if(go!=null) go.SetActive(state);
	}
}

// Slides its object's local position from `from` to `to`, or back, over `duration` seconds.
public class TweenPosition : MonoBehaviour {
	public Vector3 from;
	public Vector3 to;
	public float duration=1;
	float startT;
	bool forward;

	public void Play(bool forward){
		this.forward=forward;
		startT=Time.realtimeSinceStartup;
		enabled=true;
	}

	void Update(){
		float f=Math.Min(1,(Time.realtimeSinceStartup-startT)/duration);
		transform.localPosition=forward?from+(to-from)*f:to+(from-to)*f;
		enabled=f<1;
	}
}
