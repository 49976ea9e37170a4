/*
 * Stores one official-account menu entry for the account given by WxmpAccountId, along with its
 * enabled flag and its sort position. Which of Key, Url, AppId and Path matter depends on the
 * kind: WxmpMenuItemType's CreateMenuItem reads Key for click-style buttons, Url for view, and
 * AppId, Path and Url for mini-program. Text is passed to every kind.
 */
using System;
using Sysato.Module.WeixinMP.Enumerations;
using Moonlit.Domain;
using Moonlit.WeixinMP;

namespace Sysato.Module.WeixinMP.Domain
{
    /// <summary>
    /// 微信公众号菜单
    /// </summary>
    public class WxmpMenuItem : WeixinMPAggregateRoot
    {
        public long ParentId { get; set; }

        /// <summary>
        /// 微信账户ID
        /// </summary>
        public long WxmpAccountId { get; set; }

        /// <summary>
        /// 微信菜单类别
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// 是否启用
        /// </summary>
        public bool IsEnabled { get; set; }

        /// <summary>
        /// 小程序页面路径
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// 超链接地址
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// 排序号
        /// </summary>
        public int SortIndex { get; set; }

        /// <summary>
        /// 文本说明，最多40字节，超出部分会被自动截断
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 小程序的appid
        /// </summary>
        public string AppId { get; set; }

        /// <summary>
        /// 菜单KEY值，用于消息接口推送
        /// </summary>
        public string Key { get; set; }
    }
}
