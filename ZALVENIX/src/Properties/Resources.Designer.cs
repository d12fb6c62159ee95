namespace _ZALVENIX.Properties
{
    /// <summary>
    /// 强类型资源类（Properties/Resources.resx）
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("_ZALVENIX.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap Auto
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Auto", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Expand
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Expand", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Fold
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Fold", resourceCulture); }
        }

        internal static System.Drawing.Bitmap FreeDecrease
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("FreeDecrease", resourceCulture); }
        }

        internal static System.Drawing.Bitmap FreeIncrease
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("FreeIncrease", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Open
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Open", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Pixel
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Pixel", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Save
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Save", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Start
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Start", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Stop
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Stop", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Sub
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Sub", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Wavelength
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Wavelength", resourceCulture); }
        }
    }
}
