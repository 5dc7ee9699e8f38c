/*
 * On Awake, looks up the assist object for areaId and registers this tag with it; if none exists
 * for that id, the tag stays unregistered.
 */
using UnityEngine;

// 这是一个用于管理一片区域的开闭的管理器；
public class WCGMapAreaTagMono : MonoBehaviour
{
    public int areaId;
    public bool isAreaEnableTag;

    void Awake()
    {
        WCGAreaAssistOpObj assistObj = WCGAreaAssistOpMgr.instance.getAreaAssistOpObj( areaId );
        if( assistObj == null )
            return;

        // 拥有一个操作对象
        assistObj.regGo( this );
    }

    void Start()
    {
    }
}
