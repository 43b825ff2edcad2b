/*
 * Checks the image filters against small worked images. Make turns a text of grey rows into an
 * image, a filter is applied, and Read turns the result back into the same text while asserting
 * that every pixel is grey. Each case runs twice, with gray true and false, so both image kinds
 * must give the same numbers and keep their bit depth. Kernel text parsing, its round trip,
 * refusal of a null kernel and the average over a sub-rectangle are checked separately.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using BnFilter;
using BnFilter.Filter;
using Xunit;

namespace BlueNote.Tests
{
    public class FilterTests
    {
        // Images are written as rows of grey values, top row first: "0 9/9 0" is 2x2.
        static BnImage Make(string rows, bool gray)
        {
            // Splits into rows on '/' and into cells on single spaces. The first row's cell count
            // sets the width, so every row needs that many cells.
            string[][] cells = rows.Split('/').Select(r => r.Split(' ')).ToArray();
            using (Bitmap bmp = new Bitmap(cells[0].Length, cells.Length, PixelFormat.Format24bppRgb))
            {
                for (int y = 0; y < bmp.Height; y++)
                    for (int x = 0; x < bmp.Width; x++)
                    {
                        // A cell that is not an integer makes int.Parse throw, and a value outside
                        // 0..255 makes Color.FromArgb throw.
                        int v = int.Parse(cells[y][x]);
                        bmp.SetPixel(x, y, Color.FromArgb(v, v, v));
                    }
                // The flag is passed through unchanged, so the same text builds both image kinds
                // that the theory compares.
                return BnImage.FromBitmap(bmp, ImageFormat.Bmp, gray);
            }
        }

        static string Read(BnImage img)
        {
            using (Bitmap bmp = img.ToBitmap())
                return string.Join("/", Enumerable.Range(0, bmp.Height).Select(y => string.Join(" ",
                    Enumerable.Range(0, bmp.Width).Select(x =>
                    {
                        Color c = bmp.GetPixel(x, y);
                        // Fails the test unless all three channels are equal, so a colour result
                        // must still hold grey values.
                        Assert.True(c.R == c.G && c.G == c.B);
                        return c.R;
                    }))));
        }

        // Each filter as ImageForm creates it, size 1 (a 3x3 window); any other name is the text of
        // a kernel for Convolution. Beyond the edges the edge pixels repeat.
        [Theory]
        [InlineData("Mean", "0 0 0 255 255 255", "0 0 85 170 255 255")]
        [InlineData("Default", "0 0 0 255 255 255", "0 0 85 170 255 255")]
        // Column weights 1+2e^-2 and e^-2+2e^-4 (sigma 1/2): 255*0.172/1.615 = 27.
        [InlineData("Gaussian", "0 0 0 255 255 255", "0 0 27 228 255 255")]
        [InlineData("Median", "9 9 9/9 200 9/9 9 9", "9 9 9/9 9 9/9 9 9")]
        [InlineData("Sharpen", "100 100 100 110 110 110", "100 100 70 140 110 110")]
        [InlineData("Laplace", "100 100 100 110 110 110", "0 0 0 30 0 0")]
        [InlineData("Sobel", "10 10 20 20/10 10 20 20", "0 40 40 0/0 40 40 0")]
        [InlineData("EqualizeHistogram", "50 100 100 200", "0 170 170 255")]
        // out(x) = (2*src(x+2))/2 + 1, and out(y) = src(y-2): column and row order of the weights.
        [InlineData("3,1,1,1,0,0,2,2,1", "1 2 3 4", "4 5 5 5")]
        [InlineData("1,3,1,3,1,0,0,1,0", "1/2/3/4", "1/1/1/2")]
        public void FilterGivesKnownResult(string filter, string src, string expected)
        {
            // One expected string serves both kinds, so gray and colour images must agree pixel
            // for pixel.
            foreach (bool gray in new[] { true, false })
            {
                using (BnImage img = Make(src, gray))
                {
                    FilterBase f;
                    switch (filter)
                    {
                        case "Mean": f = new Mean(img, 1); break;
                        case "Default": f = new Convolution(img, Kernel.Default); break;
                        case "Gaussian": f = new Gaussian(img, 1); break;
                        case "Median": f = new Median(img, 1); break;
                        case "Sharpen": f = new Sharpen(img, 1); break;
                        case "Laplace": f = new Laplace(img, 1); break;
                        case "Sobel": f = new Sobel(img); break;
                        case "EqualizeHistogram": f = new EqualizeHistogram(img); break;
                        // Kernel.Parse gives null for bad text, and Convolution then throws
                        // FilterException, as ConvolutionRefusesNullKernel shows.
                        default: f = new Convolution(img, Kernel.Parse(filter)); break;
                    }
                    using (BnImage res = f.Apply())
                    {
                        // The filter's output keeps the bit depth of its input.
                        Assert.Equal(img.Bpp, res.Bpp);
                        Assert.Equal(expected, Read(res));
                    }
                }
            }
        }

        [Theory]
        [InlineData(true, "3,3,2,2,1,1,1,1,1,1,1,1,1,9,0")]
        [InlineData(false, "2,2,1,2\r\n-1,0.5\r\n2.25,0\r\n1.5\r\n-10")]
        public void KernelTextRoundTrips(bool oneline, string text)
        {
            // The one-line form joins every value with commas. The other form puts the header,
            // each weight row and each of the two trailing values on its own CRLF line.
            Assert.Equal(text, Kernel.Parse(text).ToString(oneline));
        }

        [Theory]
        [InlineData(null)]
        [InlineData("3,3,2,2,1,1,1,1,1,1,1,1,1,9")]
        [InlineData("3,3,4,2,1,1,1,1,1,1,1,1,1,9,0")]
        [InlineData("1,1,1,1,x,1,0")]
        public void BadKernelTextGivesNull(string text)
        {
            // Null text, a kernel short of its last value, an anchor of 4 in a 3-wide window and a
            // non-numeric weight all give null instead of throwing.
            Assert.Null(Kernel.Parse(text));
        }

        [Fact]
        public void ConvolutionRefusesNullKernel()
        {
            Assert.Throws<FilterException>(() => new Convolution(new BnImage(), Kernel.Parse("bad")));
        }

        // The rectangle is passed to the native side as left, top, right, bottom.
        [Fact]
        public void AverageOfSubRectangle()
        {
            // Every pixel from column 3 rightward is 255 in both rows, so the area starting at (3,
            // 1) averages to 255 for both kinds.
            foreach (bool gray in new[] { true, false })
                using (BnImage img = Make("0 0 0 255 255 255/0 0 0 255 255 255", gray))
                    Assert.Equal(255.0, img.CalcAvrValue(new Rectangle(3, 1, 3, 1)));
        }
    }
}
