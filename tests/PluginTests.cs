/*
 * Runs the loaded plugin against both limb types and checks that Compute survives null input.
 */
using BepInEx.Logging;
using WeakPointOverpenetration;
using Xunit;

public class PluginTests
{
    [Fact]
    public void LoadedPluginFloorsWeakSpotOnBothLimbKinds()
    {
        new Plugin().Load();
        foreach (var limb in new[] { new Dam_EnemyDamageLimb(), new Dam_EnemyDamageLimb_Custom() })
        {
            limb.m_weakspotDamageMulti = 0.5f;
            limb.m_armorDamageMulti = 2f;
            // Unpatched, the stub gives 10 × 0.5 × 1.5 × 2 = 15, so this passes only if the patch
            // changes the result.
            Assert.Equal(20f, limb.ApplyWeakspotAndArmorModifiers(10f, 1.5f));
            limb.m_weakspotDamageMulti = 3f;
            limb.m_armorDamageMulti = 0.5f;
            // Here the stub alone already gives 10 × 3 × 1 × 0.5 = 15.
            Assert.Equal(15f, limb.ApplyWeakspotAndArmorModifiers(10f, 1f));
        }
    }

    [Fact]
    public void FailedComputeLetsGameCalculationRun()
    {
        Plugin.L = new ManualLogSource();
        float result = 0f;
        Assert.True(OverpenetrationCore.Compute(null, ref result, 10f, 1f));
    }
}
