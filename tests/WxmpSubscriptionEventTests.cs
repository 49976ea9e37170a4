/*
 * Job 3: the type descriptor that WxmpSubscriptionEvent sets up shows its int Type through
 * WeixinMPSubscriptionEventType.
 */
using Sysato.Module.WeixinMP.Domain;
using Sysato.TypeDescription;
using Xunit;

namespace Sysato.Module.WeixinMP.Tests
{
    public class WxmpSubscriptionEventTests
    {
        [Theory]
        [InlineData(2, "客户发送内容")]
        [InlineData(11, "点击菜单拉取消息时的事件推送")]
        [InlineData(19, "点击菜单跳转小程序的事件推送")]
        public void CreateTypeDescriptor_FormatsTypeThroughTheEventKind(int type, string expected)
        {
            var builder = new TypeDescriptorBuilder<WxmpSubscriptionEvent>();
            // Registers the Type formatter; on an empty builder Format would throw
            // KeyNotFoundException.
            WxmpSubscriptionEvent.CreateTypeDescriptor(builder);

            // Format reads Type by reflection and maps the id through FromValue to the kind's
            // Name, so 19 gives the Name of the mini program push kind.
            Assert.Equal(expected, builder.Format(new WxmpSubscriptionEvent { Type = type }, nameof(WxmpSubscriptionEvent.Type)));
        }
    }
}
