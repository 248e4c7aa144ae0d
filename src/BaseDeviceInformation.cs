namespace RoomTool
{
	/// <summary>
	/// A device as the Tesira command-line program reports it; expanders are reported this way.
	/// </summary>
	public class BaseDeviceInformation
	{
		public string Model { get; set; }
		public string SerialNumber { get; set; }
		public string FirmwareVersion { get; set; }
		public string Hostname { get; set; }
	}
}
