/*
 * Tests BnImage and the BnFilter operations on images small enough to list pixel by pixel. Image,
 * Gray and Picture build a BnImage by painting a 24-bit Bitmap and passing it to
 * BnImage.FromBitmap. Pixels, Levels and the string form of Picture read the image back as
 * 0xRRGGBB values, as low bytes or as '#'/'.' rows, so each test compares plain arrays or strings.
 * The save test writes a uniquely named temporary file and deletes it.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using BnFilter;
using BnFilter.Filter;
using Xunit;

namespace BlueNote.Tests
{
    public class BnImageTests
    {
        /// <summary>
        /// An image of 0xRRGGBB values given row by row from the top; gray makes it 8 bit gray.
        /// </summary>
        static BnImage Image(int width, bool gray, params int[] rgb)
        {
            // Height is rgb.Length / width, so the value count must be a multiple of width; for a
            // trailing partial row SetPixel would be asked for a row past the bitmap.
            using (Bitmap bmp = new Bitmap(width, rgb.Length / width, PixelFormat.Format24bppRgb))
            {
                for (int i = 0; i < rgb.Length; i++)
                    bmp.SetPixel(i % width, i / width, Color.FromArgb(255 << 24 | rgb[i]));
                return BnImage.FromBitmap(bmp, ImageFormat.Bmp, gray);
            }
        }

        /// <summary>
        /// Multiplying by 0x010101 copies the level into all three channels, e.g. 200 gives
        /// 0xC8C8C8.
        /// </summary>
        static BnImage Gray(int width, params int[] levels) => Image(width, true, levels.Select(v => v * 0x010101).ToArray());

        /// <summary>
        /// Rows split by spaces, '#' white and '.' black.
        /// </summary>
        static BnImage Picture(string rows) => Gray(rows.IndexOf(' '), rows.Replace(" ", "").Select(c => c == '#' ? 255 : 0).ToArray());

        /// <summary>
        /// Reads row by row from the top and masks away the alpha byte, matching the order Image
        /// takes its values in.
        /// </summary>
        static int[] Pixels(BnImage img) => Enumerable.Range(0, img.Width * img.Height)
            .Select(i => img.GetPixel(i % img.Width, i / img.Width).ToArgb() & 0xFFFFFF).ToArray();

        /// <summary>
        /// On gray pixels the low (blue) byte equals the level.
        /// </summary>
        static int[] Levels(BnImage img) => Pixels(img).Select(p => p & 0xFF).ToArray();

        /// <summary>
        /// Only level 255 prints as '#'; every other level prints as '.'.
        /// </summary>
        static string Picture(BnImage img) => string.Join(" ", Enumerable.Range(0, img.Height)
            .Select(y => new string(Levels(img).Skip(y * img.Width).Take(img.Width).Select(v => v == 255 ? '#' : '.').ToArray())));

        /// <summary>
        /// The gif case builds a gray image; jpg is lossy, so only its size, depth and format are
        /// checked.
        /// </summary>
        [Theory]
        [InlineData("bmp", false, true)]
        [InlineData("gif", true, true)]
        [InlineData("jpg", false, false)]
        [InlineData("png", false, true)]
        [InlineData("tif", false, true)]
        public void SavedImageReadsBack(string ext, bool gray, bool lossless)
        {
            // A 3x2 image of red, green and blue over white, black and mid gray.
            BnImage img = Image(3, gray, 0xFF0000, 0x00FF00, 0x0000FF, 0xFFFFFF, 0x000000, 0x808080);
            // A GUID in the name keeps parallel runs from sharing a file.
            string path = Path.Combine(Path.GetTempPath(), "bnimage-" + Guid.NewGuid() + "." + ext);
            img.Save(path, BnFormat.Parse(ext), true);
            BnImage back = new BnImage(path);
            using (Bitmap bmp = new Bitmap(path))
                Assert.Equal(BnFormat.Parse(ext), (BnFormat)bmp.RawFormat);
            // Deleted before the size, format and pixel checks, so their failures do not leave the
            // file behind.
            File.Delete(path);

            Assert.Equal(new[] { 3, 2, img.Bpp }, new[] { back.Width, back.Height, back.Bpp });
            Assert.Equal(BnFormat.Parse(ext), back.Format);
            if (lossless) Assert.Equal(Pixels(img), Pixels(back));
        }

        [Fact]
        public void OpeningOrSavingWhatCannotBeDoneFails()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "not an image");

            // The error for a missing file must name that file.
            Assert.Contains(path + ".missing", Assert.Throws<BnImageIOException>(() => new BnImage(path + ".missing")).Message);
            Assert.Throws<BnImageIOException>(() => new BnImage(path));
            Assert.Throws<BnImageIOException>(() => Gray(1, 0).Save(path, BnFormat.Tga, true));
            File.Delete(path);

            // An unsupported depth leaves the image as it was.
            BnImage img = Gray(2, 10, 200);
            Assert.Throws<ArgumentException>(() => img.CreateEmptyImage(2, 1, 16, BnFormat.Bmp));
            Assert.Equal(new[] { 10, 200 }, Levels(img));
            img.Dispose();
        }

        [Fact]
        public void ThumbnailPaintsThePicture()
        {
            // 2x1 fitted into 4x4 is 4x2 at y = 1, with white above and below.
            Bitmap tn = Image(2, false, 0xFF0000, 0x0000FF).GetThumbnail(4, 4, true);

            // Compared through ToArgb because Color equality also compares how a colour was named,
            // so a read pixel never equals Color.Red.
            Assert.Equal(new[] { Color.White, Color.Red, Color.Blue }.Select(c => c.ToArgb()),
                new[] { tn.GetPixel(0, 0), tn.GetPixel(0, 1), tn.GetPixel(3, 2) }.Select(c => c.ToArgb()));
        }

        [Fact]
        public void FlipsAndRotationsMovePixels()
        {
            // The values 1 to 6 serve as labels, laid out as rows 1 2 3 and 4 5 6.
            BnImage img = Image(3, false, 1, 2, 3, 4, 5, 6);

            Assert.Equal(new[] { 3, 2, 1, 6, 5, 4 }, Pixels(img.FlipH()));
            Assert.Equal(new[] { 4, 5, 6, 1, 2, 3 }, Pixels(img.FlipV()));
            Assert.Equal(2, img.Rotate90().Width);
            // Rotate90 turns clockwise: the new first row is 4 1, the bottom-left pixel read
            // upwards.
            Assert.Equal(new[] { 4, 1, 5, 2, 6, 3 }, Pixels(img.Rotate90()));
            Assert.Equal(new[] { 6, 5, 4, 3, 2, 1 }, Pixels(img.Rotate180()));
            // The counter-clockwise turn puts the top-right pixel 3 first.
            Assert.Equal(new[] { 3, 6, 2, 5, 1, 4 }, Pixels(img.Rotate270()));
        }

        [Fact]
        public void GrayAnd24BitConvert()
        {
            // Red becomes 76 and blue 29, which are 0.299 and 0.114 of 255 with the fraction
            // dropped.
            BnImage gray = Image(2, false, 0xFF0000, 0x0000FF).MakeGray();
            BnImage back = gray.Make24b();

            Assert.True(gray.IsGray8b);
            Assert.Equal(new[] { 76, 29 }, Levels(gray));
            Assert.Equal(24, back.Bpp);
            // Make24b copies each level into all channels: 76 is 0x4C and 29 is 0x1D.
            Assert.Equal(new[] { 0x4C4C4C, 0x1D1D1D }, Pixels(back));
        }

        [Fact]
        public void SplitAndMergeRgb()
        {
            BnImage r, g, b, img = Image(2, false, 0x102030, 0x405060);
            img.SplitRGB(out r, out g, out b);

            Assert.Equal(new[] { 0x10, 0x40, 0x20, 0x50, 0x30, 0x60 }, Levels(r).Concat(Levels(g)).Concat(Levels(b)));
            Assert.Equal(new[] { 0x10, 0x40, 0x20, 0x50, 0x30, 0x60 }, Levels(img.SplitR()).Concat(Levels(img.SplitG())).Concat(Levels(img.SplitB())));
            // Passing the planes in b, g, r order shows the first argument becomes red: 0x102030
            // turns into 0x302010.
            Assert.Equal(new[] { 0x302010, 0x605040 }, Pixels(BnImage.MergeRGB(b, g, r)));
        }

        [Fact]
        public void InvertThresholdAndArithmetic()
        {
            // Each channel becomes 255 minus itself, so 0x10 gives 0xEF and white gives black.
            Assert.Equal(new[] { 0xEFDFCF, 0 }, Pixels(new Invert(Image(2, false, 0x102030, 0xFFFFFF)).Apply()));
            // A level equal to the threshold, 100, turns white.
            Assert.Equal(new[] { 0, 255, 255 }, Levels(new Thresholding(Gray(3, 10, 100, 200), 100).Apply()));
            // Image minus image clips at 0; constant minus image keeps the operand order.
            Assert.Equal(new[] { 0, 100 }, Levels(new Arithmetic(Gray(2, 10, 200), Gray(2, 30, 100), ArithmeticType.Sub).Apply()));
            // 0x80 minus each channel: 0x80 - 0x10 = 0x70, 0x80 - 0x20 = 0x60, 0x80 - 0x30 = 0x50.
            Assert.Equal(new[] { 0x706050 }, Pixels(new Arithmetic(Image(1, false, 0x102030), 0x80, 0x80, 0x80, false, ArithmeticType.Sub).Apply()));
        }

        [Fact]
        public void HistogramCountsLevels()
        {
            // Line k + 1 of the text holds level k, so index 1 is level 0 and index 256 is level
            // 255.
            string[] gray = new Histogram(Gray(4, 0, 0, 5, 255)).ToString().Split('\n').Select(s => s.Trim()).ToArray();
            string[] rgb = new Histogram(Image(1, false, 0xFF0000)).ToString().Split('\n').Select(s => s.Trim()).ToArray();

            // Level 0 occurs twice, levels 5 and 255 once each.
            Assert.Equal(new[] { "0,2", "5,1", "255,1" }, new[] { gray[1], gray[6], gray[256] });
            // RGB lines are level, gray, red, green, blue: pure red counts once at gray level 76,
            // once at red 255, and green and blue count at 0.
            Assert.Equal(new[] { "0,0,0,1,1", "76,1,0,0,0", "255,0,1,0,0" }, new[] { rgb[1], rgb[77], rgb[256] });
        }

        [Theory]
        [InlineData("o s 1", "....... .###... .###... .###... ....... ....... .......")]
        [InlineData("o c 1", "....... ..#.... .###... ..#.... ....... ....... .......")]
        [InlineData("d ud (1,2,1,1,1,1)", "....... .###.#. .###.#. .###.#. .###.#. .###... .###...")]
        public void MorphologyByMolString(string mol, string result)
        {
            // A 3x3 block, a one pixel wide column beside it and a one pixel high bar below it.
            BnImage img = Picture("....... .###.#. .###.#. .###.#. ....... .###... .......");

            // The opening by square 1 keeps only the block, and by cross 1 only a plus inside it;
            // the user element spreads each light pixel one row down.
            Assert.Equal(result, Picture(new Morphology(img, mol).Apply()));
        }
    }
}
