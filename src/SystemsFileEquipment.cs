/*
 * One device line of the systems file, written as UnitNumber,Hostname.
 */
namespace RoomTool
{
	public class SystemsFileEquipment
	{
		public string Hostname { get; set; }
		public string UnitNumber { get; set; }
	}
}
