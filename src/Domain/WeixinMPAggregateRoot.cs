/*
 * Common base for every WeixinMP entity, carrying a long Id, the creation time and a tenant id.
 */
using System;
using Moonlit.Data;
using Moonlit.Domain;

namespace Sysato.Module.WeixinMP.Domain
{
    /// <summary>
    /// Because it implements IWeixinMPDomain and IEntity&lt;long&gt;, any subclass meets the
    /// generic constraints of IWeixinMPRepository.
    /// </summary>
    public class WeixinMPAggregateRoot :DomainEntity, IWeixinMPDomain,IEntity<long>
    {
        /// <summary>
        /// Id主键
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// 租户ID
        /// </summary>
        public long TenantId { get; set; }
    }
}
