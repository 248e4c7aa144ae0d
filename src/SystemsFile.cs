using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RoomTool
{
	/// <summary>
	/// The systems file that the deploy reads: the room name on the first line, then one
	/// "unit,hostname" line per device.
	/// </summary>
	public class SystemsFile
	{
		private readonly string path;

		public SystemsFile(string path)
		{
			this.path = path;
		}

		public void WriteSystemsFile(string roomName, IEnumerable<SystemsFileEquipment> equipment)
		{
			File.WriteAllLines(path, new[] { roomName }.Concat(equipment.Select(device => $"{device.UnitNumber},{device.Hostname}")));
		}
	}
}
