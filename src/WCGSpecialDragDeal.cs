/*
 * A Unity component that, once a drag begins on dragGo, disables every object in hideGoList
 * through ALUGUICommon; Start registers the handler one time.
 */
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;

public class WCGSpecialDragDeal : MonoBehaviour {

    /// <summary>
    /// 隐藏界面列表
    /// </summary>
    public List<GameObject> hideGoList;

    /// <summary>
    /// 拖动对象
    /// </summary>
    public GameObject dragGo;

    void Start()
    {
        ALUGUICommon.combineBeginDrag(dragGo, dragBeginDeal);
    }

    private void dragBeginDeal(Vector2 _position)
    {
        // A null list means nothing is hidden. The entries themselves are not checked for null
        // here.
        if(null == hideGoList)
        {
            return;
        }
        for(int i = 0; i < hideGoList.Count; ++i)
        {
            ALUGUICommon.setGameObjDisable(hideGoList[i]);
        }
    }

}
