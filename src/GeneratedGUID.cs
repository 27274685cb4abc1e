using System;
using System.Text;

namespace 生成二维码
{
    public static class GeneratedGUID
    {
        /// <summary>
        /// A lot number: today's date (yyMMdd) and ten random digits.
        /// </summary>
        public static string RandomNum()
        {
            Random random = new Random(Guid.NewGuid().GetHashCode());
            StringBuilder builder = new StringBuilder(DateTime.Now.ToString("yyMMdd"));
            for (int i = 0; i < 10; i++)
            {
                builder.Append(random.Next(0, 10));
            }
            return builder.ToString();
        }

        /// <summary>
        /// A new Guid folded into 19 decimal digits.
        /// </summary>
        public static string GuidTo19String()
        {
            long value = BitConverter.ToInt64(Guid.NewGuid().ToByteArray(), 0) & long.MaxValue;
            return value.ToString("D19");
        }
    }
}
