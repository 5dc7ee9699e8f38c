using UnityEngine;

namespace GarvaFen
{
/// <summary>
/// Marker holding a time tag and a combined mesh ID.
/// </summary>
public class ALCombineMeshChildMono : MonoBehaviour {
    public int timeTag;

    public int combineMeshID;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
}
