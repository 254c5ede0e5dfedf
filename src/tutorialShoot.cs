/*
 * Every 3 seconds, Hlidacka checks whether all six hlida objects are null or destroyed; the first
 * time they are, it shows Akce[0] and hides Akce3[2] 4 seconds later. Update moves through the
 * Tips panels on Next. hvezdiceON slows time to 0.15 and swaps objects and cameras, and
 * hvezdiceOFF reverses the swap.
 */
using UnityEngine;

public class tutorialShoot : MonoBehaviour {
	public GameObject[] Akce;
	public GameObject[] Akce2;
	public GameObject[] Akce3;
	public GameObject[] hlida;
	public GameObject[] Tips;
	
	void Start () {
	InvokeRepeating("Hlidacka", 3, 3);
	}
	bool konec1;
	void Hlidacka(){
	// konec1 makes this fire once; hlida needs at least six entries.
	if(hlida[0] == null && hlida[1] == null && hlida[2] == null && hlida[3] == null && hlida[4] == null && hlida[5] == null && !konec1){
		konec1 = true;
	Akce[0].SetActive(true);
	Invoke("LoadKampan", 4);
	}
	}
	public void LoadKampan(){
			Akce3[2].SetActive(false);
	}
	
	void Update(){
	if(ETCInput.GetButtonDown("Next")){
		// The else-if order means only the first active panel, checked from Tips[1] to Tips[5],
		// handles a press.
		if(Tips[1].activeSelf){
			Tips[1].SetActive(false);
			Tips[2].SetActive(true);
		}
		else if(Tips[2].activeSelf){
			Tips[0].SetActive(false);
			Tips[2].SetActive(false);
		}
		else if(Tips[3].activeSelf){
			Tips[0].SetActive(false);
			Tips[3].SetActive(false);	
		}
		else if(Tips[4].activeSelf){
			Tips[0].SetActive(false);
			Tips[4].SetActive(false);
			hvezdiceON();
		}
		else if(Tips[5].activeSelf){
			Tips[0].SetActive(false);
			Tips[5].SetActive(false);	
		}
	}
	if(ETCInput.GetButtonDown("weaponShurikenTutorial")){
		hvezdiceON();
	}
			
	}
	
	void hvezdiceON(){
		Time.timeScale = 0.15f;
			Tips[4].SetActive(false);
			Tips[0].SetActive(false);
			Akce[1].SetActive(false);
			Akce[2].SetActive(true);
			Akce2[0].SetActive(true);
			Akce2[1].GetComponent<Camera>().enabled = false;
			Akce2[3].SetActive(false);
			Akce2[4].SetActive(false);
		// Invoke runs on scaled time, so at 0.15 the 1.1-second delay lasts about 1.1 / 0.15 ≈ 7.3
		// real seconds.
		Invoke("hvezdiceOFF", 1.1f);
	}
	void hvezdiceOFF(){
		Akce3[0].SetActive(true);
		Akce3[1].SetActive(false);
		Akce2[3].SetActive(true);
			Time.timeScale = 1f;
			Akce2[2].SetActive(false);
			Akce2[1].GetComponent<Camera>().enabled = true;
	}

}
