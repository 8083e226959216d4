/*
 * Replaces the game's weakspot and armor damage calculation on both patched enemy limb types with
 * a single formula. Load saves the logger and installs both prefixes, and each prefix passes its
 * arguments to Compute. Compute returns false when it has written the result, so the game's own
 * method is skipped; if it throws, it returns true and the original runs.
 */
using BepInEx;
using BepInEx.Logging;
using BepInEx.Unity.IL2CPP;
using HarmonyLib;
using System;
using UnityEngine;

namespace WeakPointOverpenetration
{
    [BepInPlugin(GUID, "Weak Point Overpenetration", "1.0.0")]
    public class Plugin : BasePlugin
    {
        public const string GUID = "WeakPointOverpenetration";
        /// <summary>
        /// Set in Load before patching so that Compute's catch block can log.
        /// </summary>
        internal static ManualLogSource L;

        public override void Load()
        {
            L = Log;
            try
            {
                var harmony = new Harmony(GUID);
                harmony.PatchAll(typeof(LimbBasePatch));
                harmony.PatchAll(typeof(LimbCustomPatch));
                L.LogInfo("[WPO] v1.0.0 loaded (no config, always active).");
            }
            catch (Exception e)
            {
                L.LogError("[WPO] patch failed: " + e.Message);
            }
        }
    }

    internal static class OverpenetrationCore
    {
        internal static bool Compute(Dam_EnemyDamageLimb limb, ref float result, float dam, float precisionMulti)
        {
            try
            {
                // The weakspot factor is never below 1: dam 10, weakspot 3, precision 0.5 gives 10
                // × 1.5 × armor, while a product of 0.5 is raised to 1.
                result = dam * Mathf.Max(1f, limb.m_weakspotDamageMulti * precisionMulti) * limb.m_armorDamageMulti;
                return false;
            }
            catch (Exception e)
            {
                Plugin.L.LogWarning("[WPO] compute failed: " + e.Message);
                return true;
            }
        }
    }

    [HarmonyPatch(typeof(Dam_EnemyDamageLimb), nameof(Dam_EnemyDamageLimb.ApplyWeakspotAndArmorModifiers))]
    internal static class LimbBasePatch
    {
        [HarmonyPrefix]
        private static bool Prefix(Dam_EnemyDamageLimb __instance, ref float __result, float dam, float precisionMulti)
        {
            // The returned bool decides whether the original method also runs.
            return OverpenetrationCore.Compute(__instance, ref __result, dam, precisionMulti);
        }
    }

    [HarmonyPatch(typeof(Dam_EnemyDamageLimb_Custom), nameof(Dam_EnemyDamageLimb_Custom.ApplyWeakspotAndArmorModifiers))]
    internal static class LimbCustomPatch
    {
        [HarmonyPrefix]
        private static bool Prefix(Dam_EnemyDamageLimb_Custom __instance, ref float __result, float dam, float precisionMulti)
        {
            return OverpenetrationCore.Compute(__instance, ref __result, dam, precisionMulti);
        }
    }
}
