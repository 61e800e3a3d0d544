/*
 * Handlers for chat server messages that unpack ChatMessage payloads, drop blacklisted senders,
 * file messages in the ChatCache singleton by channel, and update chat counters on
 * LocalCache.Gamer. The channel string picks the store: one containing "g:" is guild, one equal to
 * GlobalVar.ChannelWorld is world, and one containing "m:" but not "t:" is Mijing. Whispers are
 * keyed by a conversation ID instead. Most handlers end with NotifyAll. The sound and
 * offline-whisper handlers only update state and notify no one.
 */
using Destiny;
using Destiny.Framework;
using Destiny.Game;
using System;
using System.Collections.Generic;

public static class ChatDispatcher
{
    public static void ChatMessageQuery(Message msg)
    {
        string channel = CollectionHelper.Get<string>(msg.Str, 0);
        int channelLine = CollectionHelper.Get<int>(msg.Int, 0);
        var list = SerializationHelper.Deserialize<List<ChatMessage>>(CollectionHelper.Get<byte[]>(msg.Obj, 0));
        // Each message gets a fresh client-side UniquerID, so a later query of the same messages
        // gives them different IDs.
        list.ForEach(t => t.UniquerID = Guid.NewGuid());
        // Any channel name containing "g:" counts as guild; the guild list is replaced by the
        // received messages.
        if (channel.IndexOf("g:") != -1)
        {
        list.ForEach(t => t.UniquerID = Guid.NewGuid());
        ChatCache.Instance.GuildChatMessageList.Clear();
        list.ForEach(ChatCache.Instance.AddGuildChatMsg);
        }
        else if (channel == GlobalVar.ChannelWorld)
        {
        // Only the world branch records the channel line. Both branches clear their list first, so
        // the query result replaces the cache.
        ChatCache.Instance.ChatChannelLine = channelLine;
        ChatCache.Instance.WorldChatMessageList.Clear();
        ChatCache.Instance.AddWorldChatMsgList(list);
        }
        // Event arguments are channel, list and line, in that order. They are broadcast for every
        // channel, even one matching neither branch, in which case the cache is not touched.
        GameEvent gameEvent = new GameEvent();
        gameEvent.addArgs(channel);
        gameEvent.addArgs(list);
        gameEvent.addArgs(channelLine);
        MessageHelper.NotifyAll(msg, gameEvent, false);
    }

    public static void ChatWhisperQuery(Message msg)
    {
        List<ChatMessage> list = SerializationHelper.Deserialize<List<ChatMessage>>(CollectionHelper.Get<byte[]>(msg.Obj, 0));
        GameEvent gameEvent = new GameEvent();
        gameEvent.addArgs(list);
        MessageHelper.NotifyAll(msg, gameEvent, false);
    }

    public static void ChatDailyTimesUpdate(Message msg)
    {
        // The server's count overwrites the local one, and the notification carries no arguments.
        int dailyChatTimes = CollectionHelper.Get<int>(msg.Int, 0);
        LocalCache.Gamer.ExtraData.DailyChatTimes = dailyChatTimes;
        MessageHelper.NotifyAll(msg, null, false);
    }

    public static void ChatMessage(Message msg)
    {
        string channel = CollectionHelper.Get<string>(msg.Str, 0);
        byte[] buf = CollectionHelper.Get<byte[]>(msg.Obj, 0);
        ChatMessage chatMessage = SerializationHelper.Deserialize<ChatMessage>(buf);
        chatMessage.IsNew = true;
        chatMessage.UniquerID = System.Guid.NewGuid();
        // A blacklisted sender's message is not cached and not broadcast. The lookup key is the
        // sender's GamerID as a string.
        if (BlackListHelper.Contains(chatMessage.GamerID.ToString()))
        {
            UnityEngine.Debug.Log("in the black list ");
            return;
        }
        if (channel.IndexOf("g:") != -1)
        {
            ChatCache.Instance.AddGuildChatMsg(chatMessage);
        }
        else if (channel == GlobalVar.ChannelWorld)
        {
            ChatCache.Instance.AddWorldChatMsg(chatMessage);
        }
        else if (channel.IndexOf("t:") == -1 && channel.IndexOf("m:") != -1)
        {
            ChatCache.Instance.AddMijingChatMsg(chatMessage);
        }
        GameEvent gameEvent = new GameEvent();
        gameEvent.addArgs(channel);
        gameEvent.addArgs(chatMessage);
        MessageHelper.NotifyAll(msg, gameEvent, false);
    }

    public static void ChatWhisper(Message msg)
    {
        string channel = CollectionHelper.Get<string>(msg.Str, 0);
        byte[] buf = CollectionHelper.Get<byte[]>(msg.Obj, 0);
        ChatMessage chatMessage = SerializationHelper.Deserialize<ChatMessage>(buf);
        // These derived fields let the cache and listeners use a string ID and a timestamp without
        // converting again.
        chatMessage.GamerIdStr = chatMessage.GamerID.ToString();
        chatMessage.CreateTimeLong = DateTimeHelper.GetTimeStamp(chatMessage.CreateTime);
        chatMessage.IsNew = true;
        if (BlackListHelper.Contains(chatMessage.GamerIdStr))
        {
            return;
        }
        // When the channel equals the local gamer's ID, the conversation is filed under the
        // sender's ID. Otherwise it is filed under the channel.
        if (channel == LocalCache.Gamer.GamerID)
        {
            ChatCache.Instance.AddWhisperChatMessage(chatMessage.GamerID.ToString(), chatMessage);
        }
        else
        {
            ChatCache.Instance.AddWhisperChatMessage(channel, chatMessage);
        }
        GameEvent gameEvent = new GameEvent();
        gameEvent.addArgs(chatMessage);
        MessageHelper.NotifyAll(msg, gameEvent, false);
    }

    public static void ChatSoundMessage(Message msg)
    {
        DateTime nextSoundChatTime = CollectionHelper.Get<DateTime>(msg.Dat, 0);
        byte[] buf = CollectionHelper.Get<byte[]>(msg.Obj, 0);
        ChatSoundMessage chatSoundMessage = SerializationHelper.Deserialize<ChatSoundMessage>(buf);
        // Only the next allowed voice-chat time is kept in LocalCache, and no event is sent.
        LocalCache.Gamer.NextSoundChatTime = nextSoundChatTime;
    }

    public static void ChatOfflineWhisper(Message msg)
    {
        UnityEngine.Debug.Log("ChatOfflineWhisper");
        byte[] buf = CollectionHelper.Get<byte[]>(msg.Obj, 0);
        List<ChatMessage> list = SerializationHelper.Deserialize<List<ChatMessage>>(buf);
        // Offline whispers go straight into the cache with no notification.
        ChatCache.Instance.AddOfflineWhisper(list);
    }
}
