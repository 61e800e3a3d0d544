using UnityEngine;

namespace Destiny.Game
{
    /// <summary>
    /// 界面助手.
    /// </summary>
    public static class UIHelper
    {
        /// <summary>
        /// The text describing an ability at level: the description as it is, for any level and
        /// detail, and a missing one as "".
        /// </summary>
        public static string GetAbilityDescription(string description, int level, bool detail)
        {
            return description ?? "";
        }

        /// <summary>
        /// Sets the label to the translated text of key with args put in its places ({0}...).
        /// </summary>
        public static void SetTransFormat(UILabel label, string key, params object[] args)
        {
            if (label == null)
            {
                return;
            }
            label.text = string.Format(TranslationHelper.Translate(key), args);
        }

        /// <summary>
        /// The colour names and icons are drawn in for a rarity: white, green, blue, purple,
        /// orange, red and gold from Common up; white for Unknown.
        /// </summary>
        public static Color GetColorByRarity(Rarity rarity)
        {
            switch (rarity)
            {
                case Rarity.Uncommon:
                    return new Color(0.2f, 0.8f, 0.2f, 1f);
                case Rarity.Rare:
                    return new Color(0.2f, 0.5f, 1f, 1f);
                case Rarity.Epic:
                    return new Color(0.7f, 0.3f, 0.9f, 1f);
                case Rarity.Legendary:
                    return new Color(1f, 0.6f, 0.1f, 1f);
                case Rarity.Artifact:
                    return new Color(0.9f, 0.2f, 0.2f, 1f);
                case Rarity.Heirloom:
                    return new Color(1f, 0.85f, 0.3f, 1f);
                default:
                    return Color.white;
            }
        }
    }
}
