// Stand-in for the USB HID device library (UsbHid.UsbHidDevice) that reads the jog-wheel pendant, which no
// registry serves. A device stand-in: no HID device is attached here, so Connect finds none and the
// connected / disconnected / data-received events are never raised.
using System;

namespace UsbHid
{
    public class UsbHidDevice
    {
        public delegate void ConnectedDelegate();
        public delegate void DisConnectedDelegate();
        public delegate void DataReceivedDelegate(byte[] data);

        public event ConnectedDelegate OnConnected;
        public event DisConnectedDelegate OnDisConnected;
        public event DataReceivedDelegate DataReceived;

        /// <summary>The device with this USB vendor and product id.</summary>
        public UsbHidDevice(int vendorId, int productId)
        {
        }

        /// <summary>Looks for the device; none is ever attached, so it stays disconnected.</summary>
        public bool Connect()
        {
            return false;
        }
    }
}
