using Moonlit.WeixinMP;

namespace Sysato.Module.WeixinMP
{
    /// <summary>
    /// 微信公众账号客户端工厂
    /// </summary>
    public interface IWeixinMPClientFactory
    {
        /// <summary>
        /// 通过微信公众号应用ID创建微信公众号客户端
        /// </summary>
        /// <param name="appId">微信公众号应用ID</param>
        /// <returns></returns>
        IWeixinMPClient GetByAppId(string appId);

        /// <summary>
        /// 通过微信公众号的内部ID创建微信公众号客户端
        /// </summary>
        /// <returns></returns>
        IWeixinMPClient GetByAccountId(long accountId);
    }
}
