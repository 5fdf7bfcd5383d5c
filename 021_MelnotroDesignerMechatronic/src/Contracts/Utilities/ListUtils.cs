/*
 * Swaps two items of any list in place, writing both slots through the list's indexer.
 */
using System.Collections.Generic;

namespace Melnotro.Designer.Mechatronic.Contracts.Utilities
{
    public static class ListUtils
    {
		public static void Swap<T>(IList<T> list, int indexA, int indexB) {
			T tmp = list[indexA];
			list[indexA] = list[indexB];
			list[indexB] = tmp;
		}
    }
}
