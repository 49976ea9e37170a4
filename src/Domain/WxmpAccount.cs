/*
 * Stores one WeChat official account. It holds the name, the app id and secret assigned by WeChat,
 * the token used when configuring the server, and a cached access token with its expiry time.
 * AccessTokenExpireAt is nullable, so an account that has never fetched a token can have no expiry
 * at all.
 */
using System;
using Moonlit.WeixinMP;

namespace Sysato.Module.WeixinMP.Domain
{
    public class WxmpAccount : WeixinMPAggregateRoot
    {
        /// <summary>
        /// 账户名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 微信为账户分配的Appid
        /// </summary>
        public string AppId { get; set; }

        /// <summary>
        /// 微信为账户分配的密钥
        /// </summary>
        public string Secret { get; set; }

        /// <summary>
        /// 配置时用到的Token
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// 访问TOKEN
        /// </summary>
        public string AccessToken { get; set; }

        /// <summary>
        /// 访问TOKEN过期时间
        /// </summary>
        public DateTime? AccessTokenExpireAt { get; set; }

        /// <summary>
        /// 是否可用
        /// </summary>
        public bool IsEnabled { get; set; }
    }
}
