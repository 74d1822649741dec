namespace JalreZa
{
    /// <summary>
    /// Sex labels: the column titles of KIJUN2025's MASTER tables begin with these.
    /// </summary>
    public static class SEX
    {
        public const string だん性 = "だん性";
        public const string 女性 = "女性";
    }

    /// <summary>
    /// Life-stage labels, as KIJUN2025's MASTER tables write them in the age column.
    /// </summary>
    public static class LIFESTAGE
    {
        public const string 妊娠初期 = "妊娠初期";
        public const string 妊娠中期 = "妊娠中期";
        public const string 妊娠後期 = "妊娠後期";
        public const string 授乳 = "授乳";
    }

    /// <summary>
    /// Physical activity levels, as the column titles of KIJUN2025's activity-level table.
    /// </summary>
    public static class 身体活動レベル
    {
        public const string 低い = "低い";
        public const string ふつう = "ふつう";
        public const string 高い = "高い";
    }
}
