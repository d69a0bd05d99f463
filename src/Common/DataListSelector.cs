using System;
using System.Windows.Forms;

namespace Lormebex.Common
{
	/// <summary>
	/// Navigation bar for a DataList, where one shared editor control shows the record at position
	/// current. Every move first saves the editor into the old record and then loads the new one.
	/// current is 1-based, and 0 means the list is empty, which disables the editor.
	/// </summary>
	public class DataListSelector : FlowLayoutPanel
	{
		private readonly Label pozycja = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
		private Control itemControl;
		private Type itemType;
		private DataList list;
		private int current;

		public DataListSelector()
		{
			AutoSize = true;
			AddButton("<", delegate { MoveTo(current - 1); });
			AddButton(">", delegate { MoveTo(current + 1); });
			AddButton("Dodaj", delegate { Dodaj(); });
			AddButton("Usuń", delegate { Usun(); });
			Controls.Add(pozycja);
		}

		public void Connect(Control itemControl, Type itemType, AbstractDataModule parent, DataList list)
		{
			this.itemControl = itemControl;
			this.itemType = itemType;
			this.list = list;
			// This is 1 if the list has items, otherwise 0.
			current = Math.Min(1, list.Count);
			ShowCurrent();
		}

		public void SaveCurrent()
		{
			// At 0 there is nothing to save; the parent DataMap also calls this from its Get.
			if (current > 0)
				list[current].GetDataMap(itemControl).Get();
		}

		public void ShowCurrent()
		{
			if (current > 0)
				list[current].GetDataMap(itemControl).Set();
			itemControl.Enabled = current > 0;
			// Shows, for example, "2 / 3", or "0 / 0" when the list is empty.
			pozycja.Text = current + " / " + list.Count;
		}

		private void AddButton(string text, EventHandler click)
		{
			Button button = new Button { Text = text, AutoSize = true };
			button.Click += click;
			Controls.Add(button);
		}

		private void MoveTo(int i)
		{
			if (i < 1 || i > list.Count)
				return;
			// The save must come before current changes, or the editor's values would be written
			// into the new item.
			SaveCurrent();
			current = i;
			ShowCurrent();
		}

		private void Dodaj()
		{
			SaveCurrent();
			// itemType needs a parameterless constructor, and Initialize sets the defaults the
			// editor will show.
			AbstractDataModule item = (AbstractDataModule)Activator.CreateInstance(itemType);
			item.Initialize();
			list.Add(item);
			current = list.Count;
			ShowCurrent();
		}

		private void Usun()
		{
			if (current == 0)
				return;
			list.RemoveAt(current);
			// Removing item 2 of 3 keeps current at 2, which is now the former third item;
			// removing the only item sets current to 0.
			current = Math.Min(current, list.Count);
			ShowCurrent();
		}
	}
}
