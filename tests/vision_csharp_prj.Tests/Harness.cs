using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using RestSharp;
using Xunit;

namespace vision_csharp_prj.Tests
{
    /// <summary>
    /// Set up once for all tests, which form one collection: starts the server stand-in
    /// (stubs/server.py) unless one answers already, points the client at it as the argument
    /// "local" does and the internet check at it through http_proxy, puts stubs/ on PATH for
    /// the host stand-ins and runs the tests in a fresh folder, where local_storage is made. The
    /// server it started is stopped at the end.
    /// </summary>
    public class Stand : IDisposable
    {
        Process server;

        public Stand()
        {
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "server.py")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            var stubs = Path.Combine(root, "stubs");
            Environment.SetEnvironmentVariable("PATH", stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:8000");
            Environment.SetEnvironmentVariable("no_proxy", "localhost,127.0.0.1");
            Client.do_local_server();
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "vision_tests_" + Guid.NewGuid())).FullName;

            if (!server_answers())
            {
                server = Process.Start(new ProcessStartInfo("python3", Path.Combine(stubs, "server.py")) { UseShellExecute = false });
                for (int i = 0; i < 100 && !server_answers(); i++)
                    Thread.Sleep(100);
            }
        }

        static bool server_answers()
        {
            try
            {
                using (new TcpClient("127.0.0.1", 8000)) return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        public void Dispose()
        {
            server?.Kill();
        }
    }

    [CollectionDefinition("stand")]
    public class StandCollection : ICollectionFixture<Stand>
    {
    }

    /// <summary>
    /// Drives the forms: private handlers by reflection, and every dialog or message box that
    /// opens while an action runs.
    /// </summary>
    static class Harness
    {
        public const string login = "clinic";
        public const string password = "clinic2026";

        /// <summary>
        /// Signs the organisation in from behind the licence check, as the server would answer
        /// with access.
        /// </summary>
        public static void sign_in_with_access()
        {
            Organization.setOrganization(new RestResponse
            {
                Content = "{\"name\": \"Клиника на Садовой\", \"is_auth\": true, \"is_access\": true, \"is_actual_version\": true, \"is_access_edit_temp_border\": true}"
            }, login, password);
        }

        /// <summary>
        /// Calls a method, private or not; target is the instance, or the type for a static one.
        /// </summary>
        public static object call(object target, string method, params object[] args)
        {
            try
            {
                var type = target as Type ?? target.GetType();
                return type.GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                    .Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static void click(object form, string handler)
        {
            call(form, handler, null, EventArgs.Empty);
        }

        public static T get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static void set(object target, string field, object value)
        {
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
        }

        /// <summary>
        /// Runs action; each form that opens meanwhile goes to on_dialog, and each message box
        /// is closed, its text returned.
        /// </summary>
        public static List<string> with_dialogs(Action action, Action<Form> on_dialog = null)
        {
            var messages = new List<string>();
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && seen.Add(f)).ToList())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        messages.Add(get<string>(form, "msgbox_text"));
                        form.Close();
                    }
                    else
                    {
                        on_dialog?.Invoke(form);
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
            }
            return messages;
        }

        public static void pump(int ms = 300)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
