/*
 * Talks to one HID device, found by vendor and product ID, through the CyUSB library. CheckUSB
 * must succeed before ButtonPress or DataTransferOut is called, since both use myDevice without a
 * null check. ReadUSB returns 66 zero bytes instead of throwing when there is no device, the read
 * fails or an exception occurs. Each write puts the report ID in byte 0 and the payload after it,
 * with the first payload byte taken from EnumFisrtByte.
 */
using CyUSB;
using System.Windows.Forms;

namespace VC3PLUS
{
    public enum EnumFisrtByte:int
    {
        FunctionButtonPress = 0,
        ValveButtonRising = 1,
        ValveButtonFalling = 2,
        Sequence = 3,
        Reset =4
    }
    public class USBHID
    {
        private const int VID = 0x04D8;
        private const int PID = 0x06;
        private const uint USBTransferTimeoutConstantMS = 50000;
        
        private bool status = false;
        public bool ReadUSBExit { get; set; }
        private bool USBTransferTimeout = false;
        private byte[] configureOutData = new byte[64];
        public CyHidDevice myDevice  = null;
        public USBDeviceList USBDevices = null;


        public USBHID()
        {
            USBDevices = new USBDeviceList(CyConst.DEVICES_HID);
        }
        public bool CheckUSB()
        {
            // A match that isn't a HID device becomes null through the as cast, and then false is
            // returned.
            myDevice = USBDevices[VID, PID] as CyHidDevice;
            if (myDevice != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public byte[] ReadUSB()
        {

            try
            {
                if (myDevice != null)
                {
                    status = myDevice.ReadInput();
                    return status ? myDevice.Inputs.DataBuf : new byte[66];
                }
                else
                {
                    //return device uninstalled message
                    return new byte[66];
                }
            }
            catch
            {
                return new byte[66];
            }

        }

        private bool USBHIDWrite()
        {
            status = myDevice.WriteOutput();
            return status;
        }
        private void USBFailed()
        {
            string Message = "USB Communication Failed! Please Restart the Device and Try Again";
            MessageBox.Show(Message, "Error");
            GlobalVar.log.Error(Message);       
        }

        public bool ButtonPress(byte buttonType, byte buttonIndex)
        {
            // The buffer is cleared first so that only these three bytes are set in the new
            // report. Byte 1 is the command code and byte 2 is the button index.
            myDevice.Outputs.Clear();
            myDevice.Outputs.DataBuf[0] = myDevice.Outputs.ID;
            myDevice.Outputs.DataBuf[1] = buttonType;
            myDevice.Outputs.DataBuf[2] = buttonIndex;
            return myDevice.WriteOutput();
        }
        public bool DataTransferOut(byte[] DataOut)
        {
            myDevice.Outputs.Clear();
            myDevice.Outputs.DataBuf[0] = myDevice.Outputs.ID;
            // DataOut is copied from byte 1 onward, so it must be at least one byte shorter than
            // the output buffer.
            for (int i = 0; i < DataOut.Length; i++)
            {
                myDevice.Outputs.DataBuf[i + 1] = DataOut[i];
            }
           status = USBHIDWrite();
            // Waits 10 ms after every write, which spaces out consecutive transfers.
            System.Threading.Thread.Sleep(10);
                return status;
            
            
        }
    }
}
