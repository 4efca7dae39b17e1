using UnityEngine;

/// <summary>
/// The character, "zhujue": shows the plane, hat and style of the rank it is sent; rank 1 is the
/// first part and rank 0 shows none.
/// </summary>
public class Zhujue : MonoBehaviour {

	[SerializeField]
	GameObject[] planes;
	[SerializeField]
	GameObject[] hats;
	[SerializeField]
	GameObject[] styles;

	void SetPlane(int rank){
		ShowRank(planes,rank);
	}

	void SetHat(int rank){
		ShowRank(hats,rank);
	}

	void SetStyle(int rank){
		ShowRank(styles,rank);
	}

	void ShowRank(GameObject[] parts,int rank){
		for(int i=0;i<parts.Length;i++){
			NGUITools.SetActive(parts[i],i==rank-1);
		}
	}
}
