/*
 * On Awake, activates one obj entry chosen by the saved PlayerPrefs level, cycling through the
 * array in blocks. Levels 1–7 and 8–14 map to obj[0]–obj[6], levels 15–20 to obj[0]–obj[5], and
 * levels 21–25 and 26–30 to obj[0]–obj[4]. Any other level, including 0 when none is saved,
 * activates nothing.
 */
using UnityEngine;

public class ukoly : MonoBehaviour {
	public GameObject[] obj;
	void Awake(){
		// Level 17, for example, falls in the block that starts at 15, so 17 − 15 = 2 selects
		// obj[2]; levels 7 and 14 need obj to have seven entries.
		if(PlayerPrefs.GetInt("level") == 1){
			obj[0].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level") == 2){
			obj[1].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level") == 3){
			obj[2].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level") == 4){
			obj[3].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level") == 5){
			obj[4].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level") == 6){
			obj[5].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level") == 7){
			obj[6].SetActive(true);
		}
		
		else if(PlayerPrefs.GetInt("level") == 8){
			obj[0].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level") == 9){
			obj[1].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level") == 10){
			obj[2].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level") == 11){
			obj[3].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level") == 12){
			obj[4].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level") == 13){
			obj[5].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level") == 14){
			obj[6].SetActive(true);
		}
		
		else if(PlayerPrefs.GetInt("level") == 15){
			obj[0].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level") == 16){
			obj[1].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level") == 17){
			obj[2].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level") == 18){
			obj[3].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level") == 19){
			obj[4].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level") == 20){
			obj[5].SetActive(true);
		}
		
		else if(PlayerPrefs.GetInt("level") == 21){
			obj[0].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level") == 22){
			obj[1].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level") == 23){
			obj[2].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level") == 24){
			obj[3].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level") == 25){
			obj[4].SetActive(true);
		}
		
		else if(PlayerPrefs.GetInt("level") == 26){
			obj[0].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level") == 27){
			obj[1].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level") == 28){
			obj[2].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level") == 29){
			obj[3].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level") == 30){
			obj[4].SetActive(true);
		}
	}
}
