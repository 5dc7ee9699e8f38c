/*
 * Base for game stages: each subclass reports its stage type and two flags, and
 * curWCGGameStageType returns the current stage's type, or NONE for a stage of any other kind.
 */
using GarvaFen;

public abstract class _ATWCGBasicGameStage : _AALBasicGameStage {
	public abstract EWCGUIStageType stageType
	{
		get;
	}

	public abstract bool needCheckTutorial
	{
		get;
	}
	public abstract bool canShowGetItemNotice
	{
		get;
	}

	protected _ATWCGBasicGameStage() {

	}

	public static EWCGUIStageType curWCGGameStageType {
		get {
			if (!(ALGameStageCore.instance.curGameStage is _ATWCGBasicGameStage)) {
				return EWCGUIStageType.NONE;
			}

			return (ALGameStageCore.instance.curGameStage as _ATWCGBasicGameStage).stageType;
		}
	}
}
