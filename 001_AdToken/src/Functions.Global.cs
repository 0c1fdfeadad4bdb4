/*
 * Static helpers used across the application: appending timestamped lines to a log file, a
 * reversible per-character string transform keyed by a secret, locating or creating the settings
 * folder and the help file path, flattening exceptions into one message, and joining two filter
 * expressions. The members are independent, except that GetFullErrorMessage consults IsNetCore and
 * RunFromVisualStudio.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

public static class Functions
{
    public static Control _lastFocusControl = null;

    public static bool RunFromVisualStudio { get; set; } = false;
    static bool _keyboardPresent = false;
    static bool _searchedForKeyboard = false;

    /// <summary>
    /// Each call opens the file for append, creating it if missing, and closes it after one write;
    /// FileShare.ReadWrite lets other handles keep the file open meanwhile. Lines are UTF-16
    /// encoded and start with a day.month.year hour.minute.second timestamp.
    /// </summary>
    public static async Task AddToLogAsync(
    string logFile,
    string logStatus
)
    {
        // Encode the string
        byte[] messageBytes = Encoding.Unicode.GetBytes(
            DateTime.Now.ToString("dd.MM.yyyy HH.mm.ss: ")
            + logStatus
            + Environment.NewLine
            );
        // Write the string to the file
        using (FileStream sourceStream = new FileStream(logFile,
            FileMode.Append, FileAccess.Write, FileShare.ReadWrite,
            4096, useAsync: true))
        {
            await sourceStream.WriteAsync(messageBytes, 0, messageBytes.Length);
        };
    }
    internal const int SRC = 13369376;

    /// <summary>
    /// Inverts EncodeString: subtracting the secret's character at the same position gives back the
    /// original text when the same secret is used.
    /// </summary>
    public static string DecodeString(string encodedString, string secret)
    {
        if (string.IsNullOrEmpty(encodedString))
            return "";

        while (secret.Length < encodedString.Length)
            secret += secret;

        var charResult = encodedString.ToList();
        for (int i = 0; i < encodedString.Length; i++)
            charResult[i] -= secret[i];

        return string.Join("", charResult);
    }

    /// <summary>
    /// The secret is doubled until it is at least as long as the text, so "ab" for a five-character
    /// text becomes "abababab". Each text character is then shifted up by the secret character at
    /// its position, wrapping past the char range. An empty or null text gives an empty string.
    /// </summary>
    public static string EncodeString(string plainText, string secret)
    {
        if (string.IsNullOrEmpty(plainText))
            return "";

        while (secret.Length < plainText.Length)
            secret += secret;

        var charResult = plainText.ToList();
        for (int i = 0; i < plainText.Length; i++)
            charResult[i] += secret[i];
        

        return string.Join("", charResult);
    }

    public static string GetSettingsFolder()
    {
        string exename = GetExeName();
        // For process names sc, sps and sb the Settings folder sits beside the assembly; for any
        // other process it is one folder up. Either way the folder is created if missing and its
        // full path is returned.
        if (exename == "sc" || exename == "sps" || exename == "sb")
            return GetFolder(GetExePath() + @"\Settings");
        else
            return GetFolder(GetExePath() + @"\..\Settings");
    }

    public static string GetExeName()
    {
        return Process.GetCurrentProcess().ProcessName;
    }

    public static string GetFolder(string directoryName)
    {
        if (Directory.Exists(directoryName))
            return Path.GetFullPath(directoryName);

        Directory.CreateDirectory(directoryName);
        return Path.GetFullPath(directoryName);
    }


    public static string GetExePath()
    {
        return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
    }

    internal static string helpNamespace = null;
    /// <summary>
    /// Computed once from the startup folder and the executable name, so App.exe gives App.chm
    /// beside it, then cached in helpNamespace.
    /// </summary>
    internal static string GetHelpNamespace()
    {
        if (helpNamespace == null)
            helpNamespace =   Path.GetFullPath(Application.StartupPath
                            + @"\" + Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".chm");

        return helpNamespace;
    }

    public static string GetFullErrorMessage(this Exception ex, bool includeStack = true)
    {
        if (ex is AggregateException)
            return (ex as AggregateException).InnerExceptions.GetFullErrorMessage(includeStack);

        var entries = new List<string>();
        entries.Add(ex.Message);

        // Stack traces are included only when the runtime reports major version 4 and either
        // includeStack or RunFromVisualStudio is set. The messages of the whole inner-exception
        // chain are listed, outer first.
        var referStack = !Functions.IsNetCore() && (includeStack || RunFromVisualStudio);

        if (!String.IsNullOrEmpty(ex.StackTrace) & referStack)
            entries.Add("STACK TRACE" + Environment.NewLine + ex.StackTrace);

        // If there is an inner exception then...
        for (var innerException = ex.InnerException; innerException != null; innerException = innerException.InnerException)
        {
            entries.Add(innerException.Message);
            if (entries.Any() && !String.IsNullOrEmpty(innerException.StackTrace) & referStack)
                entries.Add("STACK TRACE" + Environment.NewLine + innerException.StackTrace);
        }

        return string.Join(Environment.NewLine, entries);
    }

    public static string GetFullErrorMessage(this ICollection<Exception> lEx, bool includeStack = true)
    {
        var lMesaje = new List<string>();
        foreach (var e in lEx)
        { 
            lMesaje.Add(e.GetFullErrorMessage(includeStack));
        }
        return string.Join(Environment.NewLine, lMesaje);
    }

    internal static string[] digits = new string[] { "zero", "unu", "doi", "trei", "patru", "cinci", "sase", "sapte", "opt", "noua" };
    

    /// <summary>
    /// Any runtime whose Environment.Version major is not 4 counts as Core here.
    /// </summary>
    public static bool IsNetCore()
    {
        return !(Environment.Version.Major == 4);
    }

    public static string CompuneFiltru(string filtru1, string filtru2, string operatorConcatenare)
    {
        string filtru = filtru1;
        if (operatorConcatenare == null || operatorConcatenare == String.Empty)
            operatorConcatenare = "AND";

        // An empty or null side returns the other side unchanged. Only when both sides are present
        // are they joined, and with OR both sides are parenthesised.
        if (filtru1 == String.Empty || filtru1 == null)
            filtru = filtru2;
        else if (filtru2 != String.Empty && filtru2 != null)
        {
            if (operatorConcatenare.ToLower() == "or")
            {
                filtru1 = "(" + filtru1 + ")";
                filtru2 = "(" + filtru2 + ")";
            }
            else
            {
                // Otherwise a side is parenthesized only when it contains OR in any case, so "A=1
                // OR B=2" and "C=3" give "(A=1 OR B=2) AND C=3".
                if (filtru1.Split(new string[] { "OR", "or", "Or", "oR" }, StringSplitOptions.RemoveEmptyEntries).Length >= 2)
                    filtru1 = "(" + filtru1 + ")";

                // The test also matches "or" inside words, so Color=1 splits into two parts and is
                // wrapped as well.
                if (filtru2.Split(new string[] { "OR", "or", "Or", "oR" }, StringSplitOptions.RemoveEmptyEntries).Length >= 2)
                    filtru2 = "(" + filtru2 + ")";
            }
            filtru = filtru1 + " " + operatorConcatenare + " " + filtru2;
        }
        return filtru;
    }
}
