/*
 * Inspector holder for a back button and the needDeleteWhenQuitNode flag; it has no logic of its
 * own.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

public class WCGGGUIMonoCustom : _AALBasicUIWndMono
{
    public GameObject backBtn;

    public bool needDeleteWhenQuitNode;
}
