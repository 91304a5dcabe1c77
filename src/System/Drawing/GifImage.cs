/*
 * Wraps a multi-frame image, such as an animated GIF, and hands out copies of its frames one at a
 * time, either looping or bouncing back and forth. Each constructor takes the image's first frame
 * dimension and counts its frames. GetNextFrame moves a shared position by a step of +1 or -1, and
 * GetFrame copies the frame at that position.
 */
using System.Drawing.Imaging;

namespace System.Drawing
{
    public class GifImage
    {
        private Image ThisImage;
        private Drawing.Imaging.FrameDimension dimension;
        private int frameCount;

        public int Frame
        {
            get => currentFrame;
            set => currentFrame = value;
        }
        /// <summary>
        /// Starts at -1 so that the first GetNextFrame returns frame 0.
        /// </summary>
        private int currentFrame = -1;
        private int step = 1;

        private bool _ReverseAtEnd = false;

        public GifImage(string path)
        {
            ThisImage = Image.FromStream(new IO.MemoryStream(IO.File.ReadAllBytes(path)));
            dimension = new Drawing.Imaging.FrameDimension(ThisImage.FrameDimensionsList[0]);
            frameCount = ThisImage.GetFrameCount(dimension);
        }

        public GifImage(Bitmap gifImage)
        {
            ThisImage = gifImage;
            dimension = new Drawing.Imaging.FrameDimension(ThisImage.FrameDimensionsList[0]);
            frameCount = ThisImage.GetFrameCount(dimension);
        }

        public GifImage(Image gifImage)
        {
            ThisImage = gifImage;
            dimension = new Drawing.Imaging.FrameDimension(ThisImage.FrameDimensionsList[0]);
            frameCount = ThisImage.GetFrameCount(dimension);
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

        /// <summary>
        /// With 3 frames and ReverseAtEnd on, calls return 0, 1, 2, 2, 1, 0, 0, 1, because flipping
        /// the step repeats the end frame; with it off they return 0, 1, 2, 0, 1.
        /// </summary>
        public Image GetNextFrame()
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

            // The clamps bring back a position set through Frame outside the frame range.
            if (currentFrame < 0) currentFrame = 0;
            if (currentFrame >= frameCount) currentFrame = frameCount - 1;

            return GetFrame(currentFrame);
        }

        public Image GetFrame(int index)
        {
            // SelectActiveFrame changes the shared image, so the frame is copied into a new Bitmap
            // that the caller owns.
            ThisImage.SelectActiveFrame(dimension, index);
            return new Bitmap(ThisImage);
        }

        public int Width
        {
            get
            {
                return ThisImage.Width;
            }
        }

        public int Height
        {
            get
            {
                return ThisImage.Height;
            }
        }
    }
}
