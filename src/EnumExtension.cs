/*
 * Equality comparers for three enums, so dictionaries and hash sets keyed by them can take an
 * explicit comparer. Equality is plain == and the hash is the member's int value, so equal members
 * always share a hash.
 */
using System.Collections.Generic;

public class EWCGLiveCompetitionTypeComparer : IEqualityComparer<EWCGLiveCompetitionType> {
	public bool Equals(EWCGLiveCompetitionType x, EWCGLiveCompetitionType y) {
		return x == y;
	}

	public int GetHashCode(EWCGLiveCompetitionType obj) {
		return (int)obj;
	}
}

public class EWCGMatchingTypeComparer : IEqualityComparer<EWCGMatchingType> {
	public bool Equals(EWCGMatchingType x, EWCGMatchingType y) {
		return x == y;
	}

	public int GetHashCode(EWCGMatchingType obj) {
		return (int)obj;
	}
}

public class EWCGTeamSkillClassComparer : IEqualityComparer<EWCGTeamSkillClass> {
	public bool Equals(EWCGTeamSkillClass x, EWCGTeamSkillClass y) {
		return x == y;
	}

	public int GetHashCode(EWCGTeamSkillClass obj) {
		return (int)obj;
	}
}
