/*
 * Holds an opponent's uid, name and avatar texture, all fixed at construction and exposed
 * read-only; the texture comes from the player icon table, looked up by icon id.
 */
using UnityEngine;

public class OpponentBaseInfo
{
    #region Properties

    public long uid
    {
        get
        {
            return _m_lUid;
        }
    }
    public WCGGTextureIndex texIndex
    {
        get
        {
            return _m_lTexIndex;
        }
    }
    public string name
    {
        get
        {
            return _m_sName;
        }
    }

    #endregion

    #region Constructor

    public OpponentBaseInfo(long _uid, long _iconId, string _name)
    {
        _m_lUid = _uid;
        _m_sName = _name;
        // If the icon id is not found, the texture index keeps its default value.
        WCGPlayerIconRefObj icon = WCGSingleton<WCGRefCoreMgr>.instance.playerIconMap.getRef(_iconId);
        if (icon != null)
        {
            _m_lTexIndex = icon.texIcon;
        }
    }

    #endregion

    #region Private data

    /// <summary>
    /// 对手uid
    /// </summary>
    protected long _m_lUid;

    /// <summary>
    /// 对手头像资源id
    /// </summary>
    protected WCGGTextureIndex _m_lTexIndex;

    /// <summary>
    /// 对手名
    /// </summary>
    protected string _m_sName;

    #endregion
}
