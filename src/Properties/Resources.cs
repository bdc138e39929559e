/*
 * Supplies the toolbar images as static properties. Every read calls Blank again, so each access
 * allocates a new Bitmap and nothing is cached; two reads of Plus give two distinct objects.
 */
namespace City.CaseManager.Properties
{
    /// <summary>
    /// 工具栏图标. 原图缺失, 各为 16×16 的空白占位图
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Bitmap(16, 16) uses the 32-bit ARGB pixel format with every pixel zero, so the image is
        /// fully transparent.
        /// </summary>
        static System.Drawing.Bitmap Blank() { return new System.Drawing.Bitmap(16, 16); }

        internal static System.Drawing.Bitmap Plus { get { return Blank(); } }
        internal static System.Drawing.Bitmap Cross { get { return Blank(); } }
        internal static System.Drawing.Bitmap Wrench { get { return Blank(); } }
        internal static System.Drawing.Bitmap Up { get { return Blank(); } }
        internal static System.Drawing.Bitmap Down { get { return Blank(); } }
        internal static System.Drawing.Bitmap Node { get { return Blank(); } }
        internal static System.Drawing.Bitmap NodeRed { get { return Blank(); } }
        internal static System.Drawing.Bitmap Bin { get { return Blank(); } }
        internal static System.Drawing.Bitmap Tab { get { return Blank(); } }
        internal static System.Drawing.Bitmap Order { get { return Blank(); } }
        internal static System.Drawing.Bitmap Note { get { return Blank(); } }
        internal static System.Drawing.Bitmap Clock { get { return Blank(); } }
    }
}
