// Plain stand-ins for BepInEx, Unity and the game, with only the members the plugin calls,
// and HarmonyX's PatchAll(Type), handed on to Lib.Harmony.
using System;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        /// <summary>
        /// Drops its arguments, whereas BepInEx keeps them as the GUID, Name and Version.
        /// </summary>
        public BepInPlugin(string GUID, string Name, string Version) { }
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        /// <summary>
        /// Prints straight to the console, whereas BepInEx passes messages to its log listeners.
        /// </summary>
        public void LogInfo(object data) => Console.WriteLine("[Info] " + data);
        public void LogWarning(object data) => Console.WriteLine("[Warning] " + data);
        public void LogError(object data) => Console.WriteLine("[Error] " + data);
    }
}

namespace BepInEx.Unity.IL2CPP
{
    public abstract class BasePlugin
    {
        public BepInEx.Logging.ManualLogSource Log { get; } = new();

        public abstract void Load();
    }
}

namespace HarmonyLib
{
    public static class HarmonyXExtensions
    {
        public static void PatchAll(this Harmony harmony, Type type) => harmony.CreateClassProcessor(type).Patch();
    }
}

namespace UnityEngine
{
    public static class Mathf
    {
        public static float Max(float a, float b) => Math.Max(a, b);
    }
}

public class Dam_EnemyDamageLimb
{
    public float m_weakspotDamageMulti;
    public float m_armorDamageMulti;

    public virtual float ApplyWeakspotAndArmorModifiers(float dam, float precisionMulti) =>
        dam * m_weakspotDamageMulti * precisionMulti * m_armorDamageMulti;
}

public class Dam_EnemyDamageLimb_Custom : Dam_EnemyDamageLimb
{
    public override float ApplyWeakspotAndArmorModifiers(float dam, float precisionMulti) =>
        dam * m_weakspotDamageMulti * precisionMulti * m_armorDamageMulti;
}
