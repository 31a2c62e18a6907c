/*
 * One row of a valve sequence: its sequence number, the valve channel, an unsigned turn-on time
 * and a flag for waiting on a trigger.
 */
namespace VC3PLUS
{
    public class GridData
    {
        public int SequenceNumber
        {
            get;
            set;
        }

        public int ValveChannel
        {
            get;
            set;
        }
        public uint TurnOnTime
        {
            get;
            set;
        }

        public bool WaitForTrigger
        {
            get;
            set;
        }
    }
}
