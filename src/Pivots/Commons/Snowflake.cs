using System;

namespace Pivots.Commons
{
    /// <summary>
    /// Unique, time-ordered 64-bit ids: 41 bits of milliseconds since 2020-01-01, 10 bits of
    /// worker id and 12 bits of sequence within the same millisecond.
    /// </summary>
    public class Snowflake
    {
        private static readonly DateTime Epoch = new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        private static readonly Snowflake instance = new Snowflake(Environment.MachineName.GetHashCode() & 0x3FF);
        private readonly object sync = new object();
        private readonly long workerId;
        private long lastTimestamp = -1;
        private long sequence;

        private Snowflake(long workerId)
        {
            this.workerId = workerId;
        }

        public static Snowflake Instance()
        {
            return instance;
        }

        public long GetId()
        {
            lock (sync)
            {
                long timestamp = (long)(DateTime.UtcNow - Epoch).TotalMilliseconds;
                if (timestamp < lastTimestamp)
                {
                    timestamp = lastTimestamp;
                }
                if (timestamp == lastTimestamp)
                {
                    sequence = (sequence + 1) & 0xFFF;
                    if (sequence == 0)
                    {
                        // The sequence of this millisecond is used up: move on to the next one.
                        timestamp = lastTimestamp + 1;
                    }
                }
                else
                {
                    sequence = 0;
                }
                lastTimestamp = timestamp;
                return (timestamp << 22) | (workerId << 12) | sequence;
            }
        }
    }
}
