using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AdvancedMineseeker.Tests
{
    public class Form1Tests
    {
        static Form1 Start(string menuItem = null)
        {
            Form1 form = new Form1();
            form.Show();
            if (menuItem != null) Get<ToolStripMenuItem>(form, menuItem).PerformClick();
            return form;
        }

        // Form1's designer fields (menu items, controls, the timer) are private.
        static T Get<T>(Form1 form, string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        static void Click(Form1 form, int x, int y, MouseButtons button = MouseButtons.Left)
        {
            MouseEventArgs e = new MouseEventArgs(button, 1, x * form.TILESIZE + form.TILESIZE / 2, y * form.TILESIZE + form.TILESIZE / 2, 0);
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Get<PictureBox>(form, "pictureBox1"), new object[] { e });
        }

        static void Tick(Form1 form)
        {
            typeof(Timer).GetMethod("OnTick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Get<Timer>(form, "timer1"), new object[] { EventArgs.Empty });
        }

        [Fact]
        public void BasicBeginnerStartsA9x9BoardWith10Mines()
        {
            Form1 form = Start("x10ToolStripMenuItem");
            Assert.Equal(9, form.Map.Count);
            Assert.All(form.Map, column => Assert.Equal(9, column.Count));
            Assert.Equal(10, form.Map.SelectMany(c => c).Count(t => t.Mine));
            Assert.True(form.TilesRemaining < 81);
            Assert.False(Get<Button>(form, "bSensor").Enabled);
            form.Close();
        }
    }
}
