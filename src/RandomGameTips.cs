/*
 * Shows one gameplay tip in this object's Text on Awake. Awake rebuilds TipList in code, which
 * replaces anything assigned in the Inspector. Random_Tips then shows the tip after the one shown
 * last time, so tips appear in order from one load to the next rather than at random.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;

public class RandomGameTips : MonoBehaviour {

	public System.Collections.Generic.List<string> TipList = new System.Collections.Generic.List<string>();

	void Awake()
	{
		TipList.Clear ();

		TipList.Add ("Don't Forget to Block!");
		TipList.Add ("If the fight is too hard remember to use boost before entering the ring.");
		TipList.Add ("Keep an eye on your stamina, don't get too tired or you will not be able to Punch.");
		TipList.Add ("Mix the punches for better efficiency, don't be too predictable.");
		TipList.Add ("Stack your super moves, use them all to cause critical hit on your opponents.");

		TipList.Add ("Auto train your Fighter so he becomes more powerfull.");
		TipList.Add ("Once you reach maximum power of your Fighter you can use Permanent Boost to make him even stronger.");
		TipList.Add ("You can allways purchase Ability Points from the store.");
		TipList.Add ("Stuck on a match? OverBoost your Fighter and beat up your opponent.");
		TipList.Add ("If the career is too hard, play challenges and earn gold.");
		TipList.Add ("You can use your silver for training tickets, to improve your Fighter.");

		TipList.Add ("Check out the big amount of visuals in the Store.");

		TipList.Add ("Stamina: Increase the regeneration and stamina pool.");
		TipList.Add ("Power: It increase your damage.");
		TipList.Add ("Health: It increase your Life and Life regeneration.");
		TipList.Add ("Defence: It reduce the amount of damage that you recieve.");
		TipList.Add ("Speed: It increase the speed of your Fighter and the damage.");


		Random_Tips ();
	}

	void Random_Tips() {
		int Index = ObscuredPrefs.GetInt ("Tips");

		Index += 1;

		// The index wraps past the end: with 17 tips, a stored 16 becomes 17, which is more than
		// 16, so it resets to 0.
		if (Index > TipList.Count - 1) {
			Index = 0;
		}


		GetComponent<UnityEngine.UI.Text> ().text = TipList [Index];

		// Saving the shown index lets the next load move on from it.
		ObscuredPrefs.SetInt ("Tips", Index);
	}

}
