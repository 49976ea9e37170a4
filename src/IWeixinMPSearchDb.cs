using System.Linq;
using Sysato.Module.WeixinMP.Domain;

namespace Sysato.Module.WeixinMP
{
    /// <summary>
    /// 搜索数据WxMp的数据上下文的抽象
    /// </summary>
    public interface IWeixinMPSearchDb
    {
        /// <summary>
        /// 获取查询实体对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        IQueryable<T> GetQuery<T>() where T:WeixinMPAggregateRoot;
    }
}
