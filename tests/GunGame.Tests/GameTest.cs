using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets a fresh temporary save folder, a ready ad service and a repeatable layout; the
/// scene is built with the host's own builder and quit at the end.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly string saveDir = Path.Combine(Path.GetTempPath(), "gungame-test-" + Guid.NewGuid());
    protected GunGameCtrl game;

    protected GameTest()
    {
        Directory.CreateDirectory(saveDir);
        Application.persistentDataPath = saveDir;
        GoogleADSMgr.Inst = new GoogleADSMgr();
        UnityEngine.Random.InitState(7);
    }

    /// <summary>
    /// Builds the scene, finishes loading and runs a second of frames. inspector sets the scene's
    /// fields after loading and before the first frame, as the inspector would.
    /// </summary>
    protected void StartGame(Action inspector = null)
    {
        game = SceneBuilder.Build();
        EngineLoop.FinishLoading();
        if (inspector != null)
        {
            inspector();
        }
        Program.Wait(1);
    }

    /// <summary>
    /// GunDebugCtrl's inspector fields: the start level and one guard a round.
    /// </summary>
    protected static Action Debug(int level, bool onlyOneGuard)
    {
        return () =>
        {
            GunDebugCtrl.Inst.debugOpen = true;
            GunDebugCtrl.Inst.DebugLevel = level;
            GunDebugCtrl.Inst.OnlyOneDogface = onlyOneGuard;
        };
    }

    protected void QuitGame()
    {
        Assert.Empty(EngineLoop.Errors);
        EngineLoop.Quit();
        game = null;
    }

    public void Dispose()
    {
        Assert.Empty(EngineLoop.Errors);
        EngineLoop.Quit();
        Directory.Delete(saveDir, true);
    }

    protected static void Click(string name)
    {
        Assert.True(Program.Click(name), "nothing to click named " + name);
    }

    /// <summary>
    /// A uint of the saved mgun.dat: 0 coins, 4 best score, 8 level, 12 gun, 16 outfit, 24 music.
    /// </summary>
    protected uint Saved(int offset)
    {
        return BitConverter.ToUInt32(File.ReadAllBytes(Path.Combine(saveDir, "mgun.dat")), offset);
    }

    protected byte SavedByte(int offset)
    {
        return File.ReadAllBytes(Path.Combine(saveDir, "mgun.dat"))[offset];
    }

    protected static GunAppMoneyData Data
    {
        get { return GunAppMoneyData.Inst; }
    }
}
