/*
 * Resolves an actor from the sid at the end of this GameObject's name, then draws a panel that
 * shows building area tips of a typed length and width for that actor's view. Another button
 * clears the tips. On every GUI pass the tips are moved to the actor's centre and ground height.
 */
using UnityEngine;

public class TestMonoWalkable : MonoBehaviour {

	private WCGActorLogic actor;

	void OnEnable(){
		actor = _getActorLogic();
	}

	/// <summary>
	/// Width text, parsed with int.Parse when tips are shown.
	/// </summary>
	private string wight = "1";
	private string length = "1";

	void OnGUI(){
		int ver_space = 10;
		
		var has_normal_width = GUILayout.Width(100);
		var has_normal_height = GUILayout.Height(40);
		
		GUILayout.BeginArea (new Rect (Screen.width - 240, 0, 240, Screen.height));

		GUILayout.BeginVertical ();
		GUILayout.Label ("长度 : ",new GUILayoutOption[]{GUILayout.Width(80)});
		length = GUILayout.TextField (length, new GUILayoutOption[]{has_normal_width,has_normal_height});
		GUILayout.Space (ver_space);
		GUILayout.Label ("宽度",new GUILayoutOption[]{GUILayout.Width(80)});
		wight = GUILayout.TextField (wight, new GUILayoutOption[]{has_normal_width,has_normal_height});
		GUILayout.Space (ver_space);

		if (GUILayout.Button ("展示路径可选点",new GUILayoutOption[]{has_normal_width,has_normal_height})) {
			WCGBuildingAreaTipMgr.instance.InitAreaTips (int.Parse(length), int.Parse(wight), actor.ActorView);	
		}
		if (GUILayout.Button ("清除展示",new GUILayoutOption[]{has_normal_width,has_normal_height})) {
			WCGBuildingAreaTipMgr.instance.clearAllAreaTips ();
		}
		if (actor != null) {
			// Runs on every OnGUI event, not only after a click, and uses the map height at the
			// actor's centre divided by 100.
			WCGBuildingAreaTipMgr.instance.changeAreaTips (actor.ActorRef, actor.CenterPos, _AWCGGStageBattle.instance.BattleMgr.Map.getPointHeight(actor.CenterPos)/100f);
		}
		GUILayout.EndVertical ();
		GUILayout.EndArea ();
	}

	protected WCGActorLogic _getActorLogic(){
		var actorId = _getActorSid ();
		return _AWCGGStageBattle.instance.BattleMgr.GetActor (actorId);
	}
	
	protected long _getActorSid(){
		var goName = this.gameObject.name;
		var index = goName.LastIndexOf('[');
		// The name must end in "[digits]": for "Tower[1234]" the index is 5 and the length is 11 -
		// 5 - 2 = 4, which gives "1234".
		var sidStr = goName.Substring (index + 1, goName.Length - index - 2);
		var ret = long.Parse( sidStr );
		return ret;
	}
}
