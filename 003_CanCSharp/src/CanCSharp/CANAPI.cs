/*
 * Defines the shared vocabulary of a CAN adapter interface: a baud rate enumeration, callback
 * signatures for error reports and received frames keyed by a device number, and integer error
 * codes. Every error code except ERROR_NONE sits at ERROR_OFFSET plus a small number, which keeps
 * it apart from zero.
 */
using System.Collections.Generic;
using Busframes;
using System.Runtime.CompilerServices;

namespace CanCSharp {
    /// <summary>
    /// The explicit values break speed order. 800K is 7, so 1000K becomes 8, while 666K is 9 and
    /// 83K is 10. No member equals 0, so a default Baudrate names no rate.
    /// </summary>
    public enum Baudrate
    {
        CAN_BAUDRATE_20K = 1,
        CAN_BAUDRATE_50K,
        CAN_BAUDRATE_100K,
        CAN_BAUDRATE_125K,
        CAN_BAUDRATE_250K,
        CAN_BAUDRATE_500K,
        CAN_BAUDRATE_666K = 9,
        CAN_BAUDRATE_800K = 7,
        CAN_BAUDRATE_1000K,
        CAN_BAUDRATE_83K = 10
    };
    
    public delegate void OnErrorEventHandler(uint device, int errorCode);
    /// <summary>
    /// Each call hands over a list of frames for one device.
    /// </summary>
    public delegate void OnReceivceEventHandler(uint device, List<CANFrame> canFrames);
    
    public static class ErrorCode
    {
        public const int ERROR_OFFSET                               = 0xF000000;
        public const int ERROR_NONE                                 = 0;
        public const int ERROR_USE_FIND_DEVICE_FIRST                = (ERROR_OFFSET + 1);
        public const int ERROR_DEVICE_NOT_FOUND                     = (ERROR_OFFSET + 2);
        public const int ERROR_NOT_SUPPORTED                        = (ERROR_OFFSET + 3);
        public const int FINDDEVICES_ERROR_FIND_DEVICES             = (ERROR_OFFSET + 5);
        public const int OPENDEVICE_ERROR_OPENING_DEVICE            = (ERROR_OFFSET + 7);
        public const int OPENDEVICE_UNSUPPORTED_FIRMWARE_VERSION    = (ERROR_OFFSET + 9);
        public const int OPENDEVICE_DEVICE_ALREADY_OPEN             = (ERROR_OFFSET + 10);
        public const int CLOSEDEVICE_ERROR_CLOSING_DEVICE           = (ERROR_OFFSET + 11);
        public const int GETDEVICEVERSION_ERROR_READING_DEVICE_VERSION = (ERROR_OFFSET + 12);
        public const int SENDCANFRAMES_ERROR_SENDING_FRAMES         = (ERROR_OFFSET + 13);
        public const int ERROR_RESETING_DEVICE                      = (ERROR_OFFSET + 14);
        
        /// <summary>
        /// The codes from here on are ERROR_OFFSET plus 256 plus 0, 1, 2, 4, 8 or 16. For example,
        /// BUSOFF is 0xF000000 + 272 = 0xF000110.
        /// </summary>
        public const int ONERROR_DEVICE_NOT_CONNECTED               = (ERROR_OFFSET + 32);
        public const int ONERROR_NOERRROR                           = (ERROR_OFFSET + 256);
        public const int ONERROR_TXBUFFER_OVERFLOW                  = (ERROR_OFFSET + 257);
        public const int ONERROR_RXBUFFER_OVERFLOW                  = (ERROR_OFFSET + 258);
        public const int ONERROR_CANERROR_ACTIVE                    = (ERROR_OFFSET + 260);
        public const int ONERROR_CANERROR_PASSIVE                   = (ERROR_OFFSET + 264);
        public const int ONERROR_CANERROR_BUSOFF                    = (ERROR_OFFSET + 272);
    }
}
