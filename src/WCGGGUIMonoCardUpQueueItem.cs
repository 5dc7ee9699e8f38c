/*
 * One upgrade queue slot. Three GameObject lists group what is shown while a card is upgrading,
 * while it is not, and while the slot awaits purchase, next to the slider, timer, speed-up, price
 * and level fields.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using GarvaFen;

/// <summary>
/// 升级队列项
/// </summary>
public class WCGGGUIMonoCardUpQueueItem : _TALUGUIMonoGridItem
{
    public List<GameObject> onCardUpShouList;
    public List<GameObject> notCradUpShowList;
    public List<GameObject> pendingPurchaseShowList;

    public Slider onCardUpSlider;
    public Image onCardItemImage;
    public GameObject speedUpBtn;
    public Text onCardUpTimeText;
    public GameObject detailBtn;

    public Image resImage;
    public Text priceText;
    public Text levelText;
    public Text nextLevelText;
    public GameObject purchaseQueueBtn;
}
