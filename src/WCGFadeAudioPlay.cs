/*
 * Fades an audio source out after this component is destroyed, then destroys its root object.
 * Start keeps the root alive across scene loads. OnDestroy hands a task to ALMonoTaskMgr that
 * lowers the volume linearly over _m_fFadeOutTime and re-queues itself through addNextFrameTask
 * until it destroys the root.
 */
using GarvaFen;
using UnityEngine;

public class WCGFadeAudioPlay : MonoBehaviour
{
    public AudioSource _m_aAudioSource;
    public float _m_fFadeOutTime;
    public GameObject _m_gRootGo;
    protected class WCGMonoTaskFadeAudioPlay : _IALBaseMonoTask
    {
        private float _m_fFadeTime = 0.0f;
        private float _m_fStartTime = 0.0f;
        private float _m_fStartVol = 0.0f;
        private AudioSource _m_aAudioSouce;
        private GameObject _m_gRootGo;
        public WCGMonoTaskFadeAudioPlay(float _fadeOutTime,AudioSource _audioSource,GameObject _rootGo)
        {
            // realtimeSinceStartup ignores Time.timeScale, so the fade runs even when game time is
            // scaled or paused.
            _m_fStartTime = Time.realtimeSinceStartup;
            _m_fFadeTime = _fadeOutTime;
            _m_aAudioSouce = _audioSource;
            _m_gRootGo = _rootGo;
            if (null != _m_aAudioSouce)
            {
                _m_fStartVol = _m_aAudioSouce.volume;
            }
        }
        public void deal()
        {
            float _deltaTime = Time.realtimeSinceStartup - _m_fStartTime;
            // Unity's == treats a destroyed source as null, which ends the fade early. A fade time
            // of 0 destroys the root on the first call.
            if (null == _m_aAudioSouce || _deltaTime >= _m_fFadeTime)
            {
                GameObject.DestroyImmediate(_m_gRootGo);
                return;
            }
            // Example: a start volume of 0.8 with a fade time of 2 and 0.5 elapsed gives 0.8 ×
            // 0.75 = 0.6.
            _m_aAudioSouce.volume = _m_fStartVol * (1.0f - (_deltaTime / _m_fFadeTime));
            ALMonoTaskMgr.instance.addNextFrameTask(this);
        }
    }

    void Start()
    {
        DontDestroyOnLoad(_m_gRootGo);
    }

    void OnDestroy()
    {
        ALMonoTaskMgr.instance.addMonoTask(new WCGMonoTaskFadeAudioPlay(_m_fFadeOutTime, _m_aAudioSource, _m_gRootGo));
    }
}
