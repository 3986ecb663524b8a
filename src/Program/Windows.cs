using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Threading;

namespace Program
{
    /// <summary>
    /// Takes a member's number and returns the delegate of its body.
    /// </summary>
    internal delegate Delegate GetHandler(int number);
    
    /// <summary>
    /// Per-window callback taking a handle and a pointer argument.
    /// </summary>
    internal delegate bool WindowEnum (int hWnd, IntPtr lParam);
}
