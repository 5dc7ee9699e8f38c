/// <summary>
/// Resource analysis views and resource source kinds, each starting at 0.
/// </summary>
public enum EWCGResourceDataAnalysisType
{
    TOTALNUM,
    CUR_NUM,
    CREEPSNUM,
    UTILIZATION,
    ACTOR_ABOUT
}

public enum WCGResourceSourcesType
{
    COLLECT,
    COLLECT_SHARE,
    ADD_RES
}
