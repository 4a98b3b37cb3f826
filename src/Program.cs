/*
 * Opens the editor form and runs its message loop until closed.
 */
using System;
using System.Windows.Forms;

namespace Yazmak3;

static class Program
{
    [STAThread]
    static void Main()
    {
        Application.Run(new Yazmak3());
    }
}
