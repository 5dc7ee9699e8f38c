using Xunit;

namespace Tests.Battle
{
    /// <summary>
    /// Effect rows of the skill and buff tables are read through the fullest effect reader, so the
    /// later effect types (picked buffs, screen shake) reach their dealers instead of throwing.
    /// </summary>
    public class EffectRowReadTests
    {
        [Fact]
        public void PickBuffAndShakeScreenRowsRead()
        {
            var rows = WCGEffectSerializeInfo.readEffectList("PICK_BUF:TAR:INS:DEBUFF:1:2:3;SHAKE_SCREEN:INS:2:500:200");

            WCGEffectPickBuf pick = Assert.IsType<WCGEffectPickBuf>(rows[0].effectInfo);
            Assert.Equal(EWCGBuffType.DEBUFF, pick.buffType);
            Assert.Equal(EWCGEffectTargetType.INS, pick.aivTargetType);
            Assert.Equal(1, pick.buffId_idx);
            Assert.Equal(2, pick.buffTime_idx);
            Assert.Equal(3, pick.buffStack_idx);

            Assert.IsType<WCGEffectShakeScreen>(rows[1].effectInfo);
        }
    }
}
