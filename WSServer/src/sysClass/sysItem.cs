using System;

namespace WSServer.sysClass
{
    /// <summary>
    /// 系统公共项
    /// </summary>
    public class sysItem
    {
        //服务启动时刻，计时器由此计算持续时间
        public static DateTime serverTimer;
    }
}
