using System.Drawing;

namespace SafePull.Properties
{
    /// <summary>
    /// The program's images. The artwork is not in the repository, so each is a blank placeholder
    /// of one flat colour.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap reel2 { get { return Placeholder(420, 180, Color.SteelBlue); } }
        internal static Bitmap Apply_32x32 { get { return Placeholder(32, 32, Color.ForestGreen); } }
        internal static Bitmap Delete_32x32 { get { return Placeholder(32, 32, Color.Firebrick); } }
        internal static Bitmap reset_32x32 { get { return Placeholder(32, 32, Color.Goldenrod); } }

        private static Bitmap Placeholder(int width, int height, Color color)
        {
            Bitmap image = new Bitmap(width, height);
            using (Graphics graphics = Graphics.FromImage(image))
                graphics.Clear(color);
            return image;
        }
    }
}
