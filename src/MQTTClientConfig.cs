using System.Collections.Generic;

namespace DRAVEVIA.CIU.Common
{
    /// <summary>
    /// MQTT客户端配置
    /// </summary>
    public class MqttClientConfig
    {
        /// <summary>
        /// 服务主机
        /// </summary>
        public string Host { get; set; }

        /// <summary>
        /// 服务端口
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// 认证用户名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 认证密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 客户身份ID
        /// </summary>
        public string ClientID { get; set; }

        /// <summary>
        /// 发布QoS质量级别
        /// </summary>
        public byte PublishQosLevels { get; set; }

        /// <summary>
        /// 订阅QoS质量级别
        /// </summary>
        public byte SubscribeQosLevels { get; set; }

        /// <summary>
        /// 订阅主题列表，# 代表匹配多级领域
        /// </summary>
        public List<string> SubscriberTopics { get; set; }

        /// <summary>
        /// 重连间隔时间
        /// </summary>
        public int ReconnectInterval { get; set; }

        /// <summary>
        /// 获取订阅主题列表
        /// </summary>
        /// <returns></returns>
        public string[] GetSubscriberTopics()
        {
            // A missing list gives null, not an empty array.
            if (SubscriberTopics == null)
            {
                return null;
            }

            // This removes null and empty topics from SubscriberTopics itself, so the call changes
            // the property. The returned array is a separate copy.
            SubscriberTopics.RemoveAll(p => string.IsNullOrEmpty(p));
            return SubscriberTopics.ToArray();
        }
    }
}
