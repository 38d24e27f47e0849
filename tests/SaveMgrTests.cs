/*
 * Tests SaveMgr's save and load round trip, its timed saves from Update, the restart path, and
 * loads that leave state untouched. Every test reads and writes the same static Game fields and
 * PlayerPrefs store, so each test sets up the state it later checks.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

public class SaveMgrTests
{
    [Fact]
    public void SaveThenLoadRestoresPointersAndWaitList()
    {
        SaveMgr saveMgr = new SaveMgr();
        Game.eventMgr.pointers = new List<int> { 4, 7 };
        // Adding 5 twice still leaves one entry with value 1, as the last assertion checks.
        saveMgr.AddWaitList(5);
        saveMgr.AddWaitList(5);
        saveMgr.SaveGame();
        Game.eventMgr.pointers = new List<int>();
        SaveMgr loaded = new SaveMgr();
        loaded.LoadGame();
        Assert.Equal(new List<int> { 4, 7 }, Game.eventMgr.pointers);
        Assert.Equal(new Dictionary<int, int> { { 5, 1 } }, loaded.content.waitList);
    }

    [Fact]
    public void UpdateSavesEveryThirtySeconds()
    {
        SaveMgr saveMgr = new SaveMgr();
        // Update is non-public, so reflection calls it as the engine would each frame.
        MethodInfo update = typeof(SaveMgr).GetMethod("Update", BindingFlags.NonPublic | BindingFlags.Instance);
        PlayerPrefs.SetString("savekey", "");
        update.Invoke(saveMgr, null);
        Assert.NotEqual("", PlayerPrefs.GetString("savekey", ""));
        PlayerPrefs.SetString("savekey", "");
        update.Invoke(saveMgr, null);
        Assert.Equal("", PlayerPrefs.GetString("savekey", ""));
        // Moving the last save 31 seconds back passes the 30-second interval, so the next Update
        // saves again.
        saveMgr.lastSaveTime -= 31;
        update.Invoke(saveMgr, null);
        Assert.NotEqual("", PlayerPrefs.GetString("savekey", ""));
    }

    [Fact]
    public void LoadWithRestartStartsOver()
    {
        Game.eventMgr.pointers = new List<int> { 1 };
        new SaveMgr().SaveGame();
        Info info = Game.info;
        Game.eventMgr.isRestart = true;
        new SaveMgr().LoadGame();
        Assert.Empty(Game.eventMgr.pointers);
        Assert.NotSame(info, Game.info);
        Assert.False(Game.eventMgr.isRestart);
    }

    [Fact]
    public void BrokenSaveOrEmptyPointersLeaveGame()
    {
        List<int> pointers = new List<int> { 3 };
        Game.eventMgr.pointers = pointers;
        // A stored value that the load cannot use, so pointers must stay the same list object.
        PlayerPrefs.SetString("savekey", "AAECAw==");
        new SaveMgr().LoadGame();
        Assert.Same(pointers, Game.eventMgr.pointers);
        Game.eventMgr.pointers = new List<int>();
        // A save made with empty pointers must not replace the list on the next load.
        new SaveMgr().SaveGame();
        Game.eventMgr.pointers = pointers;
        new SaveMgr().LoadGame();
        Assert.Same(pointers, Game.eventMgr.pointers);
    }
}
