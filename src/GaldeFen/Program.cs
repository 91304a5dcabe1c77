/*
 * Reads launch options into static fields, falls back to the current culture's name when no
 * language was given, then runs MainForm until it closes. MainForm reads these fields during its
 * Load, so parsing has to come before the form is created. Colour and font size options are
 * checked before they replace the defaults, so a bad value keeps the earlier one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GaldeFen
{
    static class Program
    {
        public static string Language = "";
        public static string ProductName = "Contoso RPA";
        public static string BackColor = "#1BA1DB";
        public static string ForeColor = "#FFFFFF";
        public static int FontSize = 42;

        /// <summary>
        /// Matching is exact and case-sensitive, so a culture such as "ru-UA" or "pt-BR" gets the
        /// English text.
        /// </summary>
        public static bool IsRus => Language == "ru-RU";
        public static bool IsPrt => Language == "pt-PT";

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ParseCommandLine(Environment.GetCommandLineArgs());

            // This also covers "-language" given an empty value.
            if (string.IsNullOrEmpty(Language))
            {
                Language = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
            }

            Application.Run(new MainForm());
        }

        private static void ParseCommandLine(string[] args)
        {
            try
            {
                List<string> arguments = new List<string>();
                arguments.AddRange(args);
                // Element 0 of GetCommandLineArgs is the program's own path, not an option.
                arguments.RemoveAt(0);

                // Options come as "-name value" pairs with case-insensitive names, and a later
                // repeat overrides an earlier one. Parsing stops at the first unknown name or at a
                // name with no value after it, so in "-fontsize 30 -x -backcolor Red" only the
                // size is set.
                while (arguments.Count > 0)
                {
                    string option = arguments[0].ToLower();
                    arguments.RemoveAt(0);

                    if (option == "-language" && arguments.Count > 0)
                    {
                        string value = arguments[0];
                        arguments.RemoveAt(0);
                        Language = value;
                    }
                    else if (option == "-productname" && arguments.Count > 0)
                    {
                        string value = arguments[0];
                        arguments.RemoveAt(0);
                        ProductName = value;
                    }
                    else if (option == "-backcolor" && arguments.Count > 0)
                    {
                        string value = arguments[0];
                        arguments.RemoveAt(0);
                        // A rejected colour is still consumed, so parsing continues with the next
                        // pair.
                        if (IsColor(value))
                        {
                            BackColor = value;
                        }
                    }
                    else if (option == "-forecolor" && arguments.Count > 0)
                    {
                        string value = arguments[0];
                        arguments.RemoveAt(0);
                        if (IsColor(value))
                        {
                            ForeColor = value;
                        }
                    }
                    else if (option == "-fontsize" && arguments.Count > 0)
                    {
                        string value = arguments[0];
                        arguments.RemoveAt(0);
                        int fontsize;
                        // A non-numeric value, or one below 1, keeps the previous font size, 42 by default.
                        if (int.TryParse(value, out fontsize) && fontsize > 0)
                        {
                            FontSize = fontsize;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// A colour that ColorTranslator can't read would fail MainForm's Load, so such a value
        /// keeps the previous colour.
        /// </summary>
        private static bool IsColor(string value)
        {
            // Anything FromHtml parses counts, such as "#1BA1DB" or a named colour like "Red"; any
            // exception it throws means no.
            try
            {
                System.Drawing.ColorTranslator.FromHtml(value);
                return true;
            }
            catch
            {
                return false;
            }
        }

        internal static string GetFullVersion()
        {
            // Produces "<product version> : <assembly version>", the first from
            // Application.ProductVersion and the second from the executing assembly's name.
            return string.Format("{0} : {1}",
                System.Windows.Forms.Application.ProductVersion,
                System.Reflection.Assembly.GetExecutingAssembly().GetName().Version
                );
        }
    }
}
