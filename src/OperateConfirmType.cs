/// <summary>
/// Kinds of operation to confirm, with Unknown as 0, the default value.
/// </summary>
public enum OperateConfirmType
{
    Unknown = 0,
    HeroEquip = 1,
    SetMoJingAffect = 2
}
