/*
 * Holds the equitable arena fight confirmation window: fight, back and quit buttons, the arena
 * name and description, currency and challenge images, and a countdown. It also has min and max
 * reward grids in two forms, inline and press-to-pop-up. Object lists group elements by state:
 * countdown, free challenge and paid challenge.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine.UI;
using UnityEngine;

public class WCGGGUIMonoEquitableArenaConfirmFight : _AALBasicUIWndMono
{
   public GameObject        FightBtn;                //进行一站
   public GameObject        goBackBtn;               //返回按钮
   public GameObject        quiteBtn;                //退出按钮
   public Text              equitableArenaName;      //比武名字
   public Text              equitableArenaDesc;      //比武描述
   public Image             currencyImage;           //货币icon
   public RawImage          chanllegeImage;          //挑战图片图片
   public Text              chanllegeText;           //挑战文字
   public Text              CountDownText;           //倒计时
   public List<GameObject>  onCountDownShowList;     //倒计时显示list
   public List<GameObject>  freeChanllengeListShowList;  //免费挑战显示list
   public List<GameObject>  notFreeChanllengeListShowList;//非免费挑战显示list

   public WCGGGUIMonoCommonItemGrid minRewardGridMono;              //最小奖励grid显示
   public WCGGGUIMonoCommonItemGrid maxRewardGridMono;              //最大奖励grid显示
   /// <summary>
   /// Each reward has two button forms. The press buttons here pair with btnPressMinRewardGridMono
   /// and btnPressMaxRewardGridMono, while the click buttons below have no pop-up grid.
   /// </summary>
   public GameObject               btnPreseMinReward;              //按压会弹出的最小奖励
   public GameObject               btnPreseMaxReward;              //按压会弹出的最大奖励

   public GameObject               btnClickMinReward;              //单击没有弹出的最小奖励
   public GameObject               btnClickMaxReward;              //单击没有弹出的最大奖励

   public WCGGGUIMonoCommonItemGrid btnPressMinRewardGridMono;      //按压后弹出的最小奖励
   public WCGGGUIMonoCommonItemGrid btnPressMaxRewardGridMono;      //按压后弹出的最大奖励

   public Text                     textMaxRewardConditonText;       //最大条件描述


};
