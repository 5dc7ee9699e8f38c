using Xunit;

namespace Tests.Battle
{
    /// <summary>
    /// An actor's property is the sum over its containers (base values, buffs, skills); the
    /// manager recomputes only what changed and tells its listener when a total really moved.
    /// </summary>
    public class PropertyRuleTests
    {
        [Fact]
        public void TotalsFollowTheContainersAndNotifyOnRealChanges()
        {
            WCGPropertyMgr mgr = new WCGPropertyMgr();
            WCGPropertyContainer basic = new WCGPropertyContainer();
            WCGPropertyContainer buff = new WCGPropertyContainer();
            basic.setValue(EWCGPropertyType.ATK, 100);
            mgr.regPropertyContainer(basic);
            mgr.regPropertyContainer(buff);
            mgr.initProperties();
            Assert.Equal(100f, mgr.getValue(EWCGPropertyType.ATK));

            List<KeyValuePair<EWCGPropertyType, float>> changes = new List<KeyValuePair<EWCGPropertyType, float>>();
            mgr.propertyChgDelegate += (_type, _value) => changes.Add(new KeyValuePair<EWCGPropertyType, float>(_type, _value));

            // A buff adds 20 attack twice before the next recompute: one notice, with the new total.
            buff.chgValue(EWCGPropertyType.ATK, 10);
            buff.chgValue(EWCGPropertyType.ATK, 10);
            mgr.calculateChgProperties();
            Assert.Single(changes);
            Assert.Equal(EWCGPropertyType.ATK, changes[0].Key);
            Assert.Equal(120f, changes[0].Value);
            Assert.Equal(120f, mgr.getValue(EWCGPropertyType.ATK));

            // Changes that cancel out leave the total alone and tell nobody.
            changes.Clear();
            buff.chgValue(EWCGPropertyType.ARMOR, 5);
            basic.chgValue(EWCGPropertyType.ARMOR, -5);
            mgr.calculateChgProperties();
            Assert.Empty(changes);
            Assert.Equal(0f, mgr.getValue(EWCGPropertyType.ARMOR));
        }
    }
}
