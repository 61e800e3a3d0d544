using System.Collections.Generic;
using Destiny.Framework;
using Destiny.Game;
using UnityEngine;

/// <summary>
/// 语言管理: the language pack of the game's language (LocalStorageType.Language, a LanguageType;
/// jpn when none is saved), whose texts TranslationHelper shows. The pack is a protobuf
/// LanguagePack read from the resources, "Language/" + the language's name.
/// </summary>
public static class LanguageManager
{
    public static LanguagePack Pack = new LanguagePack();

    /// <summary>
    /// The server's language versions (CoreDispatcher.LanguageUpdate). The pack is read again
    /// when none is read yet, when updateTypeList names the game's language, or when the saved
    /// version (LocalStorageType.LanguageVersion) is not the server's. Without a pack in the
    /// resources the texts stay as they are.
    /// </summary>
    public static void RenewLanguageVersionData(List<LanguageVersionData> versionDataList, List<int> updateTypeList)
    {
        LanguageType type = (LanguageType)LocalStorage.Load<int>(LocalStorageType.Language);
        LanguageVersionData versionData = versionDataList == null ? null : versionDataList.Find(t => t.Type == type);
        bool renew = Pack.GlobalTranslationTable.Count == 0
            || (updateTypeList != null && updateTypeList.Contains((int)type))
            || (versionData != null && LocalStorage.Load<string>(LocalStorageType.LanguageVersion) != versionData.Code);
        if (!renew)
        {
            return;
        }

        TextAsset asset = Resources.Load("Language/" + type) as TextAsset;
        if (asset == null)
        {
            Logger.Log("no language pack for ", type);
            return;
        }
        LanguagePack pack = SerializationHelper.Deserialize<LanguagePack>(asset.bytes);
        for (int i = 0; i < pack.GlobalTextList.Count; i++)
        {
            pack.GlobalTranslationTable[pack.GlobalTextList[i].Tag] = pack.GlobalTextList[i].Text;
        }
        Pack = pack;
        if (versionData != null)
        {
            LocalStorage.Save<string>(LocalStorageType.LanguageVersion, versionData.Code);
        }
    }
}
