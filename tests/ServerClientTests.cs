/*
 * Tests of the PCS client against the fixture's server: wrong and right logins, logoff ending the
 * session, and password changes. The client comes from the factory, and UserName is null while no
 * session is open.
 */
using System.Net;
using LANTANIA.BLLFactory.PCSCommon;
using LANTANIA.IBLL.PCSCommon;
using Xunit;

namespace LANTANIA.MultiFC.Tests
{
    [Collection("App")]
    public class ServerClientTests
    {
        private readonly IBLLPCSClient m_client = BLLSpPCSCommon.GetBLLPCSClient();

        /// <summary>
        /// The fixture is taken but not kept. The client reaches the server through the address the
        /// fixture stored in the options.
        /// </summary>
        public ServerClientTests(AppFixture app)
        {
        }

        [Fact]
        public void Login_RefusesAWrongPassword_AndLogoffEndsTheSession()
        {
            Assert.False(m_client.Login("alice", "wrong"));
            Assert.Null(m_client.UserName);
            Assert.True(m_client.Login("alice", "secret"));
            Assert.Equal("alice", m_client.UserName);
            m_client.Logoff();
            Assert.Null(m_client.UserName);
            // After logoff, sending a list fails with a WebException.
            Assert.Throws<WebException>(() => m_client.SendFileList("", new[] { "a.txt" }));
        }

        [Fact]
        public void ChangePassword_NeedsTheOldOne_ThenOnlyTheNewOneLogsIn()
        {
            Assert.True(m_client.Login("alice", "secret"));
            try
            {
                Assert.False(m_client.ChangePassword("wrong", "next"));
                Assert.True(m_client.ChangePassword("secret", "next"));
                m_client.Logoff();
                Assert.False(m_client.Login("alice", "secret"));
                Assert.True(m_client.Login("alice", "next"));
            }
            finally
            {
                // Restores the password that AppFixture starts the server with, so later logins
                // with it still work.
                m_client.ChangePassword("next", "secret");
                m_client.Logoff();
            }
        }
    }
}
