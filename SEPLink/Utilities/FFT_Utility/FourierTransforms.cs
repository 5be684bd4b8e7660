using System;

namespace CALDEVIA.SEP_HMI.Utilities.FFT_Utility
{
	public class FourierTransforms
	{
		/// <summary>
		/// In-place radix-2 FFT of n complex points held interleaved in data (data[2k] real, data[2k + 1]
		/// imaginary part of point k). direction 1 is the forward transform (exponent -2*pi*i*j*k/n). n must be
		/// a power of two; n = 0 does nothing.
		/// </summary>
		public static void FFT(float[] data, int n, int direction)
		{
			if (n == 0)
				return;

			// bit-reversal permutation
			for (int i = 1, j = 0; i < n; i++)
			{
				int bit = n >> 1;
				for (; (j & bit) != 0; bit >>= 1)
					j ^= bit;
				j |= bit;
				if (i < j)
				{
					float t = data[2 * i];
					data[2 * i] = data[2 * j];
					data[2 * j] = t;
					t = data[2 * i + 1];
					data[2 * i + 1] = data[2 * j + 1];
					data[2 * j + 1] = t;
				}
			}

			// butterflies, in double precision
			for (int len = 2; len <= n; len <<= 1)
			{
				double angle = -direction * 2 * Math.PI / len;
				double wRe = Math.Cos(angle), wIm = Math.Sin(angle);
				for (int start = 0; start < n; start += len)
				{
					double uRe = 1, uIm = 0;
					for (int k = 0; k < len / 2; k++)
					{
						int a = 2 * (start + k), b = 2 * (start + k + len / 2);
						double tRe = data[b] * uRe - data[b + 1] * uIm;
						double tIm = data[b] * uIm + data[b + 1] * uRe;
						double aRe = data[a], aIm = data[a + 1];
						data[a] = (float)(aRe + tRe);
						data[a + 1] = (float)(aIm + tIm);
						data[b] = (float)(aRe - tRe);
						data[b + 1] = (float)(aIm - tIm);
						double next = uRe * wRe - uIm * wIm;
						uIm = uRe * wIm + uIm * wRe;
						uRe = next;
					}
				}
			}
		}
	}
}
