// Stand-in for the vendor's CyUSB HID library (namespace CyUSB), which is Windows-only and served by
// no registry. It holds only the members that VC3PLUS calls; the one device it lists is the
// stand-in valve controller of ValveController.cs, not real USB hardware.
using System;

namespace CyUSB
{
    public static class CyConst
    {
        public const byte DEVICES_HID = 0x04;
    }

    public class USBDevice
    {
        public int VendorID { get; protected set; }

        public int ProductID { get; protected set; }
    }

    /// <summary>
    /// Lists the stand-in controller when the environment variable CYUSB_STANDIN is set at
    /// construction, and nothing otherwise.
    /// </summary>
    public class USBDeviceList
    {
        private readonly CyHidDevice device;

        // Raised by the real library on hot-plug; the stand-in's list never changes.
#pragma warning disable 67
        public event EventHandler DeviceAttached;
        public event EventHandler DeviceRemoved;
#pragma warning restore 67

        public USBDeviceList(byte deviceMask)
        {
            if ((deviceMask & CyConst.DEVICES_HID) != 0 && Environment.GetEnvironmentVariable("CYUSB_STANDIN") != null)
            {
                device = new CyHidDevice(0x04D8, 0x06, new ValveController());
            }
        }

        public USBDevice this[int VID, int PID]
        {
            get
            {
                if (device != null && device.VendorID == VID && device.ProductID == PID)
                {
                    return device;
                }
                return null;
            }
        }
    }

    public class CyHidReport
    {
        public CyHidReport(byte id, int length)
        {
            ID = id;
            DataBuf = new byte[length];
        }

        public byte ID { get; private set; }

        public byte[] DataBuf { get; private set; }

        public void Clear()
        {
            Array.Clear(DataBuf, 0, DataBuf.Length);
        }
    }

    public class CyHidDevice : USBDevice
    {
        private const int ReportLength = 65;

        public CyHidDevice(int vid, int pid, ValveController controller)
        {
            VendorID = vid;
            ProductID = pid;
            Controller = controller;
            Inputs = new CyHidReport(0, ReportLength);
            Outputs = new CyHidReport(0, ReportLength);
        }

        public ValveController Controller { get; private set; }

        public CyHidReport Inputs { get; private set; }

        public CyHidReport Outputs { get; private set; }

        public bool ReadInput()
        {
            Inputs.Clear();
            Inputs.DataBuf[0] = Inputs.ID;
            Controller.Answer(Inputs.DataBuf);
            return true;
        }

        public bool WriteOutput()
        {
            Controller.Receive((byte[])Outputs.DataBuf.Clone());
            return true;
        }
    }
}
