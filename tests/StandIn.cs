using System.Runtime.InteropServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UsbNfcBasicDeviceProgramming.Tests
{
    /// <summary>
    /// Sets the reader names that the PC/SC stand-in lists. Environment.SetEnvironmentVariable
    /// removes a variable set to "", so the C library is called directly.
    /// </summary>
    static class StandIn
    {
        [DllImport("libc")]
        private static extern int setenv(string name, string value, int overwrite);

        [DllImport("libc")]
        private static extern int unsetenv(string name);

        public static void SetReaders(string names)
        {
            if (names == null)
                unsetenv("WINSCARD_STUB_READERS");
            else
                setenv("WINSCARD_STUB_READERS", names, 1);
        }
    }
}
