/*
 * Loads one language's strings from an XML file, picked from a directory of three-character-named
 * files, and uses them to translate strings and Windows Forms. MultiLang keeps shared static
 * state. Initialize lists the available codes, reads the chosen file into a LangRes and records
 * whether that worked. GetResource, GetFont and TranslateForm all read the loaded LangRes, so a
 * successful Initialize must come first. Lookups ignore case, and every registered macro is then
 * substituted into the found string in the order it was added.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;

namespace AnyUtilsLib
{
    /// <summary>
    /// Thrown when a lookup finds no key. The message names the upper-cased resource name.
    /// </summary>
    public class ResNotFoundException : Exception
    {
        public ResNotFoundException(string resName) : base("Resource \"" + resName + "\" is not found.") { }
    }

    /// <summary>
    /// A key and value that XmlSerializer can read back; System.Collections.Generic.KeyValuePair's
    /// are read-only. Declared in this namespace, it is the one this file's KeyValuePair names.
    /// </summary>
    public class KeyValuePair<TKey, TValue>
    {
        private TKey key;
        public TKey Key { get { return key; } set { key = value; } }

        private TValue value;
        public TValue Value { get { return value; } set { this.value = value; } }

        public KeyValuePair() { }

        public KeyValuePair(TKey key, TValue value)
        {
            this.key = key;
            this.value = value;
        }
    }

    /// <summary>
    /// A language's font by name and size; System.Drawing.Font has no parameterless constructor
    /// for XmlSerializer. Declared in this namespace, it is the one this file's Font names.
    /// </summary>
    public class Font
    {
        private string name;
        public string Name { get { return name; } set { name = value; } }

        private float size;
        public float Size { get { return size; } set { size = value; } }
    }

    [XmlRoot("Language_Resource")]
    public class LangRes
    {
        private string englishName;
        [XmlElement("English_Name")]
        public string EnglishName { get { return englishName; } set { englishName = value; } }

        private Font font;
        [XmlElement("Font")]
        public Font Font { get { return font; } set { font = value; } }

        private string author;
        [XmlElement("Author")]
        public string Author { get { return author; } set { author = value; } }

        private string date;
        [XmlElement("Date")]
        public string Date { get { return date; } set { date = value; } }

        private KeyValuePair<string, string>[] resources;
        [XmlElement("Resources")]
        public KeyValuePair<string, string>[] Resources { get { return resources; } set { resources = value; } }

        /// <summary>
        /// Linear search comparing upper-cased names, so "Ok" finds key "OK". When keys repeat, the
        /// earliest entry wins.
        /// </summary>
        public string GetResource(string resName)
        {
            resName = resName.ToUpper();
            for (int i = 0; i < resources.Length; i++)
            {
                if (resName == resources[i].Key.ToUpper()) return resources[i].Value;
            }
            throw new ResNotFoundException(resName);
        }
    }

    //--static class that contains language resource--
    public static class MultiLang
    {
        /// <summary>
        /// Replacements run one after another, so a later macro also rewrites text inserted by an
        /// earlier one: ("%A","%B") then ("%B","x") turn "%A" into "x".
        /// </summary>
        private static List<KeyValuePair<string, string>> macros = new List<KeyValuePair<string, string>>();
        private static LangRes langRes;
        private static bool initialized = false;
        private static string[] codes;
        private static int curLanguage = -1;

        public static bool Initialized { get { return initialized; } }

        public static void ClearMacros()
        {
            macros.Clear();
        }

        public static void AddMacro(string key, string value)
        {
            macros.Add(new KeyValuePair<string, string>(key, value));
        }

        /// <summary>
        /// The index, in GetLanguageCode order, of the language that Initialize loaded; -1 for none.
        /// </summary>
        public static int CurLanguage { get { return curLanguage; } }

        /// <summary>
        /// codes is set only by Initialize, so this and the index-based methods need it to have
        /// run.
        /// </summary>
        public static int LanguageCount { get { return codes.Length; } }

        public static string GetNativeName(int index)
        {
            string upper = codes[index].ToUpper();
            foreach (CultureInfo info in CultureInfo.GetCultures(CultureTypes.NeutralCultures))
            {
                // The code is compared with each neutral culture's three-letter Windows name. If
                // none matches, the upper-cased code itself is returned.
                if (upper == info.ThreeLetterWindowsLanguageName.ToUpper()) return info.NativeName;
            }
            return upper;
        }

        public static string GetLanguageCode(int index)
        {
            return codes[index].ToUpper();
        }

        public static void Initialize(string languageDir, string languageCode)
        {
            // The codes are file names without extension, in the order GetFiles returns them;
            // CurLanguage and the index methods refer to this order.
            codes = Directory.GetFiles(languageDir, "???.xml");
            for (int i = 0; i < codes.Length; i++)
            {
                codes[i] = Path.GetFileNameWithoutExtension(codes[i]);
            }
            // The file path is built by plain concatenation, so a trailing backslash is added
            // first.
            if (!languageDir.EndsWith("\\")) languageDir += "\\";
            try
            {
                langRes = (LangRes)ObjectPersist.ReadConfig(typeof(LangRes), languageDir + languageCode + ".xml");
                initialized = true;
                // Case-insensitive match against the listed names; -1 if the code is not among
                // them.
                curLanguage = Array.FindIndex(codes, code => code.ToUpper() == languageCode.ToUpper());
            }
            catch
            {
                // Any failure to read clears the flag, but langRes keeps whatever an earlier
                // successful call loaded.
                initialized = false;
                curLanguage = -1;
            }
        }

        public static string Initialize(string languageDir)
        {
            CultureInfo culture = Application.CurrentCulture;
            // A specific culture is replaced by its neutral parent, so the code has the same form
            // as the neutral names GetNativeName searches. On failure the overload returns an
            // empty string.
            if (!culture.IsNeutralCulture) culture = culture.Parent;
            Initialize(languageDir, culture.ThreeLetterWindowsLanguageName);
            return (initialized) ? culture.ThreeLetterWindowsLanguageName : "";
        }

        public static Font GetFont()
        {
            return langRes.Font;
        }

        /// <summary>
        /// Gives every child control that shows text the resource FORMNAME_CONTROLNAME, the form's
        /// caption the resource FORMNAME when translateCaption is set, and the form the language's
        /// font where the language names one.
        /// </summary>
        public static void TranslateForm(Form form, bool translateCaption)
        {
            string formName = form.Name.ToUpper();
            if (translateCaption) form.Text = GetResource(formName);
            Font font = GetFont();
            // A new System.Drawing.Font is built from the stored name and size on every call.
            if (font != null) form.Font = new System.Drawing.Font(font.Name, font.Size);
            TranslateControls(form.Controls, formName + "_");
        }

        private static void TranslateControls(Control.ControlCollection controls, string prefix)
        {
            foreach (Control control in controls)
            {
                // Only labels, button-derived controls and group boxes with non-empty text are
                // changed; empty text stays blank. A missing resource throws and leaves the form
                // partly translated.
                if ((control is Label || control is ButtonBase || control is GroupBox) && control.Text != "")
                {
                    control.Text = GetResource(prefix + control.Name.ToUpper());
                }
                // Nested controls keep the form's prefix, so a button inside a panel still looks
                // up FORMNAME_BUTTONNAME.
                TranslateControls(control.Controls, prefix);
            }
        }

        public static string GetResource(string resName)
        {
            // Throws ResNotFoundException when the name is absent; macros apply only to strings
            // that were found.
            string res = langRes.GetResource(resName);
            foreach (KeyValuePair<string, string> pair in macros)
            {
                res = res.Replace(pair.Key, pair.Value);
            }
            return res;
        }
    }
}
