/*
 * Connects casual match buttons to the dealer and keeps their timers current. Init registers the
 * ref lookup and the click, activate and inactivate handlers once. Activated buttons are tracked
 * in a list and refreshed immediately. After that, deal refreshes them, and the mono task manager
 * calls deal again every half second. Clicks pass the player-state, forbidden and lock checks
 * before reaching the dealer.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

public class WCGCasualMatchBtnDealerMgr:_IALBaseMonoTask
{
    public WCGCasualMatchBtnDealerMgr()
    {
        _m_arrDealer = new WCGCasualMatchBtnDealer();
        _m_lMatchBtnList = new List<WCGGCasualMatchBtnInfo>();
        // Registering here starts the deal cycle as soon as the manager exists, even before Init.
        ALMonoTaskMgr.instance.addMonoTask(this);
    }
    private bool _m_bInited;

    public void Init(){
        // Repeated Init calls return here, so the handlers are registered only once.
        if(_m_bInited){
            return;
        }

        WCGSingleton<WCGCasualMatchBtnMgr>.instance.SetGetCasualRefFunc(WCGSingleton<WCGRefCoreMgr>.instance.casualRefMap.getRef);
        WCGSingleton<WCGCasualMatchBtnMgr>.instance.SetBtnClickedEvent(DealBtnClicked);
        WCGSingleton<WCGCasualMatchBtnMgr>.instance.SetBtnActivatedEvent(DealBtnActivated);
        WCGSingleton<WCGCasualMatchBtnMgr>.instance.SetBtnInactivatedEvent(DealBtnInactivated);

        _m_bInited = true;
    }

    public void DealBtnClicked(WCGCasualRef _casualRef, bool _directEnterMatch){
        // A player not in the IDLE state gets a tip naming the current state, looked up by "#*"
        // plus the state's name, and the click stops there.
        if(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.playerStateMachine.curState.state != EWCGUserClientState.IDLE){
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*in_the_state",WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*" + WCGSingleton<WCGPlayerMgr>.instance.playerInfo.playerStateMachine.curState.state)));
            return;
        }

        if(_m_lMatchBtnList == null){
            Debug.LogError("Get Casual Matching Dealer Fail!!!");
            return;
        }
        
        // Forbidden is checked before locked, and only a click passing both reaches the dealer.
        if(_m_arrDealer.isForbidden(_casualRef)){
            _showForbiddenTips();
            return;
        }

        if(_m_arrDealer.getLockState(_casualRef) == EWCGUnlockType.LOCK)
        {
            _showFuncLockedTips(_casualRef);
            return;
        }

        _m_arrDealer.OnBtnClicked(_casualRef, _directEnterMatch);
    }
    
    public void DealBtnActivated(WCGGGUIMonoCasualMatchBtn _btn)
    {
        if(null == _btn){
            return;
        }

        // A button already tracked is ignored, so a repeated activation adds no second entry or
        // unlock window.
        WCGGCasualMatchBtnInfo info = _getBtnInfo(_btn);
        if(info != null){
            //重复获得Btn不发出警告
            return;
        }
        
        info = new WCGGCasualMatchBtnInfo(_btn);
        _m_lMatchBtnList.Add(info);

        _update(_btn);
    }

    public void DealBtnInactivated(WCGGGUIMonoCasualMatchBtn _btn)
    {
        if(null == _btn){
            return;
        }

        WCGGCasualMatchBtnInfo info = null;
        for (int i = 0; i < _m_lMatchBtnList.Count; i++)
        {
            info = _m_lMatchBtnList[i];
            if(info == null){
                continue;
            }
            // Matches by button reference, discards the entry's unlock window and removes only the
            // first match. The break stops the loop once RemoveAt has shifted the list.
            if(info._m_wnd == _btn){
                info.discard();
                _m_lMatchBtnList.RemoveAt(i);
                break;
            }
        }
    }


    //=== 私有函数 ==========================================================================================================
    protected WCGGCasualMatchBtnInfo _getBtnInfo(WCGGGUIMonoCasualMatchBtn _btn)
    {
        for(int i = 0; i < _m_lMatchBtnList.Count; i++){
            if(_m_lMatchBtnList[i]._m_wnd == _btn){
                return _m_lMatchBtnList[i];
            }
        }
        return null;
    }
    //---------------------------------

    public void deal()
    {
        UpdateBtns();
        ALMonoTaskMgr.instance.addMonoTask(this,0.5f);//每半秒更新一次
    }

    private void UpdateBtns()
    {
        for(int i = 0; i< _m_lMatchBtnList.Count; i++){
            _update(_m_lMatchBtnList[i]._m_wnd);
        }
    }
    protected void _update(WCGGGUIMonoCasualMatchBtn _btn)
    {
        if(null == _btn){
            return;
        }

        if(_m_arrDealer == null){
            Debug.LogError("Get Casual Matching Dealer Fail!!!");
            return;
        }

        // An open button shows only its opening timer and a closed one only its closing timer.
        // Each gets a duration from the dealer and a text formatter.
        if(_m_arrDealer.isOpen(_btn.casualRef)){
            ALUGUICommon.setGameObjDisable(_btn.closingTimer);
            ALUGUICommon.setGameObjEnable(_btn.openingTimer);
            _btn.setOpenDuration(_m_arrDealer.getOpenDuration(_btn.casualRef),this._getOpenDurationTxt);
        }else{
            ALUGUICommon.setGameObjDisable(_btn.openingTimer);
            ALUGUICommon.setGameObjEnable(_btn.closingTimer);
            _btn.setCloseDuration(_m_arrDealer.getOpenDuration(_btn.casualRef),this._getCloseDurationTxt);
        }
    }

    protected string _getOpenDurationTxt(WCGCasualRef _casualRef, int _duration)
    {
        // Converts the seconds with SecondsToTime_hms and places the result into the translated
        // text.
        return WCGSingleton<WCGTextTranslate>.instance.getLanguage("casual open duration {0}", WCGTimeUtil.SecondsToTime_hms(_duration));
    }

    protected string _getCloseDurationTxt(WCGCasualRef _casualRef, int _duration)
    {
        return WCGSingleton<WCGTextTranslate>.instance.getLanguage("casual close duration {0}", WCGTimeUtil.SecondsToTime_hms(_duration));
    }

    protected virtual void _showForbiddenTips()
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIAddQueueForbidMatchNode());
    }

    protected virtual void _showFuncLockedTips (WCGCasualRef _casualRef)
    {
        WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*unlock_soon_casual"));
    }
    
    //=== 私有类  ==========================================================================================================
    public class WCGGCasualMatchBtnInfo{
        /// <summary>
        /// Holds one button and, if the button has an unlock behaviour item, the unlock window
        /// shown for it. discard releases that window and clears both references.
        /// </summary>
        public WCGGGUIMonoCasualMatchBtn _m_wnd;
        private WCGGGUIWndBaseUnlockFunctionPrefabWnd _m_ufUnlockFunction;
        
        public WCGGCasualMatchBtnInfo(WCGGGUIMonoCasualMatchBtn _btn)
        {
            _m_wnd = _btn;
            if(null != _btn.unlockBehaviourItem){
                _m_ufUnlockFunction = new WCGGGUIWndBaseUnlockFunctionPrefabWnd(_btn.unlockBehaviourItem);
                _m_ufUnlockFunction.showWnd();
            }
        }
        
        public WCGGGUIMonoCasualMatchBtn wnd
        {
            get { return _m_wnd; }
        }

        public void discard(){
            _m_wnd = null;
            if(_m_ufUnlockFunction != null){
                _m_ufUnlockFunction.discard();
            }
            _m_ufUnlockFunction = null;
        }
    }
    //=== 变量  ==========================================================================================================
    private _AWCGBasicCasualMatchBtnObj _m_arrDealer;

    private List<WCGGCasualMatchBtnInfo> _m_lMatchBtnList;//只保存Btn，不保存action
}
