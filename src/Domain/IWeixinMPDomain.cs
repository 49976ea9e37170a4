/*
 * Declares the Id and creation time that every WeixinMP entity exposes; WeixinMPAggregateRoot
 * implements it.
 */
using System;

namespace Sysato.Module.WeixinMP.Domain
{
    public interface IWeixinMPDomain
    {
        /// <summary>
        /// 数据ID
        /// </summary>
        long Id { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        DateTime CreatedAt { get; set; }

    }
}
