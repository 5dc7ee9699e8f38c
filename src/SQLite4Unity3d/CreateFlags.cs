/*
 * Bit flags for table creation; AllImplicit (3) is ImplicitPK (1) combined with ImplicitIndex (2).
 */
using System;

namespace SQLite4Unity3d
{
	[Flags]
	public enum CreateFlags
	{
		None = 0,
		ImplicitPK = 1,
		ImplicitIndex = 2,
		AllImplicit = 3,
		AutoIncPK = 4
	}
}
