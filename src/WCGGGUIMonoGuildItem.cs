/*
 * One guild row in a grid: icon, name, id, member count, level, condition and manifesto texts, a
 * national icon, plus the btnApp, btnJoin and goAppDone objects.
 */
using GarvaFen;

public class WCGGGUIMonoGuildItem : _TALUGUIMonoGridItem {
	public UnityEngine.UI.RawImage icon;
	public UnityEngine.UI.Text txtName;
	public UnityEngine.UI.Text txtGuildId;
	public UnityEngine.UI.Text txtMemCount;
	public UnityEngine.UI.Text txtGuildLv;
	public UnityEngine.UI.Text txtCondition;
	public UnityEngine.UI.Text txtManifesto;
	public UnityEngine.UI.Image nationalIcon;

	public UnityEngine.GameObject btnApp;
	public UnityEngine.GameObject btnJoin;
	public UnityEngine.GameObject goAppDone;
   
}
