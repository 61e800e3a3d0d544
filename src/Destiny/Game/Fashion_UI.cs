/*
 * Defines two display models for hero appearance lists. Fashion_UI pairs a hero with a fashion ID
 * and resolves a name and a wiki image path from FashionSource. When that lookup gives null, it
 * falls back to a translated default name and to the hero's own wiki image. Fashion_Star_UI
 * describes an entry unlocked at a star level; the caller supplies its image path and unlocked
 * flag, and the class builds its label from HeroSource.
 */
using Destiny.Game;
using Destiny.Core;
using Destiny.Core.UI;
using Destiny.Framework;


namespace Destiny.Game
{
    public class Fashion_UI
    {
        /// <summary>
        /// 时装ID
        /// </summary>
        public int FashionID;
        /// <summary>
        /// 英雄唯一编号
        /// </summary>
        public int HeroUID;
        /// <summary>
        /// 英雄编号
        /// </summary>
        public int HeroID;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="heroID">英雄ID</param>
        /// <param name="heroUID">英雄唯一ID</param>
        /// <param name="fashionID">时装ID</param>
        public Fashion_UI(int heroID, int heroUID, int fashionID)
        {
            FashionID = fashionID;
            HeroUID = heroUID;
            HeroID = heroID;
        }

        /// <summary>
        /// 获取时装配置数据
        /// </summary>
        public FashionSource Data
        {
            get
            {
                return SourceCache<FashionSource>.GetSource(FashionID);
            }
        }
        /// <summary>
        /// 获取英雄配置数据 
        /// </summary>
        public HeroSource HeroData
        {
            get
            {
                return SourceCache<HeroSource>.GetSource(HeroID);
            }
        }

        /// <summary>
        /// 时装名称
        /// </summary>
        public string FashionName
        {
            get
            {
                if (Data == null)
                    return TranslationHelper.Translate("Msg_YSSZ");
                return Data.Name;
            }
        }

        /// <summary>
        /// 时装图片路径
        /// </summary>
        public string FashionImgPath
        {
            get
            {
                // Without fashion data the path is built from the hero's MobData name, so a mob
                // named X gives WikiImg/X_Wiki. With data, an Img of Y gives
                // WikiImg/Fashion/Y_Wiki.
                if (Data == null)
                    return string.Format("WikiImg/{0}_Wiki", HeroData.MobData.Name);
                return string.Format("WikiImg/Fashion/{0}_Wiki", Data.Img);
            }
        }
    }

    public class Fashion_Star_UI
    {
        public int heroID;
        public int unlockStar;
        public string imgPath;
        public bool active;

        public Fashion_Star_UI(int heroID, int unlockStar, string imgPath, bool active)
        {
            this.heroID = heroID;
            this.unlockStar = unlockStar;
            this.imgPath = imgPath;
            this.active = active;
        }

        /// <summary>
        /// 获取英雄配置数据 
        /// </summary>
        public HeroSource HeroData
        {
            get
            {
                return SourceCache<HeroSource>.GetSource(heroID);
            }
        }

        /// <summary>
        /// 时装名称
        /// </summary>
        public string FashionName
        {
            get
            {
                // A positive unlockStar fills the translated Msg_X_STAR_HERO template with the
                // star count as {0} and the hero name as {1}, for example 3 and the hero's name.
                // Zero or below shows just the hero name.
                if (unlockStar > 0)
                    return string.Format(TranslationHelper.Translate("Msg_X_STAR_HERO"), unlockStar, HeroData.Name);
                return HeroData.Name;
            }
        }

        /// <summary>
        /// 时装图片路径
        /// </summary>
        public string FashionImgPath
        {
            get
            {

                // imgPath is used as given under the WikiImg folder, without the _Wiki suffix that
                // Fashion_UI adds.
                return string.Format("WikiImg/{0}", imgPath);
            }
        }

        /// <summary>
        /// 已解锁的？
        /// </summary>
        public bool HasActive
        {
            get
            {
                return active;
            }
        }
    }
}
