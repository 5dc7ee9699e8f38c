/*
 * Holds four step buttons for one up, one down, max and min, and a text for the number.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCommonSelectNum : _AALBasicUIWndMono {
    public GameObject btnAddOne;
    public GameObject btnMax;
    public GameObject btnLessOne;
    public GameObject btnMin;
    public  Text txtAddNum;
}
