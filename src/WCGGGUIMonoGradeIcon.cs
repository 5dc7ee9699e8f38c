/*
 * Field holder for a grade display: an icon texture, star and star-background transforms, a grade
 * description text and a separate legend score block.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoGradeIcon : _AALBasicUIWndMono
{
    public RawImage texIcon;
    public RectTransform rectStarParen;
    public List<RectTransform> starList;
    public List<RectTransform> starBgList;
    public Text txtGradesDesc;
    public Text txtLegendScore;
    public RectTransform rectLegeondScore;
}
