/*
 * Extension helpers for UI objects. Most resolve their argument to a GameObject through _getGo,
 * then toggle its activity, set scale, position, color, text or fill, or set the interactable flag
 * of its Selectables. The list overloads apply the single-object helper to each element. The
 * combine helpers get a listener for the object's GameObject and register callbacks on it, adding
 * to any already there.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace GarvaFen
{
    /// <summary>
    /// Helpers of the windows for their UI objects, called as such or as extensions of the
    /// object: each takes a game object or any of its components, and skips a null one.
    /// </summary>
    public static class ALUGUICommon
    {
        /// <summary>
        /// Accepts a GameObject or a Component and returns its GameObject; any other Object type
        /// gives null. The comparisons use Unity's overloaded equality, so a destroyed object also
        /// counts as null.
        /// </summary>
        private static GameObject _getGo(UnityEngine.Object _obj)
        {
            if (null == _obj)
            {
                return null;
            }
            GameObject go = _obj as GameObject;
            if (null != go)
            {
                return go;
            }
            Component component = _obj as Component;
            return null == component ? null : component.gameObject;
        }

        public static void setGameObjEnable(this UnityEngine.Object _obj, bool _enable)
        {
            GameObject go = _getGo(_obj);
            // activeSelf reads the object's own flag, so an object under an inactive parent counts
            // as enabled here and is left as it is.
            if (null == go || go.activeSelf == _enable)
            {
                return;
            }
            go.SetActive(_enable);
        }

        public static void setGameObjEnable<T>(this IList<T> _objList, bool _enable) where T : UnityEngine.Object
        {
            if (null == _objList)
            {
                return;
            }
            for (int i = 0; i < _objList.Count; i++)
            {
                // Each element goes through the single-object overload, so null elements are
                // skipped one by one.
                setGameObjEnable(_objList[i], _enable);
            }
        }

        public static void setGameObjEnable(this UnityEngine.Object _obj)
        {
            setGameObjEnable(_obj, true);
        }

        public static void setGameObjDisable(this UnityEngine.Object _obj)
        {
            setGameObjEnable(_obj, false);
        }

        public static void setLabelTxt(this Text _label, string _txt)
        {
            if (null == _label)
            {
                return;
            }
            _label.text = _txt;
        }

        public static void setLabelTxt(this Text _label, long _num)
        {
            // The number is shown without grouping: 1200 gives "1200".
            setLabelTxt(_label, _num.ToString());
        }

        public static void setUIObjScale(this UnityEngine.Object _obj, float _scale)
        {
            GameObject go = _getGo(_obj);
            if (null == go)
            {
                return;
            }
            // One value scales all three axes alike: 0.5 gives (0.5, 0.5, 0.5).
            go.transform.localScale = new Vector3(_scale, _scale, _scale);
        }

        public static void setUIObjScale(this UnityEngine.Object _obj, Vector2 _scale)
        {
            GameObject go = _getGo(_obj);
            if (null == go)
            {
                return;
            }
            // z is held at 1, so the object is scaled only in x and y.
            go.transform.localScale = new Vector3(_scale.x, _scale.y, 1f);
        }

        public static void setUIObjScale<T>(this IList<T> _objList, float _scale) where T : UnityEngine.Object
        {
            if (null == _objList)
            {
                return;
            }
            for (int i = 0; i < _objList.Count; i++)
            {
                setUIObjScale(_objList[i], _scale);
            }
        }

        public static void setUIObjColor(this Graphic _graphic, Color _color)
        {
            if (null == _graphic)
            {
                return;
            }
            _graphic.color = _color;
        }

        public static void setUIObjColor<T>(this IList<T> _graphicList, Color _color) where T : Graphic
        {
            if (null == _graphicList)
            {
                return;
            }
            for (int i = 0; i < _graphicList.Count; i++)
            {
                setUIObjColor(_graphicList[i], _color);
            }
        }

        /// <summary>
        /// Places the object at _pos, in UI units from its anchor.
        /// </summary>
        public static void setUIPos(this UnityEngine.Object _obj, Vector2 _pos)
        {
            GameObject go = _getGo(_obj);
            if (null == go)
            {
                return;
            }
            // UI objects have a RectTransform and are placed relative to their anchors. Other
            // objects fall back to localPosition, with z set to 0 by the Vector2 to Vector3
            // conversion.
            RectTransform rect = go.transform as RectTransform;
            if (null != rect)
            {
                rect.anchoredPosition = _pos;
            }
            else
            {
                go.transform.localPosition = _pos;
            }
        }

        public static void setUIPos(this UnityEngine.Object _obj, float _x, float _y)
        {
            setUIPos(_obj, new Vector2(_x, _y));
        }

        /// <summary>
        /// A slider's value, or an image's fill, from 0 to 1.
        /// </summary>
        public static void setSliderScale(this Slider _slider, float _scale)
        {
            if (null == _slider)
            {
                return;
            }
            // The slider clamps value to its own min and max, so the 0 to 1 range holds only for a
            // slider set up that way.
            _slider.value = _scale;
        }

        public static void setSliderScale(this Image _image, float _scale)
        {
            if (null == _image)
            {
                return;
            }
            // fillAmount only has a visible effect when the image type is Filled.
            _image.fillAmount = _scale;
        }

        /// <summary>
        /// A bar drawn by its scale along x, from 0 to 1.
        /// </summary>
        public static void setSliderTransScale(this Transform _trans, float _scale)
        {
            if (null == _trans)
            {
                return;
            }
            // Only x changes: a scale of (1, 2, 1) with 0.25 becomes (0.25, 2, 1).
            Vector3 scale = _trans.localScale;
            scale.x = _scale;
            _trans.localScale = scale;
        }

        public static void setButtonEnable(this UnityEngine.Object _obj, bool _enable = true)
        {
            GameObject go = _getGo(_obj);
            if (null == go)
            {
                return;
            }
            // Changes every Selectable on the object itself; those on its children are left alone.
            Selectable[] selectables = go.GetComponents<Selectable>();
            for (int i = 0; i < selectables.Length; i++)
            {
                selectables[i].interactable = _enable;
            }
        }

        public static void setButtonDisable(this UnityEngine.Object _obj)
        {
            setButtonEnable(_obj, false);
        }

        public static void combineBtnClick(this UnityEngine.Object _obj, Action<GameObject> _delegate)
        {
            GameObject go = _getGo(_obj);
            if (null == go || null == _delegate)
            {
                return;
            }
            // Here a null object or delegate is filtered out before Get. The pointer helpers below
            // instead pass _getGo's result straight to ALUGUIPointerListener.Get and only test the
            // listener it returns.
            ALUGUIEventTriggerListener.Get(go).regOnClick(_delegate);
        }

        public static void combineBtnPress(this UnityEngine.Object _obj, Action<bool, PointerEventData> _delegate)
        {
            GameObject go = _getGo(_obj);
            if (null == go || null == _delegate)
            {
                return;
            }
            ALUGUIEventTriggerListener.Get(go).regOnPress(_delegate);
        }

        public static void combineBtnLongPress(this UnityEngine.Object _obj, Action _delegate)
        {
            GameObject go = _getGo(_obj);
            if (null == go || null == _delegate)
            {
                return;
            }
            ALUGUIEventTriggerListener.Get(go).regOnLongPress(_delegate);
        }

        public static void combineBeginDrag(this UnityEngine.Object _obj, Action<Vector2> _delegate)
        {
            ALUGUIPointerListener listener = ALUGUIPointerListener.Get(_getGo(_obj));
            // Each call adds the delegate again, so registering it twice runs it twice; adding a
            // null delegate leaves the event unchanged.
            if (null != listener) { listener.onBeginDrag += _delegate; }
        }

        public static void combineDrag(this UnityEngine.Object _obj, Action<Vector2> _delegate)
        {
            ALUGUIPointerListener listener = ALUGUIPointerListener.Get(_getGo(_obj));
            if (null != listener) { listener.onDrag += _delegate; }
        }

        public static void combineEndDrag(this UnityEngine.Object _obj, Action<Vector2> _delegate)
        {
            ALUGUIPointerListener listener = ALUGUIPointerListener.Get(_getGo(_obj));
            if (null != listener) { listener.onEndDrag += _delegate; }
        }

        public static void combinePointerDown(this UnityEngine.Object _obj, Action<Vector2> _delegate)
        {
            ALUGUIPointerListener listener = ALUGUIPointerListener.Get(_getGo(_obj));
            if (null != listener) { listener.onPointerDown += _delegate; }
        }

        public static void combinePointerUp(this UnityEngine.Object _obj, Action<Vector2> _delegate)
        {
            ALUGUIPointerListener listener = ALUGUIPointerListener.Get(_getGo(_obj));
            if (null != listener) { listener.onPointerUp += _delegate; }
        }

        public static void combinePointerEnter(this UnityEngine.Object _obj, Action<Vector2> _delegate)
        {
            ALUGUIPointerListener listener = ALUGUIPointerListener.Get(_getGo(_obj));
            if (null != listener) { listener.onPointerEnter += _delegate; }
        }

        public static void combinePointerExit(this UnityEngine.Object _obj, Action<Vector2> _delegate)
        {
            ALUGUIPointerListener listener = ALUGUIPointerListener.Get(_getGo(_obj));
            if (null != listener) { listener.onPointerExit += _delegate; }
        }
    }
}
