/*
 * Integer help-context ids, one per screen plus one for prescription import, which is the kind of
 * index IHelpManager.ShowHelpForIndex takes. Screens S01 to S98 use 100 + n, and screens from S100
 * onward use 1000 + n, so the two ranges never overlap: S07 is 107 and S105 is 1105. Some screen
 * numbers have no constant here: S55, S83, S85, S88 and S99.
 */
namespace FM.Client
{
    /// <summary>
    /// These are const fields, so their values are compiled into every calling assembly, and
    /// renumbering one means rebuilding its callers.
    /// </summary>
    public static class HelpContexts
    {
        /// <summary>
        /// First block: each value is 100 plus the screen number, for example S01 = 101 and S54 =
        /// 154.
        /// </summary>
        public const int ScreenS01 = 101;
        public const int ScreenS02 = 102;
        public const int ScreenS03 = 103;
        public const int ScreenS04 = 104;
        public const int ScreenS05 = 105;
        public const int ScreenS06 = 106;
        public const int ScreenS07 = 107;
        public const int ScreenS08 = 108;
        public const int ScreenS09 = 109;
        public const int ScreenS10 = 110;
        public const int ScreenS11 = 111;
        public const int ScreenS12 = 112;
        public const int ScreenS13 = 113;
        public const int ScreenS14 = 114;
        public const int ScreenS15 = 115;
        public const int ScreenS16 = 116;
        public const int ScreenS17 = 117;
        public const int ScreenS18 = 118;
        public const int ScreenS19 = 119;
        public const int ScreenS20 = 120;
        public const int ScreenS21 = 121;
        public const int ScreenS22 = 122;
        public const int ScreenS23 = 123;
        public const int ScreenS24 = 124;
        public const int ScreenS25 = 125;
        public const int ScreenS26 = 126;
        public const int ScreenS27 = 127;
        public const int ScreenS28 = 128;
        public const int ScreenS29 = 129;
        public const int ScreenS30 = 130;
        public const int ScreenS31 = 131;
        public const int ScreenS32 = 132;
        public const int ScreenS33 = 133;
        public const int ScreenS34 = 134;
        public const int ScreenS35 = 135;
        public const int ScreenS36 = 136;
        public const int ScreenS37 = 137;
        public const int ScreenS38 = 138;
        public const int ScreenS39 = 139;
        public const int ScreenS40 = 140;
        public const int ScreenS41 = 141;
        public const int ScreenS42 = 142;
        public const int ScreenS43 = 143;
        public const int ScreenS44 = 144;
        public const int ScreenS45 = 145;
        public const int ScreenS46 = 146;
        public const int ScreenS47 = 147;
        public const int ScreenS48 = 148;
        public const int ScreenS49 = 149;
        public const int ScreenS50 = 150;
        public const int ScreenS51 = 151;
        public const int ScreenS52 = 152;
        public const int ScreenS53 = 153;
        public const int ScreenS54 = 154;
        /// <summary>
        /// No S55 constant exists, so the values jump from 154 to 156.
        /// </summary>
        public const int ScreenS56 = 156;
        public const int ScreenS57 = 157;
        public const int ScreenS58 = 158;
        public const int ScreenS59 = 159;
        public const int ScreenS60 = 160;
        public const int ScreenS61 = 161;
        public const int ScreenS62 = 162;
        public const int ScreenS63 = 163;
        public const int ScreenS64 = 164;
        public const int ScreenS65 = 165;
        public const int ScreenS66 = 166;
        public const int ScreenS67 = 167;
        public const int ScreenS68 = 168;
        public const int ScreenS69 = 169;
        public const int ScreenS70 = 170;
        public const int ScreenS71 = 171;
        public const int ScreenS72 = 172;
        public const int ScreenS73 = 173;
        public const int ScreenS74 = 174;
        public const int ScreenS75 = 175;
        public const int ScreenS76 = 176;
        public const int ScreenS77 = 177;
        public const int ScreenS78 = 178;
        public const int ScreenS79 = 179;
        public const int ScreenS80 = 180;
        public const int ScreenS81 = 181;
        public const int ScreenS82 = 182;
        /// <summary>
        /// S83, S85 and S88 are absent, while S84 = 184, S86 = 186 and S89 = 189 keep the 100 + n
        /// rule.
        /// </summary>
        public const int ScreenS84 = 184;
        public const int ScreenS86 = 186;
        public const int ScreenS87 = 187;
        public const int ScreenS89 = 189;
        public const int ScreenS90 = 190;
        public const int ScreenS91 = 191;
        public const int ScreenS92 = 192;
        public const int ScreenS93 = 193;
        public const int ScreenS94 = 194;
        public const int ScreenS95 = 195;
        public const int ScreenS96 = 196;
        public const int ScreenS97 = 197;
        /// <summary>
        /// S98 = 198 is the last value of the 100 + n block, and there is no S99.
        /// </summary>
        public const int ScreenS98 = 198;
        /// <summary>
        /// From here the rule becomes 1000 + n: S100 is 1100, not 200, and S109 is 1109.
        /// </summary>
        public const int ScreenS100 = 1100;
        public const int ScreenS101 = 1101;
        public const int ScreenS102 = 1102;
        public const int ScreenS103 = 1103;
        public const int ScreenS104 = 1104;
        public const int ScreenS105 = 1105;
        public const int ScreenS106 = 1106;
        public const int ScreenS107 = 1107;
        public const int ScreenS108 = 1108;
        public const int ScreenS109 = 1109;

        /// <summary>
        /// Not tied to a screen number: 1000 lies below the S100 block (1100–1109) and above every
        /// S01–S98 value (101–198), so it collides with no other constant.
        /// </summary>
        public const int PrescriptionsImport = 1000;

    }
}
