using System.Collections.Generic;
using IxdaLia.PhoneSuiteResources.ContextMenus.OpenWith;
using Xunit;

namespace IxdaLia.Tests.PhoneSuiteResources
{
    /// <summary>
    /// The open-with log: listeners get each new line, FullLog keeps them all.
    /// </summary>
    public class LivelogTests
    {
        [Fact]
        public void LogHandsListenersTheNewLineAndKeepsTheWholeLog()
        {
            var heard = new List<string>();
            Livelog.LogEventHandler handler = (sender, e) => heard.Add(e.Logtext);
            // FullLog is static and kept between tests, so it is cleared for an exact comparison.
            Livelog.FullLog = null;
            Livelog.LogChanged += handler;
            try
            {
                Livelog.Log("open a.jpg");
                Livelog.Log("with viewer");
            }
            finally
            {
                // The event is static; a handler left on it would keep collecting lines from other
                // tests.
                Livelog.LogChanged -= handler;
            }

            // Each line arrives with a leading "\r\n".
            Assert.Equal(new[] { "\r\nopen a.jpg", "\r\nwith viewer" }, heard);
            Assert.Equal("\r\nopen a.jpg\r\nwith viewer", Livelog.FullLog);
        }
    }
}
