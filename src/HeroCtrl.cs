using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player. After the shop it shows the saved arrows and shurikens in the HUD.
/// </summary>
public class HeroCtrl : MonoBehaviour {
	public guiskript GUISkript;

	public void updateSipyAshurikeny(){
		GUISkript.GetComponent<VariableManager>().SipyText.GetComponent<Text>().text = PlayerPrefs.GetInt("sipy").ToString();
		GUISkript.GetComponent<VariableManager>().TextShuricken.text = PlayerPrefs.GetInt("shurikeny").ToString();
	}
}
