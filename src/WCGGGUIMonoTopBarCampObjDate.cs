/*
 * A camp entry in the top bar with a head button, a give-up picture, a head image, a player name,
 * chat and score animators with their texts, a unit type and an animation disable time.
 */
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoTopBarCampObjDate : GarvaFen._AALBasicUIWndMono
{
    public GameObject                       headBtn;
    public GameObject                       giveUpPic;
    public Image                            head;
    public Text                             playerName;
    public Animator                         chatAnim;
    public Animator                         scoreAnim;
    public Text                             chatText;
    public EWCGActorUnitType                tipUnitType;
    public Text                             ScoreText;
    public float                            AnimDisableTime;
}
