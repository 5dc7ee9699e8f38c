/*
 * Debug buttons on the right edge apply 100 damage, 1000 healing or death to the actor this object
 * stands for. Each uses the actor itself as the source and the battle manager's current logic
 * time. The actor is looked up by a sid parsed from this object's name, and an error is logged
 * when no actor is found.
 */
using UnityEngine;
using GarvaFen;
using System;

public class TestMonoActor : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }

    void OnGUI()
    {
        if (GUI.Button(new Rect(Screen.width - 200, 100, 160, 60), "damage - 100"))
        {
            WCGActorLogic al = _getActorLogic();
            if (null != al)
            {
                al.Injured(al, 100, EWCGDmgType.NONE, EWCGAttackType.NONE, false, false, false, false, true, al.BelongTeam.BattleMgr._logicTimeMS);
            }
            else
            {
                Debug.LogError("请把脚本拖放在对应Actor对象根节点上！");
            }
        }

        if (GUI.Button(new Rect(Screen.width - 200, 200, 160, 60), "heal - 1000"))
        {
            WCGActorLogic al = _getActorLogic();
            if (null != al)
            {
                al.Heal(al, 1000, true, al.BelongTeam.BattleMgr._logicTimeMS);
            }
            else
            {
                Debug.LogError("请把脚本拖放在对应Actor对象根节点上！");
            }
        }

        if (GUI.Button(new Rect(Screen.width - 200, 300, 160, 60), "death"))
        {
            WCGActorLogic al = _getActorLogic();
            if (null != al)
            {
                al.Die(al, al.BelongTeam.BattleMgr._logicTimeMS);
            }
            else
            {
                Debug.LogError("请把脚本拖放在对应Actor对象根节点上！");
            }
        }
    }

    protected WCGActorLogic _getActorLogic()
    {
        long sid = _getActorSid();
        return _AWCGGStageBattle.instance.BattleMgr.GetActor(sid);
    }
    protected long _getActorSid()
    {
        string realName = gameObject.name;
        int begin = realName.LastIndexOf('[');
        // Takes the text between the last '[' and the final character. For example, "Hero[1024]"
        // gives begin 4 and length 10-4-2=4, so the text is "1024". Digits must be followed by
        // exactly one closing character, or long.Parse throws.
        string sidStr = realName.Substring(begin + 1, realName.Length - begin - 2);
        return long.Parse(sidStr);
    }
}
