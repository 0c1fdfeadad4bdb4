// Stand-in for Windows applying the user's regional settings (HKCU\Control Panel\International)
// to the culture of every process it starts. Mono keeps that registry key but does not apply it,
// so a program that writes its settings there and restarts never sees them. This starts the
// program named by the first argument, in an AppDomain of its own (its own .exe.config), with a
// culture built from LocaleName and overridden by sShortDate, sShortTime, sDecimal, sThousand and
// sList, as Windows does. Application.Restart under Mono starts the same command line again, so
// the restart comes back through here.
// Usage: mono SetariRegionale.exe Program.exe [arguments]
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Win32;

class SetariRegionale : MarshalByRefObject
{
    static int Main(string[] args)
    {
        string exe = Path.GetFullPath(args[0]);
        AppDomain domeniu = AppDomain.CreateDomain(Path.GetFileName(exe), null,
            new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(exe), ConfigurationFile = exe + ".config" });
        var pornire = (SetariRegionale)domeniu.CreateInstanceFromAndUnwrap(typeof(SetariRegionale).Assembly.Location, nameof(SetariRegionale));
        return pornire.Porneste(exe, args.Skip(1).ToArray());
    }

    // Runs inside the program's AppDomain.
    public int Porneste(string exe, string[] args)
    {
        CultureInfo cultura = CulturaUtilizator();
        if (cultura != null)
            CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture = cultura;
        return AppDomain.CurrentDomain.ExecuteAssembly(exe, args);
    }

    static CultureInfo CulturaUtilizator()
    {
        using (RegistryKey k = Registry.CurrentUser.OpenSubKey(@"Control Panel\International"))
        {
            if (k == null)
                return null;
            Func<string, string> v = nume => k.GetValue(nume) as string;
            var c = new CultureInfo(v("LocaleName") ?? CultureInfo.CurrentCulture.Name);
            if (v("sShortDate") != null) c.DateTimeFormat.ShortDatePattern = v("sShortDate");
            if (v("sShortTime") != null) c.DateTimeFormat.ShortTimePattern = v("sShortTime");
            if (v("sDecimal") != null) c.NumberFormat.NumberDecimalSeparator = v("sDecimal");
            if (v("sThousand") != null) c.NumberFormat.NumberGroupSeparator = v("sThousand");
            if (v("sList") != null) c.TextInfo.ListSeparator = v("sList");
            return c;
        }
    }
}
