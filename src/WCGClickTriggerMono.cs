/*
 * Invisible UI Graphic: dirty marks are ignored and the mesh is emptied, yet it can still receive
 * raycasts.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 点击触发图元
/// </summary>
public class WCGClickTriggerMono : Graphic
{
	//设置材质脏
    public override void SetMaterialDirty()
    {

    }
	//设置顶点脏
    public override void SetVerticesDirty()
    {

    }
	
	protected override void OnPopulateMesh(VertexHelper vh)
	{
		vh.Clear();
	}
}
