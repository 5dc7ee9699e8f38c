using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace GarvaFen
{
    /// <summary>
    /// The main mono of the framework, on the main camera: Start calls _onStart, and each Update
    /// runs the mono tasks, reads the input, then runs the game's pre-GUI update, the mouse hooks
    /// and the game's update. It
    /// also places loaded windows under the UI canvas, one root a window layer.
    /// </summary>
    public abstract class _AALMonoMain : MonoBehaviour
    {
        private static _AALMonoMain _g_instance = null;
        private static long _g_lObjSerialize = 0;

        /// <summary>
        /// The canvas that holds every window; its layer roots are made as they are needed.
        /// </summary>
        public Canvas fullCanvas;

        private Transform[] _m_arrLayerRoot = new Transform[ALCommon.getEnumCount(typeof(EALUIWndLayer))];
        private List<GraphicRaycaster> _m_lGraphicList = new List<GraphicRaycaster>();
        private int _m_iScreenWidth = 0;
        private int _m_iScreenHeight = 0;

        public static _AALMonoMain instance
        {
            get { return _g_instance; }
        }

        /// <summary>
        /// A new number on each call, to tell one load or show operation from a later one.
        /// </summary>
        public static long newObjSerialzie()
        {
            return ++_g_lObjSerialize;
        }

        public abstract void onClientScreenOnSize(int _newWidth, int _newHeight);
        protected abstract void _onStart();
        protected abstract void _onPreGuiUpdate();
        protected abstract void _onUpdate();
        /// <summary>
        /// Called in each Update where the pointer is over the UI.
        /// </summary>
        protected abstract void _onALGUICatchMouse();
        /// <summary>
        /// Called in each Update where the pointer is not over the UI.
        /// </summary>
        protected abstract void _dealMouseActionWhenALGUIDidNotCatchMouse();

        protected virtual void Awake()
        {
            _g_instance = this;
        }

        protected virtual void Start()
        {
            _g_instance = this;
            _m_iScreenWidth = Screen.width;
            _m_iScreenHeight = Screen.height;
            _onStart();
        }

        protected virtual void Update()
        {
            if (Screen.width != _m_iScreenWidth || Screen.height != _m_iScreenHeight)
            {
                _m_iScreenWidth = Screen.width;
                _m_iScreenHeight = Screen.height;
                onClientScreenOnSize(_m_iScreenWidth, _m_iScreenHeight);
            }

            ALMonoTaskMgr.instance.dealFrame(Time.realtimeSinceStartup);
            ALInputControl.instance.frameUpdate();

            _onPreGuiUpdate();

            if (null != EventSystem.current && EventSystem.current.IsPointerOverGameObject())
            {
                _onALGUICatchMouse();
            }
            else
            {
                _dealMouseActionWhenALGUIDidNotCatchMouse();
            }

            _onUpdate();
        }

        #region UI

        protected float _uiScale
        {
            get
            {
                if (null == fullCanvas || fullCanvas.scaleFactor <= 0)
                {
                    return 1f;
                }
                return fullCanvas.scaleFactor;
            }
        }

        /// <summary>
        /// A screen position in pixels to the same position in UI units of the canvas.
        /// </summary>
        public Vector2 swapUIVector(Vector2 _screenPos)
        {
            return _screenPos / _uiScale;
        }

        /// <summary>
        /// A position in UI units of the canvas back to screen pixels.
        /// </summary>
        public Vector2 getVectorFromUI(Vector2 _uiPos)
        {
            return _uiPos * _uiScale;
        }

        public void regGraphic(GraphicRaycaster _graphic)
        {
            if (null == _graphic || _m_lGraphicList.Contains(_graphic))
            {
                return;
            }
            _m_lGraphicList.Add(_graphic);
            _graphic.enabled = true;
        }

        public void unregGraphic(GraphicRaycaster _graphic)
        {
            if (null == _graphic)
            {
                return;
            }
            _m_lGraphicList.Remove(_graphic);
        }

        /// <summary>
        /// The root of a window layer under the canvas; the layers lie in the order of
        /// EALUIWndLayer, later ones drawn over earlier ones.
        /// </summary>
        public Transform getLayerRoot(EALUIWndLayer _layer)
        {
            int index = (int)_layer;
            if (null != _m_arrLayerRoot[index])
            {
                return _m_arrLayerRoot[index];
            }
            GameObject layerGo = new GameObject(_layer.ToString(), typeof(RectTransform));
            RectTransform layerTrans = layerGo.GetComponent<RectTransform>();
            if (null != fullCanvas)
            {
                layerTrans.SetParent(fullCanvas.transform, false);
            }
            layerTrans.anchorMin = Vector2.zero;
            layerTrans.anchorMax = Vector2.one;
            layerTrans.offsetMin = Vector2.zero;
            layerTrans.offsetMax = Vector2.zero;
            _m_arrLayerRoot[index] = layerTrans;
            // Keep the sibling order of the layers
            int sibling = 0;
            for (int i = 0; i < index; i++)
            {
                if (null != _m_arrLayerRoot[i])
                {
                    sibling = _m_arrLayerRoot[i].GetSiblingIndex() + 1;
                }
            }
            layerTrans.SetSiblingIndex(sibling);
            return layerTrans;
        }

        public _AALBasicUIWndMono loadUI(ALAssetBundleObj _assetObj, string _objName, EALUIWndLayer _layer)
        {
            return loadUI(_assetObj, _objName, getLayerRoot(_layer));
        }

        public _AALBasicUIWndMono loadUI(ALAssetBundleObj _assetObj, string _objName, Transform _parent)
        {
            if (null == _assetObj)
            {
                return null;
            }
            return loadUI(_assetObj.load(_objName) as GameObject, _objName, _parent);
        }

        /// <summary>
        /// Makes a copy of the prefab under _parent and gives its window mono; null when the prefab
        /// is missing or has none.
        /// </summary>
        public _AALBasicUIWndMono loadUI(GameObject _prefab, string _objName, Transform _parent)
        {
            if (null == _prefab)
            {
                Debug.LogError("UI object: " + _objName + " not found!");
                return null;
            }
            GameObject go = GameObject.Instantiate(_prefab) as GameObject;
            if (null == go)
            {
                return null;
            }
            go.name = _objName;
            if (null != _parent)
            {
                go.transform.SetParent(_parent, false);
            }
            _AALBasicUIWndMono mono = go.GetComponent<_AALBasicUIWndMono>();
            if (null == mono)
            {
                ALCommon.releaseGameObj(go);
            }
            return mono;
        }

        #endregion
    }
}
