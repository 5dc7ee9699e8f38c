/*
 * Declares an empty class with no fields and only a parameterless constructor.
 */
namespace Assets.Scripts.WCGClient.WCGStage.GStage.BattleStage.AudienceBattleStage
{
    class WCGAudienceOpponent
    {
        public WCGAudienceOpponent()
        {

        }
    }
}
