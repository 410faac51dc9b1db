namespace WindowsFormsApplication1.Properties
{
    using System.Drawing;
    using System.Resources;

    internal class Resources
    {
        // Fields
        private static ResourceManager resourceMan;

        // Properties
        internal static Bitmap Picture_BMP_Icon_128___Cópia___Cópia
        {
            get { return (Bitmap) ResourceManager.GetObject("Picture_BMP_Icon_128___Cópia___Cópia"); }
        }

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("WindowsFormsApplication1.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
