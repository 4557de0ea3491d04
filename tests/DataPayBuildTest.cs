/*
 * Checks the pay-build tables and file helpers against fixture files under Assets. The
 * build-config table maps platform ids to channels and replace-config files, and Replace copies a
 * channel's files into the Android plugin folder. The pay-code table gives codes and descriptions,
 * and the file tool writes, reads, copies and empties folders.
 */
using System;
using System.IO;
using PayBuild;
using UnityEngine;
using Xunit;

public class DataPayBuildTest : GameTest
{
    const string Android = "Assets/Plugins/Android/";

    [Theory]
    [InlineData(1, "YiDong")]
    [InlineData(3, "LianTong")]
    public void BuildConfigHasOneRowPerPlatformNamingItsReplaceConfig(int id, string channel)
    {
        PayBuildBuildConfigData data = PayBuildBuildConfigData.Instance;
        // Three rows, and an id past them (4) gives an empty channel rather than throwing.
        Assert.Equal(3, data.GetDataRow());
        Assert.Equal(channel, data.GetChannel(id));
        Assert.True(File.Exists(data.GetConfigFile(id)));
        Assert.Contains(channel, data.GetConfigFile(id));
        Assert.Equal("", data.GetChannel(4));
    }

    [Fact]
    public void ReplaceCopiesThePlatformsFilesAndFoldersAndBack()
    {
        // Starting with no res folder checks that the first Replace creates it.
        Directory.Delete(Android + "res", true);
        PayBuildBuildConfigData data = PayBuildBuildConfigData.Instance;
        // A Mac editor reads configs from the Assets folder; the rows' paths stay project-relative.
        Application.platform = RuntimePlatform.OSXEditor;
        // Because id 2 comes before id 1, the second pass finds the stale.txt left by the first,
        // and Assert.Single then shows that Replace drops old res files instead of merging with
        // them.
        foreach (int id in new[] { 2, 1 })
        {
            PayBuildFileReplace.Replace(data.GetConfigFile(id).Replace("Assets/", ""));
            string source = "Assets/PayBuild/Channel/" + data.GetChannel(id) + "/";
            Assert.Equal(File.ReadAllText(source + "channel.txt"), File.ReadAllText(Android + "channel.txt"));
            Assert.Equal(File.ReadAllText(source + "res/pay.txt"), File.ReadAllText(Android + "res/pay.txt"));
            Assert.Single(Directory.GetFiles(Android + "res"));
            File.WriteAllText(Android + "res/stale.txt", "old");
        }
    }

    [Theory]
    [InlineData(5, "PAY005", "角色礼包")]
    [InlineData(9, "", "")]
    public void PayCodeDataGivesCodeAndDescription(int id, string code, string des)
    {
        Assert.Equal(code, PayBuildPayCodeData.Instance.GetPayCode(id));
        Assert.Equal(des, PayBuildPayCodeData.Instance.GetPayDes(id));
    }

    [Fact]
    public void FileToolWritesReadsCopiesAndDeletes()
    {
        const string dir = "PayBuildToolTemp/";
        Directory.CreateDirectory(dir + "src/sub");
        try
        {
            PayBuildFileTool.createORwriteFile(dir + "a.txt", "a longer text");
            // The shorter second write replaces the first rather than overlaying it, so the file
            // reads back as just "short" plus a line end.
            PayBuildFileTool.createORwriteFile(dir + "a.txt", "short");
            Assert.Equal("short" + Environment.NewLine, PayBuildFileTool.ReadFile(dir + "a.txt"));
            Assert.Null(PayBuildFileTool.ReadFile(dir + "none.txt"));
            Assert.True(PayBuildFileTool.IsFileExists(dir + "a.txt"));
            Assert.False(PayBuildFileTool.IsFileExists(dir + "none.txt"));
            File.WriteAllText(dir + "src/sub/b.txt", "b");
            PayBuildFileTool.CopyDirectory(dir + "src", dir + "dst");
            Assert.Equal("b", File.ReadAllText(dir + "dst/sub/b.txt"));
            // DeleteFolder empties dst but keeps the folder itself, since GetFileSystemEntries on
            // it must still succeed.
            PayBuildFileTool.DeleteFolder(dir + "dst");
            Assert.Empty(Directory.GetFileSystemEntries(dir + "dst"));
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }
}
