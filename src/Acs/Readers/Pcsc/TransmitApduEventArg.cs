using System;

namespace Acs.Readers.Pcsc
{
    public delegate void TransmitApduDelegate(object sender, TransmitApduEventArg e);

    /// <summary>
    /// Carries the bytes of a command sent to the reader, or of the reader's answer.
    /// </summary>
    public class TransmitApduEventArg : EventArgs
    {
        public byte[] data;

        public TransmitApduEventArg(byte[] data)
        {
            this.data = data;
        }
    }
}
