/*
 * Finds the battle actor whose view GameObject is the one this component sits on, then draws a
 * small panel for overwriting that actor's move speed with a typed value. The "设置" button works on
 * the skill manager's property container, and the other three buttons work on the basic property
 * container through _setBasicSpeedByInput. Each path cancels the current move-speed values by
 * adding their negation, adds the typed value as flat MOVE_SPEED, then recalculates the actor.
 */
using UnityEngine;

public class TestMonoChgSpeed : MonoBehaviour {

	/// <summary>
	/// Stays null when no actor's view matches this GameObject, and OnGUI then draws nothing.
	/// </summary>
	private WCGActorLogic actor = null;

	void OnEnable(){
		// The list is borrowed from the battle manager's pool and handed back below; if several
		// actors match, the last one wins.
		var actorList = _AWCGGStageBattle.instance.BattleMgr.popNewActorList();
		_AWCGGStageBattle.instance.BattleMgr.GetActorList (actorList);
		
		for (int i = 0; i < actorList.Count; i++) {
			if (actorList [i].ActorView == null || actorList [i].ActorView.Go == null) {
				continue;
			}
			if (actorList [i].ActorView.Go == this.gameObject) {
				actor = actorList [i];
			}
		}
		_AWCGGStageBattle.instance.BattleMgr.pushBackActorList (actorList);
		actorList = null;
	}

	/// <summary>
	/// Parsed with float.Parse only when a button is clicked, so the field must hold a number by
	/// then.
	/// </summary>
	private	string	speedStr = string.Empty;
	void OnGUI(){
		if (actor == null) {
			return;
		}

		GUILayout.BeginArea (new Rect (300, 100, 300, 500));
		GUILayout.BeginHorizontal ();
	
		GUILayout.BeginVertical ();

		GUILayout.Label ("设置速度");
		speedStr = GUILayout.TextField (speedStr);

		if (GUILayout.Button ("设置")) {
			// chgValue adds a delta, so passing the negated current value cancels it; e.g.
			// MOVE_SPEED reported as 5 gets -5 and then a typed "8" gets +8.
			actor.SkillMgr.property.chgValue (EWCGPropertyType.MOVE_SPEED_PER, - actor.GetProperty(EWCGPropertyType.MOVE_SPEED_PER));
			actor.SkillMgr.property.chgValue (EWCGPropertyType.MOVE_SPEED, - actor.GetProperty(EWCGPropertyType.MOVE_SPEED));
			actor.SkillMgr.property.chgValue( EWCGPropertyType.ADD_MOVE_SPEED, - actor.GetProperty( EWCGPropertyType.ADD_MOVE_SPEED ) );
			actor.SkillMgr.property.chgValue (EWCGPropertyType.MOVE_SPEED, float.Parse(speedStr));
			actor.CalculateProperty ();
		}
		if( GUILayout.Button( "设置基础速度" ) ){
			_setBasicSpeedByInput( );
		}
		if( GUILayout.Button( "+ 10" ) ){
			// "30" becomes "40" before the basic speed is reapplied.
			speedStr = ( float.Parse( speedStr ) + 10f ).ToString( );
			_setBasicSpeedByInput( );
		}
		if( GUILayout.Button( "- 10" ) ){
			// Steps down only above 10, so "15" becomes "5" while "8" stays "8"; the speed is
			// reapplied either way.
			if( float.Parse( speedStr ) > 10f ){
				speedStr = ( float.Parse( speedStr ) - 10f ).ToString( );
			}
			_setBasicSpeedByInput( );
		}


		GUILayout.EndVertical ();

		GUILayout.EndHorizontal ();
		GUILayout.EndArea ();
	}
	/// <summary>
	/// Percent and flat speed are cancelled on basicPropertyContainer using its own getValue, while
	/// ADD_MOVE_SPEED is still cancelled on the skill manager's property container.
	/// </summary>
	protected void _setBasicSpeedByInput( ){
		actor.basicPropertyContainer.chgValue (EWCGPropertyType.MOVE_SPEED_PER, - actor.basicPropertyContainer.getValue(EWCGPropertyType.MOVE_SPEED_PER));
		actor.basicPropertyContainer.chgValue (EWCGPropertyType.MOVE_SPEED, - actor.basicPropertyContainer.getValue(EWCGPropertyType.MOVE_SPEED));
		actor.SkillMgr.property.chgValue( EWCGPropertyType.ADD_MOVE_SPEED, - actor.GetProperty( EWCGPropertyType.ADD_MOVE_SPEED ) );
		actor.basicPropertyContainer.chgValue (EWCGPropertyType.MOVE_SPEED, float.Parse(speedStr));
		actor.CalculateProperty ();
	}
}
