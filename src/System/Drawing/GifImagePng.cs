/*
 * Plays an animation stored as a sprite strip: one image holding equal-sized frames side by side
 * (Horizontal) or stacked (Vertical). The constructors record the frame size, where 0 means derive
 * it from the strip, then count frames once. GetNextFrame steps through them with the same looping
 * or bouncing rules as GifImage, and GetFrame copies one frame's region into a new Bitmap.
 * MainForm uses it for its loading animation.
 */
using System.Drawing;
using System.Windows.Forms;

namespace System.Drawing
{
    public class GifImagePng
    {
        private Image ThisImage;
        private int frameCount;

        private int _Width = 0;
        private int _Height = 0;
        private int currentFrame = -1;
        private int step = 1;
        private Orientation Orientation = Orientation.Horizontal;

        private bool _ReverseAtEnd = false;

        public GifImagePng(string path, Orientation orientation = Orientation.Horizontal, int width = 0, int height = 0)
        {
            ThisImage = Image.FromStream(new IO.MemoryStream(IO.File.ReadAllBytes(path)));
            Orientation = orientation;
            _Width = width;
            _Height = height;
            // This must follow the orientation and size assignments, because GetFrameCount reads
            // them and fills any size left at 0.
            frameCount = GetFrameCount();
        }

        public GifImagePng(Bitmap gifImage, Orientation orientation = Orientation.Horizontal, int width = 0, int height = 0)
        {
            ThisImage = gifImage;
            Orientation = orientation;
            _Width = width;
            _Height = height;
            frameCount = GetFrameCount();
        }

        public GifImagePng(Image gifImage, Orientation orientation = Orientation.Horizontal, int width = 0, int height = 0)
        {
            ThisImage = gifImage;
            Orientation = orientation;
            _Width = width;
            _Height = height;
            frameCount = GetFrameCount();
        }

        /// <summary>
        /// A missing size makes square frames from the strip's height (Horizontal) or width
        /// (Vertical). Integer division drops a partial frame: a 900-by-87 horizontal strip with
        /// width 87 gives 10 frames, and its last 30 columns are never shown.
        /// </summary>
        private int GetFrameCount()
        {
            if (Orientation == Orientation.Horizontal)
            {
                if (_Width == 0) _Width = ThisImage.Height;
                if (_Height == 0) _Height = ThisImage.Height;
                return ThisImage.Width / _Width;
            }
            else
            {
                if (_Width == 0) _Width = ThisImage.Width;
                if (_Height == 0) _Height = ThisImage.Width;
                return ThisImage.Height / _Height;
            }
        }

        public bool ReverseAtEnd
        {
            get
            {
                return _ReverseAtEnd;
            }
            set
            {
                _ReverseAtEnd = value;
            }
        }

        public Bitmap GetNextFrame()
        {
            currentFrame += step;
        
            if (currentFrame >= frameCount || currentFrame < 0)
            {
                if (ReverseAtEnd)
                {
                    step *= -1;
                    currentFrame += step;
                }
                else currentFrame = 0;
            }

            if (currentFrame < 0) currentFrame = 0;
            if (currentFrame >= frameCount) currentFrame = frameCount - 1;

            return GetFrame(currentFrame);
        }

        public Bitmap GetFrame(int index)
        {
            Bitmap ret = new Bitmap(Width, Height);
            Graphics gr = Graphics.FromImage(ret);

            int x, y;
            x = y = 0;
            // Frames are read at index times the frame size, so frame 3 of 87-pixel-wide frames
            // starts at x = 261.
            if (Orientation == Orientation.Horizontal)
                x += (Width * index);
            else
                y += (Height * index);

            // Only the source rectangle is drawn, unscaled, at the top-left of the new bitmap; the
            // caller owns the result.
            gr.DrawImage(ThisImage, 0, 0, new Rectangle(x, y, Width, Height), GraphicsUnit.Pixel);
            gr.Dispose();
            return ret;
        }

        public int Width
        {
            get
            {
                return _Width;
            }
        }

        public int Height
        {
            get
            {
                return _Height;
            }
        }
    }
}
