using System.Collections.Generic;

namespace RoomTool
{
	/// <summary>
	/// A discovered server, with the system deployed to it and the expanders behind it.
	/// </summary>
	public class TesiraDeviceInformation : BaseDeviceInformation
	{
		public string IP { get; set; }
		public bool Telnet { get; set; }
		public string System { get; set; }
		public List<BaseDeviceInformation> TesiraExpanders { get; set; } = new List<BaseDeviceInformation>();
	}
}
