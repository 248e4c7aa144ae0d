// Stand-in for DevExpress.XtraEditors.Repository: the settings that an editor is made from.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItem : ISupportInitialize
	{
		public virtual void BeginInit()
		{
		}

		public virtual void EndInit()
		{
		}
	}

	public class RepositoryItemComboBox : RepositoryItem
	{
		public TextEditStyles TextEditStyle { get; set; }
		public List<object> Items { get; } = new List<object>();

		/// <summary>
		/// Raised when an editor made from this item takes a new value.
		/// </summary>
		public event EventHandler EditValueChanged;

		internal void RaiseEditValueChanged(object editor)
		{
			EditValueChanged?.Invoke(editor, EventArgs.Empty);
		}
	}

	public class RepositoryItemRadioGroup : RepositoryItem
	{
		private readonly RadioGroup owner;

		internal RepositoryItemRadioGroup(RadioGroup owner)
		{
			this.owner = owner;
		}

		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public BorderStyles BorderStyle { get; set; }
		public List<RadioGroupItem> Items { get; } = new List<RadioGroupItem>();

		public override void EndInit()
		{
			owner.ApplyProperties();
		}
	}
}
