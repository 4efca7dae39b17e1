/*
 * Collectible toy: when a layer-9 collider touches its trigger, it sends AddToy with its type to
 * the object named main and destroys its parent. In plane 4, toys whose type is in
 * PublicData.tarToyList show their hint once near main.
 */
using UnityEngine;

public class Toy:MonoBehaviour {
    GameObject allen;
    public int toyTyp;
    private bool isSended = false;
    private bool isHint=false;
    private bool isShowHint=false;
    [SerializeField]        GameObject hint;
    // Use this for initialization
    void Start () {
        allen = GameObject.Find("main");
        if(DataBinding.GetInt("curPlane")==4){
            foreach(var tarID in PublicData.tarToyList){
                if(tarID==toyTyp){
                    isHint=true;break;
                }
            }
        }
	}
	
	// Update is called once per frame
	void Update () {
	
        if(isHint&&!PublicData.isGameSus&&!isShowHint){
            // Only the z gap is compared, so a toy already behind main also passes this test;
            // isShowHint keeps the hint from being re-shown.
            if(transform.position.z-allen.transform.position.z<120){
                hint.SetActive(true);
                isShowHint=true;
            }
        }
	
	}

    void OnTriggerEnter(Collider other)
    {
        // Destroy waits until the end of the frame, so isSended stops a second trigger in the same
        // frame from sending AddToy again.
        if (other.gameObject.layer == 9 && isSended==false)
        {
            allen.SendMessage("AddToy",toyTyp);
			Destroy(transform.parent.gameObject);
            isSended = true;
        }
    }
}
