using System.Collections.Generic;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// The resources of one local folder, named by the core, under the application's data path:
    /// init reads what the folder holds, loadAsset loads its asset bundles, and the remote calls
    /// bring the folder up to the version list of a download server.
    /// </summary>
    public class ALResourceCore
    {
        private ALResourcePatchInfo _m_piPatchInfo;
        private ALHttpDownloadMgr _m_dmDownloadMgr = null;
        private string _m_sRemoteUrl = null;
        private long _m_lRemoteVersionNum = 0;
        private List<ALAssetBundleVersionInfo> _m_lRemoteVersionList = null;

        public ALResourceCore(string _localFolderPath)
        {
            _m_piPatchInfo = new ALResourcePatchInfo(_localFolderPath, Application.persistentDataPath);
        }

        public ALResourcePatchInfo _patchInfo
        {
            get { return _m_piPatchInfo; }
        }

        /// <summary>
        /// The version of the remote list once initRemoteResLoadMgr has read it, else the local one.
        /// </summary>
        public long remoteVersionNum
        {
            get { return null == _m_lRemoteVersionList ? _m_piPatchInfo.versionNum : _m_lRemoteVersionNum; }
        }

        /// <summary>
        /// Reads the local folder's version list and calls _doneDelegate on the next pass of the
        /// task manager.
        /// </summary>
        public void init(System.Action _doneDelegate)
        {
            _m_piPatchInfo.readVersion();
            ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(_doneDelegate));
        }

        public void loadAsset(string _assetPath, _assetDownloadedDelegate _delegate)
        {
            loadAsset(_assetPath, _delegate, null);
        }

        /// <summary>
        /// Loads an asset bundle of the folder: _delegate, then _lateDelegate, get it, or false
        /// and null when it can't be loaded.
        /// </summary>
        public void loadAsset(string _assetPath, _assetDownloadedDelegate _delegate, _assetDownloadedDelegate _lateDelegate)
        {
            if (_m_piPatchInfo.loadAsset(_assetPath, _delegate, _lateDelegate))
            {
                return;
            }
            Debug.LogError("Load asset: " + _m_piPatchInfo.folderName + "/" + _assetPath + " fail!");
            if (null != _delegate)
            {
                _delegate(false, null);
            }
            if (null != _lateDelegate)
            {
                _lateDelegate(false, null);
            }
        }

        /// <summary>
        /// Reads the remote version list at _url/folder/VERSION_FILE, downloading with
        /// _retryCount tries and _maxLoadingCount downloads at a time, then calls _doneDelegate;
        /// when the list can't be read the local one stands and nothing is updated. With
        /// _isLoadVersion false no list is read.
        /// </summary>
        public void initRemoteResLoadMgr(string _url, int _retryCount, int _maxLoadingCount, bool _isLoadVersion, System.Action _doneDelegate)
        {
            _m_sRemoteUrl = _url;
            _m_dmDownloadMgr = new ALHttpDownloadMgr(_retryCount, _maxLoadingCount);
            if (!_isLoadVersion || string.IsNullOrEmpty(_url))
            {
                ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(_doneDelegate));
                return;
            }
            _m_dmDownloadMgr.download(_remoteFileUrl(ALResourcePatchInfo.VERSION_FILE), new ALRemoteVersionWWWDelegate(this, _doneDelegate));
        }

        protected string _remoteFileUrl(string _assetPath)
        {
            return _m_sRemoteUrl + "/" + _m_piPatchInfo.folderName + "/" + _assetPath;
        }

        protected internal void _setRemoteVersionList(string _text)
        {
            long versionNum = 0;
            _m_lRemoteVersionList = ALResourcePatchInfo.parseVersionList(_text, out versionNum);
            _m_lRemoteVersionNum = versionNum;
            // A text with no version on its first line (an error page) is no list: the local one stands
            if (0 == versionNum)
            {
                _m_lRemoteVersionList = null;
            }
        }

        /// <summary>
        /// Downloads every bundle of the remote list that the folder lacks or holds in another
        /// version. With none, _doneDelegate is called at once; else _confirmDelegate gets their
        /// total size and the function that starts the downloads, during which _progressDelegate
        /// gets the downloaded and unpacked sizes a frame, and _doneDelegate comes at the end.
        /// </summary>
        public void updateAllRes(System.Action<long, long, long, bool> _progressDelegate, System.Action _doneDelegate, System.Action<long, System.Action> _confirmDelegate)
        {
            List<ALAssetBundleVersionInfo> updateList = new List<ALAssetBundleVersionInfo>();
            long totalSize = 0;
            if (null != _m_lRemoteVersionList)
            {
                for (int i = 0; i < _m_lRemoteVersionList.Count; i++)
                {
                    ALAssetBundleVersionInfo remote = _m_lRemoteVersionList[i];
                    ALAssetBundleVersionInfo local = _m_piPatchInfo.getVersionInfo(remote.assetPath);
                    if (null != local && local.versionNum == remote.versionNum && local.hashTag == remote.hashTag)
                    {
                        continue;
                    }
                    updateList.Add(remote);
                    totalSize += remote.fileSize;
                }
            }
            if (updateList.Count == 0)
            {
                _finishUpdate();
                if (null != _doneDelegate)
                {
                    _doneDelegate();
                }
                return;
            }
            System.Action startFunc = () =>
            {
                List<ALResourcePatchUpdateWWWDelegate> delegateList = new List<ALResourcePatchUpdateWWWDelegate>();
                for (int i = 0; i < updateList.Count; i++)
                {
                    ALResourcePatchUpdateWWWDelegate loadDelegate = new ALResourcePatchUpdateWWWDelegate(this, updateList[i]);
                    delegateList.Add(loadDelegate);
                    _m_dmDownloadMgr.download(_remoteFileUrl(updateList[i].assetPath), loadDelegate);
                }
                ALMonoTaskMgr.instance.addNextFrameTask(new ALResourceUpdateMonitor(this, delegateList, totalSize, _progressDelegate, _doneDelegate));
            };
            if (null != _confirmDelegate)
            {
                _confirmDelegate(totalSize, startFunc);
            }
            else
            {
                startFunc();
            }
        }

        protected internal void _finishUpdate()
        {
            if (null != _m_lRemoteVersionList)
            {
                _m_piPatchInfo.setVersionNum(_m_lRemoteVersionNum);
            }
            _m_piPatchInfo.saveVersion();
        }

        /// <summary>
        /// Unpacks one downloaded bundle, packed with LZMA, into the folder; runs off the main loop.
        /// </summary>
        protected internal void _addPatchFile(ALAssetBundleVersionInfo _versionInfo, byte[] _zipBytes, SevenZip.ICodeProgress _progress)
        {
            byte[] fileBytes = WCGSingleton<SevenZipTransition>.instance.Decoder(_zipBytes);
            if (null != _progress)
            {
                _progress.SetProgress(_zipBytes.Length, fileBytes.Length);
            }
            _m_piPatchInfo.addPatchFile(_versionInfo, fileBytes);
        }
    }

    /// <summary>
    /// Reads the remote version list of a resource core.
    /// </summary>
    public class ALRemoteVersionWWWDelegate : _AALWWWDownloadDelegate
    {
        private ALResourceCore _m_rcResourceCore;
        private System.Action _m_dDoneDelegate;

        public ALRemoteVersionWWWDelegate(ALResourceCore _resourceCore, System.Action _doneDelegate)
        {
            _m_rcResourceCore = _resourceCore;
            _m_dDoneDelegate = _doneDelegate;
        }

        protected internal override void _onWWWLoaded(WWW _wwwObj)
        {
            if (null == _wwwObj)
            {
                setDealFail();
            }
            else
            {
                _m_rcResourceCore._setRemoteVersionList(_wwwObj.text);
                setDealDone();
            }
            if (null != _m_dDoneDelegate)
            {
                _m_dDoneDelegate();
            }
        }
    }

    /// <summary>
    /// Reports the progress of a resource update a frame and ends it when every download is done.
    /// </summary>
    public class ALResourceUpdateMonitor : _IALBaseMonoTask
    {
        private ALResourceCore _m_rcResourceCore;
        private List<ALResourcePatchUpdateWWWDelegate> _m_lDelegateList;
        private long _m_lTotalSize;
        private System.Action<long, long, long, bool> _m_dProgressDelegate;
        private System.Action _m_dDoneDelegate;

        public ALResourceUpdateMonitor(ALResourceCore _resourceCore, List<ALResourcePatchUpdateWWWDelegate> _delegateList, long _totalSize,
            System.Action<long, long, long, bool> _progressDelegate, System.Action _doneDelegate)
        {
            _m_rcResourceCore = _resourceCore;
            _m_lDelegateList = _delegateList;
            _m_lTotalSize = _totalSize;
            _m_dProgressDelegate = _progressDelegate;
            _m_dDoneDelegate = _doneDelegate;
        }

        public void deal()
        {
            long loadedSize = 0;
            long unzipSize = 0;
            bool isDownloading = false;
            bool allDone = true;
            bool anyFail = false;
            for (int i = 0; i < _m_lDelegateList.Count; i++)
            {
                ALResourcePatchUpdateWWWDelegate loadDelegate = _m_lDelegateList[i];
                loadedSize += (long)(loadDelegate.progress * loadDelegate.totalUnzipSize);
                unzipSize += loadDelegate.unzipSize;
                isDownloading |= loadDelegate.progress < 1;
                allDone &= loadDelegate.isDone;
                anyFail |= loadDelegate.isFail;
            }
            if (null != _m_dProgressDelegate)
            {
                _m_dProgressDelegate(loadedSize, unzipSize, _m_lTotalSize, isDownloading);
            }
            if (!allDone)
            {
                ALMonoTaskMgr.instance.addNextFrameTask(this);
                return;
            }
            // A bundle that failed stays old, so the set keeps its version
            if (!anyFail)
            {
                _m_rcResourceCore._finishUpdate();
            }
            if (null != _m_dDoneDelegate)
            {
                _m_dDoneDelegate();
            }
        }
    }
}
