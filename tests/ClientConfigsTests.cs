using System;
using System.IO;
using System.Linq;
using JsonConfig;
using Xunit;

public class ClientConfigsTests
{
    [Fact]
    public void NewClientConfigsLoadsTheNineTablesAndSetsSelf()
    {
        ClientConfigs cfg = new ClientConfigs();
        Assert.Same(cfg, ClientConfigs.Self);
        ConfigFile[] tables = { cfg.CfgBullet, cfg.CfgDefener, cfg.CfgFloor, cfg.CfgMonster, cfg.CfgProp,
            cfg.CfgSkill, cfg.CfgStrength, cfg.CfgTollgate, cfg.CfgDialog };
        Assert.All(tables, t => Assert.NotEmpty(t.GetAllItem()));
        Assert.Equal(201, cfg.CfgFloor.FindItem<FloorItem>(1).floorContent[0].monster_id);
        Assert.Equal(2, cfg.CfgStrength.FindItem<StrengthItem>(1).strenth_value.Count);
    }

    [Fact]
    public void GetAllListsGiveTheRowsOfTheirTables()
    {
        ClientConfigs cfg = new ClientConfigs();
        Assert.Equal(new[] { "meadow", "cave" }, cfg.GetAllTollgate().Select(t => t.name).OrderByDescending(n => n));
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
