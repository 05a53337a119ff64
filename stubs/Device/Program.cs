// The phone: a console stand-in of the Android host. It starts the app's launcher activity, then
// reads one command per line from standard input and prints what is on screen after each.
using System;

namespace Device
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Console.OutputEncoding = new System.Text.UTF8Encoding(false);
            var phone = new Commands(args.Length > 0 ? args[0] : null);
            Console.WriteLine(phone.Start());
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim() == "quit") break;
                if (line.Trim().Length == 0) continue;
                Console.WriteLine(phone.Execute(line));
            }
            return 0;
        }
    }
}
