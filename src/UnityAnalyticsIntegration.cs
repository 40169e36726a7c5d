/*
 * Start is empty, so the component does nothing at runtime.
 */
using UnityEngine;
using UnityEngine.Analytics;

public class UnityAnalyticsIntegration : MonoBehaviour
{
    void Start()
    {
    }
}
