/*
 * Serialized data for a window: its graphic raycasters, late-loaded textures, and an animation
 * with the names and times of its show and hide clips.
 */
namespace GarvaFen {
    using UnityEngine;
    using System.Collections.Generic;

    public abstract class _AALBasicUIWndMono : MonoBehaviour {
        public List<UnityEngine.UI.GraphicRaycaster> uiGraphicRaycasterList;
        public List<ALDelayLoadTextureWndMono> delayLoadTextureList;
        public Animation wndAnimation;
        public string showAniName = "show";
        public string hideAniName = "hide";
        public float showAniTime = 0;
        public float hideAniTime = 0;
    }
}
