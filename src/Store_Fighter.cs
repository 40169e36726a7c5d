using UnityEngine;

/// <summary>
/// The store's fighter component; IAPManager only holds a reference to it.
/// </summary>
public class Store_Fighter : MonoBehaviour {
}
