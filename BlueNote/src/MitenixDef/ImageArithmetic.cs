/*
 * Script image_arithmetic overloads that combine an image with another image or with constants.
 * Each one parses the operator string with Filter.ArithmeticType.Parse and hands null back to the
 * script for a rejected operator. Otherwise it calls Arithmetic, ArithmeticPost or ArithmeticPre
 * on the image's form, refreshes the main window and returns the new form's wrapper. Argument
 * order picks Post (image then constant) or Pre (constant then image). The constant's type decides
 * which operators are allowed.
 */
using BnFilter;
using Filter = BnFilter.Filter;

using Mitenix;

namespace BlueNote.MitenixDef
{
	public static class ImageArithmetic
	{
		/// <summary>
		/// Image with image: f1 performs the operation with f2 as the second operand, and only
		/// Invalid is rejected.
		/// </summary>
		public static Mitenix.IImage image_arithmetic(string op, Mitenix.IImage img1, Mitenix.IImage img2)
		{
			ImageForm f1 = (img1 as ImageWrapper).ViewForm as ImageForm;
			ImageForm f2 = (img2 as ImageWrapper).ViewForm as ImageForm;
			Filter.ArithmeticType ar = Filter.ArithmeticType.Parse(op);
			// A rejected operator returns before any form is created or the window is refreshed.
			if (ar == Filter.ArithmeticType.Invalid) { return null; }
			ImageForm newf = f1.Arithmetic(f2, ar, true, true);
			MainFrame.AppFrame.UpdateWindowAfterOperation();
			return newf.ImageWrapper;
		}
		
		/// <summary>
		/// Per-channel long constants after the image, each converted to float before the call.
		/// </summary>
		public static Mitenix.IImage image_arithmetic(string op, Mitenix.IImage img, 
		                                          long r, long g, long b)
		{
			ImageForm f = (img as ImageWrapper).ViewForm as ImageForm;
			Filter.ArithmeticType ar = Filter.ArithmeticType.Parse(op);
			if (ar == Filter.ArithmeticType.Invalid) { return null; }
			// Long constants refuse Mul and Div; for example, an operator that parses to Mul with
			// a long 2 returns null without touching any form. The double overloads below are the
			// ones that accept these two.
			if (ar == Filter.ArithmeticType.Mul) { return null; }
			if (ar == Filter.ArithmeticType.Div) { return null; }
			ImageForm newf = f.ArithmeticPost((float)r, (float)g, (float)b, ar, true, true);
			MainFrame.AppFrame.UpdateWindowAfterOperation();
			return newf.ImageWrapper;
		}
		
		/// <summary>
		/// A single long constant after the image, with the same operator rules as the
		/// three-channel form.
		/// </summary>
		public static Mitenix.IImage image_arithmetic(string op, Mitenix.IImage img, long k)
		{
			ImageForm f = (img as ImageWrapper).ViewForm as ImageForm;
			Filter.ArithmeticType ar = Filter.ArithmeticType.Parse(op);
			if (ar == Filter.ArithmeticType.Invalid) { return null; }
			if (ar == Filter.ArithmeticType.Mul) { return null; }
			if (ar == Filter.ArithmeticType.Div) { return null; }
			ImageForm newf = f.ArithmeticPost((float)k, ar, true, true);
			MainFrame.AppFrame.UpdateWindowAfterOperation();
			return newf.ImageWrapper;
		}
		
		/// <summary>
		/// Constants placed before the image go to ArithmeticPre instead of ArithmeticPost; the
		/// operator rules match the long overloads above.
		/// </summary>
		public static Mitenix.IImage image_arithmetic(string op, 
		                 long r, long g, long b, Mitenix.IImage img)
		{
			ImageForm f = (img as ImageWrapper).ViewForm as ImageForm;
			Filter.ArithmeticType ar = Filter.ArithmeticType.Parse(op);
			if (ar == Filter.ArithmeticType.Invalid) { return null; }
			if (ar == Filter.ArithmeticType.Mul) { return null; }
			if (ar == Filter.ArithmeticType.Div) { return null; }
			ImageForm newf = f.ArithmeticPre((float)r, (float)g, (float)b, ar, true, true);
			MainFrame.AppFrame.UpdateWindowAfterOperation();
			return newf.ImageWrapper;
		}
		
		public static Mitenix.IImage image_arithmetic(string op, long k, Mitenix.IImage img)
		{
			ImageForm f = (img as ImageWrapper).ViewForm as ImageForm;
			Filter.ArithmeticType ar = Filter.ArithmeticType.Parse(op);
			if (ar == Filter.ArithmeticType.Invalid) { return null; }
			if (ar == Filter.ArithmeticType.Mul) { return null; }
			if (ar == Filter.ArithmeticType.Div) { return null; }
			ImageForm newf = f.ArithmeticPre((float)k, ar, true, true);
			MainFrame.AppFrame.UpdateWindowAfterOperation();
			return newf.ImageWrapper;
		}
		
		/// <summary>
		/// Double constants: only Mul and Div pass. Every other Parse result, Invalid included,
		/// returns null, so Invalid needs no separate test.
		/// </summary>
		public static Mitenix.IImage image_arithmetic(string op, Mitenix.IImage img, 
		                                          double r, double g, double b)
		{
			ImageForm f = (img as ImageWrapper).ViewForm as ImageForm;
			Filter.ArithmeticType ar = Filter.ArithmeticType.Parse(op);
			if (ar != Filter.ArithmeticType.Mul && ar != Filter.ArithmeticType.Div)
			{ return null; }
			// The cast to float keeps about seven significant digits of each double.
			ImageForm newf = f.ArithmeticPost((float)r, (float)g, (float)b, ar, true, true);
			MainFrame.AppFrame.UpdateWindowAfterOperation();
			return newf.ImageWrapper;
		}
		
		/// <summary>
		/// A single double factor after the image; for example, Div with 2.0 becomes
		/// ArithmeticPost(2f, Div, true, true).
		/// </summary>
		public static Mitenix.IImage image_arithmetic(string op, Mitenix.IImage img, double k)
		{
			ImageForm f = (img as ImageWrapper).ViewForm as ImageForm;
			Filter.ArithmeticType ar = Filter.ArithmeticType.Parse(op);
			if (ar != Filter.ArithmeticType.Mul && ar != Filter.ArithmeticType.Div)
			{ return null; }
			ImageForm newf = f.ArithmeticPost((float)k, ar, true, true);
			MainFrame.AppFrame.UpdateWindowAfterOperation();
			return newf.ImageWrapper;
		}
		
		/// <summary>
		/// Double constants before the image, with the same Mul and Div rule, handled by
		/// ArithmeticPre.
		/// </summary>
		public static Mitenix.IImage image_arithmetic(string op, 
		        double r, double g, double b, Mitenix.IImage img)
		{
			ImageForm f = (img as ImageWrapper).ViewForm as ImageForm;
			Filter.ArithmeticType ar = Filter.ArithmeticType.Parse(op);
			if (ar != Filter.ArithmeticType.Mul && ar != Filter.ArithmeticType.Div)
			{ return null; }
			ImageForm newf = f.ArithmeticPre((float)r, (float)g, (float)b, ar, true, true);
			MainFrame.AppFrame.UpdateWindowAfterOperation();
			return newf.ImageWrapper;
		}
		
		public static Mitenix.IImage image_arithmetic(string op, double k, Mitenix.IImage img)
		{
			ImageForm f = (img as ImageWrapper).ViewForm as ImageForm;
			Filter.ArithmeticType ar = Filter.ArithmeticType.Parse(op);
			if (ar != Filter.ArithmeticType.Mul && ar != Filter.ArithmeticType.Div)
			{ return null; }
			ImageForm newf = f.ArithmeticPre((float)k, ar, true, true);
			MainFrame.AppFrame.UpdateWindowAfterOperation();
			return newf.ImageWrapper;
		}
	}
}
