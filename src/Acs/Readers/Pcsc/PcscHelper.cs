/*
 * Wraps the winscard.dll PC/SC calls so that failures surface as exceptions. check turns any
 * nonzero return code into a PcscException, and establishContext opens a user-scope context.
 * getAllReaders uses the two-call pattern of SCardListReaders. It first asks for the buffer size,
 * then fills the buffer, and always releases the context it opened.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Acs.Readers.Pcsc
{
    /// <summary>
    /// The PC/SC calls of winscard.dll, with Windows' signatures: LONG and DWORD are 32-bit,
    /// context and card handles pointer-sized.
    /// </summary>
    public static class PcscHelper
    {
        /// <summary>
        /// Zero selects a context in the user's scope rather than the system's.
        /// </summary>
        private const uint SCARD_SCOPE_USER = 0;

        [DllImport("winscard.dll")]
        private static extern int SCardEstablishContext(uint dwScope, IntPtr pvReserved1, IntPtr pvReserved2, out IntPtr phContext);

        [DllImport("winscard.dll", CharSet = CharSet.Ansi)]
        private static extern int SCardListReaders(IntPtr hContext, string mszGroups, byte[] mszReaders, ref uint pcchReaders);

        [DllImport("winscard.dll")]
        internal static extern int SCardReleaseContext(IntPtr hContext);

        [DllImport("winscard.dll", CharSet = CharSet.Ansi)]
        internal static extern int SCardConnect(IntPtr hContext, string szReader, uint dwShareMode, uint dwPreferredProtocols, out IntPtr phCard, out uint pdwActiveProtocol);

        [DllImport("winscard.dll")]
        internal static extern int SCardControl(IntPtr hCard, uint dwControlCode, byte[] lpInBuffer, uint cbInBufferSize, byte[] lpOutBuffer, uint cbOutBufferSize, out uint lpBytesReturned);

        [DllImport("winscard.dll")]
        internal static extern int SCardDisconnect(IntPtr hCard, uint dwDisposition);

        internal static void check(string function, int returnCode)
        {
            if (returnCode != 0)
                throw new PcscException(function, returnCode);
        }

        internal static IntPtr establishContext()
        {
            IntPtr context;
            // A failing call throws here, so callers never receive an unestablished handle; each
            // successful context must later go to SCardReleaseContext.
            check("SCardEstablishContext", SCardEstablishContext(SCARD_SCOPE_USER, IntPtr.Zero, IntPtr.Zero, out context));
            return context;
        }

        /// <summary>
        /// Lists the names of the readers that the PC/SC service knows.
        /// </summary>
        public static string[] getAllReaders()
        {
            IntPtr context = establishContext();
            try
            {
                uint length = 0;
                // A null buffer asks only for the needed size, counted in ANSI characters (bytes)
                // and including the terminating NULs.
                check("SCardListReaders", SCardListReaders(context, null, null, ref length));

                // The names come as one multi-string: each name ends with a NUL, the list with another.
                byte[] readers = new byte[length];
                // On return, length holds the count actually written, which can differ from the
                // first answer.
                check("SCardListReaders", SCardListReaders(context, null, readers, ref length));

                // RemoveEmptyEntries drops the empty piece left by the final NUL: "A\0B\0\0"
                // yields ["A", "B"].
                return Encoding.ASCII.GetString(readers, 0, (int)length).Split(new char[] { '\0' }, StringSplitOptions.RemoveEmptyEntries);
            }
            finally
            {
                // Runs even when check throws, and its own return code is ignored so it cannot
                // hide the earlier exception.
                SCardReleaseContext(context);
            }
        }
    }
}
