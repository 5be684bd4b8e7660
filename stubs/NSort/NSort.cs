// Stand-in for the NSort sorting library, which can't be had here: only the members SEPLink calls.
using System.Collections;

namespace NSort
{
	/// <summary>Sorts a list in place.</summary>
	public interface ISorter
	{
		void Sort(IList list);
	}

	/// <summary>
	/// Stable top-down merge sort that merges through a second buffer of the list's size,
	/// ordering items with the default comparer.
	/// </summary>
	public class DoubleStorageMergeSort : ISorter
	{
		private IComparer comparer = Comparer.Default;

		public void Sort(IList list)
		{
			object[] scratch = new object[list.Count];
			Sort(list, scratch, 0, list.Count);
		}

		private void Sort(IList list, object[] scratch, int low, int high)
		{
			if (high - low < 2)
				return;
			int mid = (low + high) / 2;
			Sort(list, scratch, low, mid);
			Sort(list, scratch, mid, high);

			int a = low, b = mid, k = low;
			while (a < mid && b < high)
			{
				if (comparer.Compare(list[b], list[a]) < 0)
					scratch[k++] = list[b++];
				else
					scratch[k++] = list[a++];
			}
			while (a < mid)
				scratch[k++] = list[a++];
			while (b < high)
				scratch[k++] = list[b++];
			for (k = low; k < high; k++)
				list[k] = scratch[k];
		}
	}
}
