namespace JalreZa
{
    /// <summary>
    /// One text in several languages; str() gives the one for the current UI language.
    /// </summary>
    public class languagestring
    {
        public string Japanese;
        public string English;
        public string ChineseSimplified;
        public string ChineseTraditional;
        public string Spain;
        public string portuguese;
        public string polski;

        public string str()
        {
            if (LANGUAGE.isJapanese()) return this.Japanese;
            if (LANGUAGE.isChineseSimplified()) return this.ChineseSimplified;
            if (LANGUAGE.isChineseTraditional()) return this.ChineseTraditional;
            if (LANGUAGE.isSpain()) return this.Spain;
            return this.English;
        }
    }
}
