namespace RoomTool
{
	/// <summary>
	/// One row of the equipment grid; the grid's columns are these properties, in this order.
	/// </summary>
	public class GridData
	{
		public string UnitNumber { get; set; }
		public string DeviceName { get; set; }
		public string DeviceType { get; set; }
		public string SerialNumber { get; set; }
		public string HostName { get; set; }
		public string FirmwareVersion { get; set; }
	}
}
