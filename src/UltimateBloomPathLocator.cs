/*
 * Declares an empty ScriptableObject subtype that adds no fields or behavior.
 */
using UnityEngine;

public class UltimateBloomPathLocator : ScriptableObject
{


}
