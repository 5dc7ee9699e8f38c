using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

/// <summary>
/// Plays the sounds of the audio table (WCGRefCoreMgr.audioMap): one-shot clips at a position or
/// under a parent, and one looped background music. Each clip is an audio prefab (loaded through
/// WCGGAudioResCore) whose AudioSource plays on creation; it is destroyed after the row's duration,
/// or earlier when stopped. Each play gets an id.
/// </summary>
public class WCGPlayAudioMgr
{
    internal class WCGPlayingAudio
    {
        public long playId;
        public long audioId;
        public GameObject go;
        public bool stoped;
    }

    // 延时结束播放
    internal class WCGAudioEndMonoTask : _IALBaseMonoTask
    {
        private WCGPlayingAudio _m_paAudio;

        public WCGAudioEndMonoTask(WCGPlayingAudio _audio)
        {
            _m_paAudio = _audio;
        }

        public void deal()
        {
            WCGSingleton<WCGPlayAudioMgr>.instance._stop(_m_paAudio);
        }
    }

    private long _m_lPlayIdSerialize = 0;
    private Dictionary<long, WCGPlayingAudio> _m_dPlayingDic = new Dictionary<long, WCGPlayingAudio>();
    private List<WCGPlayingAudio> _m_lTempList = new List<WCGPlayingAudio>();
    private ALResObjListContainer _m_alResObjList = new ALResObjListContainer();
    private System.Random _m_rRandom = new System.Random();

    private long _m_lBackgroundMusicId = 0;
    private WCGPlayingAudio _m_paBackgroundMusic = null;

    public WCGPlayAudioMgr()
    {
    }

    /// <summary>
    /// Plays one clip at _pos, or under _parent where one is given. Returns the play id, 0 when the
    /// audio id is not in the table.
    /// </summary>
    public long playOneShotClip(long _audioId, Transform _parent, Vector3 _pos)
    {
        return _play(_audioId, _parent, _pos, false);
    }

    /// <summary>
    /// Plays one clip drawn at random from the list.
    /// </summary>
    public long playOneShotClip(List<long> _audioIdList, Transform _parent, Vector3 _pos)
    {
        if (null == _audioIdList || _audioIdList.Count == 0)
        {
            return 0;
        }
        return playOneShotClip(_audioIdList[_m_rRandom.Next(0, _audioIdList.Count)], _parent, _pos);
    }

    /// <summary>
    /// Plays every clip of the list.
    /// </summary>
    public void playShotClipWithList(List<long> _audioIdList, Transform _parent, Vector3 _pos)
    {
        if (null == _audioIdList)
        {
            return;
        }
        for (int i = 0; i < _audioIdList.Count; i++)
        {
            playOneShotClip(_audioIdList[i], _parent, _pos);
        }
    }

    /// <summary>
    /// Changes the looped background music; the same music again goes on playing.
    /// </summary>
    public void playBackgroundMusic(long _audioId)
    {
        if (_m_lBackgroundMusicId == _audioId && null != _m_paBackgroundMusic && !_m_paBackgroundMusic.stoped)
        {
            return;
        }
        if (null != _m_paBackgroundMusic)
        {
            _stop(_m_paBackgroundMusic);
            _m_paBackgroundMusic = null;
        }
        _m_lBackgroundMusicId = _audioId;
        long playId = _play(_audioId, null, Vector3.zero, true);
        _m_dPlayingDic.TryGetValue(playId, out _m_paBackgroundMusic);
    }

    /// <summary>
    /// Stops one play by the id that playOneShotClip returned.
    /// </summary>
    public void stopClip(long _playId)
    {
        WCGPlayingAudio audio;
        if (_m_dPlayingDic.TryGetValue(_playId, out audio))
        {
            _stop(audio);
        }
    }

    /// <summary>
    /// Stops every playing clip of the given audio ids.
    /// </summary>
    public void stopAudioWithAudioID(List<long> _audioIdList)
    {
        if (null == _audioIdList)
        {
            return;
        }
        _m_lTempList.Clear();
        foreach (WCGPlayingAudio audio in _m_dPlayingDic.Values)
        {
            if (audio != _m_paBackgroundMusic && _audioIdList.Contains(audio.audioId))
            {
                _m_lTempList.Add(audio);
            }
        }
        for (int i = 0; i < _m_lTempList.Count; i++)
        {
            _stop(_m_lTempList[i]);
        }
        _m_lTempList.Clear();
    }

    /// <summary>
    /// Stops the clips placed farther than _distance from the camera's focus on the ground.
    /// </summary>
    public void RefreshPlayingWithScreen(float _distance)
    {
        Vector3 focus = WCGCameraController.instance.curFocusPos;
        float sqrDis = _distance * _distance;
        _m_lTempList.Clear();
        foreach (WCGPlayingAudio audio in _m_dPlayingDic.Values)
        {
            if (audio == _m_paBackgroundMusic || null == audio.go)
            {
                continue;
            }
            Vector3 pos = audio.go.transform.position;
            if ((pos.x - focus.x) * (pos.x - focus.x) + (pos.z - focus.z) * (pos.z - focus.z) > sqrDis)
            {
                _m_lTempList.Add(audio);
            }
        }
        for (int i = 0; i < _m_lTempList.Count; i++)
        {
            _stop(_m_lTempList[i]);
        }
        _m_lTempList.Clear();
    }

    protected long _play(long _audioId, Transform _parent, Vector3 _pos, bool _loop)
    {
        WCGAudioRefObj audioRef = WCGSingleton<WCGRefCoreMgr>.instance.audioMap.getRef(_audioId);
        if (null == audioRef || null == audioRef.resIndex)
        {
            return 0;
        }

        WCGPlayingAudio audio = new WCGPlayingAudio();
        audio.playId = ++_m_lPlayIdSerialize;
        audio.audioId = _audioId;
        _m_dPlayingDic.Add(audio.playId, audio);

        WCGGAudioResCore.instance.loadObj(audioRef.resIndex, (_ATALObjResObj<GameObject> _resObj) =>
        {
            // Stopped while loading, or nothing to show.
            if (audio.stoped || null == _resObj)
            {
                _m_dPlayingDic.Remove(audio.playId);
                return;
            }
            GameObject go = _resObj.createObj(_m_alResObjList);
            if (null == go)
            {
                _m_dPlayingDic.Remove(audio.playId);
                return;
            }
            audio.go = go;
            if (null != _parent)
            {
                go.transform.SetParent(_parent, false);
            }
            else
            {
                go.transform.position = _pos;
            }
            AudioSource source = go.GetComponent<AudioSource>();
            if (null != source)
            {
                source.loop = _loop;
                source.Play();
            }
            if (!_loop && audioRef.duration > 0)
            {
                ALMonoTaskMgr.instance.addMonoTask(new WCGAudioEndMonoTask(audio), audioRef.duration / 1000f);
            }
        });
        return audio.playId;
    }

    internal void _stop(WCGPlayingAudio _audio)
    {
        if (null == _audio || _audio.stoped)
        {
            return;
        }
        _audio.stoped = true;
        _m_dPlayingDic.Remove(_audio.playId);
        if (null != _audio.go)
        {
            // A WCGFadeAudioPlay on the prefab fades the sound out as it goes.
            GameObject.Destroy(_audio.go);
            _audio.go = null;
        }
    }
}
