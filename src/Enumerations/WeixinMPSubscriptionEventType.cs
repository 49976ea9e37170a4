/*
 * Classifies incoming WeChat request messages into subscription event kinds and decides whether a
 * stored WxmpSubscriptionEvent matches a message. From picks a static instance by the message's
 * runtime type. The caller then runs Test on that instance with each candidate event and the same
 * message. The predicates cast the message to one concrete type, so that cast only holds when the
 * message went through the branch of From that returned the instance.
 */
using System;

using Moonlit;
using Moonlit.Domain;
using Moonlit.WeixinMP;
using Moonlit.WeixinMP.Messages;
using Sysato.Module.WeixinMP.Domain;

namespace Sysato.Module.WeixinMP.Enumerations
{
    [TypeAlias("WeixinMPSubscriptionEventType")]
    public class WeixinMPSubscriptionEventType : Enumeration
    {
        /// <summary>
        /// Predicate that Test forwards to: the stored event comes first and the incoming message
        /// second.
        /// </summary>
        private readonly Func<WxmpSubscriptionEvent, IRequestMessage, bool> _test;

        public WeixinMPSubscriptionEventType(int id, string name, Func<WxmpSubscriptionEvent, IRequestMessage, bool> test)
            : base(id, name)
        {
            this._test = test;
        }


        /// <summary>
        /// Cases are tried in order and match on runtime type. Any message type not listed falls to
        /// default and yields null, so callers must handle a null kind before calling Test.
        /// </summary>
        public static WeixinMPSubscriptionEventType From(IRequestMessage requestMessage)
        {
            switch (requestMessage)
            {
                case TextMessage text: return WeixinMPSubscriptionEventType.Text;
                case ImageMessage image: return WeixinMPSubscriptionEventType.Image;
                case SubscribeEventMessage subscribeEvent: return WeixinMPSubscriptionEventType.Subscribe;
                case ClickEventMessage clickEvent: return WeixinMPSubscriptionEventType.MenuClick;
                case ViewEventMessage viewEvent: return WeixinMPSubscriptionEventType.MenuView;
                case ScanCodePushEventMessage scanCodePushEvent:
                    return WeixinMPSubscriptionEventType.MenuScancodePush;
                case ScanCodeWaitMsgEventMessage scanCodeWaitMsgEvent:
                    return WeixinMPSubscriptionEventType.MenuScanCodeWaitMsg;
                case PicSysPhotoEventMessage picSysPhotoEvent:
                    return WeixinMPSubscriptionEventType.MenuPicSysPhoto;
                case PicPhotoOrAlbumEventMessage picPhotoOrAlbumEvent:
                    return WeixinMPSubscriptionEventType.MenuPicPhotoOrAlbum;
                case PicWeixinEventMessage picWeixinEvent:
                    return WeixinMPSubscriptionEventType.MenuPicWeixin;
                case LocationSelectEventMessage locationSelectEvent:
                    return WeixinMPSubscriptionEventType.MenuLocationSelect;
                case ViewMiniProgramEventMessage viewMiniProgramEvent:
                    return WeixinMPSubscriptionEventType.MenuViewMiniProgram;
                default: return null;
            }

        }

        /// <summary>
        /// Matches every stored event of this kind without reading the message, so Parameter plays
        /// no part for follow events. Ids 1 to 3 are used for follow and plain messages, and 11 to
        /// 19 for menu pushes.
        /// </summary>
        public static WeixinMPSubscriptionEventType Subscribe = new WeixinMPSubscriptionEventType(1, "关注事件", (e, m) => true);
        
        /// <summary>
        /// Exact, case-sensitive string equality: a stored Parameter "hi" matches content "hi" but
        /// not "Hi" or " hi". A message that is not a TextMessage throws InvalidCastException here
        /// instead of returning false.
        /// </summary>
        public static WeixinMPSubscriptionEventType Text = new WeixinMPSubscriptionEventType(2, "客户发送内容", (e, m) => ((TextMessage) m).Content == e.Parameter);
        /// <summary>
        /// Like Subscribe, any image message matches every stored Image event whatever its
        /// Parameter holds.
        /// </summary>
        public static WeixinMPSubscriptionEventType Image = new WeixinMPSubscriptionEventType(3, "图片消息", (e, m) => true);

        /// <summary>
        /// The menu kinds all match when the stored Parameter equals the EventKey carried by the
        /// push. For example, Parameter "V1001" matches an EventKey of "V1001", and a null
        /// Parameter only matches a null EventKey.
        /// </summary>
        public static WeixinMPSubscriptionEventType MenuClick = new WeixinMPSubscriptionEventType(11, "点击菜单拉取消息时的事件推送", (e, m) => e.Parameter == ((ClickEventMessage)m).EventKey);
        public static WeixinMPSubscriptionEventType MenuView = new WeixinMPSubscriptionEventType(12, "点击菜单跳转链接时的事件推送", (e, m) => e.Parameter == ((ViewEventMessage)m).EventKey);
        public static WeixinMPSubscriptionEventType MenuScancodePush = new WeixinMPSubscriptionEventType(13, "点击菜单扫码推事件的事件推送", (e, m) => e.Parameter == ((ScanCodePushEventMessage)m).EventKey);
        public static WeixinMPSubscriptionEventType MenuScanCodeWaitMsg = new WeixinMPSubscriptionEventType(14, "点击菜单扫码推事件且弹出“消息接收中”提示框的事件推送", (e, m) => e.Parameter == ((ScanCodeWaitMsgEventMessage)m).EventKey);
        public static WeixinMPSubscriptionEventType MenuPicSysPhoto = new WeixinMPSubscriptionEventType(15, "弹出系统拍照发图的事件推送", (e, m) => e.Parameter == ((PicSysPhotoEventMessage)m).EventKey);
        public static WeixinMPSubscriptionEventType MenuPicPhotoOrAlbum = new WeixinMPSubscriptionEventType(16, "弹出拍照或者相册发图的事件推送", (e, m) => e.Parameter == ((PicPhotoOrAlbumEventMessage) m).EventKey);
        public static WeixinMPSubscriptionEventType MenuPicWeixin = new WeixinMPSubscriptionEventType(17, "弹出微信相册发图器的事件推送", (e, m) => e.Parameter == ((PicWeixinEventMessage)m).EventKey);
        public static WeixinMPSubscriptionEventType MenuLocationSelect= new WeixinMPSubscriptionEventType(18, "弹出地理位置选择器的事件推送", (e, m) => e.Parameter == ((LocationSelectEventMessage)m).EventKey);
        public static WeixinMPSubscriptionEventType MenuViewMiniProgram = new WeixinMPSubscriptionEventType(19, "点击菜单跳转小程序的事件推送", (e, m) => e.Parameter == ((ViewMiniProgramEventMessage)m).EventKey);


        /// <summary>
        /// Forwards to the predicate unchanged. A message of another type than the instance expects
        /// throws from the cast, except for Subscribe and Image, which never cast.
        /// </summary>
        public bool Test(WxmpSubscriptionEvent subscriptionEvent, IRequestMessage message) => _test(subscriptionEvent, message);
    }
}
