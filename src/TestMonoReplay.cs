/*
 * Draws a panel at the right edge of the screen for replays, battle speed and stage entry. The
 * left column requests a battle record by id. Before the request it either clears the static
 * reconnect data or fills it from a saved log file, and it also sets the battle speed from a
 * slider or typed text. The right column enters a test or single-player stage for a typed dungeon
 * id through a loading-mist scene, and applies the chosen speed once that scene is initialised.
 */
using System.IO;
using UnityEngine;

public class TestMonoReplay : MonoBehaviour {
	
	void Start () {
	
	}

	void Update () {
		
	}

	/// <summary>
	/// Parsed with long.Parse by both replay buttons.
	/// </summary>
	private string battleId = string.Empty;
	private string reconnectName = string.Empty;
	/// <summary>
	/// Shared by the speed button and by both stage-entry callbacks.
	/// </summary>
	private float battleSpeed = 1f;
	private string dungeonId = "2";
	void OnGUI(){
		int ver_space = 10;

		var has_normal_width = GUILayout.Width(100);
		var has_normal_height = GUILayout.Height(40);

		GUILayout.BeginArea (new Rect (Screen.width - 240, 0, 240, Screen.height));
		GUILayout.BeginHorizontal ();
		GUILayout.BeginVertical ();

		battleId = GUILayout.TextField (battleId, new GUILayoutOption[]{has_normal_width,has_normal_height});
		GUILayout.Space (ver_space);
		if (GUILayout.Button ("重放 - 100",new GUILayoutOption[]{has_normal_width,has_normal_height})) {
			// Cleared before the request, so a plain replay does not reuse bytes left behind by
			// the file-based button below.
			WCGGSSubDealer_003_002_RetNormalBattleRecordDetail.g_ReconnectDatas = null;
			WCGGSClientListener.instance.sendMesByLog( WCGGSWriter_003_PlayerOp.make_002_ReqNormalBattleRecordDetail(long.Parse( battleId )) );
		}
		GUILayout.Space (ver_space);
		reconnectName = GUILayout.TextField (reconnectName, new GUILayoutOption[]{has_normal_width,has_normal_height});
		GUILayout.Space (ver_space);
		if (GUILayout.Button ("定点重放 - 100",new GUILayoutOption[]{has_normal_width,has_normal_height})) {
			// Reads a saved log under persistentDataPath/WCGBattleLog. A missing file throws
			// and nothing is sent.
			string reconnectPath = Application.persistentDataPath + "/WCGBattleLog/" + this.reconnectName;
			WCGGSSubDealer_003_002_RetNormalBattleRecordDetail.g_ReconnectDatas = File.ReadAllBytes (reconnectPath);
			WCGGSClientListener.instance.sendMesByLog( WCGGSWriter_003_PlayerOp.make_002_ReqNormalBattleRecordDetail(long.Parse( battleId )) );
		}
		GUILayout.Space (ver_space);
		// The slider covers 0.5 to 20. The text field can exceed that range; text that is not a
		// number (an emptied field) leaves the speed as it was.
		battleSpeed = GUILayout.HorizontalSlider (battleSpeed, 0.5f, 20f);
		float typedSpeed;
		if( float.TryParse( GUILayout.TextField (battleSpeed.ToString(),new GUILayoutOption[]{has_normal_width,has_normal_height}), out typedSpeed ) )
			battleSpeed = typedSpeed;
		GUILayout.Space (ver_space);
		if( GUILayout.Button ("设置战斗速度",new GUILayoutOption[]{has_normal_width,has_normal_height}) ){
			_AWCGGStageBattle.instance.BattleMgr.setBattleSpeed( battleSpeed );
		}

		GUILayout.EndVertical ();



		GUILayout.Space (ver_space);
		GUILayout.BeginVertical ();

		dungeonId = GUILayout.TextField (dungeonId, new GUILayoutOption[]{has_normal_width,has_normal_height});
		GUILayout.Space (ver_space);

		if (GUILayout.Button ("进入测试场景",new GUILayoutOption[]{has_normal_width,has_normal_height})) {
			// The loading scene is entered first, and its init delegate then creates the stage.
			// The stage's own init hook closes the loading scene, and the delegate applies the
			// battle speed.
			_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.enterScene();
			_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.regInitDelegate(delegate() {
				// dungeonId is read when the delegate runs, not when the button is clicked.
				var stage = WCGGStageBattleTest.enterBattleStage(int.Parse(dungeonId));
				stage.regInitDelegate(_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.quitScene);
				_AWCGGStageBattle.instance.BattleMgr.setBattleSpeed(battleSpeed);
			});
		}
		if (GUILayout.Button ("进入单机场景",new GUILayoutOption[]{has_normal_width,has_normal_height})) {
			_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.enterScene();
			_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.regInitDelegate(delegate() {
				var stage = WCGGStageBattleSingle.enterBattleStage(int.Parse(dungeonId));
				stage.regInitDelegate(_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.quitScene);
				_AWCGGStageBattle.instance.BattleMgr.setBattleSpeed(battleSpeed);
			});
		}
		if (GUILayout.Button ("强制输出战报",new GUILayoutOption[]{has_normal_width,has_normal_height})) {
		
		}
		GUILayout.EndVertical ();

		GUILayout.EndHorizontal ();
		GUILayout.EndArea ();
	}
}
