/*
 * Tests for startup-time UI pieces. Trans loads every translation file in a folder and looks keys
 * up, ArrowButton picks a step value from where it was clicked and how it is rotated, SwitchButton
 * flips on a click and raises its event, and the splash screen opens and closes through its static
 * methods. Each test builds its own controls and files, so nothing here depends on the main
 * window.
 */
using System.Drawing;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Repetrel.model;
using Repetrel.view;
using Repetrel.view.utils;
using Xunit;

namespace Repetrel.Tests
{
    public class StartupControlsTests
    {
        [Fact]
        public void TranslationsAreReadFromAFolderAndLookedUp()
        {
            // A random folder name keeps runs from reading each other's translation files.
            string folder = Path.Combine(Path.GetTempPath(), "trans" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            File.WriteAllLines(Path.Combine(folder, "de.txt"), new[] { "LANGUAGE=Deutsch", "L_IDLE=Bereit" });
            File.WriteAllLines(Path.Combine(folder, "en.txt"), new[] { "LANGUAGE=English", "# comment", "L_IDLE=Idle", "L_ERROR=Error\\nagain" });
            var trans = new Trans(folder);
            // The keys are the LANGUAGE= values, not the file names, and the SortedSet makes the
            // check independent of the order the files were read in.
            Assert.Equal(new[] { "Deutsch", "English" }, new System.Collections.Generic.SortedSet<string>(trans.translations.Keys));
            Assert.Equal("Idle", Trans.T("L_IDLE"));
            // A literal backslash-n in the file text becomes Environment.NewLine when looked up.
            Assert.Equal("Error" + System.Environment.NewLine + "again", Trans.T("L_ERROR"));
            // An unknown key comes back unchanged as its own text.
            Assert.Equal("L_MISSING", Trans.T("L_MISSING"));
        }

        private class TestArrow : ArrowButton
        {
            /// <summary>
            /// OnMouseUp is protected, so this subclass exposes it to simulate a left click at a
            /// given point.
            /// </summary>
            public void ClickAt(int x, int y) { OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }
        }

        [Fact]
        public void ArrowButtonPicksTheStepUnderTheClick()
        {
            // With width 90 and three values, each step takes 30 pixels: 0–29, 30–59 and 60–89.
            var arrow = new TestArrow { Size = new Size(90, 30), PossibleValues = "1;10;100", PossibleFineValues = "0.05;0.5;5.0" };
            string raised = null;
            int clicks = 0;
            arrow.ValueChanged += (sender, value) => raised = value;
            arrow.Click += (s, e) => clicks++;
            // x = 85 falls in the last third, so an unrotated arrow picks 100.
            arrow.ClickAt(85, 15);
            Assert.Equal(100F, arrow.CurrentValueF);
            Assert.Equal("100", raised);
            arrow.FineAdjust = true;
            arrow.Rotation = 180;
            // At rotation 180 the same x = 85 picks the first fine value, 0.05, so the order of
            // the values is reversed.
            arrow.ClickAt(85, 15);
            Assert.Equal(0.05F, arrow.CurrentValueF);
            arrow.Rotation = 270;
            arrow.Size = new Size(30, 90);
            // At rotation 270 on a 30 by 90 button the steps run along y, and y = 40 falls in the
            // middle third (30–59), which is 0.5.
            arrow.ClickAt(15, 40);
            Assert.Equal(0.5F, arrow.CurrentValueF);
        }

        [Fact]
        public void SwitchButtonFlipsAndRaisesItsEvent()
        {
            var button = new SwitchButton();
            SwitchButton raised = null;
            button.OnChange += b => raised = b;
            button.PerformClick();
            Assert.Same(button, raised);
            Assert.True(button.On);
        }

        [Fact]
        public void SplashScreenShowsAndCloses()
        {
            SplashScreen.SplashScreen.ShowSplashScreen();
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is SplashScreen.SplashScreen);
            SplashScreen.SplashScreen.CloseForm();
        }
    }
}
