/*
 * Event indices numbered implicitly from NONE 0 to Four_Match 20, with most steps in BEGIN/SUC
 * (and sometimes FAIL) groups.
 */
using UnityEngine;

/// <summary>
/// Members take their numbers from position, so DOWNLOAD_PHPCONFIG_SUC is 4 and SDKPAY_FAIL is 17;
/// adding a member anywhere but the end renumbers all later ones.
/// </summary>
public enum EWCGMivitoPHPEventIndex
{
    NONE,
    LAUNCH,
    PERMESSIONS_SUC,
    DOWNLOAD_PHPCONFIG_BEGIN,
    DOWNLOAD_PHPCONFIG_SUC,
    LOGIN_BEGIN,
    LOGIN_SUC,
    UPDATE_GAMERES_BEGIN,
    UPDATE_GAMERES_SUC,
    DECOMPRESSION_GAMERES_BEGIN,
    DECOMPRESSION_GAMERES_SUC,
    GET_PHP_ORDER_ID_START,
    GET_PHP_ORDER_ID_SUC,
    GET_PHP_ORDER_ID_FAIL,
    NO_HAVE_PHP_ORDER_ID,
    SDKPAY_BEGIN,
    SDKPAY_SUC,
    SDKPAY_FAIL,
    GUIDE_FINISH,
    Frist_Match,
    Four_Match,
}
