/*
 * Base contract for one matching type's button handler. Subclasses report their type, open state,
 * countdowns, lock and forbid status and react to clicks, while getLockFunc maps the type to the
 * function lock that gates it.
 */
using UnityEngine;

public abstract class _AWCGBasicMatchBtnObj
{
	public abstract EWCGMatchingType matchType { get; }
	public abstract int getCloseDuration();
	public abstract int getOpenDuration();
	public abstract void OnBtnClicked(bool _directEnterMatch);

	public abstract EWCGUnlockType getLockState();

	public abstract bool isForbidden();

	public abstract bool isOpen();

	/// <summary>
	/// Only the three ranked types and the equitable 1v1 have a lock function; every other type
	/// maps to NONE.
	/// </summary>
	public EWCGLockFuncType getLockFunc()
	{
		if (matchType == EWCGMatchingType.LABER_1VS1)
		{
			return EWCGLockFuncType.QUALIFYING_1V1;
		}
		else if (matchType == EWCGMatchingType.LABER_2VS2)
		{
			return EWCGLockFuncType.QUALIFYING_2V2;
		}
		else if (matchType == EWCGMatchingType.LABER_3VS3)
		{
			return EWCGLockFuncType.QUALIFYING_3V3;
		}
		else if (matchType == EWCGMatchingType.EQUITABALE_1VS1)
		{
			return EWCGLockFuncType.EQUITABLE_ARENA;
		}

		return EWCGLockFuncType.NONE;
	}
}
