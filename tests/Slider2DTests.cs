/*
 * Tests Slider2D by reading its private bgPanel and handlePanel fields through reflection and
 * calling their protected mouse handlers directly, so no real pointer is needed. One test sets
 * ranges and values from code and checks where the handle's centre lands; the other drags and
 * checks the values picked, edge clamping and how often ValueChanged fires.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace external_dev_window
{
    public class Slider2DTests
    {
        private static Panel Panel(Slider2D slider, string name)
        {
            // GetField returns null for a name that does not exist, so a renamed field fails here
            // with a NullReferenceException.
            return (Panel)typeof(Slider2D).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(slider);
        }

        // Raises the panel's own mouse event, so the designer's wiring runs.
        private static void Mouse(Panel panel, string method, int x, int y)
        {
            // The OnMouse methods are looked up on Control, where they are declared; Invoke still
            // runs the panel's override if it has one.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(panel, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        private static void Drag(Panel panel, Point from, Point to)
        {
            Mouse(panel, "OnMouseDown", from.X, from.Y);
            Mouse(panel, "OnMouseMove", to.X, to.Y);
            Mouse(panel, "OnMouseUp", to.X, to.Y);
        }

        [Fact]
        public void SettingValuesFromCodePlacesTheHandle()
        {
            using (Form form = new Form())
            {
                Slider2D slider = new Slider2D();
                form.Controls.Add(slider);
                form.Show();
                Panel bg = Panel(slider, "bgPanel");
                Panel handle = Panel(slider, "handlePanel");
                int raised = 0;
                slider.ValueChanged += (sender, e) => raised++;

                // A new slider starts at 0.5 on both axes, with the handle's centre within a pixel
                // of the box centre because of integer halving.
                Assert.Equal(0.5f, slider.ValueX);
                Assert.Equal(0.5f, slider.ValueY);
                Assert.InRange(handle.Left + handle.Width / 2 - bg.Width / 2, -1, 1);
                Assert.InRange(handle.Top + handle.Height / 2 - bg.Height / 2, -1, 1);

                Point start = handle.Location;
                slider.MinValueX = -1.0f;
                slider.MaxValueX = 3.0f;
                slider.MinValueY = 10.0f;
                slider.MaxValueY = 20.0f;
                // Changing only the ranges leaves the handle where it was.
                Assert.Equal(start, handle.Location);

                slider.ValueX = 0.0f;
                slider.ValueY = 17.5f;
                // X 0 in -1..3 lies a quarter along, Y 17.5 in 10..20 three quarters down, so Y
                // grows downwards like screen coordinates.
                Assert.Equal(new Point(bg.Width / 4 - handle.Width / 2, bg.Height * 3 / 4 - handle.Height / 2), handle.Location);

                slider.MaxValueX = -1.0f; // empty
                slider.MaxValueY = 5.0f; // inverted
                slider.ValueX = 0.0f;
                // An empty or inverted range puts the handle at the top-left corner, and none of
                // the values set from code raised ValueChanged.
                Assert.Equal(Point.Empty, handle.Location);
                Assert.Equal(0, raised);
            }
        }

        [Fact]
        public void DraggingPicksValuesWithinTheBox()
        {
            using (Form form = new Form())
            {
                Slider2D slider = new Slider2D();
                slider.MinValueX = -1.0f;
                slider.MaxValueX = 1.0f;
                slider.MinValueY = 0.0f;
                slider.MaxValueY = 100.0f;
                form.Controls.Add(slider);
                form.Show();
                slider.ValueX = 0.0f;
                slider.ValueY = 50.0f;
                Panel bg = Panel(slider, "bgPanel");
                Panel handle = Panel(slider, "handlePanel");
                int raised = 0;
                slider.ValueChanged += (sender, e) => raised++;
                Point start = handle.Location;

                // Presses on the box and on the handle that move no more than 2 pixels change nothing.
                Drag(bg, new Point(5, 5), new Point(7, 7));
                Drag(handle, new Point(0, 0), new Point(1, 1));
                Assert.Equal(start, handle.Location);
                Assert.Equal(0.0f, slider.ValueX);
                Assert.Equal(50.0f, slider.ValueY);
                Assert.Equal(0, raised);

                // Pressing the handle and moving: its centre follows the pointer.
                Point target = new Point(bg.Width / 4, bg.Height * 3 / 4);
                // The move is relative to the handle, which sits at start, so the pointer lands on
                // target and the pressed centre follows it.
                Drag(handle, new Point(handle.Width / 2, handle.Height / 2), new Point(target.X - start.X, target.Y - start.Y));
                Assert.Equal(new Point(target.X - handle.Width / 2, target.Y - handle.Height / 2), handle.Location);
                // Expected values use target, not exact fractions, since integer division may
                // round it; a quarter width gives X near -0.5.
                Assert.Equal(-1.0f + 2.0f * target.X / bg.Width, slider.ValueX, 4);
                Assert.Equal(100.0f * target.Y / bg.Height, slider.ValueY, 3);
                // The whole drag raises ValueChanged once.
                Assert.Equal(1, raised);

                // Pressing the box and dragging past its edge: the handle's centre stops on the edge.
                Drag(bg, new Point(5, 5), new Point(bg.Width + 50, -50));
                // Clamped at the right and top edges, X reaches its maximum 1 and Y its minimum 0,
                // leaving half the handle outside the box.
                Assert.Equal(new Point(bg.Width - handle.Width / 2, -(handle.Height / 2)), handle.Location);
                Assert.Equal(1.0f, slider.ValueX);
                Assert.Equal(0.0f, slider.ValueY);
                Assert.Equal(2, raised);
            }
        }
    }
}
