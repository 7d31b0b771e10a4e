// Stand-in for the Malibu client, MalibuOperative.exe: it says that it started, and exits.
using System;

namespace MalibuOperative
{
    static class Program
    {
        static void Main()
        {
            Console.WriteLine("MalibuOperative запущен");
        }
    }
}
