using System.Windows.Forms;
using Xunit;

namespace MIRELOR.XYZ.Tests
{
    // Clicks the toolbar of an XToolControl joined to the scene stand-in as the example joins it.
    // The stand-in starts at heading 45, tilt 30, distance 10, turns 15 degrees a step and zooms
    // by a factor 0.8.
    public class XToolControlTests
    {
        static void Click(XToolControl tools, string item)
        {
            ToolStripItem button = ((ToolStrip)tools.Controls["toolStrip1"]).Items[item];
            button.Visible = true;
            button.PerformClick();
        }

        static double[] Camera(XSceneControl scene)
        {
            return new[] { scene.Heading, scene.Tilt, System.Math.Round(scene.Distance, 6) };
        }

        [Fact]
        public void EachButtonMovesTheSceneCamera()
        {
            using (Form form = new Form())
            {
                XSceneControl scene = new XSceneControl();
                XToolControl tools = new XToolControl { SceneControl = scene };
                double[] cameraAtReset = null;
                tools.callbackFunOnResetStatus = () => cameraAtReset = Camera(scene);
                form.Controls.Add(scene);
                form.Controls.Add(tools);
                form.Show();

                Click(tools, "rotateLeftTool");
                Assert.Equal(new double[] { 30, 30, 10 }, Camera(scene));
                Click(tools, "rotateRightTool");
                Click(tools, "rotateUpTool");
                Assert.Equal(new double[] { 45, 45, 10 }, Camera(scene));
                Click(tools, "rotateDownTool");
                Click(tools, "zoomInTool");
                Assert.Equal(new double[] { 45, 30, 8 }, Camera(scene));
                Click(tools, "zoomOutTool");
                Assert.Equal(new double[] { 45, 30, 10 }, Camera(scene));

                Click(tools, "viewTopTool");
                Assert.Equal(new double[] { 0, 90, 10 }, Camera(scene));
                Click(tools, "viewFrontButton");
                Click(tools, "viewLeftTool");
                Assert.Equal(new double[] { 90, 0, 10 }, Camera(scene));
                Click(tools, "lastViewTool");
                Assert.Equal(new double[] { 0, 0, 10 }, Camera(scene));
                Click(tools, "lastViewTool");
                Click(tools, "nextViewTool");
                Assert.Equal(new double[] { 0, 0, 10 }, Camera(scene));

                Click(tools, "originViewTool");
                Assert.Equal(new double[] { 45, 30, 10 }, cameraAtReset);
            }
        }

        [Fact]
        public void WithoutASceneControlTheButtonsDoNothing()
        {
            XToolControl tools = new XToolControl();
            bool reset = false;
            tools.callbackFunOnResetStatus = () => reset = true;

            foreach (string item in new[] { "originViewTool", "zoomInTool", "lastViewTool", "rotateLeftTool", "viewTopTool" })
                Click(tools, item);
            Assert.False(reset);
        }
    }
}
