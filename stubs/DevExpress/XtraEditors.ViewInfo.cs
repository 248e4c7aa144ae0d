// Stand-in for DevExpress.XtraEditors.ViewInfo: where a point lies on a drop-down editor.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.ViewInfo
{
	public enum EditHitTest
	{
		None,
		Text,
		FixedButton
	}

	public class EditHitInfo
	{
		public EditHitTest HitTest { get; set; }
	}

	public class ComboBoxViewInfo
	{
		private readonly Rectangle bounds;

		public ComboBoxViewInfo(Rectangle bounds)
		{
			this.bounds = bounds;
		}

		/// <summary>
		/// The drop-down button is the right end of the editor, one scroll bar wide.
		/// </summary>
		public EditHitInfo CalcHitInfo(Point point)
		{
			var hitTest = !bounds.Contains(point) ? EditHitTest.None
				: point.X >= bounds.Right - SystemInformation.VerticalScrollBarWidth ? EditHitTest.FixedButton : EditHitTest.Text;
			return new EditHitInfo { HitTest = hitTest };
		}
	}
}
