using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;
using ZALSALIO.p010_BattleOp;

namespace Tests.Jobs
{
    /// <summary>
    /// Network battle, the heroes: a hero with no building yet is unlocked through its item
    /// once the city gives the team its hero number, its building placed and sent; a hero's skill is
    /// aimed from its item and sent, and hits once the server hands it back, then cools down; a dead
    /// hero's relive is sent, runs its time and can be cancelled.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class BattleHeroTests
    {
        /// <summary>The player's hero item in the battle bar (the lineup's one hero).</summary>
        static WCGGGUIMonoBattleGridHeroItem _heroItem()
        {
            return Assert.Single(WCGGGUIWndBattleBar.instance.HeroSubWnd._m_lChildItemList).wnd;
        }

        /// <summary>The server's answers to the player's operation _serial: its success at _tick, then the operation _op for every client.</summary>
        static void _handBack(long _serial, long _tick, ALBasicProtocolPack._IALProtocolStructure _op)
        {
            ZALSALIO_010_004_ClientOpRet ret = new ZALSALIO_010_004_ClientOpRet();
            ret.setClientOpSerialize(_serial);
            ret.setLogicTimeMS(_tick);
            Assert.True(GameStart.receive(ret));
            Assert.True(GameStart.receive(_op));
        }

        [Fact]
        public void HeroWithoutBuildingIsUnlockedOnceTheCityGivesHeroNum()
        {
            // Each lineup holds hero 140, whose building no map holds; the city gives the team one hero to unlock
            WCGBattleMgr battle = BattleTests._startBattle("hero_building_tester", _heroId: 140);
            WCGActorHeroMgr.WCGActorHeroInfo hero = battle.SelfTeam.heroMgr.getActorHeroInfo(140);
            Assert.Null(hero.condition);

            // The hero's item places its building's preview, whose confirm sends the hero building
            GameStart.click(_heroItem().btnSelect);
            Assert.Equal(141, WCGSingleton<WCGCreateBuilding>.instance.CreateView?.actorRef.id);
            GameStart.click(WCGGGUIWndBlood.instance.wnd.create_building_op_bar.btnConfirm);
            OBLANOR.p010_BattleOp.OBLANOR_010_019_PutHeroBuilding put = MatchTests.lastSent<OBLANOR.p010_BattleOp.OBLANOR_010_019_PutHeroBuilding>();
            Assert.Equal(140, put.getHeroId());

            // Handed back, the building comes in where it was put and the hero beside it; the city's one hero is unlocked
            ZALSALIO_010_019_PutHeroBuilding putRes = new ZALSALIO_010_019_PutHeroBuilding();
            long tick = battle._logicTimeMS + 300;
            putRes.setGroupId(1);
            putRes.setOpBattleTickTime(tick);
            putRes.setHeroId(140);
            putRes.setPutX(put.getPutX());
            putRes.setPutY(put.getPutY());
            _handBack(put.getClientOpSerialize(), tick, putRes);
            Assert.True(GameStart.runUntil(() => null != hero.condition && null != hero.actorLogic, 200));
            Assert.Equal(141, hero.condition.ActorRef.id);
            Assert.True(hero.condition.CenterPos.equals(put.getPutX(), put.getPutY()));
            Assert.False(battle.SelfTeam.CanUnlockHero());
        }

        [Fact]
        public void HeroSkillIsSentAndHitsThenCoolsDown()
        {
            // Each lineup holds hero 105, which comes in beside its side's city
            WCGBattleMgr battle = BattleTests._startBattle("hero_skill_tester", _heroId: 105);
            WCGActorHeroMgr.WCGActorHeroInfo hero = battle.SelfTeam.heroMgr.getActorHeroInfo(105);
            List<WCGActorLogic> cities = new List<WCGActorLogic>();
            battle.GetActorList(battle.GetTeam(2), 100L, cities);
            WCGActorLogic city = Assert.Single(cities);

            // The player presses the skill button and drags toward the enemy's city (a drag of 300 points reaches the skill's range of 5 cells: 60 a cell)
            GameObject skill = _heroItem().btnUseSkill;
            Vector3 toCity = city.ViewPos - hero.actorLogic.ViewPos;
            Vector2 from = new Vector2(400, 100), to = from + new Vector2(toCity.x, toCity.z) * 60;
            PointerEventData pointer = new PointerEventData(EventSystem.current);
            pointer.position = from;
            ExecuteEvents.Execute(skill, pointer, ExecuteEvents.pointerDownHandler);
            Input.mousePosition = new Vector3(from.x, from.y + 1, 0);
            GameStart.frames(1);
            Input.mousePosition = new Vector3(to.x, to.y + 1, 0);
            GameStart.frames(1);
            pointer.position = to;
            ExecuteEvents.Execute(skill, pointer, ExecuteEvents.pointerUpHandler);
            Input.mousePosition = Vector3.zero;
            OBLANOR.p010_BattleOp.OBLANOR_010_030_UseHeroSkillToPos use = MatchTests.lastSent<OBLANOR.p010_BattleOp.OBLANOR_010_030_UseHeroSkillToPos>();
            Assert.Equal(105, use.getHeroActorId());
            Assert.Equal(hero.actorLogic.Sid, use.getHeroSid());
            Assert.True(city.CenterPos.equals(use.getX(), use.getY()));

            // Handed back, the skill hits the enemy's city and cools down
            ZALSALIO_010_030_UseHeroSkillToPos useRes = new ZALSALIO_010_030_UseHeroSkillToPos();
            long tick = battle._logicTimeMS + 300;
            useRes.setGroupId(1);
            useRes.setOpBattleTickTime(tick);
            useRes.setHeroActorId(105);
            useRes.setHeroSid(use.getHeroSid());
            useRes.setX(use.getX());
            useRes.setY(use.getY());
            _handBack(use.getClientOpSerialize(), tick, useRes);
            Assert.True(GameStart.runUntil(() => city.valueMgr.HP < city.valueMgr.MaxHP, 300));
            Assert.False(hero.canUseHeroSkill());

            // While it cools down its button is disabled: pressed again, it sends nothing
            GameStart.frames(5);
            Assert.True(skill.TryGetComponent(out UnityEngine.UI.Selectable button) && !button.interactable);
            ExecuteEvents.Execute(skill, pointer, ExecuteEvents.pointerDownHandler);
            ExecuteEvents.Execute(skill, pointer, ExecuteEvents.pointerUpHandler);
            Assert.Same(use, MatchTests.lastSent<OBLANOR.p010_BattleOp.OBLANOR_010_030_UseHeroSkillToPos>());
        }

        [Fact]
        public void DeadHerosReliveRunsAndCanBeCancelled()
        {
            WCGBattleMgr battle = BattleTests._startBattle("hero_relive_tester", _heroId: 105);
            WCGActorHeroMgr.WCGActorHeroInfo hero = battle.SelfTeam.heroMgr.getActorHeroInfo(105);

            // The hero's skill button tapped (not dragged) sends the skill at the hero's own spot, where the aim shows
            Vector3 at = hero.actorLogic.ViewPos;
            PointerEventData pointer = new PointerEventData(EventSystem.current);
            pointer.position = new Vector2(400, 100);
            ExecuteEvents.Execute(_heroItem().btnUseSkill, pointer, ExecuteEvents.pointerDownHandler);
            ExecuteEvents.Execute(_heroItem().btnUseSkill, pointer, ExecuteEvents.pointerUpHandler);
            OBLANOR.p010_BattleOp.OBLANOR_010_030_UseHeroSkillToPos use = MatchTests.lastSent<OBLANOR.p010_BattleOp.OBLANOR_010_030_UseHeroSkillToPos>();
            Assert.True(System.Math.Abs(use.getX() - at.x) <= 1 && System.Math.Abs(use.getY() - at.z) <= 1);

            // The enemy's hero casts its skill on the player's hero, which falls in the fight
            ZALSALIO_010_030_UseHeroSkillToPos enemySkill = new ZALSALIO_010_030_UseHeroSkillToPos();
            enemySkill.setGroupId(2);
            enemySkill.setOpBattleTickTime(battle._logicTimeMS + 300);
            enemySkill.setHeroActorId(105);
            enemySkill.setHeroSid(battle.GetTeam(2).heroMgr.getActorHeroInfo(105).actorLogic.Sid);
            enemySkill.setX(hero.actorLogic.CenterPos.x);
            enemySkill.setY(hero.actorLogic.CenterPos.z);
            Assert.True(GameStart.receive(enemySkill));
            Assert.True(GameStart.runUntil(() => EWCGHeroState.DEATH == hero.heroState, 2000));

            // The item's relive goes out; handed back, the hero relives for its relive time
            WCGGGUIMonoBattleGridHeroItem item = _heroItem();
            GameStart.click(item.btnRelive);
            OBLANOR.p010_BattleOp.OBLANOR_010_021_ReliveHero relive = MatchTests.lastSent<OBLANOR.p010_BattleOp.OBLANOR_010_021_ReliveHero>();
            Assert.Equal(105, relive.getHeroActorId());
            ZALSALIO_010_021_ReliveHero reliveRes = new ZALSALIO_010_021_ReliveHero();
            long tick = battle._logicTimeMS + 300;
            reliveRes.setGroupId(1);
            reliveRes.setOpBattleTickTime(tick);
            reliveRes.setHeroActorId(105);
            _handBack(relive.getClientOpSerialize(), tick, reliveRes);
            Assert.True(GameStart.runUntil(() => EWCGHeroState.RELIVE_ING == hero.heroState, 200));
            Assert.False(GameStart.runUntil(() => EWCGHeroState.RELIVE_ING != hero.heroState, 100));

            // Its cancel goes out; handed back, the hero is dead again
            GameStart.click(item.btnCancelRelive);
            OBLANOR.p010_BattleOp.OBLANOR_010_023_CancelReliveHero cancel = MatchTests.lastSent<OBLANOR.p010_BattleOp.OBLANOR_010_023_CancelReliveHero>();
            Assert.Equal(105, cancel.getHeroActorId());
            ZALSALIO_010_023_CancelReliveHero cancelRes = new ZALSALIO_010_023_CancelReliveHero();
            tick = battle._logicTimeMS + 300;
            cancelRes.setGroupId(1);
            cancelRes.setOpBattleTickTime(tick);
            cancelRes.setHeroActorId(105);
            _handBack(cancel.getClientOpSerialize(), tick, cancelRes);
            Assert.True(GameStart.runUntil(() => EWCGHeroState.DEATH == hero.heroState, 200));

            // Relived again and left to run its time, the hero is back and its alert shows
            GameStart.click(item.btnRelive);
            reliveRes.setOpBattleTickTime(tick = battle._logicTimeMS + 300);
            _handBack(MatchTests.lastSent<OBLANOR.p010_BattleOp.OBLANOR_010_021_ReliveHero>().getClientOpSerialize(), tick, reliveRes);
            Assert.True(GameStart.runUntil(() => EWCGHeroState.CAN_DISPATCH == hero.heroState && BattleTests.alertShows(EWCGEventType.HERO_RELIVE), 400));
        }
    }
}
