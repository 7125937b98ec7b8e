using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveZo.Core.Win.Presentation.Forms.ListItemSelector.View
{
	/// <summary>
	/// Lets the user pick one item of a list. A list of one item selects it at once, so the caller can take
	/// it without showing the dialog; otherwise the item chosen is taken on OK (or a double click).
	/// </summary>
	public partial class ListItemSelectorForm<T> : XtraForm where T : class
	{
		private string itemFormat = "{0}";

		public ListItemSelectorForm()
		{
			InitializeComponent();
		}

		public string Title
		{
			get { return Text; }
			set { Text = value; }
		}

		/// <summary>The item taken: the only item loaded, or the one chosen on OK; null if none</summary>
		public T SelectedItem { get; private set; }

		/// <summary>Lists the items, each shown through the format, under the description</summary>
		public void LoadItems(IEnumerable<T> items, string description, string format)
		{
			DescriptionLabel.Text = description;
			itemFormat = string.IsNullOrEmpty(format) ? "{0}" : format;

			ItemsListBox.BeginUpdate();
			ItemsListBox.Items.Clear();
			foreach (T item in items)
			{
				ItemsListBox.Items.Add(item);
			}
			ItemsListBox.EndUpdate();

			SelectedItem = ItemsListBox.Items.Count == 1 ? (T)ItemsListBox.Items[0] : null;
			ItemsListBox.SelectedItem = SelectedItem;
			OkButton.Enabled = SelectedItem != null;
		}

		private void ItemsListBox_Format(object sender, ListControlConvertEventArgs e)
		{
			e.Value = string.Format(itemFormat, e.ListItem);
		}

		private void ItemsListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			OkButton.Enabled = ItemsListBox.SelectedItem != null;
		}

		private void ItemsListBox_DoubleClick(object sender, EventArgs e)
		{
			if (ItemsListBox.SelectedItem != null)
				OkButton_Click(sender, e);
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			SelectedItem = (T)ItemsListBox.SelectedItem;
			DialogResult = DialogResult.OK;
		}
	}
}
