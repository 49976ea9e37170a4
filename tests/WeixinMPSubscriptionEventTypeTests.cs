/*
 * Job 2: an incoming message is classified into an event kind, and the stored rules of that kind
 * that Test accepts give the reply, as the host joins them.
 */
using System;
using System.Linq;
using Moonlit.WeixinMP.Messages;
using Sysato.Module.WeixinMP.Domain;
using Sysato.Module.WeixinMP.Enumerations;
using Xunit;

namespace Sysato.Module.WeixinMP.Tests
{
    /// <summary>
    /// Checks how From classifies a message and how each kind's Test compares a rule's Parameter
    /// with the message.
    /// </summary>
    public class WeixinMPSubscriptionEventTypeTests
    {
        [Fact]
        public void IncomingMessage_GetsTheReplyOfTheMatchingRule()
        {
            // The two Type 11 rules differ only in Parameter, and the Type 2 rule shares the
            // clicked key, so only Parameter and the Type filter together leave a single reply.
            var rules = new[]
            {
                new WxmpSubscriptionEvent { Type = 1, ReplyContent = "欢迎关注" },
                new WxmpSubscriptionEvent { Type = 2, Parameter = "V1001", ReplyContent = "你好" },
                new WxmpSubscriptionEvent { Type = 11, Parameter = "V1002", ReplyContent = "明日推荐" },
                new WxmpSubscriptionEvent { Type = 11, Parameter = "V1001", ReplyContent = "今日推荐" },
            };
            IRequestMessage message = new ClickEventMessage { EventKey = "V1001" };

            var kind = WeixinMPSubscriptionEventType.From(message);
            // Where, rather than FirstOrDefault, lets the assert prove that exactly one rule
            // answers.
            var replies = rules.Where(r => r.Type == kind.Id && kind.Test(r, message)).Select(r => r.ReplyContent);

            Assert.Equal(new[] { "今日推荐" }, replies);
        }

        /// <summary>
        /// Each listed message class maps to one fixed id: subscribe 1, text 2, image 3, and the
        /// nine menu pushes 11 through 19 in the order shown.
        /// </summary>
        [Theory]
        [InlineData(typeof(TextMessage), 2)]
        [InlineData(typeof(ImageMessage), 3)]
        [InlineData(typeof(SubscribeEventMessage), 1)]
        [InlineData(typeof(ClickEventMessage), 11)]
        [InlineData(typeof(ViewEventMessage), 12)]
        [InlineData(typeof(ScanCodePushEventMessage), 13)]
        [InlineData(typeof(ScanCodeWaitMsgEventMessage), 14)]
        [InlineData(typeof(PicSysPhotoEventMessage), 15)]
        [InlineData(typeof(PicPhotoOrAlbumEventMessage), 16)]
        [InlineData(typeof(PicWeixinEventMessage), 17)]
        [InlineData(typeof(LocationSelectEventMessage), 18)]
        [InlineData(typeof(ViewMiniProgramEventMessage), 19)]
        [InlineData(typeof(LinkMessage), null)]
        public void From_ClassifiesByMessageType(Type messageType, int? expectedId)
        {
            // LinkMessage is not listed, so From returns null, and kind?.Id then compares null
            // with the null expected id.
            var kind = WeixinMPSubscriptionEventType.From((IRequestMessage) Activator.CreateInstance(messageType));

            Assert.Equal(expectedId, kind?.Id);
        }

        [Fact]
        public void Text_MatchesContentExactlyAndThrowsForAnotherMessage()
        {
            var rule = new WxmpSubscriptionEvent { Type = 2, Parameter = "hi" };

            Assert.True(WeixinMPSubscriptionEventType.Text.Test(rule, new TextMessage { Content = "hi" }));
            // Text compares Content with Parameter case-sensitively, so "Hi" fails against "hi".
            Assert.False(WeixinMPSubscriptionEventType.Text.Test(rule, new TextMessage { Content = "Hi" }));
            // Test on a message of another class throws, so callers must pass it only messages of
            // the kind that From returned.
            Assert.Throws<InvalidCastException>(() => WeixinMPSubscriptionEventType.Text.Test(rule, new ImageMessage()));
        }

        [Theory]
        [InlineData(typeof(ClickEventMessage))]
        [InlineData(typeof(ViewEventMessage))]
        [InlineData(typeof(ScanCodePushEventMessage))]
        [InlineData(typeof(ScanCodeWaitMsgEventMessage))]
        [InlineData(typeof(PicSysPhotoEventMessage))]
        [InlineData(typeof(PicPhotoOrAlbumEventMessage))]
        [InlineData(typeof(PicWeixinEventMessage))]
        [InlineData(typeof(LocationSelectEventMessage))]
        [InlineData(typeof(ViewMiniProgramEventMessage))]
        public void MenuKinds_MatchParameterWithEventKey(Type messageType)
        {
            var message = (MenuEventMessage) Activator.CreateInstance(messageType);
            // The kind is looked up before EventKey changes because From depends only on the
            // message's class.
            var kind = WeixinMPSubscriptionEventType.From(message);

            // All nine menu kinds compare Parameter with EventKey in the same way.
            message.EventKey = "V1001";
            Assert.True(kind.Test(new WxmpSubscriptionEvent { Parameter = "V1001" }, message));
            Assert.False(kind.Test(new WxmpSubscriptionEvent { Parameter = "V1002" }, message));
            // A null Parameter does not match a set EventKey, but a null Parameter does match a
            // null EventKey, as the last assert shows.
            Assert.False(kind.Test(new WxmpSubscriptionEvent { Parameter = null }, message));

            message.EventKey = null;
            Assert.True(kind.Test(new WxmpSubscriptionEvent { Parameter = null }, message));
        }

        [Fact]
        public void SubscribeAndImage_MatchWhateverParameterHolds()
        {
            // Subscribe and Image ignore Parameter and accept either a value or null.
            Assert.True(WeixinMPSubscriptionEventType.Subscribe.Test(new WxmpSubscriptionEvent { Parameter = "qrscene_1" }, new SubscribeEventMessage()));
            Assert.True(WeixinMPSubscriptionEventType.Image.Test(new WxmpSubscriptionEvent { Parameter = null }, new ImageMessage()));
        }

        /// <summary>
        /// A message kind that From does not list.
        /// </summary>
        private class LinkMessage : IRequestMessage
        {
        }
    }
}
