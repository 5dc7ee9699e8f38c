/*
 * Login view states, DEFAULT 0 through SDK_LOGIN 5.
 */
using GarvaFen;
using UnityEngine;

public enum UEWCGUISceneLoginViewEnum
{
    DEFAULT,
    ACCOUNT_SELECT,
    INPUT_ACCOUNT,
    LOGINING,
    SDK_INIT,
    SDK_LOGIN
}
