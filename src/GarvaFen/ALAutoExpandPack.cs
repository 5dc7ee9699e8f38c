using System.Collections.Generic;
using System.IO;
using System.Threading;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// Unpacks the resources that ship in a package into a resource core's local folder. The
    /// package is the folder of its name under the streaming assets, laid out like a core's folder:
    /// a version list and the bundles. Unpacking runs when the package's version is above the one
    /// last unpacked: init reports the start, the unpacked and total sizes at each interval, and
    /// done with the package's version; with nothing to unpack it reports done with 0 and no start.
    /// </summary>
    public class ALAutoExpandPack : _IALBaseMonoTask
    {
        private long _m_lExpandedVersionNum;
        private string _m_sPackageName;
        private string _m_sCoreName;
        private ALResourcePatchInfo _m_piPatchInfo;

        private System.Action<long, long> _m_dProgressDelegate;
        private System.Action<long> _m_dDoneDelegate;
        private float _m_fInterval;
        private float _m_fLastReportTime;
        private long _m_lPackageVersionNum;
        private List<ALAssetBundleVersionInfo> _m_lExpandList;
        private long _m_lTotalSize;
        private long _m_lExpandedSize;
        private volatile bool _m_bIsDone;
        private volatile bool _m_bIsDiscarded;

        public ALAutoExpandPack(long _expandedVersionNum, string _packageName, string _coreName, ALResourcePatchInfo _patchInfo)
        {
            _m_lExpandedVersionNum = _expandedVersionNum;
            _m_sPackageName = _packageName;
            _m_sCoreName = _coreName;
            _m_piPatchInfo = _patchInfo;
        }

        public string packagePath
        {
            get { return Application.streamingAssetsPath + "/" + _m_sPackageName; }
        }

        public void init(System.Action _startDelegate, float _interval, System.Action<long, long> _progressDelegate, System.Action<long> _doneDelegate)
        {
            _m_dProgressDelegate = _progressDelegate;
            _m_dDoneDelegate = _doneDelegate;
            _m_fInterval = _interval;

            string versionPath = packagePath + "/" + ALResourcePatchInfo.VERSION_FILE;
            _m_lExpandList = File.Exists(versionPath)
                ? ALResourcePatchInfo.parseVersionList(File.ReadAllText(versionPath), out _m_lPackageVersionNum)
                : new List<ALAssetBundleVersionInfo>();
            if (_m_lExpandList.Count == 0 || _m_lPackageVersionNum <= _m_lExpandedVersionNum)
            {
                ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() =>
                {
                    if (!_m_bIsDiscarded && null != _m_dDoneDelegate)
                    {
                        _m_dDoneDelegate(0);
                    }
                }));
                return;
            }
            for (int i = 0; i < _m_lExpandList.Count; i++)
            {
                _m_lTotalSize += _m_lExpandList[i].fileSize;
            }
            if (null != _startDelegate)
            {
                _startDelegate();
            }
            _m_fLastReportTime = Time.realtimeSinceStartup;
            Thread thread = new Thread(_expandThread);
            thread.IsBackground = true;
            thread.Start();
            ALMonoTaskMgr.instance.addNextFrameTask(this);
        }

        /// <summary>
        /// Stops the unpacking; no more reports come.
        /// </summary>
        public void discard()
        {
            _m_bIsDiscarded = true;
        }

        protected void _expandThread()
        {
            for (int i = 0; i < _m_lExpandList.Count && !_m_bIsDiscarded; i++)
            {
                ALAssetBundleVersionInfo info = _m_lExpandList[i];
                string path = packagePath + "/" + info.assetPath;
                if (File.Exists(path))
                {
                    _m_piPatchInfo.addPatchFile(info, File.ReadAllBytes(path));
                }
                else
                {
                    Debug.LogError("Auto expand " + _m_sPackageName + " to " + _m_sCoreName + ": " + info.assetPath + " missing!");
                }
                Interlocked.Add(ref _m_lExpandedSize, info.fileSize);
            }
            if (!_m_bIsDiscarded)
            {
                _m_piPatchInfo.saveVersion();
            }
            _m_bIsDone = true;
        }

        /// <summary>
        /// Reports on the main loop until the unpacking is done.
        /// </summary>
        public void deal()
        {
            if (_m_bIsDiscarded)
            {
                return;
            }
            if (_m_bIsDone)
            {
                if (null != _m_dProgressDelegate)
                {
                    _m_dProgressDelegate(_m_lTotalSize, _m_lTotalSize);
                }
                if (null != _m_dDoneDelegate)
                {
                    _m_dDoneDelegate(_m_lPackageVersionNum);
                }
                return;
            }
            if (Time.realtimeSinceStartup - _m_fLastReportTime >= _m_fInterval)
            {
                _m_fLastReportTime = Time.realtimeSinceStartup;
                if (null != _m_dProgressDelegate)
                {
                    _m_dProgressDelegate(Interlocked.Read(ref _m_lExpandedSize), _m_lTotalSize);
                }
            }
            ALMonoTaskMgr.instance.addNextFrameTask(this);
        }
    }
}
