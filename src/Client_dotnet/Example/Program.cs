using System;

namespace LorneTia
{
    class Program
    {
        // 用法：Example.exe useroid gameid gameregionid gamedomainid clientip billticket
        static void Main(string[] args)
        {
            // Needs six arguments; fewer throws IndexOutOfRangeException, and bad numbers throw
            // FormatException.
            Console.WriteLine(BillTools.GenPurchaseUrl(ulong.Parse(args[0]), int.Parse(args[1]), int.Parse(args[2]), int.Parse(args[3]), args[4], args[5]));
        }
    }
}
