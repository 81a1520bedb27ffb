// Stand-in for Nokia.Murzim's progress event data, raised by the Murzim flash components.
using System;

namespace Nokia.Murzim
{
    public class ProgressionEventArgs : EventArgs
    {
        public ProgressionEventArgs(int percentage)
        {
            Percentage = percentage;
        }

        public int Percentage { get; private set; }
    }
}
