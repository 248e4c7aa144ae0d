// Stand-in for DevExpress.XtraEditors: the forms, message box and editors that the program calls,
// built on Windows Forms.
using System;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
	public class XtraForm : Form
	{
	}

	public static class XtraMessageBox
	{
		public static DialogResult Show(IWin32Window owner, string text)
		{
			return Show(owner, text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
		}

		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			using (var form = new XtraForm { Text = caption, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterParent })
			{
				// SystemIcons names the icons as MessageBoxIcon does; None has no icon.
				if (typeof(SystemIcons).GetProperty(icon.ToString())?.GetValue(null) is Icon image)
				{
					form.Controls.Add(new PictureBox { Image = image.ToBitmap(), Bounds = new Rectangle(12, 12, 32, 32) });
				}
				var label = new Label { Text = text, Location = new Point(form.Controls.Count > 0 ? 56 : 12, 12), MaximumSize = new Size(400, 0), AutoSize = true };
				form.Controls.Add(label);
				var buttonsTop = Math.Max(label.Bottom, 44) + 12;
				// Each word of the MessageBoxButtons name is a DialogResult: OKCancel gives OK and Cancel.
				var results = Regex.Matches(buttons.ToString(), "OK|[A-Z][a-z]+").Cast<Match>().Select(match => (DialogResult)Enum.Parse(typeof(DialogResult), match.Value)).ToList();
				var left = Math.Max(label.Right + 12, 80 * results.Count + 12) - 80 * results.Count;
				foreach (var result in results)
				{
					form.Controls.Add(new Button { Text = result.ToString(), DialogResult = result, Bounds = new Rectangle(left, buttonsTop, 75, 23) });
					left += 80;
				}
				form.ClientSize = new Size(left + 7, buttonsTop + 35);
				return form.ShowDialog(owner);
			}
		}
	}

	public class TextEdit : TextBox
	{
		public RepositoryItem Properties { get; } = new RepositoryItem();
	}

	public class SimpleButton : Button
	{
	}

	public enum LabelAutoSizeMode
	{
		None,
		Horizontal
	}

	public class LabelControl : Label
	{
		public LabelControl()
		{
			AutoSize = true;
		}

		public AppearanceObject Appearance { get; } = new AppearanceObject();

		public LabelAutoSizeMode AutoSizeMode
		{
			get => AutoSize ? LabelAutoSizeMode.Horizontal : LabelAutoSizeMode.None;
			set => AutoSize = value == LabelAutoSizeMode.Horizontal;
		}

		/// <summary>
		/// Draws a rule from the end of the text to the right edge.
		/// </summary>
		public bool LineVisible { get; set; }

		public override Font Font
		{
			get => Appearance.Options.UseFont ? Appearance.Font : base.Font;
			set => base.Font = value;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (LineVisible)
			{
				var y = Height / 2;
				e.Graphics.DrawLine(SystemPens.ControlDark, TextRenderer.MeasureText(Text, Font).Width + 4, y, Width, y);
			}
		}
	}

	/// <summary>
	/// One radio button per item, side by side. EditValueChanging comes before every change of the
	/// selection, by the user or by code, and a cancelled change keeps the selection.
	/// </summary>
	public class RadioGroup : FlowLayoutPanel
	{
		private int selectedIndex = -1;

		public RadioGroup()
		{
			Properties = new RepositoryItemRadioGroup(this);
		}

		public RepositoryItemRadioGroup Properties { get; }
		public bool AutoSizeInLayoutControl { get; set; }
		public object EditValue => selectedIndex < 0 ? null : Properties.Items[selectedIndex].Value;

		public event EventHandler<ChangingEventArgs> EditValueChanging;

		public int SelectedIndex
		{
			get => selectedIndex;
			set
			{
				if (value == selectedIndex)
				{
					return;
				}
				var args = new ChangingEventArgs(Properties.Items[value].Value);
				EditValueChanging?.Invoke(this, args);
				if (args.Cancel)
				{
					return;
				}
				selectedIndex = value;
				for (var i = 0; i < Controls.Count; i++)
				{
					((RadioButton)Controls[i]).Checked = i == value;
				}
			}
		}

		internal void ApplyProperties()
		{
			if (Properties.Appearance.Options.UseBackColor)
			{
				BackColor = Properties.Appearance.BackColor;
			}
			BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.FixedSingle;
			Controls.Clear();
			foreach (var item in Properties.Items)
			{
				var index = Controls.Count;
				var button = new RadioButton { Text = item.Description, AutoCheck = false, AutoSize = true, Margin = new Padding(0, 0, 12, 0) };
				button.Click += (sender, args) => SelectedIndex = index;
				Controls.Add(button);
			}
		}
	}

	/// <summary>
	/// A drop-down editor over a grid cell, made from the column's RepositoryItemComboBox.
	/// </summary>
	public class ComboBoxEdit : ComboBox
	{
		private bool loading;

		public ComboBoxEdit(RepositoryItemComboBox properties)
		{
			Properties = properties;
			DropDownStyle = properties.TextEditStyle == TextEditStyles.DisableTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
		}

		public RepositoryItemComboBox Properties { get; }
		public object EditValue => SelectedItem ?? Text;

		public ComboBoxViewInfo GetViewInfo()
		{
			return new ComboBoxViewInfo(ClientRectangle);
		}

		public void ShowPopup()
		{
			DroppedDown = true;
		}

		/// <summary>
		/// Lists Properties.Items and selects the value, without raising EditValueChanged.
		/// </summary>
		internal void LoadItems(object value)
		{
			loading = true;
			Items.Clear();
			Items.AddRange(Properties.Items.ToArray());
			SelectedItem = value;
			loading = false;
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (!loading)
			{
				Properties.RaiseEditValueChanged(this);
			}
		}
	}
}
