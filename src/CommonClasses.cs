/*
 * Builds the Windows Forms tiles: square panels that pair an LED, which starts off, with a caption
 * label or a ManualButton. Each ManualButton holds the shared USBHID object and, on its events,
 * sends a command code and an index through USBHID.ButtonPress. Valve buttons report press and
 * release separately, while function buttons report a single click. The enums choose the caption,
 * the LED colour and the index byte that is sent.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace VC3PLUS
{
    /// <summary>
    /// These are read only when a control is constructed, so changing these static fields later
    /// affects only controls built afterwards.
    /// </summary>
    static class Constants
    {
        public static int ButtonSize = 140;
        public static int LEDSize = 25;
    }

    #region UI Components

    /// <summary>
    /// Status tile with a label and an LED. The index chooses the caption and the lit colour; any
    /// other value leaves an empty caption and the LED's default colour.
    /// </summary>
    public class LEDIndicator : Panel
    {
        //Define LED indicator
        public LEDIndicator(EnumLEDIndicator index)
        {
            this.Size = new System.Drawing.Size(Constants.ButtonSize, Constants.ButtonSize );
            Label label = new Label();
            LedBulb led = new LedBulb();
            led.Size = new System.Drawing.Size(Constants.LEDSize, Constants.LEDSize );
            switch (index)
            {
                case EnumLEDIndicator.DeviceConnected:
                    label.Text = "Connected";
                    led.Color = Color.LightGreen;
                    break;
                case EnumLEDIndicator.Spill:
                    label.Text = "Spill";
                    led.Color = Color.Coral;
                    break;
                default:
                    label.Text = "";
                    break;
            }
            led.On = false;
            this.Controls.Add(label);
            this.Controls.Add(led);
            // Positions are fixed pixels inside the 140 by 140 panel: the LED sits near the top
            // and the label at y 60.
            led.Location = new Point(32, 10);
            label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            label.Location = new Point(-5, 60);
        }
    }


    /// <summary>
    /// The enum value is passed on as the button's index, so POWER sends 0, TTL 1, LATCHING 2 and
    /// MOMENTARY 3 in the report's index byte.
    /// </summary>
    public class FunctionButton : Panel
    {
        public FunctionButton(USBHID obj, EnumFuctionButton index)
        {
            this.Size = new System.Drawing.Size(Constants.ButtonSize, Constants.ButtonSize );
            string str;
            ManualButton btn = new ManualButton(obj, EnumButtonType.FunctionButton, (int)index);
            switch (index)
            {
                case EnumFuctionButton.LATCHING:
                    str = "Latching";
                    break;
                case EnumFuctionButton.MOMENTARY:
                    str = "Momentary";
                    break;
                case EnumFuctionButton.POWER:
                    str = "Power";
                    break;
                case EnumFuctionButton.TTL:
                    str = "Enable TTL";
                    break;
                default:
                    str = "";
                    break;
            }
            btn.Text = str;
            LedBulb led = new LedBulb();
            led.Size = new System.Drawing.Size(Constants.LEDSize, Constants.LEDSize);
            led.Color = Color.LightGreen;
            led.On = false;
            this.Controls.Add(btn);
            this.Controls.Add(led);
            led.Location = new Point(32, 10);
            btn.Location = new Point(10, 40);
        }
    }

    /// <summary>
    /// The channel is zero-based in the report but shown one-based, so channel 0 is labelled Valve1
    /// and sends index byte 0.
    /// </summary>
    public class ValveChannel : Panel
    {
        public ValveChannel(USBHID obj, int channel)
        {
            this.Size = new System.Drawing.Size(Constants.ButtonSize, Constants.ButtonSize);
            ManualButton manualBtn = new ManualButton(obj, EnumButtonType.ValveButton, channel);
            manualBtn.Text = "Valve" + (channel+1).ToString();
            LedBulb led = new LedBulb();
            led.Size = new System.Drawing.Size(Constants.LEDSize, Constants.LEDSize);
            led.Color  = Color.LightGreen;
            led.On = false;
            this.Controls.Add(manualBtn);
            this.Controls.Add(led);
            led.Location = new Point(32, 10);
            manualBtn.Location = new Point(10, 40);
        }
    }

    /// <summary>
    /// Forwards its own mouse events to the device. The index is cast to byte when sent, so values
    /// above 255 wrap; for example, 257 sends 1.
    /// </summary>
    public class ManualButton : Button
    {
        private USBHID USBHIDObj;
        int index;
        public ManualButton(USBHID obj, EnumButtonType type,int index)
        {
            this.index = index;
            USBHIDObj = obj;
            // Half the tile size, which is 70 by 70 pixels with the default 140.
            this.Height = Constants.ButtonSize / 2;
            this.Width = Constants.ButtonSize / 2;
            if (type == EnumButtonType.ValveButton)
            {
                this.MouseDown += Valve_MouseDown;
                this.MouseUp += Valve_MouseUp;
            }
            else if (type == EnumButtonType.FunctionButton)
            {
                this.Click += Fuction_Clicked;
            }
        }
        /// <summary>
        /// Pressing the mouse sends the Falling code 2 and releasing it sends the Rising code 1, so
        /// the device sees both edges of a held valve button.
        /// </summary>
        private void Valve_MouseDown(object sender, EventArgs e)
        {
            USBHIDObj.ButtonPress((byte)(EnumFisrtByte.ValveButtonFalling), (byte)index);
        }
        private void Valve_MouseUp(object sender, EventArgs e)
        {
            USBHIDObj.ButtonPress((byte)(EnumFisrtByte.ValveButtonRising),(byte)index);
        }
        /// <summary>
        /// Click fires once per press and release, so a function button sends a single report with
        /// command code 0.
        /// </summary>
        private void Fuction_Clicked(object sender, EventArgs e)
        {
            USBHIDObj.ButtonPress((byte)(EnumFisrtByte.FunctionButtonPress), (byte)index);
        }
    }

    public enum EnumButtonType
    {
        FunctionButton,
        ValveButton
    }
    public enum EnumLEDIndicator
    {
        DeviceConnected,
        Spill
    }
    public enum EnumFuctionButton
    {
        POWER = 0, TTL = 1, LATCHING = 2, MOMENTARY = 3
    }

    #endregion
}
