using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// An animation a creature plays: its clip name and length.
    /// </summary>
    public class ALSOBaseAnimationInfo : ScriptableObject
    {
        public string animationName;
        public float animationLength;
    }
}
