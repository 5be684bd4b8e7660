/*
 * Declares an enum whose three choices are numbered from zero, so each stores as a plain integer.
 */
using System.Windows;

namespace CALDEVIA.SEP_HMI.Utilities.FFT_Utility
{
	// Comon Parameters  
	public enum ConversionStyle
	{
		Length	  = 0,
		Real	  = 1,
		Imaginary = 2 
	}
}
