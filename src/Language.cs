/*
 * Looks up interface text by key in the "language" section of the Chinese or the English INI file,
 * chosen by Program.ischinese at each call. Both INI objects are created once, in static
 * initializers. When an entry is empty or missing, the key is written back to that file with an
 * empty value and the caller's title is returned.
 */
using System;
using System.Windows.Forms;
using System.Resources;

namespace BellaTor
{
    public class Language
    {
        private static Ini chineseini = new Ini(Program.chineselanguagefilename);
        private static Ini englishini = new Ini(Program.englishlanguagefilename);
       public static string GetMessage(string key, string title = "")
        {
            try
            {
                string s = "";
                if (Program.ischinese)
                    s = chineseini.ReadValue("language", key);
                else
                    s = englishini.ReadValue("language", key);

                if (s == "")
                {
                   
                    if (Program.ischinese)
                           chineseini.Write("language", key, "");
                    else
                            englishini.Write("language", key, "");

                        s = title;
                }

                return s;

            }
            catch (Exception)
            {
                Util.WriteTextLog("缺少语言资源的配置", key, "");
                // The key is logged before the exception is rethrown, so callers still see the
                // failure.
                throw;
            }

        }
    }
}
