/// <summary>
/// Events reported to an SDK. The codes run from 0 to 19 in declaration order. The number in a name
/// such as Copy2 = 3 is the tutorial, copy or level number, not the code.
/// </summary>
public enum SendEventToSDKEnum
{
    CreateGroup = 0,
    Tutorial169 = 1,
    Tutorial170 = 2,
    Copy2 = 3,
    Tutorial171 = 4,
    Tutorial172 = 5,
    Copy3 = 6,
    Tutorial173 = 7,
    Copy1 = 8,
    Tutorial174 = 9,
    Level10 = 10,
    Level12 = 11,
    Level15 = 12,
    Level20 = 13,
    Level24 = 14,
    Copy7 = 15,
    Copy21 = 16,
    Copy39 = 17,
    Copy71 = 18,
    Copy103 = 19
}
