/*
 * Stand-in for the menu buttons of the Moonlit library, which no registry serves: each button
 * keeps, read-only, the label and the key, url, app id or page path it was built with.
 */
namespace Moonlit.WeixinMP.Menu
{
    /// <summary>
    /// A WeChat menu button with its label.
    /// </summary>
    public abstract class WeixinMenuItemBase
    {
        protected WeixinMenuItemBase(string text)
        {
            this.Text = text;
        }

        public string Text { get; }
    }

    /// <summary>
    /// A button that sends its Key to the server when pressed.
    /// </summary>
    public abstract class WeixinMenuKeyItemBase : WeixinMenuItemBase
    {
        protected WeixinMenuKeyItemBase(string key, string text)
            : base(text)
        {
            this.Key = key;
        }

        public string Key { get; }
    }

    public class WeixinMenuClicked : WeixinMenuKeyItemBase
    {
        public WeixinMenuClicked(string key, string text) : base(key, text) { }
    }

    public class WeixinMenuScanCodePush : WeixinMenuKeyItemBase
    {
        public WeixinMenuScanCodePush(string key, string text) : base(key, text) { }
    }

    public class WeixinMenuScanCodeWaitMsg : WeixinMenuKeyItemBase
    {
        public WeixinMenuScanCodeWaitMsg(string key, string text) : base(key, text) { }
    }

    public class WeixinMenuPicSysPhoto : WeixinMenuKeyItemBase
    {
        public WeixinMenuPicSysPhoto(string key, string text) : base(key, text) { }
    }

    public class WeixinMenuPicPhotoOrAlbum : WeixinMenuKeyItemBase
    {
        public WeixinMenuPicPhotoOrAlbum(string key, string text) : base(key, text) { }
    }

    public class WeixinMenuPicWeixin : WeixinMenuKeyItemBase
    {
        public WeixinMenuPicWeixin(string key, string text) : base(key, text) { }
    }

    public class WeixinMenuLoccationSelect : WeixinMenuKeyItemBase
    {
        public WeixinMenuLoccationSelect(string key, string text) : base(key, text) { }
    }

    /// <summary>
    /// A button that opens a web page.
    /// </summary>
    public class WeixinMenuView : WeixinMenuItemBase
    {
        public WeixinMenuView(string url, string text)
            : base(text)
        {
            this.Url = url;
        }

        public string Url { get; }
    }

    /// <summary>
    /// A button that opens a page of a mini program; Url is opened where mini programs are not
    /// supported.
    /// </summary>
    public class WeixinMenuMiniProgram : WeixinMenuItemBase
    {
        public WeixinMenuMiniProgram(string appId, string path, string url, string text)
            : base(text)
        {
            this.AppId = appId;
            this.Path = path;
            this.Url = url;
        }

        public string AppId { get; }

        public string Path { get; }

        public string Url { get; }
    }
}
