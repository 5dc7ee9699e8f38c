/*
 * Resets, enables, aims and relayers an effect object. resetSfx deactivates it, returns its scale
 * and world position to defaults and puts its listed children back on WCG_C_LAYER_UNIT. setEnable
 * turns it back on.
 */
using UnityEngine;
using System.Collections.Generic;

public class WCGSfxMono : MonoBehaviour
{
    public List<GameObject> childGoList;

    public void resetSfx()
    {
        if (null != gameObject)
        {
            gameObject.SetActive(false);
        }
        transform.localScale = Vector3.one;
        transform.position = Vector3.zero;
        setLayer(WCGResCommon.WCG_C_LAYER_UNIT);
    }

    public void setEnable()
    {
        if (null != gameObject)
        {
            gameObject.SetActive(true);
        }
    }

    public void setRotation(Vector3 _direction)
    {
        if (null == gameObject)
        {
            return;
        }
        // Points the object's forward axis along _direction.
        transform.rotation = Quaternion.LookRotation(_direction);
    }

    /// <summary>
    /// Only the listed children change layer; the root keeps its own.
    /// </summary>
    public void setLayer(int _layer)
    {
        for (int i = 0; i < childGoList.Count; ++i)
        {
            if (null == childGoList[i])
            {
                continue;
            }
            childGoList[i].layer = _layer;
        }
    }
}
