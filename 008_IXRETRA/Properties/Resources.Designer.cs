namespace IXRETRA.Properties
{
    /// <summary>
    /// Properties/Resources.resx の画像を読み出すクラス
    /// </summary>
    internal static class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("IXRETRA.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap _19
        {
            get
            {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("_19");
            }
        }
    }
}
