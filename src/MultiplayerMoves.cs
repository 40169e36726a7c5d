/*
 * Clicks its own Button once on Awake, then deactivates itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class MultiplayerMoves : MonoBehaviour
{
    void Awake()
    {
        GetComponent<Button>().onClick.Invoke();
        gameObject.SetActive(false);
    }
}
