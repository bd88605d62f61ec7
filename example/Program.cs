using System;
using JsonConfig;

// Does the game's part: creates ClientConfigs, which loads every table, and prints what it loaded.
// With the argument wp8 the tables load through the platform deserializer.
ClientConfigs.isWP8 = args.Length > 0 && args[0] == "wp8";
new ClientConfigs();
ClientConfigs cfg = ClientConfigs.Self;

foreach (TollgateItem t in cfg.GetAllTollgate())
    Console.WriteLine("tollgate " + t.id + " " + t.name + ", after " + t.pre_id + ", monsters " + string.Join(",", t.monster));
foreach (StrengthItem s in cfg.GetAllStrengthItem())
    Console.WriteLine("strength " + s.id + " " + s.name + ", " + s.strenth_value.Count + " steps");
foreach (SkillItem s in cfg.GetAllSkillItem())
    Console.WriteLine("skill " + s.id + " " + s.name + ": " + s.info);
foreach (DefenderItem d in cfg.GetAllDefenderItem())
{
    Console.WriteLine("defender " + d.id + " " + d.name + ", price " + d.price);
    foreach (int b in d.bullet)
    {
        BulletItem bullet = cfg.CfgBullet.FindItem<BulletItem>(b);
        Console.WriteLine("  bullet " + b + " " + (bullet == null ? "(not found)" : bullet.name + ", attack " + bullet.attack));
    }
}
