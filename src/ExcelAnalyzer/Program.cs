namespace ExcelAnalyzer;

internal static class Program
{
    /// <summary>
    ///  The main entry point for the application.
    ///  Windows Forms needs a single-threaded apartment on the UI thread; COM-based parts such
    ///  as Excel interop and the clipboard depend on it.
    /// </summary>
    [STAThread]
    static void Main()
    {
        // To customize application configuration such as set high DPI settings or default font,
        // see https://aka.ms/applicationconfiguration.
        ApplicationConfiguration.Initialize();
        // ApplicationConfiguration.Initialize above must run before the first form is created.
        // Blocks until the form closes, then the process exits.
        Application.Run(new Form1());
    }    
}
