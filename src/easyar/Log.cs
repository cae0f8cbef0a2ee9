/*
 * Installs a managed callback, taking a LogLevel and a message, as the native log function via a
 * converted functor, or clears it through resetLogFunc.
 */
using System;
using UnityEngine;
namespace easyar
{
public class Log
{
    public static void setLogFunc(Action<LogLevel, string> func)
    {
        using (new Detail.AutoRelease())
        {
            Detail.easyar_Log_setLogFunc(Detail.FunctorOfVoidFromLogLevelAndString_to_c(func));
        }
    }
    public static void resetLogFunc()
    {
        using (new Detail.AutoRelease())
        {
            Detail.easyar_Log_resetLogFunc();
        }
    }
}
}
