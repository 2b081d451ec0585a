/*
 * Turns each read or write of a reader setting into one escape command sent with SCardControl on a
 * direct connection. connectDirect must run first, because every getter and setter goes through
 * sendEscapeCommand, which uses the stored card handle. disconnect releases that handle and the
 * context. The two events let a caller log the raw bytes of each exchange. The connected flag
 * holds only what the caller sets through setDeviceConnected.
 */
using System;

namespace Acs.Readers.Pcsc
{
    /// <summary>
    /// A keyboard-output reader, driven through escape commands sent with SCardControl on a
    /// direct connection. A command is E0 00 00 P2 Lc [data] and the answer E1 00 00 00 Le [data]:
    /// Lc 00 reads a setting, and Lc followed by the new bytes writes it.
    /// </summary>
    public class Acr1251U_1252U
    {
        private const uint SCARD_SHARE_DIRECT = 3;
        private const uint SCARD_PROTOCOL_UNDEFINED = 0;
        private const uint SCARD_LEAVE_CARD = 0;
        private const uint FILE_DEVICE_SMARTCARD = 0x31;
        /// <summary>
        /// Evaluates to 0x310000 | 0x36B0 = 0x3136B0: the device type goes in the upper word and
        /// function 3500, shifted left by two, goes in the lower bits.
        /// </summary>
        private const uint IOCTL_CCID_ESCAPE = (FILE_DEVICE_SMARTCARD << 16) | (3500 << 2);

        private const byte P2_FIRMWARE_VERSION = 0x18;
        private const byte P2_BUZZER_LED_CTRL = 0x21;
        private const byte P2_OUTPUT_FORMAT = 0x40;
        private const byte P2_CHARACTERS_TO_ADD = 0x41;
        private const byte P2_KEYBOARD_LAYOUT = 0x42;
        private const byte P2_HOST_MODE = 0x43;

        private IntPtr _context = IntPtr.Zero;
        private IntPtr _card = IntPtr.Zero;
        private bool _deviceConnected;
        private byte _ppsSetting;

        public event TransmitApduDelegate OnSendCommand;
        public event TransmitApduDelegate OnReceivedCommand;

        public string readerName;

        public void connectDirect()
        {
            // A context kept from an earlier call is reused. disconnect clears it, so a connect
            // after disconnect establishes a fresh context.
            if (_context == IntPtr.Zero)
                _context = PcscHelper.establishContext();

            uint activeProtocol;
            // Direct sharing with no protocol reaches the reader itself for control commands, so
            // no card has to be present.
            PcscHelper.check("SCardConnect", PcscHelper.SCardConnect(_context, readerName, SCARD_SHARE_DIRECT, SCARD_PROTOCOL_UNDEFINED, out _card, out activeProtocol));
        }

        public void disconnect()
        {
            int returnCode = 0;
            if (_card != IntPtr.Zero)
            {
                returnCode = PcscHelper.SCardDisconnect(_card, SCARD_LEAVE_CARD);
                _card = IntPtr.Zero;
            }
            if (_context != IntPtr.Zero)
            {
                PcscHelper.SCardReleaseContext(_context);
                _context = IntPtr.Zero;
            }
            // The disconnect result is checked only after the context is released, so both handles
            // are already cleared if this throws. With no card handle, check receives 0.
            PcscHelper.check("SCardDisconnect", returnCode);
        }

        public void setDeviceConnected(bool connected)
        {
            _deviceConnected = connected;
        }

        public bool isDeviceConnected()
        {
            return _deviceConnected;
        }

        /// <summary>
        /// Returns the PPS setting that this object holds, without talking to the reader.
        /// </summary>
        public byte getPPSSetting()
        {
            return _ppsSetting;
        }

        public byte[] getFirmwareVersion()
        {
            return sendEscapeCommand(P2_FIRMWARE_VERSION);
        }

        public byte[] readC2OutputFormat()
        {
            return sendEscapeCommand(P2_OUTPUT_FORMAT);
        }

        public byte[] readC2KeyboardLayout()
        {
            return sendEscapeCommand(P2_KEYBOARD_LAYOUT);
        }

        public byte[] readC2Characters2Add()
        {
            return sendEscapeCommand(P2_CHARACTERS_TO_ADD);
        }

        public byte[] readC2BuzzerLEDCtrl()
        {
            return sendEscapeCommand(P2_BUZZER_LED_CTRL);
        }

        public byte[] readC2HostMode()
        {
            return sendEscapeCommand(P2_HOST_MODE);
        }

        public byte[] sendC2OutputFormat(uint format, uint order)
        {
            // Each uint is cast to byte, which keeps its low eight bits: format 0x54 and order 1
            // go out as E0 00 00 40 02 54 01.
            return sendEscapeCommand(P2_OUTPUT_FORMAT, (byte)format, (byte)order);
        }

        public byte[] sendC2KeyboardLayout(byte layout)
        {
            return sendEscapeCommand(P2_KEYBOARD_LAYOUT, layout);
        }

        public byte[] SendC2Characters2Add(byte start, byte between, byte end)
        {
            // On the wire the start character comes last.
            return sendEscapeCommand(P2_CHARACTERS_TO_ADD, between, end, start);
        }

        public byte[] sendC2HostMode(byte mode)
        {
            return sendEscapeCommand(P2_HOST_MODE, mode);
        }

        public byte[] sendC2BuzzerLEDCtrl(byte control)
        {
            return sendEscapeCommand(P2_BUZZER_LED_CTRL, control);
        }

        private byte[] sendEscapeCommand(byte p2, params byte[] data)
        {
            // Bytes 1 and 2 keep the zero that a new array starts with. Lc is the data count, so a
            // read with no data sends E0 00 00 P2 00, for example E0 00 00 18 00 for the firmware
            // version.
            byte[] command = new byte[5 + data.Length];
            command[0] = 0xE0;
            command[3] = p2;
            command[4] = (byte)data.Length;
            Array.Copy(data, 0, command, 5, data.Length);

            // The send event fires before SCardControl, so a listener sees the command even when
            // the call fails. The receive event fires only after a successful call.
            if (OnSendCommand != null)
                OnSendCommand(this, new TransmitApduEventArg(command));

            byte[] answer = new byte[262];
            uint answerLength;
            PcscHelper.check("SCardControl", PcscHelper.SCardControl(_card, IOCTL_CCID_ESCAPE, command, (uint)command.Length, answer, (uint)answer.Length, out answerLength));
            // The 262-byte buffer is cut to the length the driver reports, so callers get only the
            // answer bytes.
            Array.Resize(ref answer, (int)answerLength);

            if (OnReceivedCommand != null)
                OnReceivedCommand(this, new TransmitApduEventArg(answer));

            return answer;
        }
    }
}
