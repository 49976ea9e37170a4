/*
 * Stores a rule that ties an account to an incoming-message kind and holds the reply content.
 * WeixinMPSubscriptionEventType.Test compares Parameter with the message's text or its EventKey.
 */
using System.Linq.Expressions;
using Sysato.Module.WeixinMP.Enumerations;
using Sysato.TypeDescription;

namespace Sysato.Module.WeixinMP.Domain
{
    /// <summary>
    /// 微信服务号事件
    /// </summary>
    public class WxmpSubscriptionEvent : WeixinMPAggregateRoot
    {
        /// <summary>
        /// Registers an enumeration formatter on the int Type property using
        /// WeixinMPSubscriptionEventType, so the stored number is formatted through that
        /// enumeration rather than shown as a bare int.
        /// </summary>
        public static void CreateTypeDescriptor(ITypeDescriptorBuilder<WxmpSubscriptionEvent> typeDescriptorBuilder)
        {
            typeDescriptorBuilder.Property(x => x.Type).AddEnumerationFormatter<WeixinMPSubscriptionEventType>();
        }

        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountId { get; set; }

        /// <summary>
        /// 关联参数
        /// </summary>
        public string Parameter { get; set; }

        /// <summary>
        /// 类别
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// 回复信息的内容
        /// </summary>
        public string ReplyContent { get; set; }

        /// <summary>
        /// 是否启用
        /// </summary>
        public bool IsEnabled { get; set; }
    }
}
