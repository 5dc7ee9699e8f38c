/*
 * Adds a button that builds one cube per cell of the battle map, so the terrain heights can be
 * seen in the scene.
 */
using UnityEngine;

public class TestMonoMap : MonoBehaviour {


	void Start () {
	
	}

	void Update () {
		
	}

	void OnGUI(){
		if (GUI.Button (new Rect (Screen.width - 200, 100, 160f, 60f),"create cube")) {
			for (int w = 0; w < _AWCGGStageBattle.instance.BattleMgr.Map.mapWidth; w += 1) {
				for (int h = 0; h < _AWCGGStageBattle.instance.BattleMgr.Map.mapLength; h += 1) {
					var yPos = _AWCGGStageBattle.instance.BattleMgr.Map.getPointHeight(w, h)/100f;
					var go = GameObject.CreatePrimitive (PrimitiveType.Cube);
					go.name = w + "_" + h;
					// Height is divided by 100 and the Y scale is doubled, so a cube centred at y
					// 0 spans from -yPos to yPos; height 150 gives scale 3.
					go.transform.localScale = new Vector3 (1f,yPos+yPos,1f);
					go.transform.position = new Vector3 (w+0.5f, 0, h+0.5f);

				}

			}
		}
	}
}
