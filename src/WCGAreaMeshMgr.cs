using System.Collections.Generic;

/// <summary>
/// 战斗区块模型管理: the area meshes of the loaded map by area id.
/// </summary>
public class WCGAreaMeshMgr
{
    private static WCGAreaMeshMgr _g_instance = new WCGAreaMeshMgr();

    public static WCGAreaMeshMgr instance
    {
        get { return _g_instance; }
    }

    private Dictionary<int, WCGAreaMeshMono> _m_dAreaMeshDic = new Dictionary<int, WCGAreaMeshMono>();

    protected WCGAreaMeshMgr()
    {
    }

    public void regAreaMesh(WCGAreaMeshMono _mono)
    {
        _m_dAreaMeshDic[_mono.areaId] = _mono;
    }
}
