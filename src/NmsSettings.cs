using System.Collections.Generic;

namespace DRAVEVIA.CIU.Common
{
    /// <summary>
    /// The intervals here are in seconds. These settings load through the XmlSerializer in
    /// AppSettings, so a list whose element is absent from the file stays null rather than empty
    /// and needs a null check before iterating.
    /// </summary>
    public class NmsSettings
    {
        /// <summary>
        /// 异常事件数据发送和监控间隔时间，单位：秒
        /// </summary>
        public int PublishInterval_Alarm { get; set; }

        /// <summary>
        /// 摄像机数据发送和监控间隔时间，单位：秒
        /// </summary>
        public int PublishInterval_Camera { get; set; }

        /// <summary>
        /// 交换机数据发送和监控间隔时间，单位：秒
        /// </summary>
        public int PublishInterval_Switch { get; set; }

        /// <summary>
        /// 计算机数据发送和监控间隔时间，单位：秒
        /// </summary>
        public int PublishInterval_Computer { get; set; }

        /// <summary>
        /// UPS数据发送和监控间隔时间，单位：秒
        /// </summary>
        public int PublishInterval_Ups { get; set; }

        /// <summary>
        /// 摄像机配置
        /// </summary>
        public List<NmsCameraConfig> NmsCameras { get; set; }

        /// <summary>
        /// 交换机配置
        /// </summary>
        public List<NmsSwitchConfig> NmsSwitches { get; set; }

        /// <summary>
        /// 计算机配置
        /// </summary>
        public List<NmsComputerConfig> NmsComputers { get; set; }

        /// <summary>
        /// UPS不间断电源配置
        /// </summary>
        public List<NmsUpsConfig> NmsUpses { get; set; }
    }
}
