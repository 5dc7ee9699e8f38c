/*
 * Serializable records of asset bundle path, hash tag, version and size, gathered with an overall
 * version number into a ScriptableObject asset.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GarvaFen
{
    [Serializable]
    public class ALAssetBundleVersionInfo
    {
        public string assetPath;
        public string hashTag;
        public long versionNum;
        public long fileSize;
    }

    public class ALSOAssetBundleVersionSet : ScriptableObject
    {
        public long versionNum;

        public List<ALAssetBundleVersionInfo> versionInfoList = new List<ALAssetBundleVersionInfo>();
    }
}
