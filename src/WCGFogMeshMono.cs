/*
 * Tracks fog meshes and one shared fog material. Each WCGFogMeshMono registers in Start and
 * receives the material on its MeshRenderer if a material is set, while reset strips the material
 * from every tracked mesh and empties the set. setMapInfo and setFogTexture write shader
 * properties on that material and do nothing until setFogMat is called. RegFogMesh assigns the
 * material only at registration, so setFogMat must run before fog meshes start, or those meshes
 * get no fog material.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 雾替换管理器
/// </summary>
public class WCGFogMeshMgr {
	
    /// <summary>
    /// 唯一实例
    /// </summary>
    public static WCGFogMeshMgr instance
    {
        get {
            if(null == _g_instance) {
                _g_instance = new WCGFogMeshMgr();
            }
            return _g_instance;
        }
    }

    /// <summary>
    /// 设置迷雾地图play相关参数
    /// </summary>
    public void setMapInfo(int _width,int _length,int _minX,int _minY) {
		if(null == _m_mFogMat)
			return;
		
		_m_mFogMat.SetFloat("_MinX", _minX);
		_m_mFogMat.SetFloat("_MinY", _minY);
		// Tiling is the reciprocal of the map size; for example, width 200 gives 0.005. A zero
		// width divides in float arithmetic and gives infinity rather than throwing.
		_m_mFogMat.SetFloat("_TillingX", 1.0f/_width);
		_m_mFogMat.SetFloat("_TillingY", 1.0f/_length);
    }
	
	
	/// <summary>
	/// 设置 雾材质 到当前战斗地图中
	/// </summary>
	public void setFogMat(Material _mat) {
		_m_mFogMat = _mat;
	}
	
	/// <summary>
	/// 设置 雾材质贴图
	/// </summary>
	public void setFogTexture(Texture2D _tex) {
		if(null == _m_mFogMat) {
			return;
		}
		
		_m_mFogMat.SetTexture("_MainTex", _tex);
	}

    protected WCGFogMeshMgr() {
        _m_lFogMeshList = new HashSet<WCGFogMeshMono>();
        _m_mFogMat = null;
    }


	/// <summary>
	/// 注册雾层地图
	/// </summary>
	public void RegFogMesh(WCGFogMeshMono _mesh) {
		
		if(null == _mesh)
			return;

		
		// A HashSet ignores a repeated registration of the same mono. The mesh is recorded even
		// when no material is set yet, so reset still reaches it.
		_m_lFogMeshList.Add(_mesh);
		
		if(null == _m_mFogMat)
			return;

        MeshRenderer mr = _mesh.GetComponent<MeshRenderer>();
        if(null != mr) {
            mr.material = _m_mFogMat;
        }
	}

    /// <summary>
    /// 取消注册雾层地图
    /// </summary>
    public void UnRegFogMesh(WCGFogMeshMono _mesh) {
        if (null == _mesh)
            return;

        _m_lFogMeshList.Remove(_mesh);
        


        MeshRenderer mr = _mesh.GetComponent<MeshRenderer>();
        if (null != mr) {
            mr.material = null;
        }
    }
	
	/// <summary>
	/// 重置雾管理器
	/// </summary>
	public void reset() {
		if(null == _m_lFogMeshList) {
			return;
		}
		
		// Destroyed meshes still in the set are skipped, and the set is cleared afterwards.
		foreach(WCGFogMeshMono tmp in _m_lFogMeshList) {
			if(null == tmp) {
				continue;
			}

			
	       MeshRenderer mr = tmp.GetComponent<MeshRenderer>();
	       if(null != mr) {
	          mr.material = null;
	       }
		}

        _m_lFogMeshList.Clear();
	}

    private HashSet<WCGFogMeshMono> _m_lFogMeshList;
    private Material _m_mFogMat;
    private static WCGFogMeshMgr _g_instance = new WCGFogMeshMgr();
}


public class WCGFogMeshMono : MonoBehaviour {

	void Start () {
        WCGFogMeshMgr.instance.RegFogMesh(this);

        gameObject.layer = 30;
	}	
}
