/*
 * Declares add, query and delete for WeixinMP entities behind one generic contract. Any
 * WeixinMPAggregateRoot subclass meets all three constraints on each method, since the base class
 * already implements IEntity<long> and IWeixinMPDomain.
 */
using System.Linq;
using Sysato.Module.WeixinMP.Domain;
using Moonlit.Data;

namespace Sysato.Module.WeixinMP
{
    public interface IWeixinMPRepository
    {
        /// <summary>
        /// 新增一个Wxmp域对象实体
        /// </summary>
        /// <param name="entity"></param>
        void Add<T>(T entity) where T : WeixinMPAggregateRoot, IEntity<long>, IWeixinMPDomain;


        /// <summary>
        /// 查询指定的Wxmp域对象实体
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        IQueryable<T> Query<T>() where T : WeixinMPAggregateRoot, IEntity<long>, IWeixinMPDomain;


        /// <summary>
        /// 删除一个Wxmp域对象实体
        /// </summary>
        /// <param name="entity"></param>
        void Delete<T>(T entity) where T : WeixinMPAggregateRoot, IEntity<long>, IWeixinMPDomain;
    }
}
