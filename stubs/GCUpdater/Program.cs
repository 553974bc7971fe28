// Stand-in for GCUpdater.exe, the maker's updater, which can't be had here: it only reports that
// it was started.
using System;

static class Program
{
    static void Main()
    {
        Console.Error.WriteLine("GCUpdater stand-in: started from " + AppDomain.CurrentDomain.BaseDirectory);
    }
}
