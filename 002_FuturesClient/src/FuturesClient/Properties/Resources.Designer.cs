// Blank placeholder images for every picture the designers name (the originals are not part of
// the project); they are kept in Resources.resx.
namespace FuturesClient.Properties
{
    using System.Drawing;
    using System.Resources;

    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("FuturesClient.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap T18 { get { return (Bitmap)ResourceManager.GetObject("T18"); } }
        internal static Bitmap T70 { get { return (Bitmap)ResourceManager.GetObject("T70"); } }
        internal static Bitmap btn1 { get { return (Bitmap)ResourceManager.GetObject("btn1"); } }
        internal static Bitmap btn2 { get { return (Bitmap)ResourceManager.GetObject("btn2"); } }
        internal static Bitmap lb1 { get { return (Bitmap)ResourceManager.GetObject("lb1"); } }
        internal static Bitmap lb2 { get { return (Bitmap)ResourceManager.GetObject("lb2"); } }
        internal static Bitmap p12 { get { return (Bitmap)ResourceManager.GetObject("p12"); } }
        internal static Bitmap p13 { get { return (Bitmap)ResourceManager.GetObject("p13"); } }
        internal static Bitmap p14 { get { return (Bitmap)ResourceManager.GetObject("p14"); } }
        internal static Bitmap rk1 { get { return (Bitmap)ResourceManager.GetObject("rk1"); } }
        internal static Bitmap rk2 { get { return (Bitmap)ResourceManager.GetObject("rk2"); } }
        internal static Bitmap rk3 { get { return (Bitmap)ResourceManager.GetObject("rk3"); } }
        internal static Bitmap rk5 { get { return (Bitmap)ResourceManager.GetObject("rk5"); } }
        internal static Bitmap rk6 { get { return (Bitmap)ResourceManager.GetObject("rk6"); } }
        internal static Bitmap rk7 { get { return (Bitmap)ResourceManager.GetObject("rk7"); } }
        internal static Bitmap rk8 { get { return (Bitmap)ResourceManager.GetObject("rk8"); } }
        internal static Bitmap rk9 { get { return (Bitmap)ResourceManager.GetObject("rk9"); } }
        internal static Bitmap rk10 { get { return (Bitmap)ResourceManager.GetObject("rk10"); } }
        internal static Bitmap rk11 { get { return (Bitmap)ResourceManager.GetObject("rk11"); } }
        internal static Bitmap rk13 { get { return (Bitmap)ResourceManager.GetObject("rk13"); } }
        internal static Bitmap rk14 { get { return (Bitmap)ResourceManager.GetObject("rk14"); } }
        internal static Bitmap rk15 { get { return (Bitmap)ResourceManager.GetObject("rk15"); } }
        internal static Bitmap rk16 { get { return (Bitmap)ResourceManager.GetObject("rk16"); } }
        internal static Bitmap rk17 { get { return (Bitmap)ResourceManager.GetObject("rk17"); } }
        internal static Bitmap rk18 { get { return (Bitmap)ResourceManager.GetObject("rk18"); } }
        internal static Bitmap rk19 { get { return (Bitmap)ResourceManager.GetObject("rk19"); } }
        internal static Bitmap rk20 { get { return (Bitmap)ResourceManager.GetObject("rk20"); } }
        internal static Bitmap rk21 { get { return (Bitmap)ResourceManager.GetObject("rk21"); } }
        internal static Bitmap rk22 { get { return (Bitmap)ResourceManager.GetObject("rk22"); } }
        internal static Bitmap rk23 { get { return (Bitmap)ResourceManager.GetObject("rk23"); } }
        internal static Bitmap 右移 { get { return (Bitmap)ResourceManager.GetObject("右移"); } }
        internal static Bitmap 左移 { get { return (Bitmap)ResourceManager.GetObject("左移"); } }
        internal static Bitmap 放大 { get { return (Bitmap)ResourceManager.GetObject("放大"); } }
        internal static Bitmap 缩小 { get { return (Bitmap)ResourceManager.GetObject("缩小"); } }
    }
}
