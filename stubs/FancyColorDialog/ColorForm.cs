// Stand-in for the FancyColorDialog library, which can't be had here: only the members SEPLink
// calls. It hands on to the standard colour dialog.
using System.Drawing;
using System.Windows.Forms;

namespace FancyColorDialog
{
	public class ColorForm
	{
		private ColorDialog dialog = new ColorDialog();

		/// <summary>True when the user closed the dialog with OK.</summary>
		public bool DlgResult;

		/// <summary>The colour chosen (the dialog starts on it).</summary>
		public Color color = Color.Black;

		public DialogResult ShowDialog()
		{
			dialog.FullOpen = true;
			dialog.Color = color;
			DialogResult result = dialog.ShowDialog();
			DlgResult = (result == DialogResult.OK);
			if (DlgResult)
				color = dialog.Color;
			return result;
		}

		public void Dispose()
		{
			dialog.Dispose();
		}
	}
}
