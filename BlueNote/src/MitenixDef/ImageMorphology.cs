/*
 * Script command that applies a morphology described by a string to an image and returns the new
 * image's wrapper.
 */
namespace BlueNote.MitenixDef
{
	public static class ImageMorphology
	{
		public static Mitenix.IImage image_morpho(Mitenix.IImage img, string mol)
		{
			ImageForm f = (img as ImageWrapper).ViewForm as ImageForm;
			ImageForm newf = f.PerformMorphology(mol, true, true);
			MainFrame.AppFrame.UpdateWindowAfterOperation();
			return newf.ImageWrapper;
		}
	}
}
