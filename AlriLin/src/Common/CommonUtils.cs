using System;

namespace AlriLin
{
    /// <summary>
    /// 公用判断
    /// </summary>
    public class CommonUtils
    {
        /// <summary>
        /// 值为null或数据库空值
        /// </summary>
        public static bool IsNullValue(object value)
        {
            return value == null || value is DBNull;
        }
    }
}
