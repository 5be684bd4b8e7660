// Stand-in for the Crownwood.Magic docking library (Common part), which can't be had here:
// only the members SEPLink calls.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Crownwood.Magic.Common
{
	/// <summary>Drawing style of the docking manager and the tab control.</summary>
	public enum VisualStyle
	{
		IDE,
		Plain
	}

	public class ResourceHelper
	{
		/// <summary>
		/// Loads the bitmap embedded as <paramref name="imageName"/> in the assembly of
		/// <paramref name="assemblyType"/> and cuts it into cells of <paramref name="imageSize"/>.
		/// The pixel at <paramref name="transparentPixel"/> gives the transparent colour.
		/// </summary>
		public static ImageList LoadBitmapStrip(Type assemblyType, string imageName, Size imageSize, Point transparentPixel)
		{
			Stream stream = assemblyType.Assembly.GetManifestResourceStream(imageName);
			if (stream == null)
				throw new ArgumentException("No embedded resource named " + imageName + " in " + assemblyType.Assembly.GetName().Name);

			ImageList images = new ImageList();
			images.ImageSize = imageSize;
			images.ColorDepth = ColorDepth.Depth24Bit;
			// A copy, so the stream can close; the list keeps using the strip, so it is not disposed.
			Bitmap strip;
			using (Bitmap loaded = new Bitmap(stream))
				strip = new Bitmap(loaded);
			stream.Close();
			images.TransparentColor = strip.GetPixel(transparentPixel.X, transparentPixel.Y);
			images.Images.AddStrip(strip);
			return images;
		}
	}
}
