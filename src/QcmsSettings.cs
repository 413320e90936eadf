using System.Collections.Generic;

namespace DRAVEVIA.CIU.Common
{
    /// <summary>
    /// Qcms配置
    /// </summary>
    public class QcmsSettings
    {
        /// <summary>
        /// TOS客户端
        /// </summary>
        public AccsClientConfig AccsClient_Qcms { get; set; }

        /// <summary>
        /// WMS PT客户端
        /// </summary>
        public WmsClientConfig WmsClient_PT { get; set; }

        /// <summary>
        /// WMS ST客户端
        /// </summary>
        public WmsClientConfig WmsClient_ST { get; set; }

        /// <summary>
        /// WMS LP客户端
        /// </summary>
        public WmsClientConfig WmsClient_LP { get; set; }

        /// <summary>
        /// CNRS客户端
        /// </summary>
        public CnrsClientConfig CnrsClient { get; set; }

        /// <summary>
        /// 联锁异常状态代码说明
        /// </summary>
        public List<LinkupError> LinkupErrors { get; set; }
    }
}
