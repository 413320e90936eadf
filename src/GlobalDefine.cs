/*
 * Declares shared enumerations and a static class of string and byte constants that name
 * assemblies, WMS client modes, network states, client contexts, message publishers and message
 * receivers. Because the values are const, they are copied into each referencing assembly at
 * compile time, so changing one requires rebuilding those assemblies. In the ROC, ACOC, camera,
 * TDSP and RMS groups, each publisher name holds the same string as the receiver name of its
 * group. The CMSH and CMSL publishers differ from their ACCS receiver names.
 */
namespace DRAVEVIA.CIU.Common
{
    /// <summary>
    /// Member numbers are explicit, so reordering the members leaves each integer value unchanged;
    /// Linux, at 0, is what an unassigned AppPlatform field holds.
    /// </summary>
    public enum AppPlatform
    {
        Linux = 0, // Unix平台

        OSX = 1, // Mac平台

        Windows = 2, // Windows平台
    }

    /// <summary>
    /// None is 0, the value of any CameraControlMode field that is never assigned; Http, Https and
    /// Snmp follow as 1 to 3.
    /// </summary>
    public enum CameraControlMode
    {
        None = 0,
        Http = 1,
        Https = 2,
        Snmp = 3
    }

    /// <summary>
    /// 全局定义类
    /// </summary>
    public static class GlobalDefine
    {
        #region Assembly Names

        /// <summary>
        /// 装卸一体化中心管理系统
        /// </summary>
        public const string CIU_CMS = "CMS";

        /// <summary>
        /// 装卸一体化网络管理系统
        /// </summary>
        public const string CIU_NMS = "NMS";

        /// <summary>
        /// 装卸一体化控制中心管理系统
        /// </summary>
        public const string CIU_QCMS = "QCMS";

        /// <summary>
        /// 装卸一体化控制台
        /// </summary>
        public const string CIU_CONSOLE = "CONSOLE";

        #endregion

        #region WMS Client Type
        
        /// <summary>
        /// PT模式, 兼容CONSOLE通讯协议
        /// </summary>
        public const string WMS_PT = "PT";

        /// <summary>
        /// ST模式, WstUi定制通讯协议
        /// </summary>
        public const string WMS_ST = "ST";

        /// <summary>
        /// LP模式, 仅支持用于保持WMS与UI的连接状态, 不依赖兼容外部协议
        /// <para>端口地址需与校园图指示灯面板设备的端口地址相同, 与UI无关</para>
        /// </summary>
        public const string WMS_LP = "LP";
        
        #endregion
        
        #region Network State

        /// <summary>
        /// MiscUtils.ToNetworkState(bool) returns this byte when conn is true.
        /// </summary>
        public const byte NETWORK_UP = 0x01;

        /// <summary>
        /// Marks a down link or a listener that is not started; the listener overload of
        /// ToNetworkState caps client counts at 0xFE, so a count never produces this value.
        /// </summary>
        public const byte NETWORK_DOWN = 0xFF;

        #endregion

        #region Client Context Names

        //装卸一体化监控系统
        public const string CONTEXT_CIU = "CIU";

        //装卸一体化控制中心管理系统--CMSH改造及升级工程(网络新建部分)
        public const string CONTEXT_ACCS_CLIENT_CMSH = "ACCS_CLIENT_CMSH";

        //装卸一体化控制中心管理系统--CMSH改造及升级工程(场地改造部分)
        public const string CONTEXT_ACCS_CLIENT_CMSL = "ACCS_CLIENT_CMSL";

        //装卸一体化控制中心管理系统---QCMS
        public const string CONTEXT_ACCS_CLIENT_QCMS = "ACCS_CLIENT_QCMS";

        //装卸一体化控制中心管理系统--Console
        public const string CONTEXT_ACCS_CLIENT_CONSOLE = "ACCS_CLIENT_CONSOLE";

        //装卸一体化控制中心管理系统--WstUi
        public const string CONTEXT_ACCS_CLIENT_WSTUI = "ACCS_CLIENT_WSTUI";

        //防撞系统
        public const string CONTEXT_ANTI_CLIENT = "ANTI_CLIENT";

        //防撞系统
        public const string CONTEXT_ANTI_SERVER = "ANTI_SERVER";

        //校园图
        public const string CONTEXT_WMS_CLIENT_PT = "WMS_CLIENT_PT";

        //WstUi
        public const string CONTEXT_WMS_CLIENT_ST = "WMS_CLIENT_ST";

        //WMS(灯牌)
        public const string CONTEXT_WMS_CLIENT_LP = "WMS_CLIENT_LP";
        
        //远控中心管理系统
        public const string CONTEXT_CONSOLE_SERVER_ROC_CONTROL = "CONSOLE_SERVER_ROC_CONTROL";

        /// <summary>
        /// Shares the grouping comment above with the CONTROL context; the two strings differ only
        /// in their last word.
        /// </summary>
        public const string CONTEXT_CONSOLE_SERVER_ROC_VIEW = "CONSOLE_SERVER_ROC_VIEW";
        
        //自动化控制中心管理系统
        public const string CONTEXT_CONSOLE_SERVER_ACOC_CONTROL = "CONSOLE_SERVER_ACOC_CONTROL";

        /// <summary>
        /// Like the ROC pair, this VIEW context sits beside its CONTROL counterpart under one
        /// grouping comment.
        /// </summary>
        public const string CONTEXT_CONSOLE_SERVER_ACOC_VIEW = "CONSOLE_SERVER_ACOC_VIEW";

        //对讲机
        public const string CONTEXT_AUDIO_CLIENT = "AUDIO_CLIENT";

        //船舶靠泊视频识别系统
        public const string CONTEXT_CNRS_CLIENT = "CNRS_CLIENT";

        //港机运维管理系统
        public const string CONTEXT_VMS_SERVER_LROS = "VMS_SERVER_LROS";

        //内集卡轨迹监控系统
        public const string CONTEXT_VMS_SERVER_CABIN = "VMS_SERVER_CABIN";

        //拖挂吊架识别系统
        public const string CONTEXT_TDSP_SERVER = "TDSP_SERVER";
        
        //远程缆桩比对系统
        public const string CONTEXT_RMS_SERVER = "RMS_SERVER";
        
        // DataCenter指令连接
        public const string CONTEXT_DC_CLIENT = "DATACENTER_CLIENT";

        #endregion

        #region Message Name Publisher

        #region Xml&Db Publishers

        /// <summary>
        /// No receiver name in this class has this value.
        /// </summary>
        public const string PUBLISHER_CIU_ALARMS = "CIU_ALARMS";

        /// <summary>
        /// "CMSH" differs from MSG_ACCS_CMSH ("ACCS_CMSH"), so a value comparison between the two
        /// is never equal.
        /// </summary>
        public const string PUBLISHER_ACCS_CMSH = "CMSH";

        /// <summary>
        /// The suffix keeps this name distinct from PUBLISHER_ACCS_CMSH.
        /// </summary>
        public const string PUBLISHER_ACCS_CMSH_HIS = "CMSH_HIS";

        /// <summary>
        /// Like CMSH, "CMSL" differs from MSG_ACCS_CMSL ("ACCS_CMSL").
        /// </summary>
        public const string PUBLISHER_ACCS_CMSL = "CMSL";

        /// <summary>
        /// Distinct from PUBLISHER_ACCS_CMSL by the same suffix used for CMSH.
        /// </summary>
        public const string PUBLISHER_ACCS_CMSL_HIS = "CMSL_HIS";

        #endregion

        #region ROC(Console) Publishers

        /// <summary>
        /// Same string as MSG_ROC_DQCR.
        /// </summary>
        public const string PUBLISHER_ROC_DQCR = "ROC_DQCR";

        /// <summary>
        /// Same string as MSG_ROC_DQST.
        /// </summary>
        public const string PUBLISHER_ROC_DQST = "ROC_DQST";

        #endregion

        #region ACOC(Console) Publishers

        /// <summary>
        /// Same string as MSG_ACOC_DACR.
        /// </summary>
        public const string PUBLISHER_ACOC_DACR = "ACOC_DACR";

        /// <summary>
        /// Same string as MSG_ACOC_DAST.
        /// </summary>
        public const string PUBLISHER_ACOC_DAST = "ACOC_DAST";

        #endregion

        #region Camera Publishers

        /// <summary>
        /// Same string as MSG_CNRS_OS.
        /// </summary>
        public const string PUBLISHER_CNRS_OS = "CNRS_OS"; // 池柄识别

        /// <summary>
        /// Same string as MSG_CNRS_RR.
        /// </summary>
        public const string PUBLISHER_CNRS_RR = "CNRS_RR"; // 速度检测

        /// <summary>
        /// Same string as MSG_CNRS_QCOS; the QCOS suffix recurs in the TDSP and RMS groups with the
        /// same note.
        /// </summary>
        public const string PUBLISHER_CNRS_QCOS = "CNRS_QCOS"; // QC摄像头刷新

        #endregion

        #region TDSP Publishers

        /// <summary>
        /// Same string as MSG_TDSP_OS.
        /// </summary>
        public const string PUBLISHER_TDSP_OS = "TDSP_OS"; // 拖挂吊架识别

        /// <summary>
        /// Same string as MSG_TDSP_QCOS.
        /// </summary>
        public const string PUBLISHER_TDSP_QCOS = "TDSP_QCOS"; // QC摄像头刷新

        #endregion

        #region RMS Publisher

        /// <summary>
        /// Same string as MSG_RMS_OS.
        /// </summary>
        public const string PUBLISHER_RMS_OS = "RMS_OS"; // 缆桩比对识别

        /// <summary>
        /// Same string as MSG_RMS_QCOS.
        /// </summary>
        public const string PUBLISHER_RMS_QCOS = "RMS_QCOS"; // QC摄像头刷新

        #endregion

        #region WMS Publishers

        /// <summary>
        /// One publisher name covers WMS, although the WMS client types above come in PT, ST and LP
        /// modes.
        /// </summary>
        public const string PUBLISHER_WMS = "WMS";

        #endregion

        #region NMS Publishers

        /// <summary>
        /// Holds "NMS", the same string as CIU_NMS, so a value comparison cannot tell the publisher
        /// from the assembly name.
        /// </summary>
        public const string PUBLISHER_NMS = "NMS";

        #endregion

        #endregion

        #region Message Name Receiver

        #region ACCS

        //QCMS协议名
        public const string MSG_ACCS_QCMS = "ACCS_QCMS";

        //CMSH协议名
        public const string MSG_ACCS_CMSH = "ACCS_CMSH";

        //CMSL协议名
        public const string MSG_ACCS_CMSL = "ACCS_CMSL";

        //ConsoleUI协议名
        public const string MSG_ACCS_CONSOLE = "ACCS_CONSOLE";

        #endregion

        #region ANTI

        //防撞系统--给上位机
        public const string MSG_ANTI_CLIENT = "ANTI_CLIENT";

        //防撞系统--给阿波罗
        public const string MSG_ANTI_SERVER = "ANTI_SERVER";

        #endregion

        #region CNRS

        //船舶靠泊视频识别系统--球机抓拍
        public const string MSG_CNRS_OS = "CNRS_OS";

        //船舶靠泊视频识别系统--池柄InRow(结果)
        public const string MSG_CNRS_RR = "CNRS_RR";

        //船舶靠泊视频识别系统--池柄CurveRow(QC摄像头)
        public const string MSG_CNRS_QCOS = "CNRS_QCOS";

        #endregion

        #region ROC

        //远程控制中心(QC视频识别)
        public const string MSG_ROC_DQCR = "ROC_DQCR";

        //远程控制中心(QC视频识别)
        public const string MSG_ROC_DQST = "ROC_DQST";

        #endregion

        #region ACOC

        //自动化控制中心(QC视频识别)
        public const string MSG_ACOC_DACR = "ACOC_DACR";

        //自动化控制中心(QC视频识别)
        public const string MSG_ACOC_DAST = "ACOC_DAST";

        #endregion

        #region TDSP

        //拖挂吊架识别系统--球机抓拍
        public const string MSG_TDSP_OS = "TDSP_OS";

        //拖挂吊架识别系统--会像比对(QC视频识别)
        public const string MSG_TDSP_QCOS = "TDSP_QCOS";

        #endregion

        #region RMS

        //缆桩比对识别系统--球机抓拍
        public const string MSG_RMS_OS = "RMS_OS";

        //缆桩比对识别系统--会像比对(QC视频识别)
        public const string MSG_RMS_QCOS = "RMS_QCOS";
        
        #endregion
        
        #region VMS

        //港机运维管理(QC液压报警)
        public const string MSG_VMS_LROS_OS = "VMS_LROS_OS";

        //港机运维管理状态
        public const string MSG_VMS_LROS_QCOS = "VMS_LROS_QCOS";

        //内集卡轨迹监控系统(集卡障碍监控)
        public const string MSG_VMS_CABIN_OS = "VMS_CABIN_OS";

        //内集卡轨迹监控系统状态
        public const string MSG_VMS_CABIN_QCOS = "VMS_CABIN_QCOS";

        #endregion

        #region NMS

        //相机状态
        public const string MSG_NMS_CAMERAS = "NMS_CAMERAS";

        //交换机状态
        public const string MSG_NMS_SWITCHES = "NMS_SWITCHES";

        //服务器状态
        public const string MSG_NMS_COMPUTERS = "NMS_COMPUTERS";

        //UPS状态
        public const string MSG_NMS_UPSES = "NMS_UPS";

        #endregion

        #endregion
    }

    /// <summary>
    /// Hex转储的项目类型
    /// </summary>
    public enum HexDumpType
    {
        /// <summary>
        /// At 0, None is what an unassigned HexDumpType field selects; the values are explicit, so
        /// reordering the members does not renumber them.
        /// </summary>
        None = 0, //消息体十六进制打印

        Length = 1, //消息体长

        Payload = 2, //消息体内容
    }
}
