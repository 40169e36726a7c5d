using UnityEngine;

/// <summary>
/// One move prefab (Resources/MovesPrefab, GroundPrefabs, and the lists of a style). Attack_Int is
/// the move id: 100..199 punches, below 100 kicks; it also indexes the damage table and is the
/// animator's "Attack" value.
/// </summary>
public class Moves : MonoBehaviour {

	public string Name;
	public int Attack_Int;
	public float BaseDamage;
	public float EnergyCost;
	public float KnockoutValue;
	public bool ComboBool;
	public bool TakeDownBool;
	public bool SubmissionBool;
	public bool GroundPunchesBool;
}
