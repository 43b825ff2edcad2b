/*
 * Script commands that open, save, close and clone image documents through the main frame,
 * translating between script images (ImageWrapper) and their ImageForm.
 */
using System;
using BnFilter;
using BlueNote;
using Mitenix;

namespace BlueNote.MitenixDef
{
	public static class ImageIO
	{
		public static Mitenix.IImage image_open()
		{
			ImageForm f = MainFrame.AppFrame.OpenDocument(
                      MainFrame.OpenDocumentFilter.ImageOnly, false) as ImageForm;
			// A cancelled or non-image open leaves f null, and the script gets an exception
			// instead of a null image.
			if (f == null) { throw new Exception(); }
			return f.ImageWrapper;
		}
		
		public static Mitenix.IImage image_open(string path)
		{
			ImageForm f = ImageForm.OpenDocument(path, MainFrame.AppFrame);
			// The recent-file list and the window are updated before the null check, so a failed
			// open is still recorded, with success false.
			MainFrame.AppFrame.UpdateRecentFiles(path, f != null);
			MainFrame.AppFrame.UpdateWindowAfterOperation();
			if (f == null) { throw new Exception(); }
			return f.ImageWrapper;
		}
		
		public static void image_save(Mitenix.IImage img)
		{
			ImageForm f = (img as ImageWrapper).ViewForm as ImageForm;
			f.SaveAs();
			MainFrame.AppFrame.UpdateWindowAfterOperation();
		}
		
		public static void image_save(Mitenix.IImage img, string path)
		{
			ImageForm f = (img as ImageWrapper).ViewForm as ImageForm;
			f.SaveAs(path);
			MainFrame.AppFrame.UpdateWindowAfterOperation();
		}
		
		public static void image_close(Mitenix.IImage img)
		{
			if (img == null) { return; }
			ImageWrapper w = img as ImageWrapper;
			w.ViewForm.Close();
			MainFrame.AppFrame.UpdateWindowAfterOperation();
		}
		
		public static void image_close_noask(Mitenix.IImage img)
		{
			if (img == null) { return; }
			ImageWrapper w = img as ImageWrapper;
			ImageForm f = w.ViewForm as ImageForm;
			// Setting Discard before Close is what separates this command from image_close, which
			// closes the ViewForm as it is.
			f.Discard = true;
			f.Close();
			MainFrame.AppFrame.UpdateWindowAfterOperation();
		}
		
		public static Mitenix.IImage image_clone(Mitenix.IImage img)
		{
			ImageWrapper w = img as ImageWrapper;
			ImageForm f = w.ViewForm as ImageForm;
			// Unlike the other commands, clone does not refresh the main window.
			ImageForm newf = f.Clone();
			return newf.ImageWrapper;
		}
	}
}
