/*
 * When the player or an object tagged shurikenHozenej enters, it sets each non-null objekty[a]
 * active according to volba[a], then deactivates itself so it fires once; volba needs at least as
 * many entries as objekty.
 */
using UnityEngine;
public class TutorialTriggers : MonoBehaviour {
	public GameObject[] objekty;
	public bool[] volba;
	public guiskript GUIskript;
	void Start () {
	



	}

	void OnTriggerEnter (Collider col){
		if(col.tag == "Player" || col.tag == "shurikenHozenej"){
			if(GUIskript != null){
				print("GUIskript.vytahnoutLuk()");
			}
		for(int a=0; a < objekty.Length; a++){
				if(objekty[a] != null){
					objekty[a].SetActive(volba[a]);
		}
			}
				gameObject.SetActive(false);
		
		}
	}
		void Hide (){
			gameObject.SetActive(false);
		}


}
