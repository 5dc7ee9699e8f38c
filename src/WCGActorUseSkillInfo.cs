/// <summary>
/// Binds one hero skill to the skill manager and actor that own it and decides whether it can be
/// cast. The constructor reads the skill's target info and reference data. refreshSkillObj must
/// then fetch the castable skill object, because until it does every check fails. useSkill requires
/// the actor to be alive and not silenced, the skill data to be present, the show conditions to be
/// met and the cooldown to be ready. It then hands the cast to WCGBattleInteract for the player's
/// team.
/// </summary>
public class WCGActorUseSkillInfo
{
	private WCGActorSkillMgr _m_smSkillMgr;
	public WCGActorSkillMgr SkillMgr {
		get {
			return _m_smSkillMgr;
		}
	}
	private WCGActorLogic _m_alActor;
	public WCGActorLogic actorLogic
	{
		get
		{
			return _m_alActor;
		}
	}
	private WCGHeroSkill _m_hsHeroSkill;
	public WCGHeroSkill heroSkill {
		get {
			return _m_hsHeroSkill;
		}
	}
	private _AWCGBasicAITar _m_atTarInfoObj;
	private WCGSkillRefObj _m_rSkillObj;
	public WCGSkillRefObj skillRef {
		get {
			return _m_rSkillObj;
		}
	}
	public _AWCGBasicAITar heroSkillTarInfo {
		get {
			return _m_atTarInfoObj;
		}
	}
	public ActorSkillObj skillObj
	{
		get
		{
			return _m_soSkillObj;
		}
	}
	private ActorSkillObj _m_soSkillObj;
	public WCGActorUseSkillInfo (WCGActorSkillMgr _mgr, WCGHeroSkill _heroSkill)
	{
		_m_smSkillMgr = _mgr;
		_m_alActor = _mgr.Actor;
		_m_hsHeroSkill = _heroSkill;
		_m_soSkillObj = null;
		_m_atTarInfoObj = _AWCGBasicAITar.readAITar (_m_hsHeroSkill.tar_info, false, false, false);
		if (_m_hsHeroSkill != null)
		{
			// Reference data is looked up by the hero skill's skill_id.
			_m_rSkillObj = WCGSingleton<WCGRefCoreMgr>.instance.skillMap.getRef (_m_hsHeroSkill.skill_id);
		}
		else
		{
			UnityEngine.Debug.LogError ("取不到英雄技能数据, id:  " + _heroSkill.skill_id);			
		}
	}

    // 能否释放技能
	public bool checkHeroSkill()
	{
		if (_m_alActor == null)
		{
			return false;
		}
		if (_m_alActor.IsDeath() || _m_alActor.BuffMgr.silenceCount > 0) { // 死亡状态或者被沉默 无法释放技能
			return false;
		}
		if (_m_soSkillObj == null || _m_soSkillObj.skillLevel == null) { // 技能数据错误
			return false;
		}
		if (! WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable (_m_hsHeroSkill.condition_show_list, _m_alActor, (WCGEffectVariableInfo)null, 0L)) { // 是否满足显示条件
			return false;
		}
		return true;
	}
    
	public bool canUseHeroSkill ()
	{
		if (! checkHeroSkill ()) {
			return false;
		}
		// Cooldown is checked by the cd_group of the current skill level, not by skill id.
		if (! _m_alActor.SkillMgr.checkCD (_m_soSkillObj.skillLevel.cd_group)) { // 技能CD
			return false;
		}
		return true;
	}

	public void refreshSkillObj ()
	{
		_m_soSkillObj = _m_smSkillMgr.GetCastSkillInfo (_m_hsHeroSkill.skill_id);
	}

	public bool useSkill (UnityEngine.Vector3 _worldPos)
	{
		if (_m_alActor == null || _m_hsHeroSkill == null || _m_soSkillObj == null)
		{
			return false;
		}
		if (! canUseHeroSkill ()) {
			return false;
		}
		// Only x and z are sent, rounded by Convert.ToInt32, which rounds halves to even: 2.5
		// becomes 2 and 3.5 becomes 4.
		WCGSingleton<WCGBattleInteract> .instance.UseHeroSkill (_AWCGGStageBattle.instance.BattleMgr.SelfTeam, this, System.Convert.ToInt32 (_worldPos.x), System.Convert.ToInt32 (_worldPos.z));
		return true;
	}
}
