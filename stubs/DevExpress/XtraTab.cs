// Stand-in for DevExpress.XtraTab: tabs built on the Windows Forms TabControl.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
	public class XtraTabControl : TabControl, ISupportInitialize
	{
		public XtraTabPage SelectedTabPage
		{
			get => (XtraTabPage)SelectedTab;
			set => SelectedTab = value;
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}
	}

	public class XtraTabPage : TabPage
	{
	}
}
