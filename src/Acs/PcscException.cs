using System;

namespace Acs
{
    /// <summary>
    /// Thrown on every PC/SC failure: the message names the failing call and its return code.
    /// </summary>
    public class PcscException : Exception
    {
        public PcscException(string function, int returnCode)
            : base(string.Format("{0} failed with return code 0x{1:X8}.", function, returnCode))
        {
        }
    }
}
