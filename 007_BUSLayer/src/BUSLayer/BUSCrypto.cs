/*
 * Defines a callback type for reporting progress against a range.
 */
using System.Windows.Forms;
using System.Security.Cryptography;
using Microsoft.Win32;

namespace BUSLayer
{
    /// <summary>
    /// Receives the range bounds and the current progress value.
    /// </summary>
    public delegate void CryptoProgressCallBack(int min, int max, int value);
}
