using System.Diagnostics;

namespace VALVOBEX.NorbeRix.Monitor.Utils
{
    /// <summary>
    /// Opens a file with the program the desktop associates with it (under Mono, through
    /// xdg-open).
    /// </summary>
    public class ShellExecute
    {
        public string Path { get; set; }

        public void Execute()
        {
            Process.Start(new ProcessStartInfo(Path) { UseShellExecute = true });
        }
    }
}
