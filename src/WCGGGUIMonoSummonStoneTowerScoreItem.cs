/*
 * One score item: a hold marker and an end point for particles.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoSummonStoneTowerScoreItem : _AALBasicUIWndMono
{
    public GameObject goHoldShow;
    public RectTransform transForParticleEndPos;
}
