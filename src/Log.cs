/*
 * Writes each message as one line to standard output.
 */
using System;

namespace bririlin.common.util
{
    public static class Log
    {
        public static void Info(string message)
        {
            Console.WriteLine(message);
        }
    }
}
