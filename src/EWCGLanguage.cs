/// <summary>
/// Language codes, NONE 0 then EN_US 1 through PT_PT 12.
/// </summary>
public enum EWCGLanguage
{
    NONE,
    EN_US,
    ZH_CN,
    ZH_TW,
    RU_RU,
    KO_KR,
    JA_JP,
    AR_AR,
    TR_TR,
    DE_DE,
    FR_FR,
    ES_ES,
    PT_PT
}
