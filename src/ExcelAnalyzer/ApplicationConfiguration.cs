namespace ExcelAnalyzer {
	/// <summary>
	/// What .NET 6 and later generate for Program.Main, written out for net48, where nothing
	/// generates it.
	/// </summary>
	internal static class ApplicationConfiguration {
		public static void Initialize() {
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
		}
	}
}
