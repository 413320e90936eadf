/*
 * AppSettings is the root of the XML settings tree: Load builds it from a file with XmlSerializer,
 * Save writes it back, and the lookup methods read its nested sections. Those lookups first check
 * the sections they use for null and fall back to an empty string or false, so a file that leaves
 * sections out still answers queries. Save and Load wrap any failure in an Exception that names
 * the file and keeps the cause as InnerException.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace DRAVEVIA.CIU.Common
{
    /// <summary>
    /// 应用程序设置
    /// </summary>
    public class AppSettings
    {
        /// <summary>
        /// 设备类型
        /// </summary>
        public byte EqptType { get; set; }

        /// <summary>
        /// 设备类型对应的字符串简写
        /// </summary>
        public string EqptClass { get; set; }

        /// <summary>
        /// 设备序号
        /// </summary>
        public byte EqptIndex { get; set; }

        /// <summary>
        /// 设备ID(设备类型.设备序号)
        /// </summary>
        public string EqptId { get; set; }

        /// <summary>
        /// 设备名称
        /// </summary>
        public string EqptName { get; set; }

        /// <summary>
        /// 设备别称
        /// </summary>
        public string EqptAlias { get; set; }

        /// <summary>
        /// 设备编号(设备类型X1000 + 设备序号)
        /// </summary>
        public ushort EqptNumber { get; set; }

        /// <summary>
        /// 设备轮转间隔时间(联锁状态改变时生效)
        /// </summary>
        public int FrameMoveInterval { get; set; }

        /// <summary>
        /// 是否启用本地日志输出
        /// </summary>
        public bool EnableInternalLogger { get; set; }

        /// <summary>
        /// 缓存文件管理配置
        /// </summary>
        public CacheFileConfig CacheFiles { get; set; }

        /// <summary>
        /// 远程共享设备配置
        /// </summary>
        public RemoteShareConfig RemoteShare { get; set; }

        /// <summary>
        /// CMS的配置
        /// </summary>
        public CmsSettings Cms { get; set; }

        /// <summary>
        /// QCMS的配置
        /// </summary>
        public QcmsSettings Qcms { get; set; }

        /// <summary>
        /// 操控终端配置
        /// </summary>
        public ConsoleSettings Console { get; set; }

        /// <summary>
        /// NMS的配置
        /// </summary>
        public NmsSettings Nms { get; set; }

        /// <summary>
        /// 数据传输客户端
        /// </summary>
        public DcClientConfig Datacenter { get; set; }

        /// <summary>
        /// 强制序号程序设置
        /// </summary>
        public ForceIndexConfig ForceIndex { get; set; }

        /// <summary>
        /// 获取发布者Id对应的传输Id
        /// </summary>
        /// <param name="id">发布者Id</param>
        public string GetPublisherTransId(string id)
        {
            // A missing Datacenter section and a missing Publishers list both end here, so callers
            // get the same empty string as for an id that matches no publisher.
            if (Datacenter?.Publishers == null)
            {
                return string.Empty;
            }

            // The scan is linear and returns on the first match, so if two publishers share an Id,
            // the earlier entry's TransId wins. string.Equals is ordinal and case-sensitive.
            foreach (var item in this.Datacenter.Publishers)
            {
                if (string.Equals(item.Id, id))
                {
                    // The matched item's TransId is returned as stored, so it can itself be null
                    // or empty.
                    return item.TransId;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// 判断是否强制指定序号摄像机生效
        /// </summary>
        /// <param name="index">摄像机序号</param>
        /// <returns>指定序号的摄像机是否被强制生效</returns>
        public bool IsNmsCameraForce(int index)
        {
            // With no ForceIndex section or no camera interval, no camera counts as forced.
            if (ForceIndex?.Index_NmsCamera == null)
            {
                return false;
            }

            // Whether the index counts depends only on OpenInterval.Contains.
            return ForceIndex.Index_NmsCamera.Contains(index);
        }

        /// <summary>
        /// 判断是否强制指定序号计算机生效
        /// </summary>
        /// <param name="index">计算机序号</param>
        /// <returns>指定序号的计算机是否被强制生效</returns>
        public bool IsNmsComputerForce(int index)
        {
            // This is the same null rule as the camera check, applied to the computer interval.
            if (ForceIndex?.Index_NmsComputer == null)
            {
                return false;
            }

            return ForceIndex.Index_NmsComputer.Contains(index);
        }

        /// <summary>
        /// 获取指定联锁异常状态代码对应的异常状态信息
        /// </summary>
        /// <param name="code">联锁异常状态代码</param>
        /// <returns>联锁异常状态信息</returns>
        public string GetLinkupError(byte code)
        {
            //如果异常状态代码为空，则直接返回空
            if (code == 0)
            {
                // Code 0 returns before the table is read, so a LinkupErrors entry with ErrorCode
                // 0 is never reached.
                return "";
            }


            //如果异常状态对照表为空，则直接返回空
            if (Qcms?.LinkupErrors == null)
            {
                // A missing table yields an empty string, not the "Not define" text used for
                // unknown codes.
                return "";
            }

            // If two entries share an ErrorCode, the first entry's ErrorInfo is returned.
            foreach (var linkupError in Qcms.LinkupErrors)
            {
                //如果指定异常状态代码等于遍历的异常状态对象中的异常状态代码，则返回改异常状态对象的异常状态信息
                if (linkupError.ErrorCode == code)
                {
                    return linkupError.ErrorInfo;
                }
            }

            // A nonzero code with no entry, e.g. 7, gives "7-Not define", which keeps it apart
            // from the empty result for code 0 or a missing table.
            return $"{code}-Not define";
        }

        /// <summary>
        /// 保存应用程序设置到本地Xml文件
        /// </summary>
        /// <param name="file">本地文件绝对路径</param>
        public void Save(string file)
        {
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(AppSettings));
                // StreamWriter creates or overwrites the file, and the using block closes it even
                // if Serialize throws.
                using (TextWriter writer = new StreamWriter(file))
                {
                    xmlSerializer.Serialize(writer, this);
                }
            }
            catch (Exception ex)
            {
                throw new Exception($"Saving settings to file '{file}' fail.", ex);
            }
        }

        /// <summary>
        /// 从本地Xml文件加载应用程序设置
        /// </summary>
        /// <param name="file">本地文件绝对路径</param>
        /// <returns>应用程序设置对象</returns>
        public static AppSettings Load(string file)
        {
            // This check sits outside the try, so a missing file surfaces with this message rather
            // than being wrapped as a load failure.
            if (!File.Exists(file))
            {
                throw new Exception($"File {file} not exist.");
            }

            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(AppSettings));
                using (TextReader reader = new StreamReader(file))
                {
                    // Elements absent from the XML keep their defaults, which is null for the
                    // nested config objects; this is why the lookup methods test for null.
                    return (AppSettings)xmlSerializer.Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                throw new Exception($"Loading settings from file '{file}' fail.", ex);
            }
        }
    }
}
