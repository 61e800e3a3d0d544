using System;
using System.Collections.Generic;

/// <summary>
/// 邮件助手: the IDs of the mails the gamer holds, as the profile lists them.
/// </summary>
public static class MailHelper
{
    private static List<Guid> mailIDList = new List<Guid>();

    /// <summary>
    /// Replaces the gamer's mail IDs; a null list leaves none.
    /// </summary>
    public static void RenewMailIDList(List<Guid> idList)
    {
        mailIDList = idList ?? new List<Guid>();
    }
}
