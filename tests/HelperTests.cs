/*
 * Exercises the static helpers CryptUtils, TextChecker, the ReplaceOnce string extension,
 * SampleGame.Message and UnityFolder directly, with no Lua state or frames. Each test calls a
 * helper and checks its return value. The folder test builds a throwaway tree under the system
 * temp folder and removes it at the end.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using Xunit;

// J17 text and crypto helpers, J24 folders.
public class HelperTests
{
    /// <summary>
    /// A 32-byte key and a 16-byte IV, fixed so that every run uses the same inputs.
    /// </summary>
    static readonly byte[] Key = Encoding.ASCII.GetBytes("0123456789abcdef0123456789abcdef");
    static readonly byte[] IV = Encoding.ASCII.GetBytes("fedcba9876543210");

    [Fact]
    public void CryptUtilsRoundTripsAndAWrongKeyFails()
    {
        byte[] plain = Encoding.UTF8.GetBytes("存档 save data");
        byte[] secret = CryptUtils.EnCrypt(plain, Key, IV);
        Assert.NotEqual(plain, secret);
        Assert.Equal(plain, CryptUtils.DeCrypt(secret, Key, IV));
        Assert.Null(CryptUtils.EnCrypt(null, Key, IV));
        byte[] wrongKey = (byte[])Key.Clone();
        wrongKey[0] ^= 1;
        byte[] wrong = null;
        // A wrong key may throw CryptographicException, which is swallowed so wrong stays null, or
        // it may return other bytes; the NotEqual below passes in both cases.
        try { wrong = CryptUtils.DeCrypt(secret, wrongKey, IV); } catch (CryptographicException) { }
        Assert.NotEqual(plain, wrong);
    }

    /// <summary>
    /// Rows with min and max of 0 still expect true (e.g. "abc123"), so 0,0 leaves length
    /// unchecked. In the Name rows "名字_a1" has 5 characters and fits 2..6, while "名" (1) and the
    /// 7-character row fall outside.
    /// </summary>
    [Theory]
    [InlineData("abc123", TextChecker.AlphaNumeric, 0, 0, true)]
    [InlineData("abc-123", TextChecker.AlphaNumeric, 0, 0, false)]
    [InlineData("abc", TextChecker.Alphabetic, 0, 0, true)]
    [InlineData("12a", TextChecker.Digits, 0, 0, false)]
    [InlineData("a.b@c.org", TextChecker.Emails, 0, 0, true)]
    [InlineData("a@b", TextChecker.Emails, 0, 0, false)]
    [InlineData("192.168.0.1", TextChecker.IPAddress, 0, 0, true)]
    [InlineData("256.1.1.1", TextChecker.IPAddress, 0, 0, false)]
    [InlineData("中文", TextChecker.Chinese, 0, 0, true)]
    [InlineData("全ab", TextChecker.FullWidth, 0, 0, true)]
    [InlineData("user@1", TextChecker.Account, 0, 0, true)]
    [InlineData("pass word", TextChecker.Passwords, 0, 0, false)]
    [InlineData("名字_a1", TextChecker.Name, 2, 6, true)]
    [InlineData("名", TextChecker.Name, 2, 6, false)]
    [InlineData("名字名字名字名", TextChecker.Name, 2, 6, false)]
    [InlineData("ab\ncd", TextChecker.Passwords, 0, 4, false)]
    public void TextCheckerAppliesPatternAndLength(string input, string pattern, int min, int max, bool ok)
    {
        Assert.Equal(ok, TextChecker.Check(input, pattern, min, max));
    }

    [Fact]
    public void TextCheckerLengthSkipsNewlines()
    {
        // The newline is not counted, so "ab\ncd" gives 4, and null gives 0 rather than throwing.
        Assert.Equal(4, TextChecker.GetLength("ab\ncd"));
        Assert.Equal(0, TextChecker.GetLength(null));
    }

    [Fact]
    public void ReplaceOnceReplacesOnlyTheFirst()
    {
        Assert.Equal("x-b-a", "a-b-a".ReplaceOnce("a", "x"));
        // When there is no match, the string comes back unchanged.
        Assert.Equal("a-b", "a-b".ReplaceOnce("z", "x"));
    }

    [Fact]
    public void MessageToStringShowsNameTypeAndBody()
    {
        var m = new SampleGame.Message();
        // An empty Name and Type print as nothing, and a null Body prints as the word null.
        Assert.Equal("{Name: Type: Body:null}", m.ToString());
        m.Type = "t";
        m.Body = 5;
        Assert.Equal("{Name: Type:t Body:5}", m.ToString());
    }

    [Fact]
    public void UnityFolderPathsCopyAndDelete()
    {
        string assets = Application.dataPath;
        Assert.Equal(UnityFolder.GetProjectPath() + "/x", UnityFolder.GetPathUnderProject("x"));
        Assert.Equal(assets + "/x", UnityFolder.GetPathUnderAssets("x"));
        // The project path is the parent of Application.dataPath, and both path helpers join with
        // "/".
        Assert.Equal(Path.GetDirectoryName(assets), UnityFolder.GetProjectPath());

        string root = Path.Combine(Path.GetTempPath(), "folders" + Guid.NewGuid().ToString("N"));
        string src = root + "/src", dst = root + "/dst";
        Directory.CreateDirectory(src + "/sub/deep");
        Directory.CreateDirectory(dst);
        File.WriteAllText(src + "/a.txt", "a");
        File.WriteAllText(src + "/sub/b.txt", "b");
        // Returns every folder below src at any depth but not src itself; the order isn't fixed,
        // hence the sort.
        string[] folders = UnityFolder.GetAllFolderPath(src);
        Array.Sort(folders);
        Assert.Equal(new[] { src + "/sub", src + "/sub/deep" }, folders);
        Assert.Equal("sub/deep", UnityFolder.ClipFolderPath(src, src + "/sub/deep"));
        UnityFolder.CopyAllFiles(src, dst);
        Assert.Equal("a", File.ReadAllText(dst + "/a.txt"));
        // CopyAllFiles copies only the top-level files, so no sub folder appears in dst.
        Assert.False(Directory.Exists(dst + "/sub"));
        UnityFolder.DeleteFolder(src);
        // DeleteFolder empties src of its files but leaves its subfolders in place.
        Assert.Empty(Directory.GetFiles(src));
        Assert.True(Directory.Exists(src + "/sub"));
        Directory.Delete(root, true);
    }
}
