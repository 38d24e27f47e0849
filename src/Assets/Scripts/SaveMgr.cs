/*
 * Keeps game progress in a serializable saveContent snapshot and stores it in PlayerPrefs. Update
 * calls SaveGame once more than 30 timestamp units have passed since lastSaveTime. SaveGame copies
 * Game.info and the event pointers into content, and SaveContent binary-serializes it, stores it
 * as Base64 under one key and resets lastSaveTime. LoadGame reads the snapshot back, then either
 * takes the restart path or, when pointers exist, puts the loaded info and pointers back into Game
 * and refreshes the list panel.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
[System.Serializable]
public class saveContent
{
    public Info info = new Info();
    public List<int> pointerList = new List<int>();
    /// <summary>
    /// Used as a set: AddWaitList stores 1 for each new index and ignores repeats.
    /// </summary>
    public Dictionary<int, int> waitList = new Dictionary<int, int>();
}

public class SaveMgr : MonoBehaviour {
    public long lastSaveTime =0;
    public saveContent content = new saveContent();
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

        // lastSaveTime starts at 0, so the first frame whose timestamp is above 30 saves.
        if (Game.eventMgr.GetTimeStamp() - lastSaveTime > 30)
        {
            SaveGame();
        }
    }

    public void SaveGame()
    {
        content.info = Game.info;
        content.pointerList = Game.eventMgr.pointers;

        SaveContent();
    }
    public void AddWaitList( int index)
    {
        if (!content.waitList.ContainsKey(index))
        {
            content.waitList.Add(index, 1);
        }
    }

    public void LoadGame()
    {
        LoadContent();
        if (Game.eventMgr.isRestart)
        {
            Game.eventMgr.RestartSetting();
            return; 
        }
        // An empty pointer list counts as no usable save, so Game keeps its current state.
        if (content.pointerList.Count <= 0)
        {
            return; 
        }
        Game.info = content.info;
        Game.eventMgr.pointers = content.pointerList;
        
        Game.panelMgr.listPanel.Refresh();
    }


    //数据存储中心
    #region savedata
    /// <summary>
    /// 保存存档数据
    /// </summary>
    private void SaveContent()
    {
        //创建序列化对象
        System.Runtime.Serialization.IFormatter iFormatter = new BinaryFormatter();

        //创建缓冲区
        MemoryStream memoryStream = new MemoryStream();

        //序列化数据
        try
        {
            iFormatter.Serialize(memoryStream, content);
        }
        catch (System.Exception ex)
        {
            Debug.Log("SaveMgr.Save 序列化失败 " + ex.Message);
        }
        //转byte[]
        byte[] bytes = memoryStream.ToArray();
        //关闭内存流
        memoryStream.Close();
        //保存为字符串
        string strContent = System.Convert.ToBase64String(bytes);

        PlayerPrefs.SetString("savekey", strContent);

        Debug.Log("SaveMgr.SaveContent 保存 ");
        lastSaveTime = Game.eventMgr.GetTimeStamp();
    }
    /// <summary>
    /// 读取存档
    /// </summary>
    private void LoadContent()
    {
        //读取
        string strContent = PlayerPrefs.GetString("savekey", string.Empty);
        if (strContent == string.Empty)
        {
            return;
        }
        byte[] bytes = System.Convert.FromBase64String(strContent);
        MemoryStream memoryStream = new MemoryStream(bytes);
        try
        {
            System.Runtime.Serialization.IFormatter iFormatter = new BinaryFormatter();
            // If deserialization fails, the exception is logged and content keeps its previous
            // value.
            content = (saveContent)iFormatter.Deserialize(memoryStream);
            Debug.Log("SaveMgr.LoadContent 读取 ");
        }
        catch (System.Runtime.Serialization.SerializationException ex)
        {
            Debug.Log("SaveMgr.LoadContent 反序列化失败 " + ex.Message);
        }
    }
    #endregion

}
