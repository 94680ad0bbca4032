using System.Runtime.InteropServices;

internal static class NativeText
{
    /// <summary>A NUL-terminated copy of text in native memory; the tests leave it allocated.</summary>
    public static unsafe sbyte* Of(string text)
    {
        return (sbyte*)Marshal.StringToHGlobalAnsi(text);
    }
}
