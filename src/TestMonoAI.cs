/*
 * Debug overlay for one battle actor. On enable it finds the actor whose view GameObject is this
 * object. On each GUI pass it shows that actor's AI text in a scroll view a quarter of the screen
 * wide.
 */
using System.Collections.Generic;
using UnityEngine;

public class TestMonoAI : MonoBehaviour
{
    private WCGActorLogic actor;
    private string aiStr;
    private Vector2 scrollValue1 = Vector2.zero;

    void OnEnable()
    {
        // The list is borrowed from the battle manager's pool and handed back after the scan. If
        // several actors match, the last one is kept.
        List<WCGActorLogic> actorList = _AWCGGStageBattle.instance.BattleMgr.popNewActorList();
        _AWCGGStageBattle.instance.BattleMgr.GetActorList(actorList);
        for (int i = 0; i < actorList.Count; ++i)
        {
            if (null == actorList[i].ActorView || null == actorList[i].ActorView.Go) continue;
            if (actorList[i].ActorView.Go == gameObject) { actor = actorList[i]; }
        }
        _AWCGGStageBattle.instance.BattleMgr.pushBackActorList(actorList); actorList = null;
    }

    void OnGUI()
    {
        // Nothing is drawn until OnEnable has matched an actor.
        if (null == actor) return;

        GUILayout.BeginHorizontal();

        GUILayout.BeginVertical();
        scrollValue1 = GUILayout.BeginScrollView(scrollValue1, false, true, GUILayout.Width(Screen.width / 4), GUILayout.Height(Screen.height / 3f * 2f));
        GUILayout.TextArea(actor.AI.ToString(), GUILayout.Height(Screen.height));
        GUILayout.EndScrollView();
        GUILayout.EndHorizontal();
    }
}
