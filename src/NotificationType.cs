/// <summary>
/// Kinds of notification. The codes jump from 3 to 12 for FCM, so they are not contiguous.
/// </summary>
public enum NotificationType
{
    NONE = 0,
    TREASURE = 1,
    COPYREWARD = 2,
    FRIENDBOSS = 3,
    FCM = 12
}
