using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Newtonsoft.Json;

namespace DRAVEVIA.CIU.Common
{
    /// <summary>
    /// CMS配置
    /// </summary>
    public class CmsSettings
    {
        /// <summary>
        /// 是否开启WST设备通讯
        /// </summary>
        public bool EnableWstChannel { get; set; }

        /// <summary>
        /// 希艾瑞TOS客户端
        /// </summary>
        public AccsClientConfig AccsClient_Cmsh { get; set; }

        /// <summary>
        /// 利博赫TOS客户端
        /// </summary>
        public AccsClientConfig AccsClient_Cmsl { get; set; }

        /// <summary>
        /// 威思塔TOS客户端
        /// </summary>
        public AccsClientConfig AccsClient_Wstui { get; set; }

        /// <summary>
        /// ANTI客户端(希艾瑞)
        /// </summary>
        public AntiClientConfig AntiClient { get; set; }

        /// <summary>
        /// ANTI服务端(利博赫)
        /// </summary>
        public AntiServerConfig AntiServer { get; set; }

        /// <summary>
        /// 视频管理服务端(UWB/LROS/PCS)
        /// </summary>
        public VmsServerConfig VmsServer_Lros { get; set; }

        /// <summary>
        /// 视频管理服务端(工控机Kimtech)
        /// </summary>
        public VmsServerConfig VmsServer_Cabin { get; set; }

        /// <summary>
        /// 外部车道通讯服务端，只需要发送TOS指令
        /// </summary>
        public TdspServerConfig TdspServer { get; set; }

        /// <summary>
        /// 远程管理服务端
        /// </summary>
        public RmsServerConfig RmsServer { get; set; }
    }

    /// <summary>
    /// 操控终端配置
    /// </summary>
    public class ConsoleSettings
    {
        /// <summary>
        /// TOS客户端
        /// </summary>
        public AccsClientConfig AccsClient_Console { get; set; }

        /// <summary>
        /// 操控控制服务端
        /// </summary>
        public ConsoleServerConfig ConsoleServer_RocControl { get; set; }

        /// <summary>
        /// 操控显示服务端
        /// </summary>
        public ConsoleServerConfig ConsoleServer_RocView { get; set; }

        /// <summary>
        /// 远控控制服务端
        /// </summary>
        public ConsoleServerConfig ConsoleServer_AcocControl { get; set; }

        /// <summary>
        /// 远控显示服务端
        /// </summary>
        public ConsoleServerConfig ConsoleServer_AcocView { get; set; }

        /// <summary>
        /// 音频客户端
        /// </summary>
        public AudioClientConfig AudioClient { get; set; }
    }

    /// <summary>
    /// ACCS（希艾瑞）客户端配置
    /// </summary>
    public class AccsClientConfig : TcpClientConfig
    {
    }

    /// <summary>
    /// ANTI客户端(希艾瑞)配置
    /// </summary>
    public class AntiClientConfig : TcpClientConfig
    {
        /// <summary>
        /// 相邻设备编号
        /// </summary>
        public ushort AdjacentEqptNumber { get; set; }

        /// <summary>
        /// 软件版本
        /// </summary>
        public ushort SoftwareVersion { get; set; }

        /// <summary>
        /// 定时保活间隔时间
        /// </summary>
        public int PeriodicInterval { get; set; }
    }

    /// <summary>
    /// ANTI服务端(利博赫)配置
    /// </summary>
    public class AntiServerConfig : TcpServerConfig
    {
        /// <summary>
        /// 相邻设备编号
        /// </summary>
        public ushort AdjacentEqptNumber { get; set; }

        /// <summary>
        /// 软件版本
        /// </summary>
        public ushort SoftwareVersion { get; set; }
    }

    /// <summary>
    /// 音频客户端的配置
    /// </summary>
    public class AudioClientConfig
    {
        /// <summary>
        /// 查询设备状态的间隔时间
        /// </summary>
        public int GetInterval { get; set; }

        /// <summary>
        /// 设置设备状态的间隔时间(联锁状态改变时生效)
        /// </summary>
        public int SetInterval { get; set; }

        /// <summary>
        /// 操控解码器
        /// </summary>
        public AudioDecoder Decoder_Roc { get; set; }

        /// <summary>
        /// 远控解码器
        /// </summary>
        public AudioDecoder Decoder_Acoc { get; set; }

        /// <summary>
        /// 子功放1
        /// </summary>
        public AudioBridge Birdge_Amplifier1 { get; set; }

        /// <summary>
        /// 子功放2
        /// </summary>
        public AudioBridge Birdge_Amplifier2 { get; set; }

        /// <summary>
        /// 远操站
        /// </summary>
        public AudioBridge Birdge_Acoc { get; set; }

        /// <summary>
        /// 操控站
        /// </summary>
        public AudioBridge Birdge_Roc { get; set; }

        /// <summary>
        /// 驾驶室
        /// </summary>
        public AudioBridge Birdge_Cabin { get; set; }


        /// <summary>
        /// 大灯
        /// </summary>
        public AudioBridge Birdge_Lros { get; set; }
    }

    /// <summary>
    /// 音频解码器
    /// </summary>
    public class AudioDecoder
    {
        /// <summary>
        /// IP地址段1
        /// </summary>
        public short IPAddress1 { get; set; }

        /// <summary>
        /// IP地址段2
        /// </summary>
        public short IPAddress2 { get; set; }

        /// <summary>
        /// IP地址段3
        /// </summary>
        public short IPAddress3 { get; set; }

        /// <summary>
        /// IP地址段4
        /// </summary>
        public short IPAddress4 { get; set; }

        /// <summary>
        /// 端口
        /// </summary>
        public short Port { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 用户密码
        /// </summary>
        public string Password { get; set; }
    }

    /// <summary>
    /// 音频广播器
    /// </summary>
    public class AudioBridge
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 主机名，可以为IP地址
        /// </summary>
        public string Host { get; set; }

        /// <summary>
        /// HTTP用户名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// HTTP用户密码
        /// </summary>
        public string Password { get; set; }
    }


    /// <summary>
    /// 缓存文件管理配置
    /// </summary>
    public class CacheFileConfig
    {
        /// <summary>
        /// CMS-CNRS文件存放目录
        /// </summary>
        public string CnrsFolder { get; set; }

        /// <summary>
        /// 文件清理时间间隔
        /// </summary>
        public int CleanInterval { get; set; }

        /// <summary>
        /// 日志文件保留时间
        /// </summary>
        public int LogFileCacheDays { get; set; }

        /// <summary>
        /// 临时文件保存时间
        /// </summary>
        public int TempFileCacheDays { get; set; }

        /// <summary>
        /// 历史文件保存时间
        /// </summary>
        public int HisFileCacheDays { get; set; }

        /// <summary>
        /// CNRS文件保存时间
        /// </summary>
        public int CnrsFileCacheDays { get; set; }
    }

    /// <summary>
    /// CNRS传输客户端配置
    /// </summary>
    public class CnrsClientConfig : TcpClientConfig
    {
        /// <summary>
        /// 定时传输间隔时间
        /// </summary>
        public int PeriodicInterval { get; set; }
    }

    /// <summary>
    /// 操控终端服务配置
    /// </summary>
    public class ConsoleServerConfig : TcpServerConfig
    {
        /// <summary>
        /// 最大报文大小
        /// </summary>
        public int MaxMessageLength { get; set; }

        /// <summary>
        /// 控制权限超时时间
        /// </summary>
        public int ControlDataTimeout { get; set; }
    }

    /// <summary>
    /// 保存应用程序动态数据
    /// </summary>
    public class AppData
    {
        /// <summary>
        /// 已上传的配置文件信息(key:配置文件名称，value：最后更新时间)
        /// </summary>
        public Dictionary<string, string> UploadSettings { get; set; }

        /// <summary>
        /// 已上传的日志信息(key:日志文件名称，value：上次日志上传时间)
        /// </summary>
        public Dictionary<string, string> UploadLogs { get; set; }

        /// <summary>
        /// 获取配置文件最后更新时间
        /// </summary>
        /// <param name="settings">配置文件名称</param>
        /// <param name="lastWriteTime">如果存在，则返回配置文件最后更新时间，否则返回空</param>
        /// <returns>指定配置文件是否上传过，返回true表示上传过，否则为false</returns>
        public bool GetSettingWriteTime(string settings, out string lastWriteTime)
        {
            //配置文件已上传字典为空，则直接返回空
            if (this.UploadSettings == null)
            {
                // A missing dictionary reports "not uploaded" with an empty string. A missing key
                // makes TryGetValue give null instead, so the return value, not the string, tells
                // whether an entry exists. A null name throws.
                lastWriteTime = string.Empty;
                return false;
            }

            //尝试获取指定配置文件最后更新时间
            return this.UploadSettings.TryGetValue(settings, out lastWriteTime);
        }

        /// <summary>
        /// 设置配置文件最后更新时间
        /// </summary>
        /// <param name="settings">配置文件名称</param>
        /// <param name="time">配置文件最后更新时间</param>
        public void SetSettingWriteTime(string settings, string time)
        {
            //配置文件已上传字典为空，则实例化字典
            if (this.UploadSettings == null)
            {
                // The dictionary is created on first write, so data loaded without UploadSettings
                // can still record entries.
                this.UploadSettings = new Dictionary<string, string>();
            }

            //字典里面已经包含配置文件，则直接更新时间，否则在字典添加配置文件
            if (this.UploadSettings.ContainsKey(settings))
            {
                // Overwriting keeps one entry per name. A null name throws from the dictionary.
                this.UploadSettings[settings] = time;
            }
            else
            {
                this.UploadSettings.Add(settings, time);
            }
        }

        /// <summary>
        /// 获取日志上传时间
        /// </summary>
        /// <param name="logger">日志文件前缀，如：DC、ESB</param>
        /// <param name="lastUploadTime">如果存在，则返回返回上次日志上传时间(格式yyyyMMdd_HHmmss)，否则返回空</param>
        /// <returns>指定日志是否上传过，返回true表示上传过，否则为false</returns>
        public bool GetLogUploadTime(string logger, out string lastUploadTime)
        {
            //日志已上传字典为空，则直接返回空
            if (this.UploadLogs == null)
            {
                // A missing dictionary gives an empty string. An unknown prefix gives null through
                // TryGetValue.
                lastUploadTime = string.Empty;
                return false;
            }

            //尝试获取指定日志的上次上传时间
            return this.UploadLogs.TryGetValue(logger, out lastUploadTime);
        }

        /// <summary>
        /// 设置日志上传时间
        /// </summary>
        /// <param name="logger">日志文件前缀，如：DC、ESB</param>
        /// <param name="time">日志上传时间(格式yyyyMMdd_HHmmss)</param>
        public void SetLogUploadTime(string logger, string time)
        {
            //日志已上传字典为空，则实例化字典
            if (this.UploadLogs == null)
            {
                // The dictionary is created on first write, so data loaded without UploadLogs can
                // still record entries.
                this.UploadLogs = new Dictionary<string, string>();
            }

            //字典里面已经包含日志文件，则直接更新时间，否则在字典添加日志文件
            if (this.UploadLogs.ContainsKey(logger))
            {
                // Overwriting keeps one entry per log prefix.
                this.UploadLogs[logger] = time;
            }
            else
            {
                this.UploadLogs.Add(logger, time);
            }
        }

        /// <summary>
        /// 保存应用程序动态数据到本地文件
        /// </summary>
        /// <param name="file">本地文件绝对路径</param>
        public void Save(string file)
        {
            // File.Create replaces any existing file. Property names become the JSON keys, and
            // unknown keys are ignored on load. Renaming UploadSettings or UploadLogs therefore
            // makes older files load with that dictionary null.
            try
            {
                using (FileStream fileStream = File.Create(file))
                {
                    // The true flag of UTF8Encoding only affects GetPreamble; GetBytes writes no
                    // byte order mark.
                    var byteData = new UTF8Encoding(true).GetBytes(JsonConvert.SerializeObject(this, Formatting.Indented));
                    fileStream.Write(byteData, 0, byteData.Length);
                }
            }
            catch (Exception ex)
            {
                // Every failure is rethrown with the file name in the message and the original as
                // InnerException.
                throw new Exception($"Saving data to file '{file}' fail.", ex);
            }
        }

        /// <summary>
        /// 从本地json文件加载应用程序动态数据
        /// </summary>
        /// <param name="file">本地文件绝对路径</param>
        /// <returns>应用程序动态数据对象</returns>
        public static AppData Load(string file)
        {
            // This exception is thrown outside the try, so it reaches the caller unwrapped, unlike
            // read or parse errors.
            if (!File.Exists(file))
            {
                throw new Exception($"File {file} not exist.");
            }

            try
            {
                FileInfo fileInfo = new FileInfo(file);
                if (!fileInfo.Exists)
                {
                    throw new Exception($"Can not find file of {file}.");
                }

                // An empty file deserializes to null rather than throwing. A leading UTF-8 byte
                // order mark is accepted.
                return JsonConvert.DeserializeObject<AppData>(File.ReadAllText(fileInfo.FullName, Encoding.UTF8));
            }
            catch (Exception ex)
            {
                // Parse errors from Newtonsoft.Json arrive as the InnerException.
                throw new Exception($"Loading data from file '{file}' fail.", ex);
            }
        }
    }

    /// <summary>
    /// 应用数据中心数据传输客户端
    /// </summary>
    public class DcClientConfig
    {
        /// <summary>
        /// 设备是否使用ESB客户端，不使用则用MQTT客户端
        /// </summary>
        public bool UsingEsbClient { get; set; }

        /// <summary>
        /// ESB客户端配置
        /// </summary>
        public EsbClientConfig EsbClient { get; set; }

        /// <summary>
        /// MQTT客户端配置
        /// </summary>
        public MqttClientConfig MqttClient { get; set; }

        /// <summary>
        /// 强制使用的设备TransId
        /// </summary>
        public string ForceTransId { get; set; }

        /// <summary>
        /// 发布者配置列表
        /// </summary>
        public List<PublisherConfig> Publishers { get; set; }

        /// <summary>
        /// 历史发布者配置列表
        /// </summary>
        public List<HisPublisherConfig> HisPublishers { get; set; }
    }

    /// <summary>
    /// 强制序号应用程序设置
    /// </summary>
    public class ForceIndexConfig
    {
        /// <summary>
        /// 启动程序序号
        /// </summary>
        public int Index_Startup { get; set; }

        /// <summary>
        /// ACCS设备序号(逗号分隔 @1记录起始序号)
        /// </summary>
        public OpenInterval Index_Accs { get; set; }

        /// <summary>
        /// 威思塔(WST)设备序号(逗号分隔 @1记录起始序号)
        /// </summary>
        public OpenInterval Index_Wst { get; set; }

        /// <summary>
        /// NMS Camera设备序号(逗号分隔 @1记录起始序号)
        /// </summary>
        public OpenInterval Index_NmsCamera { get; set; }

        /// <summary>
        /// NMS Computer设备序号(逗号分隔 @1记录起始序号)
        /// </summary>
        public OpenInterval Index_NmsComputer { get; set; }
    }

    /// <summary>
    /// NMS摄像机配置，继承自NmsEntityConfig类
    /// </summary>
    public class NmsCameraConfig : NmsEntityConfig
    {
        /// <summary>
        /// 摄像机控制方式
        /// </summary>
        public CameraControlMode ControlMode { get; set; }

        /// <summary>
        /// WEB控制HTTP账户
        /// </summary>
        public string HttpUserName { get; set; }

        /// <summary>
        /// WEB控制HTTP密码
        /// </summary>
        public string HttpPassword { get; set; }


        /// <summary>
        /// 摄像机连接交换机端口的交换机ID(设定从交换机获取PoE状态)
        /// </summary>
        public string SwitchId { get; set; }

        /// <summary>
        /// 摄像机连接交换机端口编号
        /// </summary>
        public string SwitchPort { get; set; }

        /// <summary>
        /// 交换机PoE状态OID
        /// </summary>
        public string SwitchPortControlOid { get; set; }
    }

    /// <summary>
    /// NMS计算机配置
    /// </summary>
    public class NmsComputerConfig : NmsEntityConfig
    {
        /// <summary>
        /// 操控系统平台类型
        /// </summary>
        public AppPlatform OsPlatform { get; set; }

        /// <summary>
        /// SSH账户
        /// </summary>
        public string AdminName { get; set; }

        /// <summary>
        /// SSH密码
        /// </summary>
        public string AdminPassword { get; set; }

        /// <summary>
        /// CPU主频占比过高预警阈值
        /// </summary>
        public int AlarmCpuLoad { get; set; }

        /// <summary>
        /// RAM内存使用占比过高预警阈值
        /// </summary>
        public int AlarmMemoryUtilization { get; set; }

        /// <summary>
        /// ROM硬盘存储占比过高预警阈值
        /// </summary>
        public int AlarmStorageUtilization { get; set; }

        /// <summary>
        /// 设备运行温度过高预警阈值
        /// </summary>
        public int AlarmTemperature { get; set; }
    }

    /// <summary>
    /// NMS设备实体配置
    /// </summary>
    public class NmsEntityConfig
    {
        /// <summary>
        /// 设备ID
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 设备名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 设备序号
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 设备IP地址
        /// </summary>
        public string Host { get; set; }

        /// <summary>
        /// 设备监听端口
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// NMS查询间隔时间。单位：秒
        /// </summary>
        public int Interval { get; set; }

        /// <summary>
        /// 版本。1则表示SNMPv1， 2为 SNMPv2
        /// </summary>
        public int Version { get; set; }

        /// <summary>
        /// 社区。v1/v2中应当设置的值，控制对设备的访问权限
        /// </summary>
        public string Community { get; set; }

        /// <summary>
        /// 用户名。v3中应当设置的值，控制对设备的访问权限
        /// </summary>
        public string User { get; set; }

        /// <summary>
        /// 开启认证
        /// </summary>
        public bool EnableAuthentication { get; set; }

        /// <summary>
        /// 开启隐私加密
        /// </summary>
        public bool EnablePrivacyEncryption { get; set; }

        /// <summary>
        /// 认证协议。v3中应当设置的值
        /// </summary>
        public string Authentication { get; set; }

        /// <summary>
        /// 认证密码
        /// </summary>
        public string AuthPhrase { get; set; }

        /// <summary>
        /// 隐私密码
        /// </summary>
        public string PrivPhrase { get; set; }

        /// <summary>
        /// 上下文名称。在SNMP v3中，用于访问一个特定的协商上下文 
        /// </summary>
        public string ContextName { get; set; }

        /// <summary>
        /// SNMP GET BulkRequest获取的数据个数，最大值为50
        /// </summary>
        public int Repetitions { get; set; }

        /// <summary>
        /// 尝试PING请求设备超时时间(秒)
        /// </summary>
        public int PingTimeout { get; set; }

        /// <summary>
        /// 尝试PING请求设备的最大次数
        /// </summary>
        public int PingRetryTimes { get; set; }

        /// <summary>
        /// 尝试SNMP GET请求设备超时时间(秒)
        /// </summary>
        public int GetTimeout { get; set; }

        /// <summary>
        /// 尝试SNMP WALK请求设备超时时间(秒)
        /// </summary>
        public int WalkTimeout { get; set; }

        /// <summary>
        /// 尝试SNMP SET请求设备超时时间(秒)
        /// </summary>
        public int SetTimeout { get; set; }

        /// <summary>
        /// 强制生效设备的序号
        /// </summary>
        public int ForceIndex { get; set; }
    }

    /// <summary>
    /// NMS交换机配置
    /// </summary>
    public class NmsSwitchConfig : NmsEntityConfig
    {
        /// <summary>
        /// 定时采集PoE状态间隔时间
        /// </summary>
        public int PoeInterval { get; set; }

        /// <summary>
        /// CPU平均负载OID
        /// </summary>
        public string OidCpuAverageUtilization { get; set; }

        /// <summary>
        /// 已分配的内存OID
        /// </summary>
        public string OidAllocatedMemory { get; set; }

        /// <summary>
        /// 空闲内存OID
        /// </summary>
        public string OidFreeMemory { get; set; }

        /// <summary>
        /// 温度OID
        /// </summary>
        public string OidTemperature { get; set; }

        /// <summary>
        /// CPU主频占比过高预警阈值
        /// </summary>
        public int AlarmCpuLoad { get; set; }

        /// <summary>
        /// RAM内存使用占比过高预警阈值
        /// </summary>
        public int AlarmMemoryUtilization { get; set; }

        /// <summary>
        /// 设备运行温度过高预警阈值
        /// </summary>
        public int AlarmTemperature { get; set; }
    }

    /// <summary>
    /// NMS UPS不间断电源配置
    /// </summary>
    public class NmsUpsConfig : NmsEntityConfig
    {
        /// <summary>
        /// UPS的输出状态
        /// </summary>
        public string OidBasicStateOutputState { get; set; }

        /// <summary>
        /// 高级状态异常标志
        /// </summary>
        public string OidAdvStateAbnormalConditions { get; set; }
    }

    /// <summary>
    /// 远程共享设备配置
    /// </summary>
    public class RemoteShareConfig
    {
        /// <summary>
        /// 远程目标设备网络IP地址
        /// </summary>
        public string Host { get; set; }

        /// <summary>
        /// 服务端口
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// 远程服务用户名
        /// </summary>
        public string User { get; set; }

        /// <summary>
        /// 远程服务用户密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 设备基础文件夹
        /// </summary>
        public string BaseFolder { get; set; }

        /// <summary>
        /// 上传的日志列表(如：Cms,GPIO,etc)
        /// </summary>
        public List<string> UploadLoggers { get; set; }
    }

    /// <summary>
    /// 远程管理服务配置
    /// </summary>
    public class RmsServerConfig : TcpServerConfig
    {
    }

    /// <summary>
    /// UWB/LROS/PCS客户端配置
    /// </summary>
    public class TdspServerConfig : TcpServerConfig
    {
    }

    /// <summary>
    /// 视频管理服务配置
    /// </summary>
    public class VmsServerConfig : TcpServerConfig
    {
    }

    /// <summary>
    /// 无线控制系统客户端配置
    /// </summary>
    public class WmsClientConfig
    {
        /// <summary>
        /// 设备是否使用ESB客户端(为真表示使用，为假表示使用TCP客户端)
        /// </summary>
        public bool UsingEsbClient { get; set; }

        /// <summary>
        /// ESB客户端配置
        /// </summary>
        public EsbClientConfig EsbClient { get; set; }

        /// <summary>
        /// TCP客户端配置
        /// </summary>
        public TcpClientConfig TcpClient { get; set; }

        /// <summary>
        /// 发布者配置
        /// </summary>
        public PublisherConfig Publisher { get; set; }

        /// <summary>
        /// 作业执行时间间隔，单位：秒
        /// </summary>
        public int JobActiveTimeInterval { get; set; }

        /// <summary>
        /// 心跳间隔时间，单位：秒
        /// </summary>
        public int HeartbeatInterval { get; set; }

        /// <summary>
        /// 大车行走间隔时间，单位：秒
        /// </summary>
        public int GantryMovementInterval { get; set; }

        /// <summary>
        /// 测量小车间隔时间，单位：秒
        /// </summary>
        public int TrolleyInterval { get; set; }

        /// <summary>
        /// 测量吊具间隔时间，单位：秒
        /// </summary>
        public int HgtInterval { get; set; }

        /// <summary>
        /// 空闲状态持续时间，超过该时间则采用空闲间隔时间发送定位信息，单位：秒(取值范围 ‌[10-84600])
        /// </summary>
        public int IdlePeriod { get; set; }

        /// <summary>
        /// 空闲状态间隔时间，单位：秒‌ (建议 20-60s，节省通信资源)
        /// </summary>
        public int IdleInterval { get; set; }

        /// <summary>
        /// 生成和定位相机匹配的假图片图像目录
        /// </summary>
        public string LpcrrDummyImageFolder { get; set; }

        /// <summary>
        /// 车牌定位识别请求后期望的最大超时时间，单位：秒
        /// </summary>
        public int LpcrrTimeout { get; set; }

        /// <summary>
        /// 车牌定位识别请求后直接返回空结果的忽略超时时间，单位：秒
        /// </summary>
        public int LpcrrIgnorTimeout { get; set; }
    }
}
