/*
 * Wraps a GameObject that was attached to a creature from an addition-object info asset, and
 * controls its active state and teardown. discard first hands the object back through its info and
 * then unregisters the wrapper. Base objects unregister from the static manager, while child
 * objects unregister from their parent manager and do so only once. The mesh variant keeps its own
 * active flag and a list of skinned renderers, and asks the mesh combine manager to rebuild the
 * parent manager when that flag changes. A timer component discards an object after a set
 * lifetime. The serializable info classes give each kind of object its prefab.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 角色附加物件基类
/// </summary>
namespace GarvaFen{
	//---------------------------------------------------------------------------------------------------
	public class ALCreatureAdditionObj
	{
		/// <summary>
		/// Becomes null once the object has been released, and the null checks below rely on that.
		/// </summary>
		protected GameObject			gameObject;
		protected _AALSOBasicAdditionObjInfo	_m_oiObjInfo;
        //-------------------------------------------------------------
        protected internal ALCreatureAdditionObj(
            _AALSOBasicAdditionObjInfo  _additionObjInfo
            , GameObject                _obj
            )
        {
            gameObject = _obj;
            _m_oiObjInfo    =   _additionObjInfo;
        }
		/// <summary>
		/// 独一无二的key
		/// </summary>
		public string tag
		{
			// Reads the name from the info, so the info must not be null.
			get { return _m_oiObjInfo.objName; }
		}

		public GameObject go
		{
			get { return gameObject; }
		}

		public virtual bool active
		{
			get
			{
				// A released object reports inactive.
				if( null == go ) { return false; }
				return go.activeSelf; 
			}
			set
			{
				if( null == go ) { return; }
				// Skipping an unchanged state avoids a redundant SetActive call and a spurious
				// _onActiveChg notification.
				if( go.activeSelf == value ) { return; }
				go.SetActive( value );
                _onActiveChg( value );
			}
		}
        /// <summary>
        /// 销毁
        /// </summary>
        public void discard()
        {
            // The object is released before the wrapper is unregistered.
            _removeGameObject();
            _unregFromParent();
        }
        /// <summary>
        /// 释放附加物件
        /// </summary>
        protected internal virtual void _removeGameObject()
        {
            // The null guard means a second release does nothing.
            if( null == gameObject ) { return; }
            // 通知物件信息释放
            _m_oiObjInfo.discardObj( gameObject );
            // 清空指针
            gameObject  =   null;
        }
        protected virtual void _unregFromParent()
        {
            // Used when no parent manager owns this object.
            ALStaticAdditionObjMgr.instance._unregAdditionObj( this );
        }
        /// <summary>
        /// 激活状态改变时调用
        /// </summary>
        /// <param name="_active"></param>
        protected virtual void _onActiveChg( bool _active ) {}
	}
    // 角色身体挂点动作，位于身体某挂点，骨骼一直跟随驱动者
    public class ALCreatureChildAdditionLinkBoneObj : ALCreatureChildAdditionObj
    {
        //---------------------------------------------------------------------------------------------------
        protected internal ALCreatureChildAdditionLinkBoneObj(
            ALCreatureAdditionObjMgr            _parentMgr
            , _AALSOBasicAdditionLinkBonesObjInfo    _additionObjInfo
            , GameObject                        _obj
            )
            : base( _parentMgr, _additionObjInfo, _obj )
        {
        }
    }
    // 角色挂件动作（皮肤装置）
    public class ALCreatureChildAdditionMeshObj : ALCreatureChildAdditionObj
    {
        private ALCreatureAdditionObjMgr _m_momParentAdditionObjMgr;
        //-------------------------------------------------------------
        protected List<SkinnedMeshRenderer> _m_lSkinnedRenderList = null;

        /// <summary>
        /// Tracks the requested state instead of go.activeSelf, so the getter and setter ignore
        /// activity changes made directly on the GameObject.
        /// </summary>
        protected bool _m_bIsActive;
        //-------------------------------------------------------------
        protected internal ALCreatureChildAdditionMeshObj(
            ALCreatureAdditionObjMgr                _parentMgr
            , _AALSOBasicAdditionMeshObjInfo        _additionObjInfo
            , GameObject                            _obj
            )
            : base( _parentMgr, _additionObjInfo, _obj )
        {
            _m_momParentAdditionObjMgr  =   _parentMgr;
            // Only the flag is seeded from initActive, which defaults to true. The GameObject
            // itself is not touched here.
            _m_bIsActive    =   _additionObjInfo.initActive;
            //-----------
            _m_lSkinnedRenderList = new List<SkinnedMeshRenderer>();
            // Passing true also collects renderers under inactive children.
            _m_lSkinnedRenderList.AddRange( _obj.GetComponentsInChildren<SkinnedMeshRenderer>( true ) );
        }
        //-------------------------------------------------------------
        public List<SkinnedMeshRenderer> renderList
        {
            get { return _m_lSkinnedRenderList; }
        }

        public ALCreatureAdditionObjMgr parentMeshMgr
        {
            get { return _m_momParentAdditionObjMgr; }
        }

        public override bool active
        {
            get
            {
                if( null == go ) { return false; }
                // Returns false after release, whatever the flag says.
                return _m_bIsActive;
            }
            set
            {
                if( null == go ) { return; }
                // The comparison is against the flag, not against go.activeSelf.
                if( _m_bIsActive == value ) { return; }
                _m_bIsActive    =   value;
                go.SetActive( value );
                _onActiveChg( _m_bIsActive );
            }
        }

        public void clearRenderList()
        {
            // With the list empty, later active changes no longer request a mesh combine.
            _m_lSkinnedRenderList.Clear();
        }

        protected override void _onActiveChg( bool _active )
        {
            // Without skinned renderers there is nothing to recombine, so no request is made.
            if( 0 >= _m_lSkinnedRenderList.Count ) { return; }
            // Queues the owning manager so its meshes are combined again to match the new
            // visibility.
            ALCreatureMeshCombineMgr.instance.addNeedCombineMgr( _m_momParentAdditionObjMgr );
        }
    }
    // 角色普通动作
    public class ALCreatureChildAdditionObj : ALCreatureAdditionObj
    {
        /// <summary>
        /// Cleared after the first unregister.
        /// </summary>
        protected ALCreatureAdditionObjMgr parentMgrObj = null;
        //-------------------------------------------------------------
        protected internal ALCreatureChildAdditionObj(
            ALCreatureAdditionObjMgr            _parentMgr
            , _AALSOBasicAdditionObjInfo        _additionObjInfo
            , GameObject                        _obj
            )
            : base(_additionObjInfo, _obj)
        {
            parentMgrObj        =   _parentMgr;
        }
        //-------------------------------------------------------------------

        //-------------------------------------------------------------------
        protected override void _unregFromParent()
        {
            // Together with the nulling below, this makes a repeated discard skip the manager
            // call.
            if( null == parentMgrObj ) { return; }
            parentMgrObj._unregChildAdditionObj( this );
            parentMgrObj = null;
        }
    }

	//-------------------------------------------------------------------------------------------------------
	//-------------------------------------------------------------------------------------------------------
	public class ALAdditionObjTimer : MonoBehaviour
	{
		//-------------------------------------------------------------------
		public float lifeTime;
		/// <summary>
		/// Must be assigned before the first Update, because it is used without a null check.
		/// </summary>
		public ALCreatureAdditionObj additionObj;
		/// <summary>
		/// Accumulates Time.deltaTime every frame. Once it reaches lifeTime, discard is called. For
		/// example, with lifeTime 1.5 and 0.5 s frames the total hits 1.5 on the third frame.
		/// </summary>
		private float aliveTime;
		//-------------------------------------------------------------------
		// Use this for initialization
		void Start ()
		{
			aliveTime = 0;	
		}
		
		// Update is called once per frame
		void Update ()
		{
			// 计时
			aliveTime += Time.deltaTime;
			// 如果倒到时
			if( lifeTime <= aliveTime )
			{
				// 调动销毁
				additionObj.discard();
			}
		}
	}

    // 挂点动作（骨骼追加动作）
    [System.Serializable]
    public class ALSOAdditionLinkBonesObjInfo : _AALSOBasicAdditionLinkBonesObjInfo
    {
        public UnityEngine.GameObject additionObj;

        /// <summary>
        /// Ignores the creature control and returns the serialized prefab.
        /// </summary>
        protected override UnityEngine.GameObject _getResGameObject( _AALBasicCreatureControl _creatureControl )
        {
            return additionObj;
        }

        /// <summary>
        /// No extra work is done when the object is created or discarded.
        /// </summary>
        protected override void _onCreateObj()
        {
        }

        protected override void _onDiscardObj()
        {
        }
    }
    // 皮肤部分动作（网格异性替换）
    [System.Serializable]
    public class ALSOAdditionMeshObjInfo : _AALSOBasicAdditionMeshObjInfo
    {
        public UnityEngine.GameObject additionObj;

        /// <summary>
        /// Returns the serialized prefab, whatever the creature.
        /// </summary>
        protected override UnityEngine.GameObject _getResGameObject( _AALBasicCreatureControl _creatureControl )
        {
            return additionObj;
        }

        protected override void _onCreateObj()
        {
        }

        protected override void _onDiscardObj()
        {
        }
    }
    // 角色普通物品附加动作
    [System.Serializable]
    public class ALSOAdditionObjInfo : _AALSOBasicAdditionObjInfo
    {
        public UnityEngine.GameObject additionObj;

        /// <summary>
        /// Returns the serialized prefab, whatever the creature.
        /// </summary>
        protected override UnityEngine.GameObject _getResGameObject( _AALBasicCreatureControl _creatureControl )
        {
            return additionObj;
        }

        protected override void _onCreateObj()
        {
        }

        protected override void _onDiscardObj()
        {
        }
    }
    //-------------------------------------------------------------------------------------------------------
    //-------------------------------------------------------------------------------------------------------
    // 基础角色追加行为对象（角色上下文赋值的可视对象）
    [System.Serializable]
    public abstract class _AALSOBasicAdditionLinkBonesObjInfo : _AALSOBasicAdditionObjInfo
    {
    }
    // 基础角色追加行为对象（角色上下文赋值的可视对象）
    [System.Serializable]
    public abstract class _AALSOBasicAdditionMeshObjInfo : _AALSOBasicAdditionObjInfo
    {
        /// <summary>
        /// Seeds the mesh object's active flag when the wrapper is constructed.
        /// </summary>
        public bool initActive;

        public _AALSOBasicAdditionMeshObjInfo()
        {
            initActive = true;
        }
    }
}
