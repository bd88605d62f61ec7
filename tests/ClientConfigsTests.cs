/*
 * Checks that constructing ClientConfigs fills all nine tables from the JSON files under
 * Resources/ConfigFile and sets the static Self, and that a broken file empties only its own
 * table. A second class checks that turning on the static isWP8 flag loads the same rows through
 * DataSerialization. The tests share static state (Self, isWP8) and the resource files on disk, so
 * each test that changes one restores it in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using JsonConfig;
using Xunit;

public class ClientConfigsTests
{
    /// <summary>
    /// Fixed table order, so two ClientConfigs instances can be compared table by table.
    /// </summary>
    internal static ConfigFile[] Tables(PublicConfigs cfg)
    {
        return new[] { cfg.CfgBullet, cfg.CfgDefener, cfg.CfgFloor, cfg.CfgMonster, cfg.CfgProp,
            cfg.CfgSkill, cfg.CfgStrength, cfg.CfgTollgate, cfg.CfgDialog };
    }

    [Fact]
    public void NewClientConfigsLoadsTheNineTablesAndSetsSelf()
    {
        ClientConfigs cfg = new ClientConfigs();
        Assert.Same(cfg, ClientConfigs.Self);
        Assert.All(Tables(cfg), t => Assert.NotEmpty(t.GetAllItem()));
        Assert.Equal(201, cfg.CfgFloor.FindItem<FloorItem>(1).floorContent[0].monster_id);
        Assert.Equal(2, cfg.CfgStrength.FindItem<StrengthItem>(1).strenth_value.Count);
    }

    [Fact]
    public void GetAllListsGiveTheRowsOfTheirTables()
    {
        ClientConfigs cfg = new ClientConfigs();
        // Sorting makes each check independent of the order in which the lists return rows.
        Assert.Equal(new[] { "cave", "meadow" }, cfg.GetAllTollgate().Select(t => t.name).OrderBy(n => n));
        Assert.Equal("attack", Assert.Single(cfg.GetAllStrengthItem()).name);
        Assert.Equal(new[] { 1, 2 }, cfg.GetAllSkillItem().Select(s => s.id).OrderBy(i => i));
        Assert.Equal(new[] { "archer", "mage" }, cfg.GetAllDefenderItem().Select(d => d.name).OrderBy(n => n));
    }

    [Fact]
    public void AFailedFileLeavesOnlyItsOwnTableEmpty()
    {
        string file = Path.Combine(AppContext.BaseDirectory, "Resources", "ConfigFile", "params_skill.json");
        string text = File.ReadAllText(file);
        File.WriteAllText(file, "[{");
        try
        {
            ClientConfigs cfg = new ClientConfigs();
            Assert.Empty(cfg.GetAllSkillItem());
            Assert.Equal(2, cfg.GetAllDefenderItem().Count);
            Assert.NotEmpty(cfg.CfgDialog.GetAllItem());
        }
        finally
        {
            File.WriteAllText(file, text);
        }
    }
}

public class DataSerializationTests
{
    [Fact]
    public void WithIsWP8TheTablesLoadThroughDataSerializationAlike()
    {
        ClientConfigs plain = new ClientConfigs();
        ClientConfigs.isWP8 = true;
        try
        {
            ClientConfigs wp8 = new ClientConfigs();
            // Compares each table's key sequence pairwise, in the order Tables gives.
            Assert.Equal(ClientConfigsTests.Tables(plain).Select(t => t.GetAllItem().Keys), ClientConfigsTests.Tables(wp8).Select(t => t.GetAllItem().Keys));
            Assert.Equal(new[] { 101, 102 }, wp8.CfgDefener.FindItem<DefenderItem>(2).bullet);
            Assert.Equal(250, wp8.CfgStrength.FindItem<StrengthItem>(1).strenth_value[1].cost);
            Assert.Equal(plain.CfgDialog.FindItem<DialogItem>(2).text, wp8.CfgDialog.FindItem<DialogItem>(2).text);
        }
        finally
        {
            // Resetting the flag keeps later tests on the default deserializer.
            ClientConfigs.isWP8 = false;
        }
    }
}
