/*
 * Exercises Program's static settings in two ways: command-line parsing through the private
 * ParseCommandLine, and the splash MainForm that is built from Language, ProductName, the colours
 * and FontSize. Tests set the statics directly or through Parse. They then either read the statics
 * back or build and show a form and inspect its named controls.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace GaldeFen.Tests
{
    /// <summary>
    /// Program's settings are static, so every test that sets them stays in this one class,
    /// whose tests xunit runs one after another.
    /// </summary>
    public class ProgramTests
    {
        /// <summary>
        /// Calls the private static ParseCommandLine by reflection, wrapping the strings in one
        /// object array so they arrive as its single string[] parameter; the tests pass the
        /// executable path as the first element.
        /// </summary>
        private static void Parse(params string[] args)
        {
            typeof(Program).GetMethod("ParseCommandLine", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { args });
        }

        private static MainForm ShowForm(string language)
        {
            // Language is assigned before the constructor runs, so the form's texts follow it.
            Program.Language = language;
            MainForm form = new MainForm();
            form.Show();
            return form;
        }

        [Fact]
        public void SplashTakesItsLookFromTheSettingsAndPaintsTheSheet()
        {
            Program.ProductName = "Acme Bot";
            Program.BackColor = "#AA3300";
            Program.ForeColor = "#00FF00";
            Program.FontSize = 20;
            using (MainForm form = ShowForm("en-US"))
            {
                Label name = (Label)form.Controls["label_productname"];
                Label version = (Label)form.Controls["label_version"];
                Assert.Equal("Acme Bot", name.Text);
                Assert.Equal(20f, name.Font.Size);
                // The mask drops the alpha byte so only RGB is compared, e.g. #00FF00 gives
                // 0x00FF00.
                Assert.Equal(0x00FF00, name.ForeColor.ToArgb() & 0xFFFFFF);
                Assert.Equal(0x00FF00, form.Controls["label_loading"].ForeColor.ToArgb() & 0xFFFFFF);
                Assert.Equal(0x00FF00, version.ForeColor.ToArgb() & 0xFFFFFF);
                Assert.Equal(0xAA3300, form.BackColor.ToArgb() & 0xFFFFFF);
                Assert.StartsWith("© Contoso Labs 2026", version.Text);
                Assert.EndsWith("Version " + Program.GetFullVersion(), version.Text);
                Assert.DoesNotContain("+", Program.GetFullVersion());

                // Reads the private animation state by reflection: the form's gif field must hold
                // a GifImagePng, whose currentFrame is the frame index.
                object gif = typeof(MainForm).GetField("gif", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                FieldInfo frame = typeof(GifImagePng).GetField("currentFrame", BindingFlags.NonPublic | BindingFlags.Instance);
                int before = (int)frame.GetValue(gif);
                Control panel = form.Controls["panel_gif"];
                using (Bitmap shot = new Bitmap(panel.Width, panel.Height))
                {
                    // Painting the panel once must advance the animation by exactly one frame; the
                    // % 10 wraps index 9 back to 0, so ten frames are expected.
                    panel.DrawToBitmap(shot, new Rectangle(Point.Empty, shot.Size));
                }
                Assert.Equal((before + 1) % 10, (int)frame.GetValue(gif));
            }
        }

        [Fact]
        public void OptionsSetEverySettingWithNamesInAnyCase()
        {
            Parse(@"C:\GaldeFen\GaldeFen.exe", "-LANGUAGE", "pt-PT", "-ProductName", "Acme Bot",
                "-backcolor", "#aa3300", "-ForeColor", "Red", "-fontsize", "30");
            Assert.Equal("pt-PT", Program.Language);
            Assert.Equal("Acme Bot", Program.ProductName);
            Assert.Equal("#aa3300", Program.BackColor);
            Assert.Equal("Red", Program.ForeColor);
            Assert.Equal(30, Program.FontSize);
        }

        [Fact]
        public void OptionsKeepTheSizeOrColourOnABadValueAndStopAtAnUnknownTokenOrAMissingValue()
        {
            Program.FontSize = 42;
            Program.BackColor = "#1BA1DB";
            // "big" is not a number and "1BA1DB" lacks '#', so both old values stay, yet parsing
            // goes on and still sets the product name.
            Parse("GaldeFen.exe", "-fontsize", "big", "-backcolor", "1BA1DB", "-productname", "After");
            Assert.Equal(42, Program.FontSize);
            Assert.Equal("#1BA1DB", Program.BackColor);
            Assert.Equal("After", Program.ProductName);

            // Parsing stops at the unknown token, so the second -productname is never read.
            Parse("GaldeFen.exe", "-productname", "Known", "-unknown", "-productname", "Ignored");
            Assert.Equal("Known", Program.ProductName);

            Program.Language = "en-US";
            // -language has no value after it, so parsing ends and Language stays en-US.
            Parse("GaldeFen.exe", "-productname", "Last", "-language");
            Assert.Equal("Last", Program.ProductName);
            Assert.Equal("en-US", Program.Language);
        }

        [Theory]
        [InlineData("ru-RU", "Загрузка...", "Версия ")]
        [InlineData("pt-PT", "Carregando...", "Versão ")]
        [InlineData("pt-BR", "Loading...", "Version ")]
        public void LanguageChoosesTheTexts(string language, string loading, string version)
        {
            using (MainForm form = ShowForm(language))
            {
                Assert.Equal(loading, form.Controls["label_loading"].Text);
                Assert.Contains(version + Program.GetFullVersion(), form.Controls["label_version"].Text);
            }
        }
    }
}
