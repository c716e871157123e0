/*
 * Before each test, starts a python3 sign-in stub given a one-user file and port 5081, waits until
 * that port accepts TCP connections, then calls LoginService.AuthenticateUserAsync against it.
 * xUnit builds a new instance for every test, so each test gets its own stub process, which
 * Dispose kills.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using PD2015.Services;
using Xunit;

namespace PD2015.Tests
{
    /// <summary>
    /// Signs in through LoginService against the sign-in stand-in started on the port that the
    /// test configuration names.
    /// </summary>
    public class SignInTests : IDisposable
    {
        private readonly Process _service;

        public SignInTests()
        {
            // The file holds one name:password line and is passed to the stub as its first
            // argument; both tests sign in with that name.
            string users = Path.GetTempFileName();
            File.WriteAllText(users, "anna:secret\n");
            _service = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(TestPaths.RepoRoot, "stubs", "signin", "signin.py")}\" \"{users}\" 5081")
            {
                UseShellExecute = false,
                RedirectStandardError = true
            });
            // Wait until the service answers.
            for (int i = 0; i < 50; i++)
            {
                try
                {
                    // A successful connect ends the wait. A refused one sleeps 100 ms, so the wait
                    // lasts at most about five seconds.
                    using (new System.Net.Sockets.TcpClient("127.0.0.1", 5081)) break;
                }
                catch (System.Net.Sockets.SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public void Dispose()
        {
            _service.Kill();
        }

        [Fact]
        public void ListedUserGetsAToken()
        {
            Assert.False(string.IsNullOrEmpty(LoginService.AuthenticateUserAsync("anna", "secret", null).Result));
        }

        [Fact]
        public void WrongPasswordGetsNoToken()
        {
            Assert.Null(LoginService.AuthenticateUserAsync("anna", "wrong", "").Result);
        }
    }
}
