/*
 * One donation request row with self and other roots, a content view for each, an animation, and
 * the length of its hide animation.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoGuildDonateReqItem : _TALUGUIMonoGridItem
{
    public GameObject goSelfChat;                                   // 自己聊天
    public GameObject goOtherChat;                                  // 他人聊天
    public WCGGGUIMonoGuildDonateReqContent monoSelfDonateReq;      // 自己的请求
    public WCGGGUIMonoGuildDonateReqContent monoOtherDonateReq;     // 他人的请求

    public Animation anim;                                             // 动画组件
    public float hide_anim_time;                                       // 隐藏动画持续时间 
};
