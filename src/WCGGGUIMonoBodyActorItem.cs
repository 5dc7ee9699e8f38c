/*
 * Body actor item that adds sprite renderer and particle renderer lists to the base actor item.
 */
using System.Collections.Generic;

using GarvaFen;
using LitJson;
using UnityEngine;

public class WCGGGUIMonoBodyActorItem : WCGGGUIMonoBaseActorItem
{
    //身上的 需要覆盖颜色呀 特效呀等的动作显示组件
    public List<SpriteRenderer> srSpriteRendererList;

    public List<Renderer> particleSysRendererList;

}
