/*
 * Controls a model's facing by easing its rotation toward a target, and also switches friend or
 * enemy object sets, layers and named parts. setDestRotation starts an eased turn that Update
 * advances each frame, while setRotation snaps at once and ends any turn. Both write either to
 * this object's transform or to an external one chosen with setRotateTrans. _m_qCurQuaternion
 * keeps the last applied rotation so it can be moved between the two.
 */
using System.Collections.Generic;
using UnityEngine;

public class WCGActorRace : MonoBehaviour
{
    [System.Serializable]
    public class ShowComponent
    {
        public string compName;
        public bool defaultShow;
        public GameObject go;
        public void Init()
        {
            GarvaFen.ALUGUICommon.setGameObjEnable(go, defaultShow);
        }
    }
	//Animator component.
	public Animator animator;

    /// <summary>
    /// Length of a turn in the units Update counts, which advance at five times real time, so 1.0
    /// finishes a turn in 0.2 seconds.
    /// </summary>
    public float rotateTime = 1.0f;

    //GameObject List.
    public List<GameObject> friend;

    public List<GameObject> enemy;

    public List<ShowComponent> showCompList;

    /// <summary>
    /// When set, rotations go to this transform instead of to this object's own.
    /// </summary>
    private Transform _m_tRotateTrans;
    public List<GameObject> chgLayerList;
    private Quaternion _m_qCurQuaternion;

    Quaternion initRotation;
    Quaternion destRotation;
    float time;

    /// <summary>
    /// Enabling snaps back to initRotation and cancels any turn in progress.
    /// </summary>
    void OnEnable()
    {
        time = rotateTime;
        setRotation(initRotation);
    }

    void Update()
    {
        // time equals rotateTime when idle; setDestRotation resets it to 0 to start a turn.
        if (time < rotateTime)
        {
            time += Time.deltaTime * 5;
            // The clamp stops the lerp factor at exactly 1, so the last step lands on
            // destRotation.
            if (time > rotateTime)
            {
                time = rotateTime;
            }
            _setRotation(Quaternion.Lerp(initRotation, destRotation, time / rotateTime));
        }
    }

    public void initShow()
    {
        for (int i = 0; i < showCompList.Count; ++i)
        {
            ShowComponent comp = showCompList[i];
            if (null == comp)
            {
                continue;
            }
            comp.Init();
        }
    }

    public void resetRotateTrans()
    {
        setRotateTrans(null);
    }

    /// <summary>
    /// Attaching a transform resets this object's own rotation to identity and moves the current
    /// rotation onto the new target. Detaching puts the current rotation back on this object.
    /// </summary>
    public void setRotateTrans(Transform _trans)
    {
        _m_tRotateTrans = _trans;
        if (null != _m_tRotateTrans)
        {
            if (null != transform)
            {
                transform.rotation = Quaternion.identity;
            }

            _setRotation(_m_qCurQuaternion);
        }
        else
        {
            if (null != transform)
            {
                transform.rotation = _m_qCurQuaternion;
            }
        }
    }

    /// <summary>
    /// Objects in friend are shown and those in enemy hidden when _friend is true, and the reverse
    /// when it is false.
    /// </summary>
    public void setRelation(bool _friend)
    {
        for (int i = 0; i < friend.Count; i++)
        {
            GarvaFen.ALUGUICommon.setGameObjEnable(friend[i], _friend);
        }

        for (int i = 0; i < enemy.Count; i++)
        {
            GarvaFen.ALUGUICommon.setGameObjEnable(enemy[i], !_friend);
        }
    }

    /// <summary>
    /// Every entry whose compName matches exactly is switched; a null or empty name changes
    /// nothing.
    /// </summary>
    public void setCompEnable(string _name, bool _show)
    {
        if (string.IsNullOrEmpty(_name))
        {
            return;
        }
        for (int i = 0; i < showCompList.Count; ++i) 
        {
            ShowComponent comp = showCompList[i];
            if (null == comp)
            {
                continue;
            }
            if (_name.Equals(comp.compName))
            {
                GarvaFen.ALUGUICommon.setGameObjEnable(comp.go, _show);
            }
        }
    }

    public void setRotation(Quaternion _rotation)
    {
        time = rotateTime;
        _m_qCurQuaternion = initRotation = destRotation = _rotation;
        if (null != _m_tRotateTrans)
        {
            _m_tRotateTrans.rotation = _m_qCurQuaternion;
        }
        else
        {
            transform.rotation = _m_qCurQuaternion;
        }
    }

    /// <summary>
    /// Returns the rotation last applied, which mid-turn lies between the start and destRotation.
    /// </summary>
    public Quaternion getRotation()
    {
        return _m_qCurQuaternion;
    }

    public Quaternion getDestRotation()
    {
        return destRotation;
    }

    /// <summary>
    /// Starts from the current rotation, not the previous target, so retargeting mid-turn continues
    /// from where the model faces.
    /// </summary>
    public void setDestRotation(Quaternion _rotation)
    {
        time = 0.0f;
        initRotation = _m_qCurQuaternion;
        destRotation = _rotation;
    }

    /// <summary>
    /// Sets each object in chgLayerList to layer 20, while setLayer applies a caller-given layer to
    /// the same list.
    /// </summary>
    public void hideModel()
    {
        for (int i = 0; i < chgLayerList.Count; ++i)
        {
            GameObject go = chgLayerList[i];
            if (null != go)
            {
                go.layer = 20;
            }
        }
    }

    public void setLayer(int _layer)
    {
        for (int i = 0; i < chgLayerList.Count; ++i)
        {
            GameObject go = chgLayerList[i];
            if (null != go)
            {
                go.layer = _layer;
            }
        }
    }

    protected void _setRotation(Quaternion _rotation)
    {
        _m_qCurQuaternion = _rotation;
        if (null != _m_tRotateTrans)
        {
            _m_tRotateTrans.rotation = _m_qCurQuaternion;
        }
        else
        {
            transform.rotation = _m_qCurQuaternion;
        }
    }
}
