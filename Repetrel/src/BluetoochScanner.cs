/*
 * Listens for Bluetooth LE advertisements and turns each newly seen named device into a BleDevice
 * held in deviceList. The constructor creates the watcher in active mode, so peripherals send scan
 * responses, and only scan-response packets carrying a local name add entries. Each address is
 * added once, and FoundDeviceEvent fires with the new BleDevice as sender. Start and Stop drive
 * the watcher, logging or swallowing its errors.
 */
using System;
using System.Collections.Generic;
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.Advertisement;

namespace Repetrel
{    
    public class BluetoochScanner
    {        
        public delegate void BLEScannerEventHandler(object sender, EventArgs e);
        public List<BleDevice> deviceList;
        public event BLEScannerEventHandler FoundDeviceEvent;
        private BluetoothLEAdvertisementWatcher BleWatcher;
        public bool IsStarted
        {
            // True only while the watcher is actively scanning.
            get { return BleWatcher.Status == BluetoothLEAdvertisementWatcherStatus.Started; }
        }
        public BluetoochScanner()
        {
            deviceList = new List<BleDevice>();
            try
            {
                // Active scanning asks peripherals for scan responses, the only packet type the
                // Received handler accepts. If creation throws, the exception is swallowed and
                // BleWatcher stays null.
                BleWatcher = new BluetoothLEAdvertisementWatcher() { ScanningMode = BluetoothLEScanningMode.Active };
                BleWatcher.AllowExtendedAdvertisements = true;
                BleWatcher.Received += BleWatcher_Received;
                BleWatcher.Stopped += BleWatcher_Stopped;
            }
            catch(Exception)
            { }
        }

        private void BleWatcher_Received(BluetoothLEAdvertisementWatcher sender, BluetoothLEAdvertisementReceivedEventArgs args)
        {
            // Advertisements without a local name are dropped before any other check.
            if (args.Advertisement.LocalName.Length == 0) return;
            try
            {                
                if (args.AdvertisementType == BluetoothLEAdvertisementType.ScanResponse)
                {
                    // Entries are deduplicated by address: a device already listed is never added
                    // again or renamed, even if its name changes.
                    int index = deviceList.FindIndex(e => e.address == args.BluetoothAddress);
                    if (index < 0)
                    {
                        BleDevice device = new BleDevice();
                        device.address = args.BluetoothAddress;
                        device.status = false;
                        device.name = args.Advertisement.LocalName;
                        deviceList.Add(device);

                        // The event's sender is the new BleDevice, not the scanner.
                        FoundDeviceEvent?.Invoke(device, EventArgs.Empty);
                    }                    
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("ERROR: BLE Watcher "+e.Message);
            }
        }

        private void BleWatcher_Stopped(BluetoothLEAdvertisementWatcher sender, BluetoothLEAdvertisementWatcherStoppedEventArgs args)
        {
        }
        public void Start()
        {
            try
            {
                // The null-conditional call makes Start do nothing when the constructor failed to
                // create the watcher; other start errors are written to the console.
                BleWatcher?.Start();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);                
            }            
        }
        public void Stop()
        {
            try
            {
                BleWatcher.Stop();
            }
            catch(Exception)
            { }
        }
       
    };

}
