/*
 * Sets parameters on a WCGPlayerInfo held through a PlayerBaseInfo reference and reads LEVEL back
 * through the base type's indexer. The test sits in the ALMonoTaskMgr collection, so xUnit never
 * runs it in parallel with the other tests there.
 */
using Common;
using Xunit;

namespace Tests.Core
{
    [Collection("ALMonoTaskMgr")]
    public class PlayerBaseInfoTests
    {
        private static ZALSALIO_PlayerParam _param(EWCGPlayerParam _type, long _value)
        {
            ZALSALIO_PlayerParam param = new ZALSALIO_PlayerParam();
            param.setParamIndex((int)_type);
            param.setValue(_value);
            return param;
        }

        [Fact]
        public void OwnPlayersParamsSetThroughItsBaseInfoAreReadThroughIt()
        {
            // The player details bars hold the own player as a PlayerBaseInfo, as they hold others.
            PlayerBaseInfo player = new WCGPlayerInfo();
            player.setPlayerParam(new List<ZALSALIO_PlayerParam> { _param(EWCGPlayerParam.LEVEL, 12), _param(EWCGPlayerParam.HAED, 0) });

            Assert.Equal(12, player[EWCGPlayerParam.LEVEL]);
        }
    }
}
