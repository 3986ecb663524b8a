using System;
using Program.Pages;

/// <summary>
/// Hands out the bodies of members by number: 1350 to 1368 are Authorize's.
/// </summary>
internal static class Module
{
    internal static readonly Program.GetHandler Invoke = number => number >= 1350 && number <= 1368 ? Authorize.Member(number) : null;
}
