/*
 * Follows a text file like tail: prints its current lines, then every second prints any lines
 * appended since, looping until the process is ended.
 */
namespace TraceHelper;

using System.IO;
using System.Text;
using System.Threading;

public class TraceHelper {

    public static void Main(string[] args) {
        if (args.Length != 1) {
            System.Console.Error.WriteLine("Usage: TraceHelper <file-name>");
            // Waits for Enter before exiting so the message stays readable.
            System.Console.WriteLine("Press Enter to continue...");
            System.Console.ReadLine();
            System.Environment.Exit(1);
        }
        string filename = args[0];

        System.Console.OutputEncoding = new UTF8Encoding();
        StreamReader logfile = null;
        try {
            // FileShare.ReadWrite lets other processes keep writing the file while it is open
            // here.
            logfile = new StreamReader(System.IO.File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
        } catch (System.Exception e) {
            System.Console.Error.WriteLine("{0}: {1}", filename, e.Message);
            System.Console.WriteLine("Press Enter to continue...");
            System.Console.ReadLine();
            System.Environment.Exit(1);
        }

        System.Console.Title = filename;

        using (logfile) {
            string line;
            while (true) {
                while ((line = logfile.ReadLine()) != null) {
                    System.Console.WriteLine(line);
                }
                // At end of file ReadLine returns null; the same reader retries after the pause
                // and reads lines appended meanwhile.
                Thread.Sleep(1000);
            }
        }
    }
}
