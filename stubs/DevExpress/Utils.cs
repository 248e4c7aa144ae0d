// Stand-in for DevExpress.Utils: the appearance settings that the program's controls take.
using System.Drawing;

namespace DevExpress.Utils
{
	public class AppearanceObject
	{
		public Color BackColor { get; set; }
		public Font Font { get; set; }
		public AppearanceOptions Options { get; } = new AppearanceOptions();
	}

	public class AppearanceOptions
	{
		public bool UseBackColor { get; set; }
		public bool UseFont { get; set; }
	}
}
