/*
 * Parses a tutorial condition expression into a tree. Leaves are single conditions, '|' joins
 * siblings with OR, '#' joins them with AND, and parentheses open a nested group.
 * readConditionGroupList walks the string with IndexOfAny: each run of plain text becomes a leaf
 * through WCGTutorialConditionObj.readCondition, and each bracketed span becomes a recursive call
 * one level deeper. _readStringToEnd supplies the text between a '(' and its matching ')'. Bracket
 * and operator mistakes are logged with the caller's _err text instead of stopping the parse.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

[System.Serializable]
public class WCGTutorialConditionGroupObj
{
	public static char _g_bracket_b = '(';
	public static char _g_bracket_e = ')';
	public static char _g_or = '|';
    public static char _g_and = '#';
	/// <summary>
	/// The arrays copy the char values when the type initialises. Reassigning one of the
	/// single-char fields later would not change what IndexOfAny searches for.
	/// </summary>
	public static char[] _g_arrTotalSplitArr = { _g_bracket_b, _g_bracket_e, _g_or, _g_and };
	public static char[] _g_arrContainArr = { _g_bracket_b, _g_bracket_e};

	public WCGTutorialConditionObj conditionObj;
	public List<WCGTutorialConditionGroupObj> childConditionList;
	/// <summary>
	/// Holds the last '|' or '#' seen at this level. Mixing both logs an error, and the later
	/// symbol wins.
	/// </summary>
	public EWCGJudgeChar judgeType;

	protected WCGTutorialConditionGroupObj()
	{
		this.conditionObj = new WCGTutorialConditionObj();
        this.childConditionList = new List< WCGTutorialConditionGroupObj >();
	}

	public bool hasCondition()
	{
		// Returns true for a leaf whose type is not NONE, or for any node with children. A leaf
		// whose readCondition returned null counts as empty.
		return (this.conditionObj != null && this.conditionObj.conditionType != EWCGTutorialConditionType.NONE) || (this.childConditionList != null && this.childConditionList.Count > 0);
	}

	public static WCGTutorialConditionGroupObj readConditionGroupList(string _str, string _err)
	{
		return readConditionGroupList(_str, 0, 1, _err);
	}

	public static WCGTutorialConditionGroupObj readConditionGroupList(string _str, int _startIdx, int _depth, string _err)
	{
		// Nesting deeper than five levels is only logged; parsing still goes on.
		if (_depth > 5) {
			UnityEngine.Debug.LogError(_err);
			UnityEngine.Debug.LogError(" Notice!!! Single Condition depth more than 5!!! conditionStr: " + _str + " depth: " + _depth);
		}
		if (string.IsNullOrEmpty(_str)) {
			return null;
		}

		WCGTutorialConditionGroupObj resultObj = new WCGTutorialConditionGroupObj();
		int existed_start = _startIdx;
		int new_start;

		do {
			new_start = _str.IndexOfAny(_g_arrTotalSplitArr, existed_start);

			// A separator right at the cursor means no leaf text comes before it. Examples are the
			// '(' at the start of "(A:1#B:2)|C:3" and the '|' straight after its closing bracket.
			if (new_start == existed_start) {
				char endChar = _str[new_start];
				if (endChar == _g_bracket_b ) {
					//遇到左侧括号. 开始读取右侧括号
					StringBuilder tempBuilder = new StringBuilder();
					new_start = _readStringToEnd(_str, new_start, tempBuilder, _err);
					// The bracket body is parsed as its own group at depth+1 and becomes one child
					// of this node. new_start now points at the matching ')', or is -1 when there
					// is none.
					WCGTutorialConditionGroupObj tempObj = readConditionGroupList(tempBuilder.ToString(), 0, _depth+1, _err);
					if (tempObj != null) {
						resultObj.childConditionList.Add(tempObj);
					}
					if (new_start == -1) {
						break;
					}
				} else if (endChar == _g_bracket_e) {
					UnityEngine.Debug.LogError(_err);
					UnityEngine.Debug.LogError("Read Single Condition Err: " + _str + " there is a ex ')' !");
				} else if (endChar == _g_or) {
					if (resultObj.judgeType == EWCGJudgeChar.AND) {
						UnityEngine.Debug.LogError(_err);
						UnityEngine.Debug.LogError("同一个括号内使用不同的关系符号, 只能使用一个关系符号  '|' 或者 '~'");
					}
					resultObj.judgeType = EWCGJudgeChar.OR;
				} else if (endChar == _g_and) {
                    if (resultObj.judgeType == EWCGJudgeChar.OR) {
                        UnityEngine.Debug.LogError(_err);
                        UnityEngine.Debug.LogError("同一个括号内使用不同的关系符号, 只能使用一个关系符号  '|' 或者 '~'");
                    }
                    resultObj.judgeType = EWCGJudgeChar.AND;
                }

				existed_start = new_start + 1;
			} else if (new_start != -1) {
				// Leaf text runs up to the next separator. If that separator is a bracket, the
				// bracketed part belongs to the leaf, so the inner loop keeps appending until it
				// reaches '|', '#' or the end.
				StringBuilder singleBuilder = new StringBuilder( _str.Substring(existed_start, new_start - existed_start) );

				char containChar = _str[new_start];

				while (new_start != -1 && containChar != _g_or && containChar != _g_and)
				{
					if (containChar == _g_bracket_b)
					{
						singleBuilder.Append( _g_bracket_b );
						// Brackets inside leaf text are kept as written: the body from
						// _readStringToEnd is wrapped back in '(' and ')'.
						new_start = _readStringToEnd(_str, new_start, singleBuilder, _err);
						singleBuilder.Append( _g_bracket_e );
						if (new_start == -1)
						{
							break;
						}
						existed_start = new_start + 1;

						new_start = _str.IndexOfAny(_g_arrTotalSplitArr, existed_start);
						if (new_start == -1)
						{
							singleBuilder.Append( _str.Substring(existed_start) );
						}
						else
						{
							singleBuilder.Append( _str.Substring( existed_start, new_start - existed_start ) );
						}
					}
					else if (containChar == _g_bracket_e)
					{
						// A stray ')' inside leaf text is logged and dropped, and reading resumes
						// after it.
						UnityEngine.Debug.LogError(_err + "Read Single Condition Err: " + _str + " there is a ex ')' !");

						existed_start = new_start + 1;

						new_start = _str.IndexOfAny(_g_arrTotalSplitArr, existed_start);
						if (new_start == -1)
						{
							singleBuilder.Append( _str.Substring(existed_start) );
						}
						else
						{
							singleBuilder.Append( _str.Substring(existed_start, new_start - existed_start) );
						}
					}

					if (new_start != -1)
					{
						containChar = _str[new_start];
					}
				}

				if (new_start != -1)
				{
					if (containChar == _g_or) {
						if (resultObj.judgeType == EWCGJudgeChar.AND) {
							UnityEngine.Debug.LogError(_err);
							UnityEngine.Debug.LogError("同一个括号内使用不同的关系符号, 只能使用一个关系符号  '|' 或者 '~'");
						}
						resultObj.judgeType = EWCGJudgeChar.OR;
					} else if (containChar == _g_and) {
                        if (resultObj.judgeType == EWCGJudgeChar.OR) {
                            UnityEngine.Debug.LogError(_err);
                            UnityEngine.Debug.LogError("同一个括号内使用不同的关系符号, 只能使用一个关系符号  '|' 或者 '~'");
                        }
                        resultObj.judgeType = EWCGJudgeChar.AND;
                    }
				}

				WCGTutorialConditionGroupObj groupObj = new WCGTutorialConditionGroupObj();
				groupObj.conditionObj = WCGTutorialConditionObj.readCondition(singleBuilder.ToString());
				// The leaf is added even when readCondition returned null, which leaves a child
				// with no condition.
				resultObj.childConditionList.Add(groupObj);

				// Example, "A:1|B:2": the first pass stores leaf "A:1", sets OR and moves to index
				// 4. The next pass finds no separator, and the else branch stores "B:2".
				existed_start = new_start + 1;
			} else {
				StringBuilder singleBuilder = new StringBuilder( _str.Substring(existed_start) );
				WCGTutorialConditionGroupObj groupObj = new WCGTutorialConditionGroupObj();
				groupObj.conditionObj = WCGTutorialConditionObj.readCondition(singleBuilder.ToString());
				resultObj.childConditionList.Add(groupObj);
			}

		} while(new_start != -1 && existed_start < _str.Length);

		return resultObj;
	}

	/// <summary>
	/// Starts at the index of a '(' and collects the text up to its matching ')' into _recBuilder.
	/// The outer brackets are left out but inner ones are kept, and the index of that ')' is
	/// returned. For "(a(b)c)" depth goes 1, 2, 1, 0, the builder gets "a(b)c", and the result is
	/// 6. With no match, the rest of the string is appended and -1 is returned.
	/// </summary>
	protected static int _readStringToEnd(string _str, int _startIndex, StringBuilder _recBuilder, string _err)
	{
		//deepth
		int dp = 1;
		int new_idx = _startIndex;
		char containChar = '\0';
		do
		{
			_startIndex = new_idx + 1;
			new_idx = _str.IndexOfAny( _g_arrContainArr, _startIndex);

			if (new_idx == -1)
			{
				UnityEngine.Debug.LogError(_err);
				UnityEngine.Debug.LogError("Read Single Condition Err: " + _str + " there is no ')' to be fixed!");
				_recBuilder.Append( _str, _startIndex, _str.Length - _startIndex);
				return new_idx;
			}

			// A bracket found in the previous pass is written only now, so the final closing
			// bracket is never appended.
			if (containChar != '\0') {
				_recBuilder.Append(containChar);
			}
			_recBuilder.Append( _str.Substring(_startIndex, new_idx - _startIndex) );
			containChar = _str[new_idx];

			if (containChar == _g_bracket_e)
			{
				dp--;
			}
			else
			{
				dp++;
			}
		} while( dp > 0);

		return new_idx;
	}
}
