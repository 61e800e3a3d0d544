/*
 * Voice triggers numbered from Voice_SpecailSkill at 1 to Voice_TempDestinyReplace at 27.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum VoiceTriggerType
    {
        /// <summary>
        /// Voice_SpecailSkill is pinned to 1, so no member holds 0 and default(VoiceTriggerType)
        /// names no trigger.
        /// </summary>
        Voice_SpecailSkill = 1,
        Voice_Appearance,
        Voice_SetToCaptain,
        Voice_SetToFormation,
        Voice_ChangeWeapon,
        Voice_LevelUpVoice,
        Voice_WinCaptainVoice,
        Voice_LoseCaptainVoice,
        Voice_TakeFood,
        Voice_Leisure,
        Voice_Attack,
        Voice_Hurt,
        Voice_Die,
        Voice_BattleAppearance,
        Voice_HpPercent,
        Voice_RemainintTime,
        Voice_KillEnemy,
        Voice_BossStep,
        Voice_NPC_Notify,
        Voice_NPC_First,
        Voice_NPC_Work,
        Voice_NPC_Idle,
        Voice_NPC_Leave,
        Voice_God_Detail,
        Voice_God_Formation,
        Voice_God_LevelUp,
        Voice_TempDestinyReplace
    }
}
