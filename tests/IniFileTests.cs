/*
 * Checks the INI round trip: a written value reads back, a second write to the same key replaces
 * it, and a key never written reads as an empty string, not null.
 */
using System.IO;
using Ini;
using Xunit;

public class IniFileTests
{
    [Fact]
    public void WrittenValuesReadBackAndMissingKeysReadEmpty()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        IniFile ini = new IniFile(Path.Combine(folder, "settings.ini"));

        ini.IniWriteValue("profile", "class", "fswc");
        Assert.Equal("fswc", ini.IniReadValue("profile", "class"));
        ini.IniWriteValue("profile", "class", "user");
        Assert.Equal("user", ini.IniReadValue("profile", "class"));
        Assert.Equal("", ini.IniReadValue("profile", "name"));
        Directory.Delete(folder, true);
    }
}
