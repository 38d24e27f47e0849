using UnityEngine;

public class ListPanel
{
    public void Reflash()
    {
        Debug.Log("ListPanel.Reflash " + string.Join(",", Game.eventMgr.pointers));
    }
}
