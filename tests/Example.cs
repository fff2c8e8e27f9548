/*
 * Runs the example program as a child dotnet process, feeds it a script of commands and returns
 * everything it printed. Helpers make a prefs file and pick lines from, or count matches in, that
 * output. Play gives each run a new prefs path through PLAYERPREFS_FILE unless one is passed in,
 * so saved values carry between runs only when a test reuses a path from NewPrefs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

/// <summary>Starts the example program with commands on its standard input, as a user would.</summary>
static class Example
{
    public static string NewPrefs(string contents = null)
    {
        // Each call gets a new GUID-named path in the temp folder. With null contents nothing is
        // written, so the file does not exist until the program saves to it.
        var path = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
        if (contents != null)
            File.WriteAllText(path, contents);
        return path;
    }

    public static string Play(string commands, string prefs = null, string server = null)
    {
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "example.dll")) { RedirectStandardInput = true, RedirectStandardOutput = true };
        start.Environment["PLAYERPREFS_FILE"] = prefs ?? NewPrefs();
        // Clearing the inherited variable means a run without a server argument does not depend on
        // the test host's environment.
        start.Environment.Remove("EXIT_ADS_SERVER");
        if (server != null)
            start.Environment["EXIT_ADS_SERVER"] = server;
        using var process = Process.Start(start);
        // Each "; " becomes a newline, so "load menu; wait 0.2" arrives as two command lines, and
        // a final quit is appended. Closing the input afterwards marks its end.
        process.StandardInput.Write(commands.Replace("; ", "\n") + "\nquit\n");
        process.StandardInput.Close();
        // Reading to the end before WaitForExit keeps the child from blocking on a full output
        // pipe.
        var output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        return output;
    }

    /// <summary>The lines of the output that start with the prefix (after indentation), in order.</summary>
    public static string[] Shown(string output, string prefix) =>
        output.Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith(prefix)).ToArray();

    /// <summary>
    /// Escaping makes the text match literally, so "(0, 15, 0)" counts its parentheses as
    /// characters; matches do not overlap.
    /// </summary>
    public static int Count(string output, string text) => Regex.Matches(output, Regex.Escape(text)).Count;
}
