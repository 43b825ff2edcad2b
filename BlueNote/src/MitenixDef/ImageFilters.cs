/*
 * Script commands that run filters on an image. Mean, Gaussian, Median, Sharpen and Laplace each
 * have a one-argument overload that forwards with size 2. Their sized overload unwraps the form,
 * calls the filter with the size narrowed to int, refreshes the main window and returns the new
 * form's wrapper. Sobel takes no size, and Convolution takes its kernel as a string parsed by
 * Filter.Kernel.Parse.
 */
using System.Windows.Forms;

using BnFilter;
using Filter = BnFilter.Filter;

using Mitenix;

namespace BlueNote.MitenixDef
{
	public static class ImageFilters
	{
		/// <summary>
		/// The default size 2 lives only in the five forwarding overloads, so changing it means
		/// editing each one.
		/// </summary>
		public static Mitenix.IImage image_mean(Mitenix.IImage img)
		{
			return image_mean(img, 2);
		}
		
		public static Mitenix.IImage image_mean(Mitenix.IImage img, long size)
		{
			ImageForm f = (img as ImageWrapper).ViewForm as ImageForm;
			// Size is narrowed with a plain cast, so only values within int range arrive
			// unchanged.
			ImageForm newf = f.Mean((int)size, true, true);
			MainFrame.AppFrame.UpdateWindowAfterOperation();
			return newf.ImageWrapper;
		}
		
		public static Mitenix.IImage image_gaussian(Mitenix.IImage img)
		{
			return image_gaussian(img, 2);
		}
		
		public static Mitenix.IImage image_gaussian(Mitenix.IImage img, long size)
		{
			ImageForm f = (img as ImageWrapper).ViewForm as ImageForm;
			ImageForm newf = f.Gaussian((int)size, true, true);
			MainFrame.AppFrame.UpdateWindowAfterOperation();
			return newf.ImageWrapper;
		}
		
		public static Mitenix.IImage image_median(Mitenix.IImage img)
		{
			return image_median(img, 2);
		}
		
		public static Mitenix.IImage image_median(Mitenix.IImage img, long size)
		{
			ImageForm f = (img as ImageWrapper).ViewForm as ImageForm;
			ImageForm newf = f.Median((int)size, true, true);
			MainFrame.AppFrame.UpdateWindowAfterOperation();
			return newf.ImageWrapper;
		}
		
		public static Mitenix.IImage image_sharpen(Mitenix.IImage img)
		{
			return image_sharpen(img, 2);
		}
		
		public static Mitenix.IImage image_sharpen(Mitenix.IImage img, long size)
		{
			ImageForm f = (img as ImageWrapper).ViewForm as ImageForm;
			ImageForm newf = f.Sharpen((int)size, true, true);
			MainFrame.AppFrame.UpdateWindowAfterOperation();
			return newf.ImageWrapper;
		}
		
		/// <summary>
		/// Sobel has no size variant and calls the form directly.
		/// </summary>
		public static Mitenix.IImage image_sobel(Mitenix.IImage img)
		{
			ImageForm f = (img as ImageWrapper).ViewForm as ImageForm;
			ImageForm newf = f.Sobel(true, true);
			MainFrame.AppFrame.UpdateWindowAfterOperation();
			return newf.ImageWrapper;
		}
		
		public static Mitenix.IImage image_laplace(Mitenix.IImage img)
		{
			return image_laplace(img, 2);
		}
		
		public static Mitenix.IImage image_laplace(Mitenix.IImage img, long size)
		{
			ImageForm f = (img as ImageWrapper).ViewForm as ImageForm;
			ImageForm newf = f.Laplace((int)size, true, true);
			MainFrame.AppFrame.UpdateWindowAfterOperation();
			return newf.ImageWrapper;
		}
		
		public static Mitenix.IImage image_convolution(Mitenix.IImage img, string skernel)
		{
			ImageForm f = (img as ImageWrapper).ViewForm as ImageForm;
			// The kernel text is parsed before the filter runs, and whatever Parse returns is
			// passed straight to Convolve.
			ImageForm newf = f.Convolve(Filter.Kernel.Parse(skernel), true, true);
			MainFrame.AppFrame.UpdateWindowAfterOperation();
			return newf.ImageWrapper;
		}
	}
}
