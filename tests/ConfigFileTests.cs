/*
 * Exercises ReadText.Load and ConfigFile's Load, FindItem and GetAllItem against small JSON files
 * written at run time into the Resources folder that Resources.Load reads. Test parallelization is
 * switched off for the assembly because these tests and ClientConfigsTests rewrite shared files
 * and static flags.
 */
using System;
using System.IO;
using JsonConfig;
using ReadConfigText;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ConfigFileTests
{
    // Writes Resources/tests/<name>.json beside the test program and returns the name to load.
    static string Write(string name, string text)
    {
        string dir = Path.Combine(AppContext.BaseDirectory, "Resources", "tests");
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, name + ".json"), text);
        // No extension is returned because Resources.Load matches "<name>.*".
        return "tests/" + name;
    }

    [Fact]
    public void ReadTextGivesTheFileTextOrNull()
    {
        Assert.Equal("[1]", ReadText.Load(Write("text", "[1]")));
        Assert.Null(ReadText.Load("tests/no_such_file"));
    }

    [Fact]
    public void LoadFillsTheTableAndFindItemLooksRowsUp()
    {
        ConfigFile cfg = new ConfigFile();
        Assert.True(cfg.Load<SkillItem>(Write("skills", "[{\"id\":3,\"name\":\"heal\",\"times\":2},{\"id\":7,\"name\":\"fire\"}]")));
        Assert.Equal("heal", cfg.FindItem<SkillItem>(3).name);
        Assert.Equal(2, cfg.FindItem<SkillItem>(3).times);
        Assert.Null(cfg.FindItem<SkillItem>(4));
        // Removing key 7 from the returned dictionary makes FindItem miss it, so both read the
        // same live table.
        cfg.GetAllItem().Remove(7);
        Assert.Null(cfg.FindItem<SkillItem>(7));
    }

    [Fact]
    public void LoadGivesFalseForMissingEmptyAndBadText()
    {
        ConfigFile cfg = new ConfigFile();
        Assert.False(cfg.Load<SkillItem>("tests/no_such_file"));
        Assert.False(cfg.Load<SkillItem>(Write("empty", "")));
        Assert.False(cfg.Load<SkillItem>(Write("bad", "[{\"id\":1,")));
        Assert.Empty(cfg.GetAllItem());
    }

    [Fact]
    public void DuplicateIdGivesFalseAndKeepsEarlierRows()
    {
        ConfigFile cfg = new ConfigFile();
        // Id 1 repeats: Load gives false, keeps the first "a" row, and never adds row 2, so
        // loading stops at the duplicate.
        Assert.False(cfg.Load<DialogItem>(Write("dup", "[{\"id\":1,\"text\":\"a\"},{\"id\":1,\"text\":\"b\"},{\"id\":2}]")));
        Assert.Equal("a", cfg.FindItem<DialogItem>(1).text);
        Assert.Single(cfg.GetAllItem());
    }
}
