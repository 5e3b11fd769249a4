using Busframes;
using Microsoft.Win32.SafeHandles;
using System.Runtime.CompilerServices;
using System.Runtime;
using Usb2CanDevices;
using Usb2CanHidDriver;

namespace CanCSharp.Usb2CanCSharp
{
    /// <summary>
    /// Class Usb2Can
    /// </summary>
    static public class Usb2Can
    {
        /// <summary>
        /// The CAN_MI n_ SUPPORTE d_ FIRMWAR e_ VERSION
        /// </summary>
        public const int CAN_MIN_SUPPORTED_FIRMWARE_VERSION = 104;

        /// <summary>
        /// The usb2 can collection
        /// </summary>
        private static Usb2CanCollection usb2CanCollection = null;

        /// <summary>
        /// This function scans only for default usb2 can devices with VCP
        /// Use overloaded function for custom/multiple devices.
        /// </summary>
        /// <param name="deviceList">This is a parameter</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public int FindUsbDevices(out uint[] deviceList)
        {
            if (usb2CanCollection != null)
            {
                // Closes the devices of the previous collection before it is replaced below,
                // so no handle it held is left open without a way to reach it.
                foreach (uint device in usb2CanCollection.GetDeviceList() ?? new uint[0])
                {
                    usb2CanCollection.CloseDevice(device);
                }
                usb2CanCollection = null;
            }
            usb2CanCollection = new Usb2CanCollection();
            deviceList = new uint[0];
            // Scans only for HID devices with vendor ID 1240 and product ID 64547.
            int result = usb2CanCollection.FindUsbDevices(1240, 64547);
            if (result == 0)
            {
                deviceList = usb2CanCollection.GetDeviceList();
            }
            else
            {
                // Any failure code from the scan is replaced with this single error code.
                return ErrorCode.FINDDEVICES_ERROR_FIND_DEVICES;
            }
            return result;
        }

        /// <summary>
        /// This is a method/function
        /// </summary>
        /// <param name="device">This is a parameter</param>
        /// <param name="baudrate">This is a parameter</param>
        /// <param name="onReceiveCallback">This is a parameter</param>
        /// <param name="onErrorCallback">This is a parameter</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public int OpenUsbDevice(uint device, Baudrate baudrate, OnReceivceEventHandler onReceiveCallback, OnErrorEventHandler onErrorCallback)
        {
            // Every entry point below returns this code until FindUsbDevices has created the
            // collection.
            if (usb2CanCollection == null)
            {
                return ErrorCode.ERROR_USE_FIND_DEVICE_FIRST;
            }
            return usb2CanCollection.OpenDevice(device, baudrate, onReceiveCallback, onErrorCallback);
        }

        /// <summary>
        /// This is a method/function
        /// </summary>
        /// <param name="device">This is a parameter</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public int CloseUsbDevice(uint device)
        {
            if (usb2CanCollection == null)
            {
                return ErrorCode.ERROR_USE_FIND_DEVICE_FIRST;
            }
            return usb2CanCollection.CloseDevice(device);
        }

        /// <summary>
        /// This method retrieves the version of the device specified through the parameter device.
        /// </summary>
        /// <param name="device">Variable to which the device has to be assigned.</param>
        /// <param name="version">The actual version will be written to the address of the passed parameter version.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public int GetDeviceVersion(uint device, out uint version)
        {
            version = 0U;
            if (usb2CanCollection == null)
            {
                return ErrorCode.ERROR_USE_FIND_DEVICE_FIRST;
            }
            return usb2CanCollection.GetDeviceVersion(device, out version);
        }

        /// <summary>
        /// Send Can frames.<para />
        /// <para /><b> canFrames[0] </b> will send first, order is respected!
        /// </summary>
        /// <param name="device">This is a parameter</param>
        /// <param name="canFrames">This is a parameter</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public int SendCanFrames(uint device, CANFrame[] canFrames)
        {
            if (usb2CanCollection == null)
            {
                return ErrorCode.ERROR_USE_FIND_DEVICE_FIRST;
            }
            return usb2CanCollection.SendCanFrames(device, canFrames);
        }

        /// <summary>
        /// Send single Can Frame
        /// </summary>
        /// <param name="device">This is a parameter</param>
        /// <param name="canFrame">This is a parameter</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public int SendCanFrames(uint device, CANFrame canFrame)
        {
            if (usb2CanCollection == null)
            {
                return ErrorCode.ERROR_USE_FIND_DEVICE_FIRST;
            }
            // Wraps the single frame in a one-element array, so both overloads share the same
            // packing path.
            CANFrame[] canFrames = new CANFrame[1];
            canFrames[0] = canFrame;
            return usb2CanCollection.SendCanFrames(device, canFrames);
        }

        /// <summary>
        /// Reset the USB device and clears all buffers
        /// </summary>
        /// <param name="device">This is a parameter</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public int ResetUsbDevice(uint device)
        {
            if (usb2CanCollection == null)
            {
                return ErrorCode.ERROR_USE_FIND_DEVICE_FIRST;
            }
            return usb2CanCollection.ResetDevice(device);
        }

        /// <summary>
        /// Get the version of the USBtoCan DLL. Always returns 183.
        /// </summary>
        /// <param name="version">This is a parameter</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public int GetUsb2CanVersion(out uint version)
        {
            version = 183U;
            return 0;
        }

        /// <summary>
        /// This is a method/function
        /// </summary>
        /// <param name="device">This is a parameter</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public Usb2CanChannel GetDeviceInstace(uint device)
        {
            if (usb2CanCollection == null)
            {
                return null;
            }
            return usb2CanCollection.GetDeviceInstance(device);
        }
    }
}
