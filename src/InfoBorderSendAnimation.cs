/*
 * Forwards a click to LoadSpecialAbilities, passing the configured button index to its P1 or P2
 * handler.
 */
using UnityEngine;
using UnityEngine.UI;

public class InfoBorderSendAnimation : MonoBehaviour {
	public LoadSpecialAbilities loadab;
	public  int LoadButtonInt1;
	public  int LoadButtonInt2;
	public void LoadAllAbilites(){
		loadab.ClickOnAbilittyP1(LoadButtonInt1);
	}
	public void LoadAllAbilites2(){
		loadab.ClickOnAbilittyP2(LoadButtonInt2);
	}
}
