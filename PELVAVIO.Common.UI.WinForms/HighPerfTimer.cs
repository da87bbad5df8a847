/*
 * Measures elapsed time with the Windows high-resolution performance counter, called through
 * Kernel32. The constructor reads the counter frequency in ticks per second, and throws
 * Win32Exception if the counter is unsupported. Start and Stop each store a raw counter reading,
 * and Duration turns the gap between them into seconds, so call Start before Stop.
 */
using System.Runtime.InteropServices; 

namespace PELVAVIO.Common.UI.WinForms
{
    public class HighPerfTimer
    {
        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceCounter( out long lpPerformanceCount); 
        
        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceFrequency( out long lpFrequency);
        
        private long startTime;
        private long stopTime;
        private long freq;

        // Constructor
        public HighPerfTimer()
        {
            startTime   = 0;
            stopTime    = 0;
            freq        = 0;
            if (QueryPerformanceFrequency(out freq) == false)
            {
                // high-performance counter not supported
                throw new System.ComponentModel.Win32Exception();
            }
        }
       
        public long Start()
        {
            QueryPerformanceCounter(out startTime);
            return startTime;
        }

        public long Stop()
        {
            QueryPerformanceCounter(out stopTime);
            return stopTime;
        }

        /// <summary>
        /// Duration is tick difference over ticks per second, for example (4000 - 1000) / 3000 =
        /// 1.0 seconds; before any Start or Stop, both readings are 0, giving 0.
        /// </summary>
        public double Duration {
            get{
                return (double)(stopTime - startTime) / (double) freq;
            }
        }

        /// <summary>
        /// Re-queries the frequency and overwrites freq, which Duration then uses.
        /// </summary>
        public long Frequency {
            get{
                QueryPerformanceFrequency(out freq);
                return freq;
            }
        }
    }
}
