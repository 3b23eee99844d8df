using System;

namespace LanleFen.Network
{
    /// <summary>
    /// Description: Class [Utils] supports the messages and the times of [Player]
    /// </summary>
    public class Utils
    {
        public static void SendUpdateName(string name)
        {
            new CSUpdateName(name).Send();
        }

        /// <summary>
        /// Unix seconds to the DateTime.ToBinary() string that CacheGame keeps times in.
        /// </summary>
        public static string GetTimeFromTimeStamp(long timeStamp)
        {
            return DateTimeOffset.FromUnixTimeSeconds(timeStamp).LocalDateTime.ToBinary().ToString();
        }

        /// <summary>
        /// The reverse of GetTimeFromTimeStamp.
        /// </summary>
        public static long ToTimeStamp(string time)
        {
            return new DateTimeOffset(DateTime.FromBinary(Convert.ToInt64(time))).ToUnixTimeSeconds();
        }
    }
}
