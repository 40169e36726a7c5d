/*
 * Holds one skin's inspector-set prices, store flags, name and two slider values from 0 to 100.
 */
using UnityEngine;

public class SkinScript : MonoBehaviour
{
 
    public int Gold_PriceInt;
    public int Silver_PriceInt;
    public float RealMoney;
    public bool AvaibleByStart;
    public bool NotInStore;
    public string NameString;
    public bool MuayThai;

    [Range(0f, 100f)]
    public float Afrof;

    [Range(0f, 100f)]
    public float Chinesef;
  

}
