/*
 * Checks XML round trips through a Persister built with DmXmlStrategy on the library's message
 * classes, and a few commons-lang helpers. Read turns a .NET type into the matching Java class
 * before parsing, and Write serializes into a StringWriter. Each call builds a fresh Persister, so
 * no state carries over between reads and writes.
 */
using garvino.dm.deviceapi.xml;
using garvino.dm.deviceapi.xml.messages;
using org.apache.commons.lang;
using org.apache.commons.lang.exception;
using org.apache.commons.lang.mutable;
using org.simpleframework.xml.core;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Simple XML stand-in through the library's message classes and DmXmlStrategy, and the
    /// commons-lang parts the library uses.
    /// </summary>
    public class SimpleXmlTests
    {
        private static object Read(System.Type type, string xml)
        {
            // The Persister needs a java.lang.Class, which IKVM's runtime utility derives from the
            // .NET type handle.
            return new Persister(new DmXmlStrategy()).read(ikvm.runtime.Util.getClassFromTypeHandle(type.TypeHandle), xml);
        }

        private static string Write(object value)
        {
            java.io.StringWriter writer = new java.io.StringWriter();
            new Persister(new DmXmlStrategy()).write(value, writer);
            return writer.toString();
        }

        [Fact]
        public void MessageIsWrittenAndReadBack()
        {
            string xml = new ChangeTitleMessage(3, "Quiz <1> & 2").getXML();
            // The characters <, > and & are escaped inside the attribute and restored when the
            // message is read back.
            Assert.Equal("<change-title page=\"3\" title=\"Quiz &lt;1&gt; &amp; 2\"/>", xml);
            ChangeTitleMessage read = (ChangeTitleMessage)Read(typeof(ChangeTitleMessage), xml);
            Assert.Equal(3, read.getPage());
            Assert.Equal("Quiz <1> & 2", read.getTitle());
        }

        [Fact]
        public void MissingRequiredValueThrows()
        {
            // An ack without messageId must fail with ValueRequiredException.
            Assert.Throws<ValueRequiredException>(() => Read(typeof(ClientAckMessage), "<ack/>"));
        }

        [Fact]
        public void UnknownContentIsSkippedWhenNotStrict()
        {
            // The extra attribute and the nested unknown element are ignored, and the element text
            // 42 is read as a long.
            ClientAckMessage ack = (ClientAckMessage)Read(typeof(ClientAckMessage), "<ack other=\"x\"><unknown><deep/></unknown><messageId>42</messageId></ack>");
            Assert.Equal(42L, ack.getMessageId());
        }

        [Fact]
        public void InterfaceElementsGoThroughDmXmlStrategy()
        {
            string xml = "<question id=\"5\" customKeypadMask=\"0\" allCorrect=\"true\" temporary=\"false\" numberOfChances=\"2\">"
                + "<choices><choice class=\"Choice\" stem=\"Paris\" creditValue=\"50.0\" order=\"1\" sequenceOrder=\"2\"/></choices></question>";
            // The class="Choice" attribute makes the list entry come back as a QuestionChoice.
            Question question = (Question)Read(typeof(Question), xml);
            QuestionChoice choice = Assert.IsType<QuestionChoice>(question.getChoices().get(0));
            Assert.Equal("Paris", choice.getStem());
            Assert.Equal(50f, choice.getCreditValue());
            // Writing must reproduce the input string exactly, including attribute order and
            // "50.0".
            Assert.Equal(xml, Write(question));
        }

        [Fact]
        public void CommonsLangPartsWork()
        {
            Assert.Equal("ab  ", StringUtils.rightPad("ab", 4));
            // rightPad never truncates, so a string longer than the width is returned as it is.
            Assert.Equal("abcde", StringUtils.rightPad("abcde", 4));
            Assert.Equal("  7", StringUtils.leftPad("7", 3));
            // Three spaces are split one on the left and two on the right.
            Assert.Equal(" ab  ", StringUtils.center("ab", 5, ' '));
            Assert.Throws<java.lang.IllegalArgumentException>(() => Validate.notEmpty(""));
            MutableShort value = new MutableShort((short)5);
            value.setValue(java.lang.Integer.valueOf(40000));
            // A short value wraps around: 40000 − 65536 = −25536.
            Assert.Equal("-25536", value.ToString());
            NestableException nested = new NestableException("outer", new java.lang.IllegalArgumentException("inner"));
            // Messages are listed outer first, then inner.
            Assert.Equal(new[] { "outer", "inner" }, nested.getMessages());
        }
    }
}
