/*
 * Holds the arena detail window: continue, reward and close buttons, win counts and their ratio,
 * the arena name, description and image, and a countdown. It also has reward grids for the next
 * win and for rewards already owned, a failure grid, and state lists for the completed, incomplete
 * and countdown cases.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine.UI;
using UnityEngine;

public class WCGGGUIMonoEquitableArenaDetail : _AALBasicUIWndMono
{
   public GameObject       contineFightBtn;             //继续挑战按钮
   public GameObject       getRewardBtn;                //领取奖励按钮
   public GameObject       closeBtn;                    //关闭按钮
   public Text             winNumScaleText;             //成功次数比例
   public Text             winNumText;                  //胜利次数
   public Text             equitableArenaName;          //比武场名字
   public Text             equitableArenaDesc;          //比武场描述
   public RawImage         chanllegeImage;              //挑战图片图片
   public Text             CountDownText;               //倒计时
   public WCGGGUIMonoCommonItemGrid nextWinRewardGridMono;  //下次胜利奖励
   public WCGGGUIMonoCommonItemGrid alreadyHaveRewardGridMono;//已经拥有奖励
   public List<GameObject> chanllengeCompeleteShowList;     //完成挑战显示list
   public List<GameObject> chanllengeNotCompeleteShowList;  //没有完成挑战显示list
   public List<GameObject> onCountDownShowList;             //倒计时显示list
   public WCGGGUIMonoEquitableArenaFailGrid equitableArenaFailGridMono;//挑战失败信息gridmono
   /// <summary>
   /// Width of one cell of the win-count bar, kept beside the bar's two rect transforms; this class
   /// only stores them.
   /// </summary>
   public float             singleLatticeLenght;            //单个格子宽度
   public RectTransform     WinNumSliderRect;               //胜利次数滑动条rect变换
   public RectTransform     WinNumSliderRealRect;           //胜利次数滑动条真实rect变换

};
