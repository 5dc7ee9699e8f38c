using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 战斗区块模型挂载类
/// </summary>
public class WCGAreaMeshMono : MonoBehaviour
{
    /// <summary>
    /// 区块id
    /// </summary>
    public int areaId;

    /// <summary>
    /// 模型队列
    /// </summary>
    public List<MeshFilter> areaMesh;

	/// <summary>
	/// Registers in Awake, before any Start, so the manager sees every area.
	/// </summary>
	void Awake ()
    {
        WCGAreaMeshMgr.instance.regAreaMesh(this);
	}

    void Start()
    {

    }
}
