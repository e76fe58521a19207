// Stand-in for the USB HID component library (UsbLibrary.UsbHidPort and its data-received event types),
// which no registry serves. A device stand-in: no device is ever attached, so it raises nothing.
using System;
using System.ComponentModel;

namespace UsbLibrary
{
    public class DataRecievedEventArgs : EventArgs
    {
        public byte[] data;

        public DataRecievedEventArgs(byte[] data)
        {
            this.data = data;
        }
    }

    public delegate void DataRecievedEventHandler(object sender, DataRecievedEventArgs args);

    public class UsbHidPort : Component
    {
    }
}
