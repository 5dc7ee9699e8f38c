using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// An ALFloatFadeController in real time, which the game's time scale does not change.
    /// </summary>
    public class ALRealTimeFloatFadeController : ALFloatFadeController
    {
        public ALRealTimeFloatFadeController(float _srcValue, float _targetValue, float _srcSpeed, float _totalTime, float _firstAccSpeedTime)
            : base(_srcValue, _targetValue, _srcSpeed, _totalTime, _firstAccSpeedTime)
        {
        }

        protected override float _nowTime
        {
            get { return Time.realtimeSinceStartup; }
        }
    }
}
