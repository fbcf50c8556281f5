using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;

namespace Tests.CommonUI
{
    [Collection("GardeVan")]
    public class BattleToolTests
    {
        // A validation server on loopback that answers every report it receives.
        private static HttpListener Server(out string url, out int[] received)
        {
            System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            url = "http://127.0.0.1:" + port + "/validate/";
            HttpListener http = new HttpListener();
            http.Prefixes.Add(url);
            http.Start();
            int[] count = received = new int[1];
            new Thread(() =>
            {
                while (http.IsListening)
                {
                    HttpListenerContext c;
                    try { c = http.GetContext(); } catch (System.Exception) { return; }
                    // The test's end closes the listener, maybe in the middle of a request; an
                    // exception on this thread would end the test host. The loop's condition and
                    // GetContext end it then.
                    try
                    {
                        byte[] report = new byte[c.Request.ContentLength64];
                        c.Request.InputStream.ReadExactly(report);
                        Interlocked.Increment(ref count[0]);
                        byte[] reply = Encoding.UTF8.GetBytes("{\"result\":0,\"reason\":\"" + report.Length + " bytes\"}");
                        c.Response.OutputStream.Write(reply, 0, reply.Length);
                        c.Response.Close();
                    }
                    catch (System.Exception) { }
                }
            }) { IsBackground = true }.Start();
            return http;
        }

        // The press test posts the typed report to the typed URL the typed number of times,
        // one after another, and shows the times and the server's answer; "next" takes the report
        // of the next number. The inputs are saved as text and filled back, and the report file
        // is let go.
        [Fact]
        public void PressTestPostsReportsToTypedUrl()
        {
            string dir = BattleEnv.Reset();
            File.WriteAllBytes(dir + "/Report_7", new byte[300]);
            File.WriteAllBytes(dir + "/Report_8", new byte[500]);
            string url;
            int[] received;
            using (HttpListener http = Server(out url, out received))
            {
                PanelReportPressTest panel = PanelReportPressTest.Show();
                PlayerLoop.RunFrame();
                panel.inputIP.value = url;
                panel.inputReportName.value = Path.GetRelativePath(Directory.GetCurrentDirectory(), dir + "/Report_7");
                panel.inputCount.value = "3";
                BattleEnv.Click("PanelReportPressTest/btnTest");
                Assert.True(PlayerLoop.RunUntil(() => panel.labelError.text.Contains("执行结果")));
                Assert.Equal(3, received[0]);
                Assert.Contains("执行结果:0,300 bytes", panel.labelError.text);
                new FileStream(dir + "/Report_7", FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();

                BattleEnv.Click("PanelReportPressTest/btnTestNext");
                Assert.EndsWith("Report_8", panel.inputReportName.value);
                Assert.True(PlayerLoop.RunUntil(() => panel.labelError.text.Contains("执行结果")));
                Assert.Contains("500 bytes", panel.labelError.text);
                Object.DestroyImmediate(panel.gameObject);

                panel = PanelReportPressTest.Show();
                PlayerLoop.RunFrame();
                Assert.Equal(url, panel.inputIP.value);
                Assert.Equal("3", panel.inputCount.value);
                Assert.EndsWith("Report_8", panel.inputReportName.value);
            }
        }

        // The readouts (the debug menu that switches them is ReachToolTests'): FPS shows
        // the frame rate in its colour, FpsCounter counts a real second and F1 hides it.
        [Fact]
        public void FpsReadoutsCountFrames()
        {
            TestEnv.Reset();
            GameObject tools = new GameObject("tools");
            GUIText text = tools.AddComponent<GUIText>();
            FPS fps = tools.AddComponent<FPS>();
            FpsCounter counter = tools.AddComponent<FpsCounter>();
            PlayerLoop.RunFrames(40, 1f / 60);
            Assert.Equal("FPS:60", text.text);
            Assert.Equal(Color.green, text.material.color);
            // The counter waits for a real second; a busy machine may take a few to get there.
            Assert.True(PlayerLoop.RunUntil(() => GUI.labels.Any(l => l.StartsWith("FPS : ") && l != "FPS : 0.00")));
            BootEnv.Run("key F1");
            PlayerLoop.RunFrame();
            Assert.DoesNotContain(GUI.labels, l => l.StartsWith("FPS : "));
            Assert.Contains(GUI.labels, l => l.StartsWith("FPS:"));
        }
    }
}
