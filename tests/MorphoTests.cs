using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using BnFilter;
using BnFilter.Filter;
using BnFilter.Morpho;
using BnFilter.Sequence;
using Xunit;

namespace BlueNote.Tests
{
    public class MorphoTests
    {
        // The default of the setting HitAndMissDlg_StrelColls (BlueNoteSettings.Designer.cs).
        const string StrelColls = "Skeleton#Thinning#3,3,2,2,hhh,0h0,mmm#3,3,2,2,h0m,hhm,h0m#3,3,2,2"
            + ",mmm,0h0,hhh#3,3,2,2,m0h,mhh,m0h#3,3,2,2,0h0,mhh,mm0#3,3,2,2,0h0,hhm,0mm#3,3,2,2,0mm,hhm,0h0#3,3,2,2"
            + ",mm0,mhh,0h0@Pruning#Thinning#3,3,2,2,m00,mhm,mmm#3,3,2,2,mmm,mh0,mm0#3,3,2,2,mmm"
            + ",mhm,00m#3,3,2,2,0mm,0hm,mmm#3,3,2,2,00m,mhm,mmm#3,3,2,2,mm0,mh0,mmm#3,3,2,2,mmm"
            + ",mhm,m00#3,3,2,2,mmm,0hm,0mm#3,3,2,2,hhh,0h0,mmm#3,3,2,2,h0m,hhm,h0m#3,3,2,2,mmm"
            + ",0h0,hhh#3,3,2,2,m0h,mhh,m0h@Convex hull#Thickening#3,3,2,2,hhh,0mh,000#3,3,2,2,h"
            + "h0,hm0,h00#3,3,2,2,000,hm0,hhh#3,3,2,2,00h,0mh,0hh#3,3,2,2,hhh,hm0,000#3,3,2,2,h0"
            + "0,hm0,hh0#3,3,2,2,000,0mh,hhh#3,3,2,2,0hh,0mh,00h@Detect bottom-left corners#Hit-"
            + "and-Miss#3,3,2,2,0h0,mhh,mm0";

        /// <summary>
        /// A gray image, black with the given white rectangles, made as the program makes one.
        /// </summary>
        static BnImage Image(int w, int h, params Rectangle[] white)
        {
            using (Bitmap bmp = new Bitmap(w, h, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.Black);
                    foreach (Rectangle r in white) g.FillRectangle(Brushes.White, r);
                }
                using (BnImage rgb = BnImage.FromBitmap(bmp, ImageFormat.Bmp, false))
                    return rgb.MakeGray();
            }
        }

        /// <summary>
        /// One line per row, '#' for white and '.' for black.
        /// </summary>
        static string Picture(BnImage img)
        {
            StringBuilder sb = new StringBuilder();
            for (int y = 0; y < img.Height; y++)
            {
                for (int x = 0; x < img.Width; x++) sb.Append(img.GetPixel(x, y).R > 127 ? '#' : '.');
                sb.Append('\n');
            }
            return sb.ToString();
        }

        /// <summary>
        /// Counts the images the series makes: its two buffers and its temporaries.
        /// </summary>
        class CountingGeoTransform : GeoTransform
        {
            public int Made;
            public CountingGeoTransform(BnImage marker, BnImage mask) : base(marker, mask, OpType.Dilation, int.MaxValue, 0.0) { }
            protected override BnImage CreateEmptyImage() { Made++; return base.CreateEmptyImage(); }
        }

        [Fact]
        public void StrelCollTextRoundTripsAndBadTextIsNull()
        {
            foreach (string text in StrelColls.Split('@'))
            {
                StrelColl coll = StrelColl.Parse(text);
                Assert.Equal(text, coll.ToString(true));
                Assert.Equal(text, StrelColl.Parse(coll.ToString(false)).ToString(true));
            }
            Assert.Null(StrelColl.Parse("Skeleton#Thin#3,3,2,2,hhh,0h0,mmm"));
            Assert.Null(StrelColl.Parse("Skeleton#Thinning"));
            Assert.Null(StrelColl.Parse("Skeleton#Thinning#3,3,2,2,hhh,0x0,mmm"));
            Assert.Null(StrelColl.Parse("Skeleton#Thinning#3,3,2,2,010,111,010"));
        }

        [Fact]
        public void ThinningSeriesEndsByStopConditionWithSkeleton()
        {
            StrelColl skeleton = StrelColl.Parse(StrelColls.Split('@')[0]);
            using (BnImage bar = Image(13, 7, new Rectangle(2, 2, 9, 3)))
            using (BnImage expected = Image(13, 7, new Rectangle(2, 3, 9, 1), new Rectangle(2, 2, 1, 3), new Rectangle(10, 2, 1, 3)))
            using (HitAndMissSeries series = new HitAndMissSeries(bar, skeleton, int.MaxValue, 0.0))
            {
                while (series.NotFinished) series.Step();

                // The second pass changes nothing, which ends the series.
                Assert.Equal(2, series.Index);
                Assert.Equal(0.0, series.Derivative[2]);
                Assert.Equal(8, series.SubIndex);
                Assert.Equal(8, series.SubIndexCount);
                Assert.Equal(Picture(expected), Picture(series.Current));
            }
        }

        [Fact]
        public void GranulometryAndGeoTransformStepToTheirEnd()
        {
            // Squares of side 3 and 7: openings by squares of radius 1..4 keep both, the large,
            // the large, and none.
            using (BnImage src = Image(20, 12, new Rectangle(2, 2, 3, 3), new Rectangle(9, 2, 7, 7)))
            using (Granulometry gran = new Granulometry(src, OpType.Opening, StrelType.Square, 4, false))
            {
                while (gran.NotFinished) gran.Step();

                Assert.Equal(4, gran.Index);
                double px = 255.0 / (20 * 12);  // exact in binary, as are the sums below
                Assert.Equal(new[] { 58 * px, 58 * px, 49 * px, 49 * px, 0 },
                    new[] { gran.Function[0], gran.Function[1], gran.Function[2], gran.Function[3], gran.Function[4] });

                // In a rectangle holding only the small square, a step averages that rectangle too.
                using (Granulometry part = new Granulometry(src, OpType.Opening, StrelType.Square, 1, new Rectangle(0, 0, 8, 12)))
                {
                    part.Step();
                    Assert.Equal(part.Function[0], part.Function[1]);
                }
            }

            // A dot in the large square rebuilds it in three steps; the fourth changes nothing. The
            // steps share one temporary.
            using (BnImage mask = Image(20, 12, new Rectangle(2, 2, 3, 3), new Rectangle(9, 2, 7, 7)))
            using (BnImage marker = Image(20, 12, new Rectangle(12, 5, 1, 1)))
            using (BnImage expected = Image(20, 12, new Rectangle(9, 2, 7, 7)))
            using (CountingGeoTransform geo = new CountingGeoTransform(marker, mask))
            {
                while (geo.NotFinished) geo.Step();

                Assert.Equal(4, geo.Index);
                Assert.Equal(3, geo.Made);
                Assert.Equal(Picture(expected), Picture(geo.Current));
            }
        }

        [Fact]
        public void OpeningByReconstructionRestoresTheShapesTheOpeningKeeps()
        {
            // A 7x7 square with a one-pixel tail, and a 3x3 square: the opening by a 5x5 square
            // keeps only the body of the large one; by reconstruction it gets its tail back.
            Rectangle body = new Rectangle(3, 3, 7, 7), tail = new Rectangle(10, 6, 5, 1), small = new Rectangle(17, 3, 3, 3);
            string mol = Morphology.GetMolString(OpType.Opening, StrelType.Square, 2, true);
            Assert.Equal("_morph[o_rec_s_2]", Morphology.MolStringToName(mol));

            using (BnImage src = Image(22, 13, body, tail, small))
            using (BnImage opened = new Morphology(src, Morphology.GetMolString(OpType.Opening, StrelType.Square, 2, false)).Apply())
            using (BnImage rebuilt = new Morphology(src, mol).Apply())
            using (BnImage expectedOpen = Image(22, 13, body))
            using (BnImage expectedRec = Image(22, 13, body, tail))
            {
                Assert.Equal(Picture(expectedOpen), Picture(opened));
                Assert.Equal(Picture(expectedRec), Picture(rebuilt));
            }
        }

        [Fact]
        public void UserDefinedMolRunsAndBadMolFailsAsFilterException()
        {
            // MorphoOperation fills its lists before its host sets a category, then offers
            // "User defined" after the category's elements.
            Assert.Empty(OpType.GetNames(OpCategory.Invalid));
            Assert.Equal(-1, StrelType.GetStrelIndex(OpCategory.Invalid, StrelType.Circle));
            Assert.False(OpType.GetOpType(OpCategory.Invalid, -1).IsUserDefinedAllowed());
            Assert.Equal(new[] { "User defined" }, StrelType.GetNames(OpCategory.UserDefined));

            // Strel.Default is the diamond of radius 2: it erodes a 7x7 square to 3x3. The region
            // given to Morphology leaves the other square as it is.
            string mol = Morphology.GetMolString(OpType.Erosion, Strel.Default, false);
            Assert.Equal("e ud (5,5,3,3,00100,01110,11111,01110,00100)", mol);
            Assert.Equal("_morph[e_ud]", Morphology.MolStringToName(mol));

            using (BnImage src = Image(24, 11, new Rectangle(2, 2, 7, 7), new Rectangle(13, 2, 7, 7)))
            using (BnImage eroded = new Morphology(src, mol, new Rectangle(0, 0, 11, 11)).Apply())
            using (BnImage expected = Image(24, 11, new Rectangle(4, 4, 3, 3), new Rectangle(13, 2, 7, 7)))
            {
                Assert.Equal(Picture(expected), Picture(eroded));

                foreach (string bad in new[] { "e ud (3,3,2,2,111,111,111", "e ud", "e rec s 1" })
                    Assert.Throws<FilterException>(() => new Morphology(src, bad).Apply());
            }
        }

        [Fact]
        public void HitAndMissInARegionReadsPastItsEdge()
        {
            // The square's bottom-left corner is on the region's left edge, and the element's miss
            // cells left of it are outside the region.
            string mol = Morphology.GetMolString(OpType.HitAndMiss, Strel.Parse("3,3,2,2,0h0,mhh,mm0"), false);
            using (BnImage src = Image(10, 10, new Rectangle(4, 2, 4, 4)))
            using (BnImage corner = new Morphology(src, mol, new Rectangle(4, 0, 6, 10)).Apply())
            using (BnImage expected = Image(10, 10, new Rectangle(4, 5, 1, 1)))
                Assert.Equal(Picture(expected), Picture(corner));
        }

        // A MOL pair "(a,b)" splits at its top-level comma; without that comma or the closing
        // bracket it is no pair, which GetParams gives as 0.
        [Theory]
        [InlineData("((x,y),z)", 1)]
        [InlineData("(x y)", 0)]
        [InlineData("(x,y", 0)]
        public void MolParamsOfAPairOrZero(string text, int shorter)
        {
            Type type = typeof(Strel).Assembly.GetType("BnFilter.Morpho.MolString");
            object mol = Activator.CreateInstance(type, text);
            Assert.Equal(shorter, type.GetMethod("GetParams").Invoke(mol, new object[2]));
        }
    }
}
