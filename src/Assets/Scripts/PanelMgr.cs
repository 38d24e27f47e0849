/// <summary>
/// Holds the ListPanel instance that Game.panelMgr exposes to other scripts.
/// </summary>
public class PanelMgr
{
    public ListPanel listPanel = new ListPanel();
}
