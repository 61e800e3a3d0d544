using UnityEngine;

/// <summary>
/// 公会界面内容: the guild window's content, kept by GuildUI.
/// </summary>
public class GuildContent : MonoBehaviour
{
}
