/*
 * Refresh logs Game.eventMgr.pointers comma-joined; for example, pointers {1, 2} log
 * "ListPanel.Refresh 1,2".
 */
using UnityEngine;

public class ListPanel
{
    public void Refresh()
    {
        Debug.Log("ListPanel.Refresh " + string.Join(",", Game.eventMgr.pointers));
    }
}
