using System;
using lorrevia.com.Bridge.Common;
using lorrevia.com.Bridge.Json;
using lorrevia.com.DTS.Json;

namespace DTS.Json.Tests;

/// <summary>
/// Test helpers: JSON written with single quotes, the outcome of a check, and time numbers
/// relative to now.
/// </summary>
static class TestJson
{
    public const string LowerGuid = "0123456789abcdef0123456789abcdef";
    public const string UpperGuid = "0123456789ABCDEF0123456789ABCDEF";

    public static string Quote(string inText) => inText?.Replace('\'', '"');

    /// <summary>null when the check passes, else its JsonCheckException message.</summary>
    public static string Outcome(Action inCheck)
    {
        try { inCheck(); return null; }
        catch (JsonCheckException e) { return e.Message; }
    }

    /// <summary>The checked value as text when the check passes, else its message.</summary>
    public static string Outcome<T>(Func<T> inCheck)
    {
        try { return inCheck()?.ToString(); }
        catch (JsonCheckException e) { return e.Message; }
    }

    public static long TimeNumber(double inDaysFromNow) =>
        JsonBase.GetTimeNumber(new UTCDateTime(DateTime.UtcNow.AddDays(inDaysFromNow)));
}
