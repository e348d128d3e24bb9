/*
 * Supplies the current time, shifted by a settable offset only while a debugger is attached.
 */
namespace sollaren.Module.services;

using System;
using System.Diagnostics;
using Microsoft.Extensions.Logging;
using UblSharp.UnqualifiedDataTypes;

public static class DateTimeService
{
    private static TimeSpan _add = TimeSpan.FromDays(0);
    public static DateTimeOffset Now()
    {
        if (Debugger.IsAttached)
        {
            return DateTimeOffset.Now + _add;
        }
        else
        {
            return DateTimeOffset.Now;
        }
    }

    public static DateTime NowDt()
    {
        if (Debugger.IsAttached)
        {
            return DateTime.Now + _add;
        }
        else
        {
            return DateTime.Now;
        }
    }

    public static void Add(TimeSpan timeSpan)
    {
        // Replaces rather than accumulates: Add(2 days) then Add(1 day) leaves a 1-day offset.
        _add = timeSpan;
    }
}
