/*
 * Holds the pointer list and restart flag reached through Game. RestartSetting swaps in a new Info
 * and an empty list, then clears the flag.
 */
using System.Collections.Generic;

public class EventMgr
{
    public List<int> pointers = new List<int>();
    public bool isRestart = false;

    public void RestartSetting()
    {
        Game.info = new Info();
        pointers = new List<int>();
        isRestart = false;
    }

    public long GetTimeStamp()
    {
        return System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }
}
