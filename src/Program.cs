/*
 * Caps thread-pool worker and completion-port threads, then runs the main form on an MTA thread.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace stomp
{
    static class Program
    {
        [MTAThread]
        static void Main()
        {
            ThreadPool.SetMaxThreads(80, 500);
            Application.Run(new Form1());
        }
    }
}
