/*
 * Runs the SetITHitWebDAVServerLicense program through its reflected entry point and checks the
 * exit code for each first argument. For "license", an Idle handler records and closes the first
 * open form, so the program's message loop returns.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SetITHitWebDAVServerLicense.Tests
{
    public class ProgramTests
    {
        static int Main(params string[] args)
        {
            MethodInfo main = Assembly.Load("SetITHitWebDAVServerLicense").EntryPoint;
            // Wrapping args in an object array passes them as the single string[] parameter; the
            // cast expects Main to return int.
            return (int)main.Invoke(null, new object[] { args });
        }

        [Fact]
        public void FirstArgumentPicksTheCommand()
        {
            Assert.Equal(1, Main());
            Assert.Equal(0, Main("register"));
        }

        [Fact]
        public void LicenseOpensTheLicenseManager()
        {
            string title = null;
            EventHandler close = (sender, e) =>
            {
                // Idle can fire before any form is open, so the handler waits until one exists.
                if (Application.OpenForms.Count == 0) return;
                title = Application.OpenForms[0].Text;
                Application.OpenForms[0].Close();
            };
            Application.Idle += close;
            Assert.Equal(0, Main("license"));
            Application.Idle -= close;
            Assert.Contains("License Manager", title);
            // The unversioned wizard name must not load, and the reported path must start in the
            // test's base directory.
            FileNotFoundException missing = Assert.Throws<FileNotFoundException>(() => Assembly.Load("ITHit.WebDAV.Server.Wizard"));
            Assert.StartsWith(AppContext.BaseDirectory, missing.FileName);
        }
    }
}
