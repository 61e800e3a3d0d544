using System;
using System.Collections.Generic;
using Destiny.Framework;
using Destiny.Game;

/// <summary>
/// 聊天缓存: the chat lines of the session by channel (world, guild, secret realm), the whispers
/// by the other gamer, and the gamer cards the chat shows. Whispers are also kept on the device
/// for each gamer (LocalStorageType.ChatWhisper), so LoadWhisplers brings them back after a login.
/// </summary>
public class ChatCache
{
    /// <summary>
    /// The most lines a channel list, or the whispers with one gamer, keep; older lines drop out.
    /// </summary>
    public const int MaxMessageCount = 50;

    private static ChatCache _instance;

    public static ChatCache Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ChatCache();
            }
            return _instance;
        }
    }

    public List<ChatMessage> WorldChatMessageList = new List<ChatMessage>();

    public List<ChatMessage> GuildChatMessageList = new List<ChatMessage>();

    private List<ChatMessage> mijingChatMessageList = new List<ChatMessage>();

    /// <summary>
    /// The world channel line the gamer is on (ChatMessageQuery).
    /// </summary>
    public int ChatChannelLine;

    private Dictionary<string, List<ChatMessage>> whisperTable = new Dictionary<string, List<ChatMessage>>();

    private List<GamerSimpleDisplay> newGamerDisplayList = new List<GamerSimpleDisplay>();

    private Dictionary<string, GamerSimpleDisplay> gamerDisplayTable = new Dictionary<string, GamerSimpleDisplay>();

    private Dictionary<string, GamerLicenceDisplay> gamerLicenceTable = new Dictionary<string, GamerLicenceDisplay>();

    private static void addTo(List<ChatMessage> list, ChatMessage msg)
    {
        list.Add(msg);
        if (list.Count > MaxMessageCount)
        {
            list.RemoveRange(0, list.Count - MaxMessageCount);
        }
    }

    public void AddWorldChatMsg(ChatMessage msg)
    {
        addTo(WorldChatMessageList, msg);
    }

    public void AddWorldChatMsgList(List<ChatMessage> list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            addTo(WorldChatMessageList, list[i]);
        }
    }

    public void AddGuildChatMsg(ChatMessage msg)
    {
        addTo(GuildChatMessageList, msg);
    }

    public void AddMijingChatMsg(ChatMessage msg)
    {
        addTo(mijingChatMessageList, msg);
    }

    /// <summary>
    /// Files msg under the other gamer of the whisper and saves the whispers of the logged-in
    /// gamer.
    /// </summary>
    public void AddWhisperChatMessage(string gamerID, ChatMessage msg)
    {
        if (msg.UniquerID == Guid.Empty)
        {
            msg.UniquerID = Guid.NewGuid();
        }
        List<ChatMessage> list;
        if (!whisperTable.TryGetValue(gamerID, out list))
        {
            list = new List<ChatMessage>();
            whisperTable.Add(gamerID, list);
        }
        addTo(list, msg);
        saveWhispers();
    }

    /// <summary>
    /// The whispers sent while the gamer was offline, each filed under its sender.
    /// </summary>
    public void AddOfflineWhisper(List<ChatMessage> list)
    {
        if (list == null)
        {
            return;
        }
        for (int i = 0; i < list.Count; i++)
        {
            ChatMessage msg = list[i];
            msg.GamerIdStr = msg.GamerID.ToString();
            msg.CreateTimeLong = DateTimeHelper.GetTimeStamp(msg.CreateTime);
            msg.IsNew = true;
            AddWhisperChatMessage(msg.GamerIdStr, msg);
        }
    }

    /// <summary>
    /// Reads back the whispers saved for the logged-in gamer.
    /// </summary>
    public void LoadWhisplers()
    {
        whisperTable.Clear();
        string owner = LocalCache.Gamer.GamerID;
        if (string.IsNullOrEmpty(owner) || !LocalStorage.HasKey(LocalStorageType.ChatWhisper, owner))
        {
            return;
        }
        string[] partnerList = LocalStorage.Load<string>(LocalStorageType.ChatWhisper, owner).Split(',');
        for (int i = 0; i < partnerList.Length; i++)
        {
            string data = LocalStorage.Load<string>(LocalStorageType.ChatWhisper, owner + "_" + partnerList[i]);
            if (string.IsNullOrEmpty(data))
            {
                continue;
            }
            List<ChatMessage> list = SerializationHelper.Deserialize<List<ChatMessage>>(Convert.FromBase64String(data));
            for (int j = 0; j < list.Count; j++)
            {
                list[j].UniquerID = Guid.NewGuid();
                list[j].GamerIdStr = list[j].GamerID.ToString();
                list[j].CreateTimeLong = DateTimeHelper.GetTimeStamp(list[j].CreateTime);
            }
            whisperTable[partnerList[i]] = list;
        }
    }

    private void saveWhispers()
    {
        string owner = LocalCache.Gamer.GamerID;
        if (string.IsNullOrEmpty(owner))
        {
            return;
        }
        foreach (KeyValuePair<string, List<ChatMessage>> pair in whisperTable)
        {
            LocalStorage.Save<string>(LocalStorageType.ChatWhisper, Convert.ToBase64String(SerializationHelper.Serialize(pair.Value)), owner + "_" + pair.Key);
        }
        LocalStorage.Save<string>(LocalStorageType.ChatWhisper, string.Join(",", whisperTable.Keys), owner);
    }

    /// <summary>
    /// Keeps display until RenewGamerDisplay puts the cards of a reply in place together.
    /// </summary>
    public void AddGamerDisplay(GamerSimpleDisplay display)
    {
        if (display != null)
        {
            newGamerDisplayList.Add(display);
        }
    }

    /// <summary>
    /// The cards added since the last call replace those of the same gamers.
    /// </summary>
    public void RenewGamerDisplay()
    {
        for (int i = 0; i < newGamerDisplayList.Count; i++)
        {
            GamerSimpleDisplay display = newGamerDisplayList[i];
            display.GUIDStr = display.GamerID.ToString();
            gamerDisplayTable[display.GUIDStr] = display;
        }
        newGamerDisplayList.Clear();
    }

    public void AddGamerLicenece(string gamerID, GamerLicenceDisplay display)
    {
        gamerLicenceTable[gamerID] = display;
    }

    /// <summary>
    /// Forgets the session's lines, whispers and cards; the saved whispers stay on the device.
    /// </summary>
    public void Clear()
    {
        WorldChatMessageList.Clear();
        GuildChatMessageList.Clear();
        mijingChatMessageList.Clear();
        ChatChannelLine = 0;
        whisperTable.Clear();
        newGamerDisplayList.Clear();
        gamerDisplayTable.Clear();
        gamerLicenceTable.Clear();
    }
}
