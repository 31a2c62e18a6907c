// Stand-in for the USB HID valve controller itself, reached through the CyUSB stand-in. It prints
// each output report it receives as a line of hex, keeps the state those reports set and answers
// every read with a status report in the layout of shared/JOBS.md. After the reset report it
// answers as its bootloader until the host ends the programming or stays silent for two seconds.
// It models no loops, no trigger input and no spill sensor: Spill is set only by a test.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace CyUSB
{
    public class ValveController
    {
        public const byte FirmwareMajor = 1;
        public const byte FirmwareMinor = 4;

        private const byte PacketStart = 0x01;
        private const byte PacketEnd = 0x17;
        private const byte ExitBootloader = 0x3B;

        private byte functions;
        private byte valves;
        private byte threshold = 100;
        private bool spillSensorDisabled;
        private bool running;
        private bool paused;
        private int currentStep;
        private List<KeyValuePair<byte, uint>> pendingSteps = new List<KeyValuePair<byte, uint>>();
        private List<KeyValuePair<byte, uint>> steps = new List<KeyValuePair<byte, uint>>();
        private readonly Stopwatch sequenceClock = new Stopwatch();
        private bool bootloader;
        private readonly Stopwatch bootloaderIdle = new Stopwatch();
        private byte[] bootloaderAnswer;

        public ValveController()
        {
            Received = new List<byte[]>();
        }

        /// <summary>
        /// Every output report received, report ID first, oldest first.
        /// </summary>
        public List<byte[]> Received { get; private set; }

        public bool Spill { get; set; }

        public bool InBootloader
        {
            get
            {
                if (bootloader && bootloaderIdle.ElapsedMilliseconds > 2000)
                {
                    bootloader = false;
                }
                return bootloader;
            }
        }

        public void Receive(byte[] report)
        {
            Received.Add(report);
            Console.WriteLine(BitConverter.ToString(report).Replace('-', ' '));
            if (InBootloader)
            {
                ReceiveBootloaderPacket(report);
                return;
            }
            byte index = report[2];
            switch (report[1])
            {
                case 0:
                    functions ^= (byte)(1 << index);
                    break;
                case 1:
                    valves &= (byte)~(1 << index);
                    break;
                case 2:
                    valves |= (byte)(1 << index);
                    break;
                case 3:
                    ReceiveSequenceCommand(report);
                    break;
                case 4:
                    bootloader = true;
                    bootloaderAnswer = null;
                    bootloaderIdle.Restart();
                    break;
                case 5:
                    if (report[2] == 2)
                    {
                        threshold = report[3];
                    }
                    else
                    {
                        spillSensorDisabled = report[2] == 1;
                    }
                    break;
            }
        }

        private void ReceiveSequenceCommand(byte[] report)
        {
            switch (report[2])
            {
                case 0:
                    if (report[3] == 0)
                    {
                        pendingSteps = new List<KeyValuePair<byte, uint>>();
                    }
                    else if (report[3] == 1)
                    {
                        uint onTime = (uint)(report[6] << 24 | report[7] << 16 | report[8] << 8 | report[9]);
                        pendingSteps.Add(new KeyValuePair<byte, uint>(report[4], onTime));
                    }
                    else if (report[3] == 2)
                    {
                        steps = pendingSteps;
                    }
                    break;
                case 1:
                    running = steps.Count > 0;
                    paused = false;
                    sequenceClock.Restart();
                    break;
                case 2:
                    if (running)
                    {
                        paused = true;
                        sequenceClock.Stop();
                    }
                    break;
                case 3:
                    if (paused)
                    {
                        paused = false;
                        sequenceClock.Start();
                    }
                    break;
                case 4:
                    running = false;
                    paused = false;
                    sequenceClock.Reset();
                    break;
            }
        }

        /// <summary>
        /// Acknowledges each bootloader packet with status 0 in a packet of its own.
        /// </summary>
        private void ReceiveBootloaderPacket(byte[] report)
        {
            bootloaderIdle.Restart();
            if (report[1] != PacketStart)
            {
                return;
            }
            if (report[2] == ExitBootloader)
            {
                bootloader = false;
                return;
            }
            // Every bootloader command gets the same reply here: status 0 with no data. In the
            // Cypress bootloader protocol these packets follow, commands such as Enter Bootloader
            // (0x38) answer with data, for example the silicon ID.
            bootloaderAnswer = new byte[] { PacketStart, 0, 0, 0, 0, 0, PacketEnd };
            int checksum = (-PacketStart) & 0xFFFF;
            bootloaderAnswer[4] = (byte)checksum;
            bootloaderAnswer[5] = (byte)(checksum >> 8);
        }

        /// <summary>
        /// Writes the answer to a read into buf from byte 1 on; byte 0 holds the report ID.
        /// </summary>
        public void Answer(byte[] buf)
        {
            if (InBootloader)
            {
                if (bootloaderAnswer != null)
                {
                    Array.Copy(bootloaderAnswer, 0, buf, 1, bootloaderAnswer.Length);
                    bootloaderAnswer = null;
                }
                return;
            }
            AdvanceSequence();
            buf[1] = 0xFF;
            buf[3] = (byte)(spillSensorDisabled ? 4 : 0);
            buf[4] = (byte)(functions | (Spill ? 16 : 0) | (running ? 32 : 0) | (paused ? 128 : 0));
            buf[5] = valves;
            if (running)
            {
                buf[5] |= (byte)(1 << steps[currentStep].Key);
                buf[6] = (byte)(currentStep >> 24);
                buf[7] = (byte)(currentStep >> 16);
                buf[8] = (byte)(currentStep >> 8);
                buf[9] = (byte)currentStep;
            }
            buf[10] = FirmwareMinor;
            buf[11] = FirmwareMajor;
            buf[12] = threshold;
        }

        private void AdvanceSequence()
        {
            if (!running)
            {
                return;
            }
            long elapsed = sequenceClock.ElapsedMilliseconds;
            long stepEnd = 0;
            for (int i = 0; i < steps.Count; i++)
            {
                stepEnd += steps[i].Value;
                if (elapsed < stepEnd)
                {
                    currentStep = i;
                    return;
                }
            }
            running = false;
            sequenceClock.Reset();
        }
    }
}
