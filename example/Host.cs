/*
 * Loads the plugin, then prints each limb type's damage, reading arguments in order as damage,
 * weakspot, precision and armor multipliers.
 */
#:project ../src
#:property PublishAot=false
using WeakPointOverpenetration;

new Plugin().Load();
var v = args.Select(float.Parse).ToArray();
foreach (var limb in new[] { new Dam_EnemyDamageLimb(), new Dam_EnemyDamageLimb_Custom() })
{
    limb.m_weakspotDamageMulti = v[1];
    limb.m_armorDamageMulti = v[3];
    Console.WriteLine(limb.GetType().Name + ": " + limb.ApplyWeakspotAndArmorModifiers(v[0], v[2]));
}
