/*
 * Swaps visibility: Show deactivates each hide-list object, then activates each show-list object.
 */
using UnityEngine;

public class ShowGameObject : MonoBehaviour
{
    public GameObject[] ShowGameObjectGO;
    public GameObject[] HideGameObjectsGO;


    public void Show()
    {
        for (int i = 0; i < HideGameObjectsGO.Length; i++)
        {
            HideGameObjectsGO[i].SetActive(false);
        }
        // Runs last, so an object in both lists ends up active.
        for (int i = 0; i < ShowGameObjectGO.Length; i++)
        {
            ShowGameObjectGO[i].SetActive(true);
        }
    }
}
