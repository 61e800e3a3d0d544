/*
 * Presents one MoJing suit bonus from its MoJingSuitConfig: whether it grants an ability, the
 * ability description and a text for its attribute bonus. Config is read without a null check, so
 * it must be assigned before these properties are used.
 */
using Destiny.Core;
using Destiny.Core.UI;
using Destiny.Framework;

namespace Destiny.Game
{
    public class MoJingSuit_UI
    {
        public int MoJingSuitID;
        public MoJingSuitConfig Config;
        public bool IsActive;

        public bool IsAbiltiy
        {
            get
            {
                return Config.AbilityID != 0;
            }
        }

        public MoJingSuitSource Data
        {
            get
            {
                return SourceCache<MoJingSuitSource>.GetSource(MoJingSuitID);
            }
        }

        public AbilitySource AbilityData
        {
            get
            {
                return SourceCache<AbilitySource>.GetSource(Config.AbilityID);
            }
        }

        public string AbilityText
        {
            get
            {
                // An AbilityID of 0 yields an empty string; otherwise the ability's description is
                // formatted through UIHelper with 1 and false.
                if (Config.AbilityID != 0)
                    return UIHelper.GetAbilityDescription(AbilityData.Description, 1, false);
                return "";
            }
        }

        public string AttributeText
        {
            get
            {
                string str = "";
                var attrs = Config.ToAttribute();
                // Value takes precedence over PercentageValue. With Value 0 and PercentageValue 5
                // the text is the translated type name plus "+5%", and with both 0 only the name
                // remains.
                if (attrs.Type == AttributeType.None)
                    str = "0";
                else
                {
                    str += TranslationHelper.Translate(UnityHelper.EnumToString(attrs.Type));
                    if (attrs.Value != 0)
                        str += "+" + AttributeHelper.GetAttributeValue(attrs);
                    else if (attrs.PercentageValue != 0)
                        str += "+" + attrs.PercentageValue + "%";
                }
                return str;
            }
        }
    }
}
