/*
 * Exercises small image and text widgets: digit images laid out in a row, a star row, a dotted
 * text line cut into rows, and the zoom-in-out effect. Image writes stub PNG headers under the
 * reset directory so the widgets' image loading finds art of the given size.
 */
using System.Linq;
using CommonUI.Editor.UI;
using CommonUI.Node;
using MFUI;
using Xunit;

namespace Tests.CommonUI
{
    public class UIWidgetTests
    {
        // A PNG header of the size, as the UI art under Resources/ui/<atlas>/<name>.png.
        public static void Image(string dir, string atlas, string name, int width, int height)
        {
            // Width and height go big-endian into bytes 18-19 and 22-23, the low halves of a PNG
            // header's 32-bit size fields. Higher bytes stay zero, so sizes above 65535 do not
            // fit. For width 300, byte 18 is 1 and byte 19 is 44.
            byte[] png = new byte[24];
            png[1] = (byte)'P';
            png[2] = (byte)'N';
            png[3] = (byte)'G';
            png[18] = (byte)(width >> 8);
            png[19] = (byte)width;
            png[22] = (byte)(height >> 8);
            png[23] = (byte)height;
            string path = dir + "/Resources/ui/" + atlas + "/" + name + ".png";
            // The file is first created through TestEnv and then overwritten with the header
            // bytes.
            TestEnv.Write(path, "");
            System.IO.File.WriteAllBytes(path, png);
        }

        // Image digits side by side; the width reaches the last digit's right edge.
        [Fact]
        public void ImageDigitsMeasureToTheLastDigit()
        {
            string dir = UIEnv.Reset();
            foreach (int d in new[] { 0, 3, 5 })
            {
                // Only the digits of 305 need images.
                Image(dir, "common", "ui_common_shuzi" + d, 20, 30);
            }
            UECanvas parent = new UECanvas();
            MFUIImageNum num = new MFUIImageNum();
            num.PaddingX = 2;
            var rect = num.Show(parent, 305);
            // Each 20-wide digit starts 2 past the end of the previous one, at x 0, 22 and 42, so
            // the width is 42 + 20 = 62. A single digit with default padding is just 20 wide.
            Assert.Equal(new float[] { 0, 22, 42 }, parent.GetChildren().Select(n => n.X));
            Assert.Equal(62, rect.width);
            Assert.Equal(30, rect.height);
            Assert.Equal(20, new MFUIImageNum().Show(new UECanvas(), 0).width);
        }

        // The star row lights the current count and greys the rest.
        [Fact]
        public void StarsLightTheCurrentCount()
        {
            string dir = UIEnv.Reset();
            Image(dir, "common", "ui_guanka_xing001", 40, 40);
            Image(dir, "common", "ui_guanka_xing002", 40, 40);
            MFUIStars stars = new MFUIStars(3, 5, 1, 2);
            Assert.Equal(210, stars.Width);
            UECanvas parent = new UECanvas();
            Assert.Equal(210, stars.ShowAll(parent));
            Assert.Same(parent, stars.Parent);
            // xing001 is the lit image and xing002 the grey one, so three of the five stars are
            // lit.
            Assert.Equal("ui_guanka_xing001,ui_guanka_xing001,ui_guanka_xing001,ui_guanka_xing002,ui_guanka_xing002",
                string.Join(",", stars.imgStars.Select(i => i.Layout.Image.Name)));
            Assert.Equal(168, stars.imgStars[4].X);

            // A count above the total still makes only five stars.
            MFUIStars lit = new MFUIStars(7, 5);
            lit.ShowLight();
            Assert.Equal(5, lit.imgStars.Length);
        }

        // The dotted line cuts its text into rows; setting the text again replaces them.
        [Fact]
        public void DottedTextLineRowsAndNewText()
        {
            UIEnv.Reset();
            MFUIDotTextLine line = new MFUIDotTextLine(200, 10);
            line.Index = 2;
            line.Text = "abcdefghijklmnopqrstuvw";
            // The 23 letters come out as rows of 10, 10 and 3 after a first label holding the
            // index. Rows start at x 17, and the third row is at y 50.
            Assert.Equal(new[] { "2", "abcdefghij", "klmnopqrst", "uvw" }, line.GetChildren().Select(n => ((UELabel)n).Text));
            Assert.Equal(85, line.Bounds.height);
            Assert.Equal(17, line.GetChildAt(1).X);
            Assert.Equal(50, line.GetChildAt(3).Y);

            // Shorter text replaces the old rows rather than adding to them.
            line.Text = "abc";
            Assert.Equal(new[] { "2", "abc" }, line.GetChildren().Select(n => ((UELabel)n).Text));
        }

        // Zoom-in-out grows a node to 3 times about its middle, shrinks it back and puts it
        // where it was among its siblings.
        [Fact]
        public void ZoomInOutReturnsTheNode()
        {
            UIEnv.Reset();
            UECanvas parent = new UECanvas();
            UIStage.Instance.UILayerAddChild(parent);
            UECanvas a = new UECanvas(), ui = new UECanvas(), b = new UECanvas();
            parent.AddChild(a);
            parent.AddChild(ui);
            parent.AddChild(b);
            ui.SetLocation(100, 50);
            ui.setSize(40, 20);

            // ZoomInOut moves ui into a new wrapper node and scales the wrapper, which reaches 3
            // within six frames.
            UIEffects.ZoomInOut(ui);
            DisplayNode wrapper = ui.Parent;
            Assert.NotSame(parent, wrapper);
            UnityEngine.PlayerLoop.RunFrames(6);
            Assert.Equal(3, wrapper.ScaleX, 1);
            // After the shrink, ui is back in parent at its old index 1 between a and b and at its
            // old position, and the wrapper is disposed.
            UIEnv.Seconds(0.3f);
            Assert.Same(parent, ui.Parent);
            Assert.Equal(1, parent.GetChildIndex(ui));
            Assert.Equal(3, parent.NumChildren);
            Assert.Equal(100, ui.X, 1);
            Assert.Equal(50, ui.Y, 1);
            Assert.True(wrapper.IsDispose);
        }
    }
}
