/*
 * Wraps one Bluetooth LE peripheral as a byte pipe. Connect looks the device up by address, walks
 * every GATT service and characteristic, and keeps one write-without-response characteristic for
 * sending and one notifying characteristic for receiving, each picked by the first two bytes of
 * its UUID. Notifications arrive in Characteristic_ValueChanged, which copies the payload and
 * raises OnReceivedData, while SendDataBufferAsync writes through the kept write characteristic.
 * Connection status changes update status and raise OnDeviceConnected or OnDeviceDisconnected.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using Windows.Security.Cryptography;
using Windows.Storage.Streams;

namespace Repetrel
{            
    public class BleDevice : IDisposable
    {
        /// <summary>
        /// Connect appends every discovered service and characteristic here, in discovery order.
        /// </summary>
        List<GattDeviceService> _services;
        List<GattCharacteristic> _characteristics;        
                
        public delegate void BleDeviceEvent(object sender,EventArgs e);
        /// <summary>
        /// datasize is the number of valid bytes in data.
        /// </summary>
        public delegate void BleDeviceReceiveEvent(object sender, byte[] data, int datasize);
        public event BleDeviceReceiveEvent OnReceivedData;
        public event BleDeviceEvent OnDeviceDisconnected;
        public event BleDeviceEvent OnDeviceConnected;
        /// <summary>
        /// Connect uses this address to look the device up only when ble_dev is still null.
        /// </summary>
        public ulong address { get; set; }
        public string name { get; set; }
        /// <summary>
        /// The connection-status handler sets this to true while connected; the scanner starts it
        /// at false.
        /// </summary>
        public bool status { get; set; }
        public BluetoothLEDevice ble_dev { get; set; } = null;        
        public BleDevice()
        {            
            _services = new List<GattDeviceService>();
            _characteristics = new List<GattCharacteristic>();
        }
        /// <summary>
        /// Each notification replaces this array with a new one, so its length follows the last
        /// payload rather than staying 1024.
        /// </summary>
        public byte[] ReceivedBuffer = new byte[1024];        
        public uint totalReceivedBytes = 0;
        public uint totalSentBytes = 0;
        /// <summary>
        /// Both are chosen during Connect. If no characteristic matches, they stay null: sends
        /// return at once and nothing is received.
        /// </summary>
        GattCharacteristic gattReadCharacteristic;
        GattCharacteristic gattWriteCharacteristic;
        /// <summary>
        /// Removes every subscriber of all three events at once.
        /// </summary>
        public void ClearAllCallbacks()
        {
            OnReceivedData = null;
            OnDeviceConnected = null;
            OnDeviceDisconnected = null;
        }        
        /// <summary>
        /// Because this is async void, callers cannot await it; the outcome shows only through the
        /// events and the chosen characteristics. An existing ble_dev is reused.
        /// </summary>
        public async void Connect()
        {
            if (ble_dev==null)
                ble_dev = await BluetoothLEDevice.FromBluetoothAddressAsync(address);
            if (ble_dev != null)
            {
                ble_dev.ConnectionStatusChanged += Device_ConnectionStatusChanged;
                GattDeviceServicesResult serviceResult;

                // Cached mode lets Windows answer from its GATT cache instead of querying the
                // device.
                serviceResult = await ble_dev.GetGattServicesAsync(BluetoothCacheMode.Cached);
                // On failure no characteristic is chosen, so sending stays a no-op.
                if (serviceResult.Status != GattCommunicationStatus.Success)
                {
                    Console.WriteLine("disconneced");
                    return;
                }
                try
                {
                    foreach (var item in serviceResult.Services)
                    {
                        _services.Add(item);
                        var characteristicsResult = await item.GetCharacteristicsAsync();
                        if (characteristicsResult.Status == GattCommunicationStatus.Success)
                        {
                            foreach (var characteristic in characteristicsResult.Characteristics)
                            {
                                _characteristics.Add(characteristic);

                                byte[] GUID = characteristic.Uuid.ToByteArray();
                                GattCharacteristicProperties prop = characteristic.CharacteristicProperties;
                                if (prop.HasFlag(GattCharacteristicProperties.WriteWithoutResponse))
                                {                                    
                                    // The write characteristic is matched on its first two UUID
                                    // bytes; if several match, the last one found wins.
                                    if (GUID[0] == 241 && GUID[1] == 171)
                                        gattWriteCharacteristic = characteristic;
                                }
                                if (prop.HasFlag(GattCharacteristicProperties.Notify))
                               {
                                    // Notifications must be enabled in the client configuration
                                    // descriptor before ValueChanged fires, so only
                                    // characteristics that accept this are considered for reading.
                                    var status = await characteristic.WriteClientCharacteristicConfigurationDescriptorAsync(GattClientCharacteristicConfigurationDescriptorValue.Notify);
                                    if (status == GattCommunicationStatus.Success)
                                    {
                                        if (GUID[0] == 0xf2 && GUID[1] == 0xab)
                                        {
                                            // Unhooks the previous read characteristic so at most
                                            // one source raises OnReceivedData.
                                            if (gattReadCharacteristic != null) gattReadCharacteristic.ValueChanged -= this.Characteristic_ValueChanged;
                                            gattReadCharacteristic = characteristic;                                            
                                            characteristic.ValueChanged += this.Characteristic_ValueChanged;
                                        }
                                    }
                                    
                                }                                
                            }
                        }
                    }                    
                }
                catch(Exception e)
                {
                    // A failure partway through keeps whatever services and characteristics were
                    // already collected and chosen.
                    Console.WriteLine(e.Message);
                }                
            }                        
        }
        private void Device_ConnectionStatusChanged(BluetoothLEDevice sender, object args)
        {
            status = (sender.ConnectionStatus == BluetoothConnectionStatus.Connected);
            if (sender.ConnectionStatus == BluetoothConnectionStatus.Connected) OnDeviceConnected?.Invoke(this, EventArgs.Empty);
            else OnDeviceDisconnected?.Invoke(this, EventArgs.Empty);
        }
      
        private void Characteristic_ValueChanged(GattCharacteristic sender, GattValueChangedEventArgs args)
        {
            // Empty notifications are ignored and not counted.
            if (args.CharacteristicValue.Length == 0) return;
            CryptographicBuffer.CopyToByteArray(args.CharacteristicValue, out ReceivedBuffer);
            var size = args.CharacteristicValue.Length;			
			// The uint counter wraps on overflow in the default unchecked context.
			totalReceivedBytes += size;
			// Example: a 20-byte notification adds 20 to totalReceivedBytes and passes a 20-byte
			// array with datasize 20.
			OnReceivedData?.Invoke(this, ReceivedBuffer, (int)args.CharacteristicValue.Length);
        }      
        public async void SendDataBufferAsync(byte[] buf)
        {
            // Returns silently, counting nothing, when no write characteristic was found or buf is
            // empty.
            if (gattWriteCharacteristic == null) return;
            if (buf.Length == 0) return;
            var writer = new DataWriter();
            writer.WriteBytes(buf);
            var writeBuffer = writer.DetachBuffer();
            
            // Counted before the write, so these bytes are included even if the write then fails
            // or throws.
            totalSentBytes += (uint)buf.Length;            
            try
            {
                // Logs the payload decoded as ASCII; bytes outside ASCII print as '?'.
                Console.WriteLine("SEND Data: {0}", System.Text.Encoding.ASCII.GetString(buf));
                // With WriteWithoutResponse, Success means the write was handed off, not
                // acknowledged by the peripheral.
                GattCommunicationStatus result = await gattWriteCharacteristic.WriteValueAsync(writeBuffer, GattWriteOption.WriteWithoutResponse);
                if (result != GattCommunicationStatus.Success)
                {
                    Console.WriteLine("send error");
                }
                else
                {
                    Console.WriteLine("send success");
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("ERROR send data");
            }
            writeBuffer = null;
        }

      
        #region IDisposable Support        

        public void Dispose()
        {
        }        

        #endregion
    }
}
