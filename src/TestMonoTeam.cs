/*
 * Draws fixed buttons that change the player's own team and camera in the current battle: adding
 * 1000 gold or rough, setting city level 1 or 2, switching group, resyncing a normal battle, and
 * toggling a camera zoom.
 */
using UnityEngine;

public class TestMonoTeam : MonoBehaviour {
	/// <summary>
	/// Records whether the last camera press applied +delta, so presses alternate between +delta
	/// and -delta. With delta 2 the size changes by +2 and then by -2, returning to where it
	/// started.
	/// </summary>
	private bool chg = false;
	public float delta = 2f;
	public float totalTime = 2f;
	public float accTime = 0.5f;

	void Start () {
	
	}

	void Update () {
		
	}

	void OnGUI(){
		if (GUI.Button (new Rect (Screen.width - 200, 100, 160f, 60f),"Add gold 1000")) {
			_AWCGGStageBattle.instance.BattleMgr.SelfTeam.ResourceMgr.AddResources(EWCGResouceType.GOLD, 1000, 0);
		}
        
		if (GUI.Button (new Rect (Screen.width - 200, 200, 160f, 60f),"Add rough 1000")) {
            			_AWCGGStageBattle.instance.BattleMgr.SelfTeam.ResourceMgr.AddResources(EWCGResouceType.ROUGH, 1000, 0);
		}
		if (GUI.Button (new Rect (Screen.width - 200, 300, 160f, 60f),"set city level - 1")) {
			_AWCGGStageBattle.instance.BattleMgr.SelfTeam.SetCityLevel (1);
		}

		if (GUI.Button (new Rect (Screen.width - 200, 400, 160f, 60f),"set city level - 2")) {
			_AWCGGStageBattle.instance.BattleMgr.SelfTeam.SetCityLevel (2);
		}
		if (GUI.Button (new Rect (Screen.width - 500, 100, 160f, 60f),"change group")) {
			_AWCGGStageBattle.instance.BattleMgr.ChangeSelfGroup();
		}
		if (GUI.Button (new Rect (Screen.width - 700, 100, 160f, 60f),"重新载入游戏")) {
			// Resyncing is only attempted when the current stage is a WCGGStageBattleNormal; for
			// any other stage the button does nothing.
			if (_AWCGGStageBattle.instance is WCGGStageBattleNormal) {
				(_AWCGGStageBattle.instance as WCGGStageBattleNormal).reSyncBattleInfo();
			}
		}

		if (GUI.Button (new Rect (Screen.width - 1000, 100, 260f, 60f),"Test chg Camera Orthogrphic Size ")) {
			if (!chg) {
				WCGCameraController.instance.chgCameraOrthogrphicSizeTransMoveTo (delta, totalTime, accTime);
				chg = true;
			} else {
				WCGCameraController.instance.chgCameraOrthogrphicSizeTransMoveTo (-delta, totalTime, accTime);
				chg = false;
			}
		}
	}
}
