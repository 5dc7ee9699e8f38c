/*
 * Top bar of the player details view: head texture and button, UID, name, level and experience,
 * current and highest grade, guild name and three weekly sliders, a set of single action buttons,
 * and six GameObject lists whose names pair a viewing player with the player being viewed.
 */
using System.Collections.Generic;
using GarvaFen;

public class WCGGGUIMonoPlayerDetailsTopBar :_AALBasicUIWndMono {

	public UnityEngine.UI.RawImage playerHeadTexture;

	//UID
	public UnityEngine.UI.Text uIdText;

	//玩家信息相关
	public UnityEngine.UI.Text   playerNameText;	//	玩家昵称
	public WCGGGUIMonoCommonSliderInfo playerExpMono;		//	玩家等级经验
	public UnityEngine.UI.Text playerLvText;			//	玩家等级
	/// <summary>
	/// Grade icon for the current grade, held apart from maxGradeMono below.
	/// </summary>
	public WCGGGUIMonoGradeIcon curGradeMono;
	public WCGGGUIMonoGradeIcon maxGradeMono;			//	最高段位

	//公会相关
	public UnityEngine.UI.Text   guildNameText;			//	公会昵称
    public WCGGGUIMonoCommonSliderInfo weeklyExpMono;       // 周贡献
    public WCGGGUIMonoCommonSliderInfo weeklySilverMono;    // 周获得金币数量
    public WCGGGUIMonoCommonSliderInfo weeklyGuildExpMono;  //	公会周贡献数量

	//对应不同界面显示
	public UnityEngine.GameObject changeNameBtn;
	public UnityEngine.GameObject playerHeadBtn;
	public UnityEngine.GameObject quitGuildBtnOfSelfDetails;
	public UnityEngine.GameObject dismissGuildBtnOfSelfDetails;
	public UnityEngine.GameObject addGuildMemberBtn;
	public UnityEngine.GameObject kickGuildMemberBtn;
	public UnityEngine.GameObject setAsGuildMaster;
	public UnityEngine.GameObject quitGuildBtnOfMemberDetails;
	/// <summary>
	/// This line also declares the first viewer list, seeSelfDetails, after the last button field.
	/// </summary>
	public UnityEngine.GameObject dismissGuildBtnOfMemberDetails;	public List<UnityEngine.GameObject> seeSelfDetails;

	/// <summary>
	/// The remaining lists follow the same viewer and viewed naming as seeSelfDetails.
	/// </summary>
	public List<UnityEngine.GameObject> seeFriendDetails;
	
    public List<UnityEngine.GameObject> guildMasterSeeMember;
	
    public List<UnityEngine.GameObject> guildMasterSeeSelf;
	
    public List<UnityEngine.GameObject> guildMemberSeeMember;
	
    public List<UnityEngine.GameObject> guildMemberSeeSelf;
}
