/*
 * Starting with a new save folder, the first menu shows level 1, 285 coins, best 0 and music on,
 * with the hero on block 0. Both save files are written at 124 and 128 bytes.
 */
using System.IO;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void NewSaveFolderStartsOnTheMenuAndSavesBothFiles()
    {
        StartGame();

        string screen = Program.Show();
        Assert.Contains("label Level: 1", screen);
        Assert.Contains("label Coins: 285", screen);
        Assert.Contains("label Best: BEST: 0", screen);
        Assert.Contains("clickable: TapStart, Outfits, Setting, GunShop", screen);
        Assert.Contains("music: music", screen);
        Assert.Equal(0, GunActorHero.Inst.blockIdx);
        Assert.Equal(124, new FileInfo(Path.Combine(saveDir, "mgun.dat")).Length);
        Assert.Equal(128, new FileInfo(Path.Combine(saveDir, "signin.dat")).Length);
        QuitGame();
    }
}
