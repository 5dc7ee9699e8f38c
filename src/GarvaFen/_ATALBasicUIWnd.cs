using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


namespace GarvaFen {
	/// <summary>
	/// Base for a window whose mono object is loaded asynchronously from an asset.
	/// </summary>
	public abstract class _ATALBasicUIWnd<T> : _AALBasicLoadObj, _IALBasicUIWndInterface where T : _AALBasicUIWndMono


	{
		long						_m_lSerialize		= 0;
		
		protected T					_m_monoWnd			= null;
		

		static long					_g_lSerialize		= 1;

		
		/// <summary>
		/// Each instance takes the next number from a static counter that starts at 1.
		/// </summary>
		protected					_ATALBasicUIWnd ( EALUIWndLayer _layer )
		{		_m_lSerialize						= _g_lSerialize ++;
				
				_m_eWndLayer					= _layer;
		}
		abstract protected void		_onShowWnd ();
		abstract protected void		_onHideWnd ();
		abstract protected void		_onReset ();
		abstract protected void		_onDiscard ();
		abstract protected void		_onWndInitDone ();

		abstract protected string	_monoAssetPath
		{
			get;
		}
		abstract protected string	_monoObjName
		{
			get;
		}


		abstract protected ALResourceCore	_resourceCore
		{
			get;
		}
		/// <summary>
		/// The texture shown until a late texture is loaded, and where late textures come from, as
		/// on the sub windows: none by default.
		/// </summary>
		protected virtual Texture _defaultReplaceTexture { get { return null; } }
		protected virtual _AALUITextureCacheMgr _textureCacheMgr { get { return null; } }
		public long					serialize
		{
			get {
				return _m_lSerialize;
			}
		}
		public bool					isShow
		{
			get {
				if ( null == getGameObj() )
					return false;

				return getGameObj ().activeSelf;
			}
		}	
		public EALUIWndLayer		wndLayer 
		{
			get {
				return _m_eWndLayer;
			}
		}		
		EALUIWndLayer				_m_eWndLayer		= EALUIWndLayer.NORMAL;
		
		public T 					wnd {
			get {
				return _m_monoWnd;
			}
		}
		
		public GameObject			go
		{
			get {
				if ( null == _m_monoWnd )
					return null;

				return _m_monoWnd.gameObject;
			}
		}		
	/// <summary>
	/// Without a resource core, loading finishes at once with no window, so show and hide do
	/// nothing.
	/// </summary>
	protected override		void	_loadOp () 
		{	if ( _resourceCore == null ) {
					_setLoadDone();
					return;
			}
		
			_resourceCore.loadAsset ( _monoAssetPath, _loadUIDelegate, null );
		}		
		/// <summary>
		/// Every path calls _setLoadDone, failures included. After a failure the window stays null.
		/// </summary>
		protected void				_loadUIDelegate ( bool _isSuc, ALAssetBundleObj _assetObj )
		{		
				if ( !_isSuc ) {
		
					Debug.LogError ( "Load GUI Assset: " + _monoAssetPath + " res file load fail!" );
		
					_setLoadDone ();
					return;
				}
				
				_m_monoWnd				= _AALMonoMain.instance.loadUI ( _assetObj, _monoObjName, wndLayer ) as T;
				if ( null == _m_monoWnd ) {
		
					Debug.LogError ( "UI Wnd Asset: " + _monoAssetPath + " object: " + _monoObjName + " don't have Mono: " + typeof (T) + "!"  );
					
					_setLoadDone ();
				
					return;
				}
				
				// The window starts inactive so the first showWnd passes its active check and
				// registers the raycasters.
				if ( null != _m_monoWnd.gameObject )
					_m_monoWnd.gameObject.SetActive ( false );
				
				_onWndInitDone ();
		
				_setLoadDone ();
		}
		public GameObject			getGameObj ()
		{
				if ( null == _m_monoWnd )
					return null;

				return _m_monoWnd.gameObject;
		}
		virtual public void			showWnd ()
		{
				if ( null == getGameObj () )
					return;
					
				// This guard keeps raycasters from being registered twice.
				if ( getGameObj ().activeSelf )
					return;
					
				getGameObj ().SetActive ( true );
				
				if ( null != wnd.uiGraphicRaycasterList ) {
					
					for ( int i = 0; i < wnd.uiGraphicRaycasterList.Count; i ++ ) {
						
						if ( null == wnd.uiGraphicRaycasterList[i] )
							continue;
						
						_AALMonoMain.instance.regGraphic ( wnd.uiGraphicRaycasterList[i] );
					}								
				}
				
				_onShowWnd ();
		}
		virtual public void			hideWnd ()
		{
				if ( null == getGameObj () )
					return;
					
				if ( !getGameObj ().activeSelf )
					return;			
				
				getGameObj ().SetActive ( false );
				
				if ( null != wnd.uiGraphicRaycasterList ) {
					
					for ( int i = 0; i < wnd.uiGraphicRaycasterList.Count; i ++ ) {
						
						if ( null == wnd.uiGraphicRaycasterList[i] )
							continue;
						
						_AALMonoMain.instance.unregGraphic ( wnd.uiGraphicRaycasterList[i] );
					}								
				}
				
				_onHideWnd ();
		}
		
		/// <summary>
		/// Shows the window and calls _delegate once its show animation has played: after
		/// showAniTime, or the clip's length when that is not set; at once without a clip.
		/// </summary>
		virtual public void			showWnd ( System.Action _delegate )
		{
				showWnd ();
				ALCommon.playWndAni ( _m_monoWnd, true, _delegate );
		}
		/// <summary>
		/// Hides the window, then calls _delegate.
		/// </summary>
		virtual public void			hideWnd ( System.Action _delegate )
		{
				hideWnd ();
				if ( null != _delegate )
					_delegate ();
		}
		virtual public void			resetWnd ()
		{
			hideWnd ();
			_onReset ();
		}				
	/// <summary>
	/// The window is hidden first so its raycasters are unregistered before the object is released.
	/// </summary>
	protected override		void	_discard ()
		{
			hideWnd ();
			_onDiscard ();

			if ( null != _m_monoWnd )
				ALCommon.releaseGameObj ( _m_monoWnd );
			
			_m_monoWnd			= null;
		}

	}
}
