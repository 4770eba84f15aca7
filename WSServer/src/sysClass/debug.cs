/*
 * Controls console output with one flag. AllocConsole and FreeConsole only set or clear the flag.
 * ClearConsole and print write to standard output only while the flag is set, and print prefixes
 * each line with the local time as HH:mm:ss.
 */
using System;

namespace WSServer.sysClass
{
    /// <summary>
    /// 调试控制台：Linux 下即启动程序的终端，显示/隐藏决定输出是否到达终端
    /// </summary>
    public class debug
    {
        private static bool consoleShown;

        public static void AllocConsole()
        {
            consoleShown = true;
        }

        public static void FreeConsole()
        {
            consoleShown = false;
        }

        public static void ClearConsole()
        {
            if (consoleShown)
            {
                // \x1b[H moves the cursor to the top-left corner, then \x1b[2J erases the screen.
                Console.Write("\x1b[H\x1b[2J");//终端清屏
            }
        }

        public static void print(string msg)
        {
            if (consoleShown)
            {
                Console.WriteLine("[" + DateTime.Now.ToString("HH:mm:ss") + "] " + msg);
            }
        }
    }
}
