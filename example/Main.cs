using System.Reflection;

// Does Unity's part: creates the SaveMgr component and calls its Update() as each frame would.
public class Program
{
    public static void Main()
    {
        SaveMgr saveMgr = new SaveMgr();
        // Update is non-public because Unity finds it by name, so reflection is needed.
        MethodInfo update = typeof(SaveMgr).GetMethod("Update", BindingFlags.NonPublic | BindingFlags.Instance);
        Game.eventMgr.pointers.Add(1);
        Game.eventMgr.pointers.Add(2);
        saveMgr.AddWaitList(3);
        update.Invoke(saveMgr, null);
        update.Invoke(saveMgr, null);
        saveMgr.SaveGame();
        // A fresh SaveMgr restores state from PlayerPrefs.
        new SaveMgr().LoadGame();
    }
}
