// Stands in for the generated strongly typed class of Properties/Resources.resx (its images are blank placeholders).
namespace Search.Properties
{
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("Search.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap btnNew_Image
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btnNew_Image", resourceCulture); }
        }

        internal static System.Drawing.Bitmap clear
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("clear", resourceCulture); }
        }

        internal static System.Drawing.Bitmap btnClose_Image
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btnClose_Image", resourceCulture); }
        }

        internal static System.Drawing.Bitmap toolStripButton1_Image
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("toolStripButton1_Image", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Import_from_Excel
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Import_from_Excel", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Import_from_Excel1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Import_from_Excel1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Button_Refresh_icon
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Button_Refresh_icon", resourceCulture); }
        }

        internal static System.Drawing.Bitmap clear1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("clear1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap toolStripButton11
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("toolStripButton11", resourceCulture); }
        }

        internal static System.Drawing.Bitmap tsbtnSearch_Image
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("tsbtnSearch_Image", resourceCulture); }
        }

        internal static System.Drawing.Bitmap tsmImportSubTask_Image
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("tsmImportSubTask_Image", resourceCulture); }
        }
    }
}
