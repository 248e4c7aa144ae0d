using DevExpress.XtraEditors;

namespace RoomTool
{
	/// <summary>
	/// A small borderless box that tells the user what the program is busy with.
	/// </summary>
	public partial class OneMomentPleaseForm : XtraForm
	{
		public OneMomentPleaseForm()
		{
			InitializeComponent();
		}

		public string UserMessage
		{
			get => messageLabel.Text;
			set => messageLabel.Text = value;
		}
	}
}
