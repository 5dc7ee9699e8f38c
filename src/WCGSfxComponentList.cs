/*
 * Clears all child TrailRenderers whenever the object is re-enabled, so reused effects start
 * without old trails.
 */
using UnityEngine;

public class WCGSfxComponentList : MonoBehaviour {
    TrailRenderer[] trails;
    void Awake()
    {
        trails = this.gameObject.GetComponentsInChildren<TrailRenderer>();
    }

    void OnEnable()
    {
        for (int i = 0; i < trails.Length; i++)
        {
            trails[i].Clear();
        }
    }
}
