/*
 * Checks that the two frame sources hand out frames in order. GifImagePng cuts a generated
 * three-colour sheet into square frames along the given orientation, and GifImage reads frames.gif
 * from the test output folder. Each test pulls frames with GetNextFrame and maps each one to its
 * colour's index in Colors, so a run of frames becomes a list such as 0, 1, 2, 0.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GaldeFen.Tests
{
    public class GifImageTests
    {
        /// <summary>
        /// The order of Colors is the frame order, since ColourIndex returns positions in this
        /// array.
        /// </summary>
        private static readonly Color[] Colors = { Color.Red, Color.Lime, Color.Blue };

        /// <summary>A sheet of three 5x5 frames, one colour each, side by side or stacked.</summary>
        private static Bitmap Sheet(Orientation orientation)
        {
            bool horizontal = orientation == Orientation.Horizontal;
            Bitmap sheet = new Bitmap(horizontal ? 15 : 5, horizontal ? 5 : 15);
            using (Graphics g = Graphics.FromImage(sheet))
            {
                for (int i = 0; i < 3; i++)
                {
                    // Frame i fills pixels 5i to 5i+4 along the long side, so in a horizontal
                    // sheet frame 2 spans x 10 to 14.
                    using (Brush brush = new SolidBrush(Colors[i]))
                        g.FillRectangle(brush, horizontal ? 5 * i : 0, horizontal ? 0 : 5 * i, 5, 5);
                }
            }
            return sheet;
        }

        private static int ColourIndex(Image frame)
        {
            // Each frame is disposed here once its pixel has been read.
            using (frame)
            {
                // The bottom-right pixel is read, and the frame must be a Bitmap or the cast
                // throws; FindIndex gives -1 for a colour not in Colors, which fails the
                // comparison.
                int argb = ((Bitmap)frame).GetPixel(frame.Width - 1, frame.Height - 1).ToArgb();
                return Array.FindIndex(Colors, c => c.ToArgb() == argb);
            }
        }

        [Theory]
        [InlineData(Orientation.Horizontal)]
        [InlineData(Orientation.Vertical)]
        public void SheetIsCutIntoSquareFramesThatWrapToTheFirst(Orientation orientation)
        {
            GifImagePng gif = new GifImagePng(Sheet(orientation), orientation);
            Assert.Equal(new Size(5, 5), new Size(gif.Width, gif.Height));
            int[] frames = Enumerable.Range(0, 4).Select(_ => ColourIndex(gif.GetNextFrame())).ToArray();
            Assert.Equal(new[] { 0, 1, 2, 0 }, frames);
        }

        [Fact]
        public void ReverseAtEndTurnsBackInsteadOfWrapping()
        {
            GifImagePng gif = new GifImagePng(Sheet(Orientation.Horizontal), Orientation.Horizontal, 5, 5);
            gif.ReverseAtEnd = true;
            int[] frames = Enumerable.Range(0, 8).Select(_ => ColourIndex(gif.GetNextFrame())).ToArray();
            // With reversal each end frame is shown twice: 0, 1, 2, then 2, 1, 0, then 0, 1 again.
            Assert.Equal(new[] { 0, 1, 2, 2, 1, 0, 0, 1 }, frames);
        }

        [Fact]
        public void AnimatedGifFramesComeInOrderAndWrap()
        {
            // frames.gif has to sit beside the test assembly.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "frames.gif");
            GifImage gif = new GifImage(path);
            int[] frames = Enumerable.Range(0, 4).Select(_ => ColourIndex(gif.GetNextFrame())).ToArray();
            Assert.Equal(new[] { 0, 1, 2, 0 }, frames);
        }
    }
}
