/*
 * Shows a borderless splash window with a product name, a looping sprite animation, localized
 * loading and version text, and closes itself after 60 seconds. Load reads the static fields that
 * Program filled from the command line, so Program must set them before the form is created.
 * timer_gif repaints panel_gif every 50 ms, and each paint draws the next frame of a GifImagePng.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace GaldeFen
{
    public partial class MainForm : Form
    {
        GifImagePng gif = null;

        public MainForm()
        {
            InitializeComponent();
            SetDoubleBuffered(this);
            SetDoubleBuffered(panel_gif);
        }

        public static void SetDoubleBuffered(System.Windows.Forms.Control c)
        {
            // DoubleBuffered is protected, so reflection reaches it; in a remote desktop session
            // controls are left unbuffered.
            if (System.Windows.Forms.SystemInformation.TerminalServerSession) return;
            System.Reflection.PropertyInfo doubleBufferedProperty = typeof(System.Windows.Forms.Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

            doubleBufferedProperty.SetValue(c, true, null);
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The resource is cut into 87-by-87 frames read left to right, and after the last one
            // playback restarts at frame 0.
            gif = new GifImagePng(Properties.Resources.loadinggif, Orientation.Horizontal, 87, 87);
            gif.ReverseAtEnd = false;
            timer_gif.Start();

            label_productname.Text = Program.ProductName;
            label_productname.ForeColor = ColorTranslator.FromHtml(Program.ForeColor);
            label_productname.Font = new Font(label_productname.Font.FontFamily, Program.FontSize, FontStyle.Bold);

            this.BackColor = ColorTranslator.FromHtml(Program.BackColor);
            
            label_loading.Text = GetLangText("Loading...", "Загрузка...", "Carregando...");

            label_loading.ForeColor = ColorTranslator.FromHtml(Program.ForeColor);
            
            string version = GetLangText("Version ", "Версия ", "Versão ") + Program.GetFullVersion();
            version = "© Contoso Labs 2026     " + version;

            label_version.Text = version;
            label_version.ForeColor = ColorTranslator.FromHtml(Program.ForeColor);
        }

        private string GetLangText(string eng, string rus, string prt)
        {
            if (Program.IsRus) return rus;
            else if (Program.IsPrt) return prt;
            else return eng;
        }

        /// <summary>
        /// Stopping the timer around the synchronous Refresh keeps ticks from piling up; the next
        /// tick comes 50 ms after the paint ends.
        /// </summary>
        private void timer_gif_Tick(object sender, EventArgs e)
        {
            try
            {
                timer_gif.Stop();
                panel_gif.Refresh();
                timer_gif.Start();
            }
            catch { }
        }

        private void panel_gif_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Each paint advances one frame, including repaints the timer did not cause; the
                // copied bitmap is disposed once drawn.
                using (Bitmap frame = gif.GetNextFrame())
                {
                    e.Graphics.DrawImage(frame, 0, 0);
                }
            }
            catch { }
        }

        private void timer_close_Tick(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch { }
        }
    }
}
