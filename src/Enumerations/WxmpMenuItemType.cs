/*
 * Maps each stored menu item kind to the WeChat button object of the Moonlit menu API, and reads a
 * button's label back. Each kind is a nested subclass with a fixed id, a display name and the
 * WeChat type string. Its CreateMenuItem builds the matching button from a WxmpMenuItem entity,
 * and its GetText casts a button of that same kind back to read its Text. A single instance of
 * each subclass is exposed as a static field.
 */
using Moonlit;
using Moonlit.Domain;
using Moonlit.WeixinMP;
using Moonlit.WeixinMP.Menu;
using Sysato.Module.WeixinMP.Domain;

namespace Sysato.Module.WeixinMP.Enumerations
{
    /*
     id: 1
        click: '点击菜单拉取消息时的事件推送',
     id: 2
        view: '点击菜单跳转链接时的事件推送',
     id: 3
        scancode_push: '扫码推事件的事件推送',
     id: 4
        scancode_waitmsg: '扫码推事件且弹出“消息接收中”提示框的事件推送',
     id: 5
        pic_sysphoto: '弹出系统拍照发图的事件推送',
     id: 6
        pic_photo_or_album: '弹出拍照或者相册发图的事件推送',
     id: 7
        pic_weixin: '弹出微信相册发图器的事件推送',
     id: 8
        location_select: '弹出地理位置选择器的事件推送',
    
     */
    [TypeAlias("WxmpMenuItemType")]
    public abstract partial class WxmpMenuItemType : Enumeration
    {
        /// <summary>
        /// WeChat's own type string for the button, such as "click" or "miniprogram", kept apart
        /// from the Enumeration id.
        /// </summary>
        private readonly string _weixinType;

        public WxmpMenuItemType(int id, string name, string weixinType)
            : base(id, name)
        {
            this._weixinType = weixinType;
        }


        public string WeixinType => this._weixinType;

        /// <summary>
        /// Fallback for a kind that does not override it: instead of throwing, it returns the
        /// runtime class name followed by a not-implemented note, e.g. "WxMenuItemClickType 未实现".
        /// </summary>
        public virtual string GetText(WeixinMenuItemBase menuItem) => GetType().Name + " 未实现";

        /// <summary>
        /// Builds the WeChat button of this kind from the fields of the stored menu item that the
        /// kind reads.
        /// </summary>
        public abstract WeixinMenuItemBase CreateMenuItem(WxmpMenuItem wxMenuItem);

        #region 定义枚举值

        public class WxMenuItemClickType : WxmpMenuItemType
        {
            public WxMenuItemClickType()
                : base(1, "点击菜单拉取消息时的事件推送", "click")
            {
            }

            /// <summary>
            /// Builds the button from Key and Text only; the entity's Url, AppId and Path are not
            /// read.
            /// </summary>
            public override WeixinMenuItemBase CreateMenuItem(WxmpMenuItem wxMenuItem)
            {
                return new WeixinMenuClicked(wxMenuItem.Key, wxMenuItem.Text);
            }

            public override string GetText(WeixinMenuItemBase menuItem)
            {
                // The cast assumes menuItem came from this kind's CreateMenuItem. A button of
                // another kind throws InvalidCastException.
                return ((WeixinMenuClicked) menuItem).Text;
            }
        }

        public static WxmpMenuItemType Click = new WxMenuItemClickType();


        public class WxMenuItemViewType : WxmpMenuItemType
        {
            public WxMenuItemViewType()
                : base(2, "点击菜单跳转链接时的事件推送", "view")
            {
            }


            public override string GetText(WeixinMenuItemBase menuItem) => ((WeixinMenuView) menuItem).Text;

            /// <summary>
            /// View buttons take Url in place of Key, and Key is not read at all.
            /// </summary>
            public override WeixinMenuItemBase CreateMenuItem(WxmpMenuItem wxMenuItem)
            {
                return new WeixinMenuView(wxMenuItem.Url, wxMenuItem.Text);
            }
        }

        public static WxmpMenuItemType View = new WxMenuItemViewType();

        /// <summary>
        /// Kinds 3 to 8 follow the Click pattern: Key and Text go into a kind-specific button, and
        /// GetText casts back to that same button type to read Text.
        /// </summary>
        public class WxMenuItemScancodePushType : WxmpMenuItemType
        {
            public WxMenuItemScancodePushType()
                : base(3, "扫码推事件的事件推送", "scancode_push")
            {
            }


            public override WeixinMenuItemBase CreateMenuItem(WxmpMenuItem wxMenuItem)
            {
                return new WeixinMenuScanCodePush(wxMenuItem.Key, wxMenuItem.Text);
            }

            public override string GetText(WeixinMenuItemBase menuItem) => ((WeixinMenuScanCodePush) menuItem).Text;
        }

        public static WxmpMenuItemType ScancodePush = new WxMenuItemScancodePushType();

        public class WxMenuItemScancodeWaitmsgType : WxmpMenuItemType
        {
            public WxMenuItemScancodeWaitmsgType()
                : base(4, "扫码推事件且弹出“消息接收中”提示框的事件推送", "scancode_waitmsg")
            {
            }


            public override WeixinMenuItemBase CreateMenuItem(WxmpMenuItem wxMenuItem)
            {
                return new WeixinMenuScanCodeWaitMsg(wxMenuItem.Key, wxMenuItem.Text);
            }

            public override string GetText(WeixinMenuItemBase menuItem) => ((WeixinMenuScanCodeWaitMsg) menuItem).Text;
        }

        public static WxmpMenuItemType ScancodeWaitmsg = new WxMenuItemScancodeWaitmsgType();

        public class WxMenuItemPicSysphotoType : WxmpMenuItemType
        {
            public WxMenuItemPicSysphotoType()
                : base(5, "弹出系统拍照发图的事件推送", "pic_sysphoto")
            {
            }


            public override WeixinMenuItemBase CreateMenuItem(WxmpMenuItem wxMenuItem)
            {
                return new WeixinMenuPicSysPhoto(wxMenuItem.Key, wxMenuItem.Text);
            }

            public override string GetText(WeixinMenuItemBase menuItem) => ((WeixinMenuPicSysPhoto) menuItem).Text;
        }

        public static WxmpMenuItemType PicSysphoto = new WxMenuItemPicSysphotoType();

        public class WxMenuItemPicPhotoOrAlbumType : WxmpMenuItemType
        {
            public WxMenuItemPicPhotoOrAlbumType()
                : base(6, "弹出拍照或者相册发图的事件推送", "pic_photo_or_album")
            {
            }


            public override WeixinMenuItemBase CreateMenuItem(WxmpMenuItem wxMenuItem)
            {
                return new WeixinMenuPicPhotoOrAlbum(wxMenuItem.Key, wxMenuItem.Text);
            }

            public override string GetText(WeixinMenuItemBase menuItem)
                => ((WeixinMenuPicPhotoOrAlbum) menuItem).Text;
        }

        public static WxmpMenuItemType PicPhotoOrAlbum = new WxMenuItemPicPhotoOrAlbumType();

        public class WxMenuItemPicWeixinType : WxmpMenuItemType
        {
            public WxMenuItemPicWeixinType()
                : base(7, "弹出微信相册发图器的事件推送", "pic_weixin")
            {
            }


            public override WeixinMenuItemBase CreateMenuItem(WxmpMenuItem wxMenuItem)
            {
                return new WeixinMenuPicWeixin(wxMenuItem.Key, wxMenuItem.Text);
            }

            public override string GetText(WeixinMenuItemBase menuItem) => ((WeixinMenuPicWeixin) menuItem).Text;
        }

        public static WxmpMenuItemType PicWeixin = new WxMenuItemPicWeixinType();

        public class WxMenuItemLocationSelectType : WxmpMenuItemType
        {
            public WxMenuItemLocationSelectType()
                : base(8, "弹出地理位置选择器的事件推送", "location_select")
            {
            }


            public override WeixinMenuItemBase CreateMenuItem(WxmpMenuItem wxMenuItem)
            {
                return new WeixinMenuLoccationSelect(wxMenuItem.Key, wxMenuItem.Text);
            }

            public override string GetText(WeixinMenuItemBase menuItem)
                => ((WeixinMenuLoccationSelect) menuItem).Text;
        }

        public static WxmpMenuItemType LocationSelect = new WxMenuItemLocationSelectType();


        /// <summary>
        /// Id 9 is the only kind that reads AppId and Path; it passes Url and Text along with them.
        /// </summary>
        public class WxMenuItemMiniProgramType : WxmpMenuItemType
        {
            public WxMenuItemMiniProgramType()
                : base(9, "跳转到小程序", "miniprogram")
            {
            }


            public override WeixinMenuItemBase CreateMenuItem(WxmpMenuItem wxMenuItem)
            {
                return new WeixinMenuMiniProgram(wxMenuItem.AppId, wxMenuItem.Path, wxMenuItem.Url, wxMenuItem.Text);
            }

            /// <summary>
            /// As with the other kinds, a button built by a different kind makes this cast throw.
            /// </summary>
            public override string GetText(WeixinMenuItemBase menuItem) => ((WeixinMenuMiniProgram) menuItem).Text;
        }

        public static WxmpMenuItemType MiniProgram = new WxMenuItemMiniProgramType();

        #endregion

    }
}
