using System;

/// <summary>
/// 公会缓存: the logged-in gamer's guild, as his profile holds it.
/// </summary>
public class GuildCache
{
    private static GuildCache _instance;

    public static GuildCache Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new GuildCache();
            }
            return _instance;
        }
    }

    public bool HasGuild
    {
        get { return LocalCache.Gamer.GuildData.HasGuild; }
    }

    /// <summary>
    /// Guid.Empty without a guild.
    /// </summary>
    public Guid GuildID
    {
        get { return LocalCache.Gamer.GuildData.GuildID; }
    }
}
