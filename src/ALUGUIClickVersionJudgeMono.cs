/*
 * Unity component that holds one integer minimum version number, defaulting to zero.
 */
using UnityEngine;

public class ALUGUIClickVersionJudgeMono : MonoBehaviour
{
    public int needMinVersionNum = 0;
}
