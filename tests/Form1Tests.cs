/*
 * Drives Form1 through its private members, found by reflection, to check node clicks, the start
 * button's handling of unfilled input and the drawing of the mesh. Field reads a private instance
 * field and Call invokes a private instance method by name. A wrong name makes GetField or
 * GetMethod return null, so the test fails with a NullReferenceException. Positions are fractions
 * of the picture box width w: node columns sit at w/4, w/2 and 3w/4, and rows at w/6 (top) and
 * 5w/6 (bottom).
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using MKE;
using Xunit;

// Needs an X display (xvfb-run) under Mono.
public class Form1Tests
{
    static T Field<T>(Form1 form, string name) =>
        (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    static void Call(Form1 form, string name, params object[] args) =>
        typeof(Form1).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

    [Fact]
    public void ClickOnANodeRaisesItsCodeUpToThreeAndAClickElsewhereChangesNone()
    {
        using (var form = new Form1())
        {
            // Shows the form and pumps messages so the box is on screen before any click is
            // simulated.
            form.Show();
            Application.DoEvents();
            var box = Field<PictureBox>(form, "pictureBox1");
            // The arrays are read once and held by reference, so the later asserts rely on the
            // click handler changing them in place rather than replacing them.
            int[] bottom = Field<int[]>(form, "GU1"), top = Field<int[]>(form, "GU2");
            float w = box.Width;
            // EventArgs.Empty carries no position, so each click first moves the real cursor to
            // the point and pumps messages before calling the handler.
            Action<float, float> clickAt = (x, y) =>
            {
                Cursor.Position = box.PointToScreen(new Point((int)x, (int)y));
                Application.DoEvents();
                Call(form, "pictureBox1_Click", box, EventArgs.Empty);
            };

            // Two clicks on the bottom-right node take bottom[2] from 0 to 2, and one click on the
            // top-middle node sets top[1] to 1.
            clickAt(w / 4 + w / 2, 5 * w / 6);
            clickAt(w / 4 + w / 2, 5 * w / 6);
            clickAt(w / 4 + w / 4, w / 6);
            Assert.Equal(new[] { 0, 0, 2 }, bottom);
            Assert.Equal(new[] { 0, 1, 0 }, top);

            // Four clicks on the top-left node leave top[0] at 3, so the count stops at three.
            for (int n = 0; n < 4; n++) clickAt(w / 4, w / 6);
            Assert.Equal(new[] { 3, 1, 0 }, top);

            // The centre of the box is on no node, so neither array changes.
            clickAt(w / 2, w / 2);
            Assert.Equal(new[] { 0, 0, 2 }, bottom);
            Assert.Equal(new[] { 3, 1, 0 }, top);
        }
    }

    [Fact]
    public void StartWithTheBoxesStillHoldingTheirCaptionsShowsAMessageInsteadOfThrowing()
    {
        using (var form = new Form1())
        using (var timer = new Timer { Interval = 100 })
        {
            form.Show();
            Form shown = null;
            // Closes the message box that Start opens, which would otherwise wait for a user.
            timer.Tick += (s, e) =>
            {
                // Any open form other than the main one is taken to be the message box.
                foreach (Form open in Application.OpenForms)
                    if (open != form) shown = open;
                if (shown != null) shown.Close();
            };
            timer.Start();
            // Returns only once the message box is closed, so shown is already set when it is
            // checked.
            Call(form, "Start_Click", form, EventArgs.Empty);
            Assert.NotNull(shown);
        }
    }

    [Fact]
    public void PaintDrawsNodeDiscsAndGreenMeshLines()
    {
        using (var form = new Form1())
        {
            var box = Field<PictureBox>(form, "pictureBox1");
            float w = box.Width;
            // Painting into an off-screen bitmap, square on the box width, lets pixels be read
            // back directly.
            using (var bitmap = new Bitmap(box.Width, box.Width))
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                Call(form, "pictureBox1_Paint", box, new PaintEventArgs(graphics, new Rectangle(0, 0, box.Width, box.Width)));
                Func<float, float, Color> at = (x, y) => bitmap.GetPixel((int)Math.Round(x), (int)Math.Round(y));
                // A one-pixel line may fall either side of a fractional coordinate.
                Func<float, float, bool> greenNear = (x, y) =>
                {
                    for (int dx = -1; dx <= 1; dx++)
                        for (int dy = -1; dy <= 1; dy++)
                            if (at(x + dx, y + dy).ToArgb() == Color.Green.ToArgb()) return true;
                    return false;
                };

                // Each node centre in both rows must be covered by a black disc.
                for (int i = 0; i < 3; i++)
                {
                    Assert.Equal(Color.Black.ToArgb(), at(w / 4 + i * w / 4, w / 6).ToArgb());
                    Assert.Equal(Color.Black.ToArgb(), at(w / 4 + i * w / 4, 5 * w / 6).ToArgb());
                }
                // Midpoints of the top and bottom edges between the first two columns, and of the
                // right vertical edge, must be green.
                Assert.True(greenNear(w / 4 + w / 8, w / 6));
                Assert.True(greenNear(w / 4 + w / 8, 5 * w / 6));
                Assert.True(greenNear(3 * w / 4, w / 2));
                // The diagonal of the left square runs from the top of the middle column to the bottom of the left one.
                Assert.True(greenNear(3 * w / 8, w / 2));
                // A point w/16 right of and below the top-left node lies inside the left square,
                // clear of every line and disc, so it must keep the white background.
                Assert.Equal(Color.White.ToArgb(), at(w / 4 + w / 16, w / 6 + w / 16).ToArgb());
            }
        }
    }
}
