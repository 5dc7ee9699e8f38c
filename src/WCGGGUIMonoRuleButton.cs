/*
 * A serializable plain class, not a window: a button and two string keys, held as a field on
 * WCGGGUIMonoTeam.
 */
using UnityEngine;
using UnityEngine.UI;


[System.Serializable]
public class WCGGGUIMonoRuleButton
{
    public GameObject btnRule;
    public string title_key;
    public string contetn_key;
}
