/*
 * Job 1: a stored menu item becomes the WeChat button of its kind, the kind being looked up from
 * the item's stored Type as the host does, and the button's label is read back.
 */
using System;
using Moonlit;
using Moonlit.WeixinMP.Menu;
using Sysato.Module.WeixinMP.Domain;
using Sysato.Module.WeixinMP.Enumerations;
using Xunit;

namespace Sysato.Module.WeixinMP.Tests
{
    /// <summary>
    /// Checks that each stored Type builds its own button class and that GetText reads the label
    /// back.
    /// </summary>
    public class WxmpMenuItemTypeTests
    {
        [Theory]
        [InlineData(1, typeof(WeixinMenuClicked))]
        [InlineData(2, typeof(WeixinMenuView))]
        [InlineData(3, typeof(WeixinMenuScanCodePush))]
        [InlineData(4, typeof(WeixinMenuScanCodeWaitMsg))]
        [InlineData(5, typeof(WeixinMenuPicSysPhoto))]
        [InlineData(6, typeof(WeixinMenuPicPhotoOrAlbum))]
        [InlineData(7, typeof(WeixinMenuPicWeixin))]
        [InlineData(8, typeof(WeixinMenuLoccationSelect))]
        [InlineData(9, typeof(WeixinMenuMiniProgram))]
        public void CreateMenuItem_BuildsTheButtonOfTheStoredKind(int type, Type buttonType)
        {
            // Every field is set so each kind can take what it needs: key kinds read Key, Type 2
            // reads Url, and Type 9 reads AppId, Path and Url.
            var item = new WxmpMenuItem { Type = type, Text = "菜单", Key = "K1", Url = "https://example.com/", AppId = "wx1", Path = "pages/index" };
            var kind = Enumeration.FromValue<WxmpMenuItemType>(item.Type);

            var button = kind.CreateMenuItem(item);

            Assert.IsType(buttonType, button);
            Assert.Equal("菜单", kind.GetText(button));
            // Key buttons cover Types 1 and 3 to 8. The default cast is reached only for Type 9
            // and would throw for any other class.
            switch (button)
            {
                case WeixinMenuKeyItemBase keyButton:
                    Assert.Equal("K1", keyButton.Key);
                    break;
                case WeixinMenuView view:
                    Assert.Equal("https://example.com/", view.Url);
                    break;
                default:
                    var miniProgram = (WeixinMenuMiniProgram) button;
                    Assert.Equal(("wx1", "pages/index", "https://example.com/"), (miniProgram.AppId, miniProgram.Path, miniProgram.Url));
                    break;
            }
        }

        [Fact]
        public void GetText_ThrowsForAnotherKindsButtonAndFallsBackWhereNotOverridden()
        {
            var viewButton = WxmpMenuItemType.View.CreateMenuItem(new WxmpMenuItem { Url = "https://example.com/", Text = "官网" });

            // Click's GetText fails with InvalidCastException on a View button, so a kind reads
            // only buttons it built.
            Assert.Throws<InvalidCastException>(() => WxmpMenuItemType.Click.GetText(viewButton));
            // A kind that does not override GetText gets the base text, here its class name
            // followed by a fixed suffix.
            Assert.Equal("UnfinishedType 未实现", new UnfinishedType().GetText(viewButton));
        }

        /// <summary>
        /// A kind that builds no button and leaves GetText to the base class.
        /// </summary>
        private class UnfinishedType : WxmpMenuItemType
        {
            public UnfinishedType()
                : base(99, "未完成", "unfinished")
            {
            }

            /// <summary>
            /// Returns null because only GetText is under test, and the button passed to it comes
            /// from View.
            /// </summary>
            public override WeixinMenuItemBase CreateMenuItem(WxmpMenuItem wxMenuItem) => null;
        }
    }
}
