using PeanutButter.INI;

namespace RoomTool
{
	/// <summary>
	/// The program's INI file: [Application] SystemId, RoomType and SeenEula, [Files] Tesira, and
	/// the [Equipment] Device entries.
	/// </summary>
	public class Settings
	{
		private readonly string path;

		public Settings(string path)
		{
			this.path = path;
		}

		public INIFile ini { get; } = new INIFile();

		public bool SeenEula
		{
			get => ini.GetValue("Application", "SeenEula") == bool.TrueString;
			set => ini.SetValue("Application", "SeenEula", value.ToString());
		}

		public string RoomType => ini.GetValue("Application", "RoomType");

		public void Load()
		{
			ini.Load(path);
		}

		public void Save()
		{
			ini.Persist(path);
		}
	}
}
