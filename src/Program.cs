/*
 * Starts the Windows Forms message loop with ApplicationForm as the main window.
 */
using System;
using System.Windows.Forms;

namespace RoomTool
{
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			Application.Run(new ApplicationForm());
		}
	}
}
