/*
 * Checks _c_textbutton hosted on a real shown form. The caption must paint only inside its margin
 * box. Clicks on the face and on the small icon must reach the control's Click with that picture
 * as sender. A circular control must clip to a rounded region. The tests pump messages and read
 * pixels back from the screen.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace iis7ServerManagementTools.solvonix.Tests
{
    public class TextButtonTests
    {
        // Hosts the control on a shown form, as a program's form does, and runs the check on it.
        static void OnForm(_c_textbutton button, Action<_c_textbutton> check)
        {
            // The form sits at the screen's top-left so CopyFromScreen finds the control, and
            // disposing the form also disposes the button.
            using (var form = new Form { ClientSize = new Size(400, 220), StartPosition = FormStartPosition.Manual, Location = new Point(0, 0) })
            {
                button.Location = new Point(20, 20);
                form.Controls.Add(button);
                form.Show();
                Pump();
                check(button);
            }
        }

        static void Pump()
        {
            // About half a second of work: 20 rounds of queued messages, 25 ms apart.
            for (int i = 0; i < 20; i++) { Application.DoEvents(); Thread.Sleep(25); }
        }

        static void RaiseClick(Control child)
        {
            // OnClick is protected, so reflection raises Click on the chosen child directly
            // without moving the real mouse.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(child, new object[] { EventArgs.Empty });
        }

        static Bitmap Shown(Control control)
        {
            // Forces a repaint and pumps, so the screen holds the latest drawing before it is
            // copied.
            control.Refresh();
            Pump();
            var shot = new Bitmap(control.Width, control.Height);
            using (var g = Graphics.FromImage(shot))
                g.CopyFromScreen(control.PointToScreen(Point.Empty), Point.Empty, control.Size);
            return shot;
        }

        // Counts the pixels of the caption's colour shown inside and outside the box where the caption belongs.
        static int[] RedPixels(string text)
        {
            // Index 0 counts red pixels inside the box from (30, 15) to (149, 64), and index 1
            // counts those outside it.
            var counts = new int[2];
            OnForm(new _c_textbutton { Size = new Size(300, 120), BackColor = Color.Black, A_text = text,
                A_Fonta = new Font(FontFamily.GenericSansSerif, 20, FontStyle.Bold), A_Colora = Color.Red, TextMargins = new[] { "30", "15" } }, button =>
            {
                using (var shot = Shown(button))
                    for (int x = 0; x < shot.Width; x++)
                        for (int y = 0; y < shot.Height; y++)
                        {
                            var c = shot.GetPixel(x, y);
                            // The test counts strongly red pixels only. The black background never
                            // matches.
                            if (c.R > 180 && c.G < 80 && c.B < 80)
                                counts[x >= 30 && y >= 15 && x < 150 && y < 65 ? 0 : 1]++;
                        }
            });
            return counts;
        }

        [Fact]
        public void CaptionIsPaintedInItsColourAtTheMarginsAndEmptyCaptionPaintsNone()
        {
            // "MMM" must paint more than 20 red pixels, all of them inside the box, and the empty
            // caption must paint none.
            var caption = RedPixels("MMM");
            Assert.True(caption[0] > 20, "caption pixels near the margins: " + caption[0]);
            Assert.Equal(0, caption[1]);
            Assert.Equal(new[] { 0, 0 }, RedPixels(""));
        }

        [Fact]
        public void ClickOnTheFaceRaisesClickOnceWithTheFaceAsSender()
        {
            OnForm(new _c_textbutton { Size = new Size(200, 100) }, button =>
            {
                var face = button.GetChildAtPoint(new Point(100, 50));
                var senders = new System.Collections.Generic.List<object>();
                button.Click += (sender, e) => senders.Add(sender);
                RaiseClick(face);
                // A single entry shows that Click fires once, with the child and not the control
                // as sender.
                Assert.Equal(new object[] { face }, senders);
            });
        }

        [Fact]
        public void SmallIconIsHiddenByDefaultAndWhenShownStandsInFrontAndRaisesClick()
        {
            OnForm(new _c_textbutton { Size = new Size(200, 100) }, button =>
            {
                var face = button.GetChildAtPoint(new Point(100, 50));
                Assert.False(button.A_pictureBox2bool);
                button.A_pictureBox2Size = new Size(30, 30);
                button.A_pictureBox2Location = new Point(10, 10);
                button.A_pictureBox2bool = true;
                // Pumps so the icon is laid out before the hit test at (15, 15), which falls
                // inside its 30 by 30 box at (10, 10).
                Pump();
                var icon = button.GetChildAtPoint(new Point(15, 15));
                // A different child at that point shows the icon stands in front of the face.
                Assert.NotSame(face, icon);
                Assert.Equal(new Point(10, 10), icon.Location);
                object sender = null;
                button.Click += (s, e) => sender = s;
                RaiseClick(icon);
                Assert.Same(icon, sender);
            });
        }

        [Fact]
        public void CircularControlHasRoundedRegionRebuiltAfterResizeAndSquareHasNone()
        {
            OnForm(new _c_textbutton { Size = new Size(200, 100), A_circular = true }, button =>
            {
                Assert.False(button.Region.IsVisible(new Point(0, 0)));
                Assert.True(button.Region.IsVisible(new Point(100, 50)));
                button.Size = new Size(300, 150);
                // The region is rebuilt explicitly after resizing. The new centre (250, 75) must
                // be inside and the corner (299, 149) outside.
                button.SetWindowRegion();
                Assert.True(button.Region.IsVisible(new Point(250, 75)));
                Assert.False(button.Region.IsVisible(new Point(299, 149)));
            });
            OnForm(new _c_textbutton { Size = new Size(200, 100) }, button => Assert.Null(button.Region));
        }
    }
}
