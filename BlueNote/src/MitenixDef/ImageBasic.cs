/*
 * Script commands for flips, rotations, inversion, gray and 24-bit conversion, thresholding, and
 * channel split and merge of an open image. Every command follows the same path. It casts the
 * script image to ImageWrapper and takes its ViewForm as an ImageForm. It then calls the matching
 * form method, which returns a new ImageForm, calls UpdateWindowAfterOperation on the main frame,
 * and returns the new form's ImageWrapper to the script. Only image_thresholding carries a number,
 * and only image_mergergb takes more than one image.
 */
using System.Drawing.Imaging;

namespace BlueNote.MitenixDef
{
	public static class ImageBasic
	{
		/// <summary>
		/// Every form call in this class except MergeRGB passes the same two trailing true
		/// arguments.
		/// </summary>
		public static Mitenix.IImage image_fliph(Mitenix.IImage img)
		{
			ImageForm f = (img as ImageWrapper).ViewForm as ImageForm;
			ImageForm newf = f.FlipHorizontal(true, true);
			// The refresh runs after the new form exists, so the main window reflects it.
			MainFrame.AppFrame.UpdateWindowAfterOperation();
			return newf.ImageWrapper;
		}
		
		public static Mitenix.IImage image_flipv(Mitenix.IImage img)
		{
			ImageForm f = (img as ImageWrapper).ViewForm as ImageForm;
			ImageForm newf = f.FlipVertical(true, true);
			MainFrame.AppFrame.UpdateWindowAfterOperation();
			return newf.ImageWrapper;
		}
		
		public static Mitenix.IImage image_rot90(Mitenix.IImage img)
		{
			ImageForm f = (img as ImageWrapper).ViewForm as ImageForm;
			ImageForm newf = f.Rotate90(true, true);
			MainFrame.AppFrame.UpdateWindowAfterOperation();
			return newf.ImageWrapper;
		}
		
		public static Mitenix.IImage image_rot180(Mitenix.IImage img)
		{
			ImageForm f = (img as ImageWrapper).ViewForm as ImageForm;
			ImageForm newf = f.Rotate180(true, true);
			MainFrame.AppFrame.UpdateWindowAfterOperation();
			return newf.ImageWrapper;
		}

		public static Mitenix.IImage image_rot270(Mitenix.IImage img)
		{
			ImageForm f = (img as ImageWrapper).ViewForm as ImageForm;
			ImageForm newf = f.Rotate270(true, true);
			MainFrame.AppFrame.UpdateWindowAfterOperation();
			return newf.ImageWrapper;
		}
		
		public static Mitenix.IImage image_invert(Mitenix.IImage img)
		{
			ImageForm f = (img as ImageWrapper).ViewForm as ImageForm;
			ImageForm newf = f.Invert(true, true);
			MainFrame.AppFrame.UpdateWindowAfterOperation();
			return newf.ImageWrapper;
		}
		
		public static Mitenix.IImage image_makegray(Mitenix.IImage img)
		{
			ImageForm f = (img as ImageWrapper).ViewForm as ImageForm;
			ImageForm newf = f.MakeGray(true, true);
			MainFrame.AppFrame.UpdateWindowAfterOperation();
			return newf.ImageWrapper;
		}
		
		/// <summary>
		/// The script's long threshold is narrowed with a plain cast, so only values within int
		/// range arrive unchanged.
		/// </summary>
		public static Mitenix.IImage image_thresholding(Mitenix.IImage img, long t)
		{
			ImageForm f = (img as ImageWrapper).ViewForm as ImageForm;
			ImageForm newf = f.Thresholding((int)t, true, true);
			MainFrame.AppFrame.UpdateWindowAfterOperation();
			return newf.ImageWrapper;
		}
		
		public static Mitenix.IImage image_24b(Mitenix.IImage img)
		{
			ImageForm f = (img as ImageWrapper).ViewForm as ImageForm;
			ImageForm newf = f.Make24b(true, true);
			MainFrame.AppFrame.UpdateWindowAfterOperation();
			return newf.ImageWrapper;
		}
		
		/// <summary>
		/// Each argument is cast separately. The red image's form performs the merge and receives
		/// the green and blue forms as operands, without the two flags the other calls pass.
		/// </summary>
		public static Mitenix.IImage image_mergergb(Mitenix.IImage red, Mitenix.IImage green, Mitenix.IImage blue)
		{
			ImageWrapper redw = red as ImageWrapper;
			ImageWrapper greenw = green as ImageWrapper;
			ImageWrapper bluew = blue as ImageWrapper;

			ImageForm f = redw.ViewForm as ImageForm;
			ImageForm newf = f.MergeRGB(greenw.ViewForm as ImageForm, bluew.ViewForm as ImageForm);
			MainFrame.AppFrame.UpdateWindowAfterOperation();
			return newf.ImageWrapper;
		}
		
		/// <summary>
		/// Each split command makes its own call and its own new form from the same source.
		/// </summary>
		public static Mitenix.IImage image_splitr(Mitenix.IImage img)
		{
			ImageForm f = (img as ImageWrapper).ViewForm as ImageForm;
			ImageForm newf = f.SplitR(true, true);
			MainFrame.AppFrame.UpdateWindowAfterOperation();
			return newf.ImageWrapper;
		}
		
		public static Mitenix.IImage image_splitg(Mitenix.IImage img)
		{
			ImageForm f = (img as ImageWrapper).ViewForm as ImageForm;
			ImageForm newf = f.SplitG(true, true);
			MainFrame.AppFrame.UpdateWindowAfterOperation();
			return newf.ImageWrapper;
		}
		
		public static Mitenix.IImage image_splitb(Mitenix.IImage img)
		{
			ImageForm f = (img as ImageWrapper).ViewForm as ImageForm;
			ImageForm newf = f.SplitB(true, true);
			MainFrame.AppFrame.UpdateWindowAfterOperation();
			return newf.ImageWrapper;
		}
	}
}
