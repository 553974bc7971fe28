/*
 * Entry point that runs the main gamma window on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace GammaControlv4;

static class Program
{
    [STAThread]
    static void Main()
    {
        Application.Run(new GCMain());
    }
}
