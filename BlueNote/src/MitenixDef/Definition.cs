/*
 * Registers each script-callable image command with the Mitenix built-in function table. Each
 * BuildInFunctions.Register call pairs a static class from this namespace with a method name, a
 * return type, the same name again as a literal, and an array of parameter types. A name with
 * several overloads is registered once per signature. RegisterFunctions has to run before a script
 * can call these names. Each registration shown matches a public static method with that name and
 * parameter list in Generic, ImageIO, ImageBasic, Histogram, ImageArithmetic, ImageFilters or
 * ImageMorphology.
 */
using System;
using Mitenix.Functions;
using BnFilter;
using Mitenix;

namespace BlueNote.MitenixDef
{
	public static class Definition
	{
		/// <summary>
		/// Owner class of the version command; each Register call names the class whose static
		/// method backs the entry.
		/// </summary>
		private static readonly Type gen_c = typeof(Generic);
		
		/// <summary>
		/// Owner classes for the image commands, one per group of registrations below.
		/// </summary>
		private static readonly Type imgio_c = typeof(ImageIO);
		private static readonly Type imgb_c = typeof(ImageBasic);
		private static readonly Type hist_c = typeof(Histogram);
		private static readonly Type imgar_c = typeof(ImageArithmetic);
		private static readonly Type imgfilt_c = typeof(ImageFilters);
		private static readonly Type morpho_c = typeof(ImageMorphology);
		
		/// <summary>
		/// Signature types. Numeric parameters are only ever long or double, so the backing methods
		/// take those types and narrow them themselves, as their int and float casts show.
		/// </summary>
		private static readonly Type void_t    = typeof(void);
		private static readonly Type image_t   = typeof(IImage);
		private static readonly Type string_t   = typeof(string);
		private static readonly Type long_t   = typeof(long);
		private static readonly Type double_t   = typeof(double);
		
		/// <summary>
		/// Each string equals the name of a public static method in its owner class; rename both
		/// sides together.
		/// </summary>
		private const string fnVersion   = "version";
		
		private const string fnImageOpen  = "image_open";
		private const string fnImageSave  = "image_save";
		private const string fnImageClose = "image_close";
		private const string fnImageCloseNoAsk = "image_close_noask";
		private const string fnImageClone = "image_clone";
		
		private const string fnImageFlipH  = "image_fliph";
		private const string fnImageFlipV  = "image_flipv";
		private const string fnImageRot90  = "image_rot90";
		private const string fnImageRot180  = "image_rot180";
		private const string fnImageRot270  = "image_rot270";
		private const string fnImageInvert  = "image_invert";
		private const string fnImageMakeGray  = "image_makegray";
		private const string fnImageThresholding  = "image_thresholding";
		private const string fnImageMake24b  = "image_24b";
		private const string fnImageMergeRGB  = "image_mergergb";
		private const string fnImageSplitR  = "image_splitr";
		private const string fnImageSplitG  = "image_splitg";
		private const string fnImageSplitB  = "image_splitb";
		
		private const string fnImageHistogram  = "image_histogram";
		private const string fnImageHistSaveTxt  = "image_histsavetxt";
		private const string fnImageEqualizeHistogram  = "image_equalizehistogram";
		
		private const string fnImageArithmetic  = "image_arithmetic";
		
		private const string fnImageMean  = "image_mean";
		private const string fnImageSharpen  = "image_sharpen";
		private const string fnImageGaussian  = "image_gaussian";
		private const string fnImageLaplace  = "image_laplace";
		private const string fnImageSobel  = "image_sobel";
		private const string fnImageMedian  = "image_median";
		private const string fnImageConvolution  = "image_convolution";
		
		private const string fnImageMorpho  = "image_morpho";
		
		
		/// <summary>
		/// Adds one entry per supported signature, 50 in all. Overloads of one name differ only in
		/// their Type arrays.
		/// </summary>
		public static void RegisterFunctions()
		{
			// Generic
			BuildInFunctions.Register(gen_c, fnVersion, void_t, "version", new Type[]{});
			
			// ImageIO
			BuildInFunctions.Register(imgio_c, fnImageOpen, image_t, "image_open", new Type[]{});
			// Second image_open signature takes a path; the empty-array form above asks the main
			// frame to open a document instead.
			BuildInFunctions.Register(imgio_c, fnImageOpen, image_t, "image_open", new Type[]{string_t});
			// Without a path the backing method calls SaveAs on the document; with one it saves to
			// that path.
			BuildInFunctions.Register(imgio_c, fnImageSave, void_t, "image_save", new Type[]{image_t});
			BuildInFunctions.Register(imgio_c, fnImageSave, void_t, "image_save", new Type[]{image_t, string_t});
			// image_close and image_close_noask share a signature but map to different methods;
			// the noask one sets Discard on the form before closing it.
			BuildInFunctions.Register(imgio_c, fnImageClose, void_t, "image_close", new Type[]{image_t});
			BuildInFunctions.Register(imgio_c, fnImageCloseNoAsk, void_t, "image_close_noask", new Type[]{image_t});
			// Clone is the only IO command here that returns an image.
			BuildInFunctions.Register(imgio_c, fnImageClone, image_t, "image_clone", new Type[]{image_t});
			
			// ImageBasic
			BuildInFunctions.Register(imgb_c, fnImageFlipH, image_t, "image_fliph", new Type[]{image_t});
			BuildInFunctions.Register(imgb_c, fnImageFlipV, image_t, "image_flipv", new Type[]{image_t});
			BuildInFunctions.Register(imgb_c, fnImageRot90, image_t, "image_rot90", new Type[]{image_t});
			BuildInFunctions.Register(imgb_c, fnImageRot180, image_t, "image_rot180", new Type[]{image_t});
			BuildInFunctions.Register(imgb_c, fnImageRot270, image_t, "image_rot270", new Type[]{image_t});
			BuildInFunctions.Register(imgb_c, fnImageInvert, image_t, "image_invert", new Type[]{image_t});
			BuildInFunctions.Register(imgb_c, fnImageMakeGray, image_t, "image_makegray", new Type[]{image_t});
			// Thresholding is the only ImageBasic command with a numeric parameter; it arrives as
			// long and is narrowed to int in the backing method.
			BuildInFunctions.Register(imgb_c, fnImageThresholding, image_t, "image_thresholding", new Type[]{image_t, long_t});
			BuildInFunctions.Register(imgb_c, fnImageMake24b, image_t, "image_24b", new Type[]{image_t});
			// Three images in red, green, blue order; the first one's form performs the merge.
			BuildInFunctions.Register(imgb_c, fnImageMergeRGB, image_t, "image_mergergb", new Type[]{image_t, image_t, image_t});
			BuildInFunctions.Register(imgb_c, fnImageSplitR, image_t, "image_splitr", new Type[]{image_t});
			BuildInFunctions.Register(imgb_c, fnImageSplitG, image_t, "image_splitg", new Type[]{image_t});
			BuildInFunctions.Register(imgb_c, fnImageSplitB, image_t, "image_splitb", new Type[]{image_t});
			
			// Histogram
			BuildInFunctions.Register(hist_c, fnImageHistogram, image_t, "image_histogram", new Type[]{image_t});
			// The four image_histogram signatures add an optional component string and an optional
			// width and height pair; when these are omitted, Histogram falls back to 260 by 154
			// with the k and fill flags.
			BuildInFunctions.Register(hist_c, fnImageHistogram, image_t, "image_histogram", new Type[]{image_t, string_t});
			BuildInFunctions.Register(hist_c, fnImageHistogram, image_t, "image_histogram", new Type[]{image_t, long_t, long_t});
			BuildInFunctions.Register(hist_c, fnImageHistogram, image_t, "image_histogram", new Type[]{image_t, long_t, long_t, string_t});
			// Without a path the backing method shows a save dialog; with one it writes directly.
			BuildInFunctions.Register(hist_c, fnImageHistSaveTxt, void_t, "image_histsavetxt", new Type[]{image_t});
			BuildInFunctions.Register(hist_c, fnImageHistSaveTxt, void_t, "image_histsavetxt", new Type[]{image_t, string_t});
			BuildInFunctions.Register(hist_c, fnImageEqualizeHistogram, image_t, "image_equalizehistogram", new Type[]{image_t});
			
			// ImageArithmetic
			BuildInFunctions.Register(imgar_c, fnImageArithmetic, image_t, "image_arithmetic", new Type[]{string_t, image_t, image_t});
			// Nine image_arithmetic signatures, all starting with the operator string: image with
			// image, image then constant, or constant then image, where a constant is one value or
			// three per-channel values. Long constants are accepted only for operators other than
			// Mul and Div, double constants only for Mul and Div; the backing method returns null
			// otherwise.
			BuildInFunctions.Register(imgar_c, fnImageArithmetic, image_t, "image_arithmetic", new Type[]{string_t, image_t, long_t, long_t, long_t});
			BuildInFunctions.Register(imgar_c, fnImageArithmetic, image_t, "image_arithmetic", new Type[]{string_t, image_t, long_t});
			BuildInFunctions.Register(imgar_c, fnImageArithmetic, image_t, "image_arithmetic", new Type[]{string_t, long_t, long_t, long_t, image_t});
			BuildInFunctions.Register(imgar_c, fnImageArithmetic, image_t, "image_arithmetic", new Type[]{string_t, long_t, image_t});
			// The double signatures mirror the four long ones, giving both numeric types each
			// operand order and channel count.
			BuildInFunctions.Register(imgar_c, fnImageArithmetic, image_t, "image_arithmetic", new Type[]{string_t, image_t, double_t, double_t, double_t});
			BuildInFunctions.Register(imgar_c, fnImageArithmetic, image_t, "image_arithmetic", new Type[]{string_t, image_t, double_t});
			BuildInFunctions.Register(imgar_c, fnImageArithmetic, image_t, "image_arithmetic", new Type[]{string_t, double_t, double_t, double_t, image_t});
			BuildInFunctions.Register(imgar_c, fnImageArithmetic, image_t, "image_arithmetic", new Type[]{string_t, double_t, image_t});

			// ImageFilters
			BuildInFunctions.Register(imgfilt_c, fnImageMean, image_t, "image_mean", new Type[]{image_t});
			// Each sized filter is registered with and without a size; the one-argument backing
			// methods forward with size 2.
			BuildInFunctions.Register(imgfilt_c, fnImageMean, image_t, "image_mean", new Type[]{image_t, long_t});
			BuildInFunctions.Register(imgfilt_c, fnImageSharpen, image_t, "image_sharpen", new Type[]{image_t});
			BuildInFunctions.Register(imgfilt_c, fnImageSharpen, image_t, "image_sharpen", new Type[]{image_t, long_t});
			BuildInFunctions.Register(imgfilt_c, fnImageGaussian, image_t, "image_gaussian", new Type[]{image_t});
			BuildInFunctions.Register(imgfilt_c, fnImageGaussian, image_t, "image_gaussian", new Type[]{image_t, long_t});
			BuildInFunctions.Register(imgfilt_c, fnImageLaplace, image_t, "image_laplace", new Type[]{image_t});
			BuildInFunctions.Register(imgfilt_c, fnImageLaplace, image_t, "image_laplace", new Type[]{image_t, long_t});
			// Sobel is the only filter without a sized variant.
			BuildInFunctions.Register(imgfilt_c, fnImageSobel, image_t, "image_sobel", new Type[]{image_t});
			BuildInFunctions.Register(imgfilt_c, fnImageMedian, image_t, "image_median", new Type[]{image_t});
			BuildInFunctions.Register(imgfilt_c, fnImageMedian, image_t, "image_median", new Type[]{image_t, long_t});
			// The convolution kernel arrives as text and is parsed by Filter.Kernel.Parse in the
			// backing method.
			BuildInFunctions.Register(imgfilt_c, fnImageConvolution, image_t, "image_convolution", new Type[]{image_t, string_t});
			
			// ImageMorphology
			BuildInFunctions.Register(morpho_c, fnImageMorpho, image_t, "image_morpho", new Type[]{image_t, string_t});
		}
	}
}
