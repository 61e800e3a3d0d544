/*
 * Names a set of integer sound identifiers as compile-time constants, each named after its own
 * value, so call sites use a name instead of a bare number. Because they are const, each value is
 * copied into the code that uses it when that code is compiled, so a changed value here needs the
 * dependent code rebuilt. The numbering has gaps, and only the listed ids have names.
 */
using UnityEngine;

public class Sound{
    /// <summary>
    /// The name repeats the number, so if one changes the other must be changed with it.
    /// </summary>
    public const int SOUND_50 = 50;

    public const int SOUND_54 = 54;

    public const int SOUND_59 = 59;

    public const int SOUND_73 = 73;

    public const int SOUND_75 = 75;

    public const int SOUND_76 = 76;

    public const int SOUND_87 = 87;

    public const int SOUND_88 = 88;

    public const int SOUND_90 = 90;

    public const int SOUND_91 = 91;

    public const int SOUND_92 = 92;

    public const int SOUND_94 = 94;

    public const int SOUND_95 = 95;

    public const int SOUND_97 = 97;

    public const int SOUND_98 = 98;

    public const int SOUND_99 = 99;

    public const int SOUND_100 = 100;

    public const int SOUND_101 = 101;

    public const int SOUND_102 = 102;

    public const int SOUND_103 = 103;

    public const int SOUND_105 = 105;

    public const int SOUND_106 = 106;

    public const int SOUND_107 = 107;

    public const int SOUND_113 = 113;

    public const int SOUND_114 = 114;

    public const int SOUND_115 = 115;

    public const int SOUND_116 = 116;

    public const int SOUND_117 = 117;

    public const int SOUND_118 = 118;

    public const int SOUND_119 = 119;

    public const int SOUND_120 = 120;

    public const int SOUND_121 = 121;

    public const int SOUND_124 = 124;

    public const int SOUND_125 = 125;

    public const int SOUND_126 = 126;

    public const int SOUND_127 = 127;
}
