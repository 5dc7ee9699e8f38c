using GarvaFen;
using Xunit;

namespace Tests.Battle
{
    public class PreloadStepTests
    {
        // The battle preload counts each kind of resource with its own call (terrain, map mobs,
        // opponents' cards) and starts the battle only when every one of them has loaded.
        [Fact]
        public void EachKindOfStepAddsToTheTotal()
        {
            ALStepCounter counter = new ALStepCounter();
            int started = 0;
            counter.resetStepInfo();
            counter.chgTotalStepCount(1);
            counter.chgTotalStepCount(2);
            counter.chgTotalStepCount(3);
            counter.regAllDoneDelegate(() => started++);
            for (int i = 0; i < 5; i++)
            {
                counter.addDoneStepCount();
            }
            Assert.Equal(0, started);
            counter.addDoneStepCount();
            Assert.Equal(1, started);
        }
    }
}
