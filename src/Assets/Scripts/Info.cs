/// <summary>
/// Empty serializable class; RestartSetting replaces Game.info with a new one.
/// </summary>
[System.Serializable]
public class Info
{
}
