/// <summary>
/// Static shared instances of Info, EventMgr and PanelMgr, reached from anywhere.
/// </summary>
public class Game
{
    public static Info info = new Info();
    public static EventMgr eventMgr = new EventMgr();
    public static PanelMgr panelMgr = new PanelMgr();
}
