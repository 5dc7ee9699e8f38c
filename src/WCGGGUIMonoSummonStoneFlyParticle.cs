/*
 * Window class for a stone fly particle, with no members of its own.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoSummonStoneFlyParticle : _AALBasicUIWndMono
{
}
