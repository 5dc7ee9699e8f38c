/*
 * Stores sprite frame lists per actor state and facing direction, plus single transition frames
 * between adjacent directions, in a ScriptableObject. Lookups scan the lists linearly and return
 * the first match or null. Static helpers build an actor's asset folder and object name from
 * numeric ids.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;


/// <summary>
/// 动画数据的序列化对象
/// </summary>
[Serializable]
public partial class WCGAnim
{
	public EWCGActorState  animType;
	public EWCGAnimDirection animDirection;
	public float frameTime;

    public List<Sprite> spriteList;
    public List<Sprite> maskSpriteList;
}

/// <summary>
/// 动画过渡数据的序列化对象
/// </summary>
[Serializable]
public partial class WCGAnimFade
{
	public EWCGActorState animType;
	public EWCGAnimDirection fromDirection;
	public EWCGAnimDirection toDirection;
    public Sprite frameSprite;
    public Sprite maskSprite;

	/// <summary>
	/// Steps one direction forward and wraps past 8. For example, 3 gives 4, and 8 gives 9, which
	/// wraps back to 1.
	/// </summary>
	public static EWCGAnimDirection GetDestDir(EWCGAnimDirection _srcDir)
	{
		EWCGAnimDirection ret =  EWCGAnimDirection.NONE;
		int retIndex = (int)(_srcDir);
		retIndex +=1;
		if (retIndex > 8)
		{
			retIndex -= 8;
		}
		ret = (EWCGAnimDirection)(retIndex);
		return ret;
	}
}

public partial class WCGSOModel : ScriptableObject
{
    public bool mask_is_friend;
    public List<WCGAnim> animList = new List<WCGAnim>();
    public List<WCGAnimFade> fadeList = new List<WCGAnimFade>();
}

partial class WCGSOModel
{
	public WCGAnim GetAnim(EWCGActorState _type, EWCGAnimDirection _direction)
	{
		int len = animList.Count;
		WCGAnim anim = null;
		for (int i = 0 ; i < len ; ++ i)
		{
			anim = animList[i];
			if (anim.animType == _type && anim.animDirection == _direction)
			{
				return anim;
			}
		}
		return null;
	}

	/// <summary>
	/// Only adjacent steps are stored. When the source is lower, the target is reset to source+1,
	/// so going from 3 to 6 finds the 3→4 frame. When the source is higher, the arguments are
	/// swapped and the method recurses, so going from 5 to 2 looks up 2→3. Equal directions return
	/// null.
	/// </summary>
	public WCGAnimFade GetAnimFate(EWCGActorState _type, EWCGAnimDirection _srcDir , EWCGAnimDirection _tarDir)
	{
		if (_srcDir == _tarDir)
		{
			return null;
		}

		if (_srcDir < _tarDir)
		{
			_tarDir = (EWCGAnimDirection)((int)_srcDir + 1);
			int len = fadeList.Count;
			WCGAnimFade fade = null;
			for (int i  = 0 ; i <  len ; ++ i)
			{
				fade = fadeList[i];
				if (fade.animType == _type && fade.fromDirection == _srcDir && fade.toDirection == _tarDir)
				{
					return fade;
				}
			}
			return null;
		}
		return GetAnimFate(_type , _tarDir , _srcDir);
	}

    //获取当前资源的目录
    public static string GetAssetPath(int _mainId)
    {
        // For example, 12 gives "actor/actor_12".
        return "actor/actor_" + _mainId;
    }

    //获取SO对象的名称
    public static string GetObjName(int _mainId , int _subId)
	{
        // For example, ids 12 and 3 give "actor_12_3".
        return "actor_" + _mainId + "_" + _subId;
	}
}
