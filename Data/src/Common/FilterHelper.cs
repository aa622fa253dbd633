/*
 * Two static helpers. One trims the string properties of an object in place through reflection and
 * returns that same object; the other returns a uniformly random moment between two times.
 */
namespace Data.Common
{
    /// <summary>
    /// 过滤帮助类
    /// </summary>
    public static class FilterHelper
    {
        /// <summary>
        /// 去掉对象所有字符串属性的首尾空格
        /// </summary>
        public static T ObjTrimString<T>(T obj)
        {
            if (obj == null)
            {
                return obj;
            }
            foreach (var property in obj.GetType().GetProperties())
            {
                // Only readable, writable, non-indexed string properties are touched, since
                // GetValue or SetValue without index arguments cannot serve indexers or one-way
                // properties; null values stay null.
                if (property.PropertyType == typeof(string) && property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
                {
                    string value = (string)property.GetValue(obj, null);
                    if (value != null)
                    {
                        property.SetValue(obj, value.Trim(), null);
                    }
                }
            }
            return obj;
        }
    }

    /// <summary>
    /// 时间帮助类
    /// </summary>
    public static class DateTimeHelper
    {
        private static readonly System.Random random = new System.Random();

        /// <summary>
        /// 取两个时间之间的随机时间
        /// </summary>
        public static System.DateTime GetRandomTime(System.DateTime StartTime, System.DateTime EndTime)
        {
            // Reversed bounds are swapped so the span is never negative; equal bounds give back
            // StartTime.
            if (EndTime < StartTime)
            {
                System.DateTime temp = StartTime;
                StartTime = EndTime;
                EndTime = temp;
            }
            double seconds;
            // The shared Random is not safe for concurrent use, so it is read under a lock.
            lock (random)
            {
                seconds = random.NextDouble() * (EndTime - StartTime).TotalSeconds;
            }
            return StartTime.AddSeconds(seconds);
        }
    }
}
