using System.Drawing;

namespace BellaTor.Properties
{
    /// <summary>
    /// 嵌入的图片资源（Resources 文件夹中的 PNG，占位图为空白）。
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Each access decodes a new Bitmap from the assembly, so repeated reads return separate
        /// objects that the caller owns.
        /// </summary>
        public static Bitmap ico { get { return load("ico"); } }
        public static Bitmap action_btn { get { return load("action_btn"); } }
        public static Bitmap export_log { get { return load("export_log"); } }
        public static Bitmap export_pdf { get { return load("export_pdf"); } }
        public static Bitmap export_xls { get { return load("export_xls"); } }
        public static Bitmap export_txt { get { return load("export_txt"); } }
        public static Bitmap wait { get { return load("wait"); } }
        public static Bitmap fx { get { return load("fx"); } }
        public static Bitmap open { get { return load("open"); } }
        public static Bitmap 下载 { get { return load("下载"); } }
        public static Bitmap 分析 { get { return load("分析"); } }
        public static Bitmap 帮助 { get { return load("帮助"); } }
        public static Bitmap 打开 { get { return load("打开"); } }
        public static Bitmap 查找 { get { return load("查找"); } }
        public static Bitmap 语言 { get { return load("语言"); } }
        public static Bitmap 配置 { get { return load("配置"); } }

        private static Bitmap load(string name)
        {
            // The manifest name is "BellaTor.Resources." plus the property name plus ".png". If no
            // resource has that name, the stream is null and constructing the Bitmap throws.
            using (var s = typeof(Resources).Assembly.GetManifestResourceStream("BellaTor.Resources." + name + ".png"))
                return new Bitmap(s);
        }
    }
}
