using UnityEngine;

/// <summary>
/// Sits on the root of a lever and counts how many times its levers were pulled.
/// </summary>
public class skriptNaPaky : MonoBehaviour {
	public int pocet;

	public void pridat(){
		pocet++;
	}
}
