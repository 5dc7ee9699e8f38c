/*
 * Holds one entry in the arena list: reward grids for the maximum, the next win and rewards owned,
 * fight and detail buttons, name and description, challenge and currency images, and a countdown.
 * It also has free and paid state lists, an animation, and the win count shown as a slider, a
 * ratio and number text.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine.UI;
using UnityEngine;

public class WCGGGUIMonoEquitableArenaItem : _TALUGUIMonoGridItem
{
   public WCGGGUIMonoCommonItemGrid maxRewardGridMono;            //最大奖励gridmono显示
   public WCGGGUIMonoCommonItemGrid nextWinRewardGridMono;        //下次胜利奖励
   public WCGGGUIMonoCommonItemGrid alreadyHaveRewardGridMono;    //已经拥有奖励
   public Text              chanllegeText;                        //挑战文字
   public GameObject        fightBtn;                             //战斗的按钮
   public GameObject        detailBtn;                            //查看详情的按钮
   public Text              equitableArenaName;                   //比武场名字
   public Text              equitableArenaDesc;                   //比武场描述
   public RawImage          chanllegeImage;                       //挑战图片图片
   public Image             currencyImage;                        //货币icon
   public Text              CountDownText;                        //倒计时
   public List<GameObject>  freeChanllengeListShowList;           //免费挑战显示list
   public List<GameObject>  notFreeChanllengeListShowList;        //非免费挑战显示list
   public Animation         anim;                                 //动画
   /// <summary>
   /// Here the win count is a Slider, whereas the detail window draws it with two rect transforms
   /// and a cell width.
   /// </summary>
   public Slider            winNumSlider;                         //胜利局数滑动条
   public Text              winNumScaleText;                      //胜利局数比值
   public List<GameObject>  onCountDownShowList;                  //倒计时显示list
   public Text              winNumText;                           //胜利局数

};
