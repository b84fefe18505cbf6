namespace ExcelAnalyzer;

internal static class Program
{
    /// <summary>
    ///  The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main()
    {
        // To customize application configuration such as set high DPI settings or default font,
        // see https://aka.ms/applicationconfiguration.
        ApplicationConfiguration.Initialize();
        // ApplicationConfiguration.Initialize above must run before the first form is created.
        Application.Run(new Form1());
    }    
}
