/*
 * Binds to the battle actor whose view GameObject is this one, then draws a debug console for it.
 * Two scroll views show the text dumps of the actor and of its team's property manager. A column
 * of tools each reads a typed string, parses it with the game's own reader, and applies it when
 * its button is pressed: effects, positional effects, skills, buffs, AI and audio. Target
 * selection, effect target listing, formulas and conditions only report their results through
 * Debug.LogError. Audio handles are kept per audio index so that the stop button can find them
 * later.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TestMonoPropertyView : MonoBehaviour {


	/// <summary>
	/// While null, OnGUI returns before drawing anything.
	/// </summary>
	private WCGActorLogic actor = null;

	void OnEnable(){
		var actorList = _AWCGGStageBattle.instance.BattleMgr.popNewActorList();
		_AWCGGStageBattle.instance.BattleMgr.GetActorList (actorList);

		// Uses the same pooled-list lookup as the speed panel: actors without a view are skipped,
		// and the last match is kept.
		for (int i = 0; i < actorList.Count; i++) {
			if (actorList [i].ActorView == null || actorList [i].ActorView.Go == null) {
				continue;
			}
			if (actorList [i].ActorView.Go == this.gameObject) {
				actor = actorList [i];
			}
		}
		_AWCGGStageBattle.instance.BattleMgr.pushBackActorList (actorList);

		// Recreated on every enable, so handles recorded before a disable can no longer be stopped
		// from this panel.
		_m_eAudioDic = new Dictionary<long, List<long>>();
	}

	private Vector2 scrollValue1 = Vector2.zero;
	private Vector2 scrollValue2 = Vector2.zero;

	private string effectStr = string.Empty;
	private string posEffectStr = string.Empty;
	private string posX = string.Empty;
	private string posY = string.Empty;
	private string skillId = string.Empty;
	/// <summary>
	/// Initial text for the skill level, buff time and buff layer fields, parsed with int.Parse on
	/// click.
	/// </summary>
	private string skillLevel = "1";
	private string buffId = string.Empty;
	private string time = "-1";
	private string layer = "1";

	private string selectStr = string.Empty;
	private string effectList = string.Empty;

	private string variableStr = string.Empty;

	private string contrast = string.Empty;

	private string aiString = string.Empty;

	private string AudioString = string.Empty;

    private Dictionary<long, List<long>> _m_eAudioDic;  //已经播放的音效

    /// <summary>
    /// Scratch list filled by TryGetValue; it is set to null when the audio index has no entry.
    /// </summary>
    private List<long> tempList;


    void OnGUI(){
		if (actor == null) {
			return;
		}

		GUILayout.BeginHorizontal ();


		GUILayout.BeginVertical ();

		// The actor dump takes two thirds of the screen height and the team dump takes one third.
		// Each text area is a full screen tall and the vertical scrollbar is always shown.
		scrollValue1 = GUILayout.BeginScrollView (scrollValue1, false, true,new GUILayoutOption[]{GUILayout.Width(Screen.width/4), GUILayout.Height((float)Screen.height/3f*2)});
		GUILayout.TextArea (actor.ToString (), new GUILayoutOption[]{ GUILayout.Height ((float)Screen.height) });
		GUILayout.EndScrollView ();

		scrollValue2 = GUILayout.BeginScrollView (scrollValue2, false, true,new GUILayoutOption[]{GUILayout.Width(Screen.width/4), GUILayout.Height((float)Screen.height/3f)});
		GUILayout.TextArea (actor.BelongTeam.TeamPropertyMgr.ToString (), new GUILayoutOption[]{ GUILayout.Height ((float)Screen.height) });
		GUILayout.EndScrollView ();

		GUILayout.EndVertical ();

		GUILayout.BeginVertical ();
		GUILayout.Label ("<color=black>效果字符串:</color>");
		effectStr = GUILayout.TextField(effectStr,new GUILayoutOption[]{GUILayout.Width(200)});
		if (GUILayout.Button ("使用效果")) {
			var effectInfo = WCGEffectSerializeInfo.readEffectList (effectStr);
			// The actor is both source and target, and the effect is stamped with the battle
			// manager's next logic time.
			WCGSingleton<WCGEffectDealerMgr>.instance.DealEffect(actor, actor, effectInfo, false, false, true, null, _AWCGGStageBattle.instance.BattleMgr._nextLogicTimeMS);
		}

		GUILayout.Space (20f);
		GUILayout.BeginHorizontal ();
		GUILayout.Label ("<color=black>位置效果字符串:</color>");
		posEffectStr = GUILayout.TextField (posEffectStr, new GUILayoutOption[]{ GUILayout.Width (250) });
		GUILayout.EndHorizontal ();
		GUILayout.BeginHorizontal ();
		GUILayout.Label ("<color=black>位置坐标X: </color>", new GUILayoutOption[]{ GUILayout.Width (80) });
		posX = GUILayout.TextField (posX, new GUILayoutOption[]{ GUILayout.Width (100) });
		GUILayout.Space (20f);
		GUILayout.Label ("<color=black>位置坐标Y: </color>", new GUILayoutOption[]{ GUILayout.Width (80) });
		posY = GUILayout.TextField (posY, new GUILayoutOption[]{ GUILayout.Width (100) });
		GUILayout.EndHorizontal ();
		if (GUILayout.Button ("使用位置效果")) {
			var effectInfo = WCGPosEffectSerializeInfo.readEffectList (posEffectStr);
			// The position comes from posX and posY through int.Parse, so both fields need
			// integers.
			WCGSingleton<WCGPosEffectDealerMgr>.instance.DealPosEffect (_AWCGGStageBattle.instance.BattleMgr, actor, new DLMapPos (int.Parse (posX), int.Parse (posY)), effectInfo, false, null, _AWCGGStageBattle.instance.BattleMgr._nextLogicTimeMS);
		}

		GUILayout.Space (20f);
		GUILayout.BeginHorizontal ();
		GUILayout.Label ("<color=black>skill_id:</color>");
		skillId = GUILayout.TextField(skillId,new GUILayoutOption[]{GUILayout.Width(80)});
		GUILayout.Label ("<color=black>等级:</color>");
		skillLevel = GUILayout.TextField(skillLevel,new GUILayoutOption[]{GUILayout.Width(30)});
		GUILayout.EndHorizontal ();
		if (GUILayout.Button ("添加技能")) {
			actor.SkillMgr.AddSkill (long.Parse (skillId), int.Parse (skillLevel));
		}
		GUILayout.BeginHorizontal ();
		GUILayout.Label ("<color=black>buff_id:</color>");
		buffId = GUILayout.TextField(buffId,new GUILayoutOption[]{GUILayout.Width(80)});
		GUILayout.Label ("<color=black>时间:</color>");
		time = GUILayout.TextField(time,new GUILayoutOption[]{GUILayout.Width(80)});
		GUILayout.Label ("<color=black>层数:</color>");
		layer = GUILayout.TextField(layer,new GUILayoutOption[]{GUILayout.Width(80)});
		GUILayout.EndHorizontal ();
		if (GUILayout.Button ("添加buff")) {
			// The buff is added with the actor as its own source, using the typed id, time and
			// layer count.
			actor.AddBuff (actor,long.Parse(buffId), int.Parse(time), int.Parse(layer), _AWCGGStageBattle.instance.BattleMgr._nextLogicTimeMS);
		}

		GUILayout.Label ("<color=black>选择目标字符串:</color>");
		selectStr = GUILayout.TextField(selectStr,new GUILayoutOption[]{GUILayout.Width(200)});
		if (GUILayout.Button ("选择目标")) {
			// When the reader returns null nothing is logged. Otherwise a selected instance is
			// logged by sid and actor id, or the target position is logged when there is no
			// instance.
			var tarInfo = _AWCGBasicAITar.readAITar (selectStr, false, false, false);
			if (tarInfo != null) {
				var tarResult = tarInfo.selectTar (this.actor.AI, 0);
				if (tarResult.tarInstance != null) {
					Debug.LogError("选择目标 sid:" + tarResult.tarInstance.Sid + " actorId: " + tarResult.tarInstance.ActorRef.id);
				} else {
					Debug.LogError("选择目标点:" + tarResult.tarPos);
				}
			}
		}

		GUILayout.BeginHorizontal ();
		GUILayout.Label ("<color=black>效果列表:</color>");
		effectList = GUILayout.TextField(effectList,new GUILayoutOption[]{GUILayout.Width(200)});
		GUILayout.EndHorizontal ();
		if (GUILayout.Button ("输出所有有效目标")) {
			// Splits on both ';' and ':', so "101;102:103" gives three effect ids. Every piece
			// must parse as a long.
			var arr = effectList.Split (new char[]{ ';', ':' });
			for (int i = 0; i < arr.Length; i++) {
				var effectid = long.Parse (arr [i]);
				var effectRef = WCGSingleton<WCGRefCoreMgr>.instance.effectMap.getRef(effectid);
				if (effectRef == null) {
					Debug.LogError("对应的效果没有找到id:" + effectid);
					continue;
				}
				for (int m = 0; m < effectRef.sfx_id.Count; m++) {
					// Plays each of the effect's sfx at the actor's view position before the
					// targets are gathered.
					WCGPlayTimerSfxMonoTask.dealAction(actor.ViewPos, effectRef.sfx_id[m]);
				}
				var actList = new List<WCGActorLogic> ();
				// Collects actors in the effect's range around the actor's centre and facing into
				// a fresh list for each effect.
				actor.BelongTeam.BattleMgr.GetRangeActorList (actor, actor, effectRef, actor.CenterPos, actor.Forward, actList);
				if (actList == null || actList.Count <= 0) {
					continue;
				}

				// Sorts by the effect's sort condition relative to the actor's centre, then passes
				// the list to ValidActorList with the effect's conditions, target count and
				// select_all flag. The log prints whatever actList holds afterwards.
				WCGCommon.sortAscList (actList, WCGSingleton<WCGSortConditionDealMgr>.instance.GetComparison (effectRef.sort_condition, actor.CenterPos));
				WCGSingleton<WCGBothConditionDealerMgr>.instance.ValidActorList (actor, actList, effectRef.condition_info_list, effectRef.effect_target_count, effectRef.select_all, 0);


				var strList = new List<string> ();
				for (int j = 0; j < actList.Count; j++) {
					strList.Add("选择目标 sid:" + actList[j].Sid + " actorId: " + actList[j].ActorRef.id);
				}	
				Debug.LogError(string.Join("  ,  ",strList.ToArray()));
			}
		}

		GUILayout.Label ("<color=black>高级计算公式:</color>");
		variableStr = GUILayout.TextField(variableStr,new GUILayoutOption[]{GUILayout.Width(200)});
		if (GUILayout.Button ("输出结果")) {
			var value = WCGVariableGroupObj.readVariableGroup (variableStr,string.Empty);
			// Evaluated 100 ms before the next logic time, with the actor as both source and
			// target.
			var result = WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult (this.actor, this.actor, value, null, _AWCGGStageBattle.instance.BattleMgr._nextLogicTimeMS - 100);
			Debug.LogError("计算结果:" + result);
		}

		GUILayout.Space (20f);
		GUILayout.Label ("<color=black>单向条件比对:</color>");
		contrast = GUILayout.TextField(contrast,new GUILayoutOption[]{GUILayout.Width(200)});
		if (GUILayout.Button ("单向比对")) {
			var groupObj = WCGSingleConditionGroupObj.readConditionGroupList (contrast, string.Empty);
			// Checks the parsed condition group against the actor alone and logs the boolean
			// result.
			var result = WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable (groupObj, this.actor, null, 0);
			Debug.LogError ("比对结果:" + result);
		}

		GUILayout.Space (20f);
		GUILayout.Label ("<color=black>ai字符串:</color>");
		aiString = GUILayout.TextField(aiString,new GUILayoutOption[]{GUILayout.Height(100),GUILayout.Width(400)});
		if (GUILayout.Button ("使用ai")) {
			var ai = WCGMainAIRef.read (aiString, 0);
			// The parsed AI replaces the actor's current AI straight away.
			actor.AI.SetAI (ai);
		}

		GUILayout.Space (20f);
		GUILayout.Label ("<color=black>Audio索引:</color>");
		AudioString = GUILayout.TextField (this.AudioString, new GUILayoutOption[]{ GUILayout.Width (400) });
        GUILayout.BeginHorizontal();
        //播放音效
        if (GUILayout.Button("播放音效"))
        {
            //检测容器存不存在
            if (this._m_eAudioDic == null)
                return;

            //容器存在，检测有没有相同的key
            if (!this._m_eAudioDic.ContainsKey(Int64.Parse(this.AudioString)))  //没有相同的key
            {
                // The first play of an index creates its list holding the handle returned by
                // playOneShotClip.
                this._m_eAudioDic.Add(Int64.Parse(this.AudioString), new List<long>{WCGSingleton<WCGPlayAudioMgr>.instance.playOneShotClip(Int64.Parse(this.AudioString), null, Vector3.zero)});
            }
            else //有相同key
            {
                //取出由该key对应的list
                _m_eAudioDic.TryGetValue(Int64.Parse(this.AudioString), out tempList);
                if (tempList != null) //首先得有这个key
                {
                    // Later plays of the same index append their handle, so one stop press covers
                    // every play made so far.
                    tempList.Add(WCGSingleton<WCGPlayAudioMgr>.instance.playOneShotClip(Int64.Parse(this.AudioString), null, Vector3.zero));
                }
            }
        }
        //关闭音效播放
        if (GUILayout.Button("停止播放音效"))
        {
            _m_eAudioDic.TryGetValue(Int64.Parse(this.AudioString), out tempList);
            if (tempList != null)  //找到对应的音效列表
            {
                // Handles are not removed after stopping, so pressing stop again reissues stopClip
                // for all of them.
                for (int i = 0; i < tempList.Count; i++)
                {
                    WCGSingleton<WCGPlayAudioMgr>.instance.stopClip(tempList[i]);
                }
            }
        }
        GUILayout.EndHorizontal();
        GUILayout.EndVertical ();

		GUILayout.EndHorizontal ();
	}
}
