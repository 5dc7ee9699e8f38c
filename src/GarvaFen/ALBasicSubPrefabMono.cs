/*
 * Unity component that only holds inspector fields: an Animation reference, plus show and hide
 * clip names and durations.
 */
using UnityEngine;
using UnityEngine.UI;

namespace GarvaFen
{
    public class ALBasicSubPrefabMono : MonoBehaviour
    {
        public Animation objAnimation = null;
        public string showAniName = "show";
        public string hideAniName = "hide";
        public float showAniTime = 0;
        public float hideAniTime = 0;
    }
}
