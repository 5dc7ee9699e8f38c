/*
 * Serializable data entries: condition and handler strings, and an actor id with an AI id and
 * value.
 */
using UnityEngine;
using System;
using GarvaFen;

[Serializable]
public class WCGGGUIMonoTutorialStepDealCondFunc
{
    public string tutorialCondition;
    public string tutorialDealFunc;
}

[Serializable]
public class WCGGGUIMonoTutorialChgAIValue
{
    public long actorId;
    public int aiId;
    public int aiValue;
}
