/*
 * On a layer-9 trigger entry, plays bTw forward once, then disables its collider.
 */
using UnityEngine;

public class ToyShow : MonoBehaviour {
	
	[SerializeField]
	TweenPosition bTw;
	
	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter(Collider other) {
		if(other.gameObject.layer==9){
			Show();
			collider.enabled=false;
		}
	}
	
	void Show(){
		bTw.Play(true);
	}
	
}
