// Stand-in for DevExpress.XtraEditors.Controls: the items, styles and event arguments of the editors.
using System.ComponentModel;

namespace DevExpress.XtraEditors.Controls
{
	public enum BorderStyles
	{
		Default,
		NoBorder
	}

	public enum TextEditStyles
	{
		Standard,
		DisableTextEditor
	}

	public class RadioGroupItem
	{
		public RadioGroupItem(object value, string description)
		{
			Value = value;
			Description = description;
		}

		public object Value { get; }
		public string Description { get; }
	}

	/// <summary>
	/// Raised before an editor's value changes; Cancel keeps the old value.
	/// </summary>
	public class ChangingEventArgs : CancelEventArgs
	{
		public ChangingEventArgs(object newValue)
		{
			NewValue = newValue;
		}

		public object NewValue { get; }
	}
}
