/*
 * Ordered list of records indexed from 1, the way DataListSelector counts positions: list[1] is
 * the first item and RemoveAt(2) drops the second.
 */
using System;
using System.Collections.Generic;

namespace Lormebex.Common
{
	public class DataList
	{
		private readonly List<AbstractDataModule> items = new List<AbstractDataModule>();

		public DataList(Type itemType)
		{
		}

		public int Count
		{
			get { return items.Count; }
		}

		public AbstractDataModule this[int i]
		{
			get { return items[i - 1]; }
		}

		public void Add(AbstractDataModule item)
		{
			items.Add(item);
		}

		public void RemoveAt(int i)
		{
			items.RemoveAt(i - 1);
		}
	}
}
