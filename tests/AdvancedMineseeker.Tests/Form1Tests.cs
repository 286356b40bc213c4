/*
 * xUnit tests that drive Form1 in the test process through reflection. Start builds and shows the
 * form and can pick a menu item. Get reads Form1's private designer fields, and Click and Tick
 * call the protected OnMouseClick and OnTick directly, so no real mouse or timer wait is needed.
 * Each test then checks Form1's public state: Map, TilesRemaining, MinesCount, the labels and the
 * energy bar. CloseDialog answers modal dialogs, and two tests catch the stats report on a
 * loopback TcpListener used as the HTTP proxy. Parallel runs are switched off because the tests
 * share Application.OpenForms and WebRequest.DefaultWebProxy.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AdvancedMineseeker.Tests
{
    public class Form1Tests
    {
        /// <summary>
        /// menuItem is the private field name of a ToolStripMenuItem, not its caption. PerformClick
        /// runs that item's Click handlers, so the returned form already holds the chosen level.
        /// With null, the form stays on its start screen with no game.
        /// </summary>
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
            // GetField matches the exact field name. A misspelt name returns null and GetValue
            // then throws, and a wrong T fails the cast with InvalidCastException.
            return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        static void Click(Form1 form, Tile tile, MouseButtons button = MouseButtons.Left)
        {
            // Aims at the centre of the tile's square. For example, with a TILESIZE of 20, tile
            // (3, 5) is clicked at (3*20+10, 5*20+10) = (70, 110). A Tile built outside the board
            // gives a point past the picture's edge.
            MouseEventArgs e = new MouseEventArgs(button, 1, tile.X * form.TILESIZE + form.TILESIZE / 2, tile.Y * form.TILESIZE + form.TILESIZE / 2, 0);
            // OnMouseClick is protected on Control. Invoking it on pictureBox1 raises MouseClick
            // to whatever handler Form1 attached, just as a real click would, but synchronously.
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Get<PictureBox>(form, "pictureBox1"), new object[] { e });
        }

        static void Tick(Form1 form)
        {
            // OnTick raises the Tick event once, at once, whether or not timer1 is enabled. This
            // lets a test advance the clock-driven state one step at a time.
            typeof(Timer).GetMethod("OnTick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Get<Timer>(form, "timer1"), new object[] { EventArgs.Empty });
        }

        // MessageBox and ShowDialog are modal: a timer started before the action presses the
        // dialog's OK button and returns the dialog's caption.
        static string CloseDialog(Action action)
        {
            string caption = null;
            // A WinForms Timer fires only while a message loop runs. MessageBox and ShowDialog run
            // their own loop, so this timer still ticks while action is blocked inside the dialog.
            Timer closer = new Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                // The most recently opened modal form is taken as the dialog to close.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                // No dialog is open yet, so this tick waits for the next one, 100 ms later.
                if (dialog == null) return;
                // The timer is stopped before the click so that a later tick can't close some
                // other modal form.
                closer.Stop();
                caption = dialog.Text;
                // The dialog needs an AcceptButton. AboutBox1 sets okButton, whose DialogResult OK
                // closes the dialog and lets action return.
                dialog.AcceptButton.PerformClick();
            };
            closer.Start();
            // If action opens no dialog, it just returns, the timer is disposed still running, and
            // caption stays null.
            action();
            closer.Dispose();
            return caption;
        }

        static List<Tile> Tiles(Form1 form)
        {
            // Map is indexed Map[x][y], a list of columns. The flattened list therefore runs
            // column by column.
            return form.Map.SelectMany(column => column).ToList();
        }

        static IEnumerable<Tile> Neighbours(Form1 form, Tile tile)
        {
            // Selects tiles within one step on both axes, excluding the tile itself by reference.
            // That gives 8 for an inner tile, 5 on an edge and 3 in a corner.
            return Tiles(form).Where(t => t != tile && Math.Abs(t.X - tile.X) <= 1 && Math.Abs(t.Y - tile.Y) <= 1);
        }

        static bool[] ToolsEnabled(Form1 form)
        {
            // The order is Sensor, Radar, EMP, matching the expected arrays in the tests.
            return new[] { Get<Button>(form, "bSensor").Enabled, Get<Button>(form, "bRadar").Enabled, Get<Button>(form, "bEMP").Enabled };
        }

        [Fact]
        public void StartShowsTheMainWindowAndMakesAnInstallId()
        {
            using (Form1 form = Start())
            {
                Assert.Equal("Advanced Minesweeper", form.Text);
                Assert.Equal(new[] { "Quick Game", "Campaign", "Help" }, form.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
                Assert.StartsWith("Welcome to Advanced Minesweeper!", Get<Label>(form, "lblInfo").Text);
                Assert.Equal(new[] { false, false, false }, ToolsEnabled(form));
                // The install ID must be exactly 40 ASCII letters or digits.
                Assert.Matches("^[A-Za-z0-9]{40}$", form.InstallID);
            }
        }

        [Theory]
        [InlineData("beginnerToolStripMenuItem", 9, 10)]
        [InlineData("intermediateToolStripMenuItem", 16, 40)]
        [InlineData("advanced22x2299MinesToolStripMenuItem", 22, 99)]
        public void BasicMinesweeperStartsABoardWithAnOpenAreaAndNoTools(string item, int size, int mines)
        {
            using (Form1 form = Start(item))
            {
                Assert.Equal(size, form.Map.Count);
                Assert.All(form.Map, column => Assert.Equal(size, column.Count));
                Assert.Equal(mines, Tiles(form).Count(t => t.Mine));
                // A revealed tile with no neighbouring mines shows that the game opened a starting
                // area for the player.
                Assert.Contains(Tiles(form), t => t.Revealed && t.NeighbourMines == 0);
                Assert.Equal(new[] { false, false, false }, ToolsEnabled(form));
                Assert.StartsWith("Left-click to uncover a square.", Get<Label>(form, "lblInfo").Text);
            }
        }

        [Theory]
        [InlineData("beginner9x910MinesToolStripMenuItem", 9, 10)]
        [InlineData("intermediate16x1655MinesToolStripMenuItem", 16, 55)]
        [InlineData("advanced22x22110MinesToolStripMenuItem", 22, 110)]
        [InlineData("grandMaster50x50ToolStripMenuItem", 50, 500)]
        public void AdvancedMineseekerStartsABoardWithAllToolsAndFullEnergy(string item, int size, int mines)
        {
            using (Form1 form = Start(item))
            {
                Assert.Equal(size, form.Map.Count);
                // Advanced boards are square, so MapHeight equals the number of columns.
                Assert.Equal(size, form.MapHeight);
                Assert.Equal(mines, Tiles(form).Count(t => t.Mine));
                Assert.Equal(new[] { true, true, true }, ToolsEnabled(form));
                // Energy starts at the maximum of 10000.
                Assert.Equal(10000, Get<ProgressBar>(form, "pbEnergy").Value);
            }
        }

        [Theory]
        [InlineData("theSensorsToolStripMenuItem", true, false, false, "Left-click the Sensor icon")]
        [InlineData("theRadarToolStripMenuItem", false, true, false, "Left-click the Radar")]
        [InlineData("theEMPToolStripMenuItem", false, false, true, "Left-click the EMP icon")]
        public void TutorialsEnableOnlyTheirTool(string item, bool sensor, bool radar, bool emp, string info)
        {
            using (Form1 form = Start(item))
            {
                // Every tutorial uses a 10x10 board with 15 mines.
                Assert.Equal(10, form.Map.Count);
                Assert.Equal(15, Tiles(form).Count(t => t.Mine));
                Assert.Equal(new[] { sensor, radar, emp }, ToolsEnabled(form));
                Assert.StartsWith(info, Get<Label>(form, "lblInfo").Text);
            }
        }

        [Theory]
        [InlineData("roadToolStripMenuItem", 15, "Your boss:")]
        [InlineData("heapsToolStripMenuItem", 15, "Your boss's boss:")]
        [InlineData("mazeToolStripMenuItem", 10, "Minotauros:")]
        [InlineData("theGreatOutdoorsToolStripMenuItem", 22, "Your president's boss:")]
        public void ScriptedLevelsKeepTheNeighbourCountsAndTheMinesCounter(string item, int size, string info)
        {
            using (Form1 form = Start(item))
            {
                // One tick refreshes lblMines from MinesCount before the label is read below.
                Tick(form);
                Assert.Equal(size, form.Map.Count);
                Assert.StartsWith(info, Get<Label>(form, "lblInfo").Text);
                // The scripted layout must leave MinesCount equal to the mines it actually laid.
                Assert.Equal(Tiles(form).Count(t => t.Mine), form.MinesCount);
                Assert.Equal("Mines: " + form.MinesCount, Get<Label>(form, "lblMines").Text);
                // Each tile's stored count is recomputed from its neighbours, so a scripted mine
                // placed without updating the counts fails here.
                Assert.All(Tiles(form), t => Assert.Equal(Neighbours(form, t).Count(n => n.Mine), t.NeighbourMines));
            }
        }

        [Fact]
        public void ScriptedLevelsLayTheirMines()
        {
            using (Form1 form = Start("roadToolStripMenuItem"))
            {
                // The Road level mines columns 6 and 9 from top to bottom and leaves columns 7 and
                // 8 clear between them.
                Assert.All(form.Map[6].Concat(form.Map[9]), t => Assert.True(t.Mine));
                Assert.All(form.Map[7].Concat(form.Map[8]), t => Assert.False(t.Mine));
            }
            using (Form1 form = Start("heapsToolStripMenuItem"))
            {
                Assert.True(form.MinesCount > 60);
            }
            using (Form1 form = Start("mazeToolStripMenuItem"))
            {
                Assert.Equal(42, form.MinesCount);
                Assert.True(form.Map[0][0].Mine && form.Map[9][9].Mine && form.Map[3][5].Mine);
            }
        }

        [Fact]
        public void LeftClickUncoversAndAZeroOpensItsAreaUpToTheNumbers()
        {
            using (Form1 form = Start("intermediateToolStripMenuItem"))
            {
                // Takes a zero tile from the opening area, then covers every tile. TilesRemaining
                // is reset to 256 (16x16) so that it stays consistent with a fully covered board.
                Tile zero = Tiles(form).First(t => t.Revealed && t.NeighbourMines == 0);
                Tiles(form).ForEach(t => t.Revealed = false);
                form.TilesRemaining = 256;

                Click(form, zero);
                List<Tile> open = Tiles(form).Where(t => t.Revealed).ToList();
                // TilesRemaining must drop by exactly one for each tile the click uncovered.
                Assert.Equal(256 - open.Count, form.TilesRemaining);
                Assert.DoesNotContain(open, t => t.Mine);
                // Every uncovered zero has all its neighbours uncovered, so the opening spreads
                // through zeros.
                Assert.All(open.Where(t => t.NeighbourMines == 0), t => Assert.All(Neighbours(form, t), n => Assert.True(n.Revealed)));
                // Every uncovered numbered tile touches an uncovered zero, so the spread stops at
                // the first numbers and goes no further.
                Assert.All(open.Where(t => t.NeighbourMines > 0), t => Assert.Contains(Neighbours(form, t), n => n.Revealed && n.NeighbourMines == 0));

                // Any covered, safe, numbered tile left outside the opened area is taken.
                Tile numbered = Tiles(form).First(t => !t.Revealed && !t.Mine && t.NeighbourMines > 0);
                Click(form, numbered);
                Assert.True(numbered.Revealed);
                Assert.Equal(256 - open.Count - 1, form.TilesRemaining);

                // Right-clicking an uncovered tile must not flag it.
                Click(form, numbered, MouseButtons.Right);
                // Column 16 is one past the last column of the 16-wide board. The test expects
                // this click to change nothing and to throw nothing.
                Click(form, new Tile(16, 0));
                Assert.False(numbered.Flagged);
                Assert.Equal(256 - open.Count - 1, form.TilesRemaining);
                // Of the four clicks, the test expects two to be counted in ClicksThisCycle.
                Assert.Equal(2, form.ClicksThisCycle);
            }
        }

        [Fact]
        public void RightClickFlagsAndUnflagsAndTheCounterFollows()
        {
            using (Form1 form = Start("intermediateToolStripMenuItem"))
            {
                Tile covered = Tiles(form).First(t => !t.Revealed);
                Click(form, covered, MouseButtons.Right);
                // A tick runs before each read of lblMines, and the test counts on it to refresh
                // the label.
                Tick(form);
                Assert.True(covered.Flagged);
                // Intermediate has 40 mines, so one flag shows 39. Removing the flag restores 40.
                Assert.Equal("Mines: 39", Get<Label>(form, "lblMines").Text);

                Click(form, covered, MouseButtons.Right);
                Tick(form);
                Assert.False(covered.Flagged);
                Assert.Equal("Mines: 40", Get<Label>(form, "lblMines").Text);
            }
        }

        [Fact]
        public void ClickingAMineShowsEveryTileAndStopsTheClock()
        {
            using (Form1 form = Start("beginnerToolStripMenuItem"))
            {
                Tile mine = Tiles(form).First(t => t.Mine);
                // Clicking a mine opens a modal box captioned "Game Over". After it closes, every
                // tile is uncovered.
                Assert.Equal("Game Over", CloseDialog(() => Click(form, mine)));
                Assert.All(Tiles(form), t => Assert.True(t.Revealed));

                // The start is moved five seconds back. Because the time still reads 0 s after a
                // tick, the clock must have stopped at the loss.
                form.GameStart = DateTime.Now.AddSeconds(-5);
                Tick(form);
                Assert.Equal("Time: 0 s", Get<Label>(form, "lblTime").Text);
            }
        }

        [Fact]
        public void UncoveringEverySafeTileWins()
        {
            using (Form1 form = Start("intermediateToolStripMenuItem"))
            {
                string caption = CloseDialog(() =>
                {
                    Tile safe;
                    while ((safe = Tiles(form).FirstOrDefault(t => !t.Revealed && !t.Mine)) != null) Click(form, safe);
                });
                Assert.Equal("Victory", caption);
                Assert.False(form.Running);
            }
        }

        [Fact]
        public void SensorShowsTheBlockAroundTheClickForTwoSeconds()
        {
            using (Form1 form = Start("intermediate16x1655MinesToolStripMenuItem"))
            {
                Button sensor = Get<Button>(form, "bSensor");
                Label usingPower = Get<Label>(form, "lblUsingPower");
                // Pressing the Sensor button arms it, and pressing it a second time disarms it.
                sensor.PerformClick();
                Assert.Equal("Using: Sensor", usingPower.Text);
                sensor.PerformClick();
                Assert.Equal("", usingPower.Text);

                sensor.PerformClick();
                int remaining = form.TilesRemaining;
                Click(form, form.Map[0][5]);
                // Using the sensor costs 2000: 10000 - 2000 = 8000.
                Assert.Equal(8000, Get<ProgressBar>(form, "pbEnergy").Value);
                // Map[0][5] sits on the left edge, so its 3x3 block is cut to columns 0 and 1,
                // rows 4 to 6: 6 tiles.
                Assert.Equal(6, Tiles(form).Count(t => t.TemporarilyRevealed));
                Assert.All(Neighbours(form, form.Map[0][5]), t => Assert.InRange((t.TemporaryUntil - DateTime.Now).TotalSeconds, 1, 2));
                // The sensor only shows tiles for a while, so no tile counts as uncovered.
                Assert.Equal(remaining, form.TilesRemaining);
                Assert.Equal("", usingPower.Text);

                // Once the 2 s are over, the next tick hides the block again.
                Tiles(form).ForEach(t => t.TemporaryUntil = DateTime.Now.AddSeconds(-1));
                Tick(form);
                Assert.DoesNotContain(Tiles(form), t => t.TemporarilyRevealed);
            }
        }

        [Fact]
        public void RadarSweepsTheColumnsFromLeftToRight()
        {
            using (Form1 form = Start("beginner9x910MinesToolStripMenuItem"))
            {
                DateTime before = DateTime.Now;
                // The radar costs 8000: 10000 - 2000 = 2000 left.
                Get<Button>(form, "bRadar").PerformClick();
                Assert.Equal(2000, Get<ProgressBar>(form, "pbEnergy").Value);
                while (form.RadarWorks) Tick(form);

                // Each tile's end time must fall after the sweep began plus a second, and no later
                // than a second past its end.
                Assert.All(Tiles(form), t => Assert.InRange(t.TemporaryUntil, before.AddSeconds(1), DateTime.Now.AddSeconds(1)));
                // Along row 0 each column ends strictly later than the one to its left, which
                // proves the sweep moves left to right.
                for (int x = 1; x < 9; x++) Assert.True(form.Map[x][0].TemporaryUntil > form.Map[x - 1][0].TemporaryUntil);
            }
        }

        [Fact]
        public void EmpFlagsAMineAndUncoversASafeTile()
        {
            using (Form1 form = Start("intermediate16x1655MinesToolStripMenuItem"))
            {
                Button emp = Get<Button>(form, "bEMP");
                // Arming the EMP while the Sensor is armed switches tools: the label names the EMP
                // and SensorHand turns off.
                Get<Button>(form, "bSensor").PerformClick();
                emp.PerformClick();
                Assert.Equal("Using: EMP", Get<Label>(form, "lblUsingPower").Text);
                Assert.False(form.SensorHand);

                Tile mine = Tiles(form).First(t => t.Mine);
                Click(form, mine);
                // The EMP flags a mine without uncovering it, and the game goes on.
                Assert.True(mine.Flagged && !mine.Revealed && form.Running);

                emp.PerformClick();
                Tile safe = Tiles(form).First(t => !t.Revealed && !t.Mine);
                int remaining = form.TilesRemaining;
                Click(form, safe);
                Assert.True(safe.Revealed);
                Assert.Equal(remaining - 1, form.TilesRemaining);
                // Two EMP uses at 400 each: 10000 - 800 = 9200. Arming the Sensor cost nothing.
                Assert.Equal(9200, Get<ProgressBar>(form, "pbEnergy").Value);
            }
        }

        [Fact]
        public void AToolClickThatUncoversTheLastSafeTileWins()
        {
            using (Form1 form = Start("intermediate16x1655MinesToolStripMenuItem"))
            {
                List<Tile> covered = Tiles(form).Where(t => !t.Revealed && !t.Mine).ToList();
                // Every safe tile but one is marked uncovered directly. TilesRemaining is then set
                // to the mines plus that one tile, as if the player had uncovered the rest.
                covered.Skip(1).ToList().ForEach(t => t.Revealed = true);
                form.TilesRemaining = form.MinesCount + 1;

                Get<Button>(form, "bEMP").PerformClick();
                // The EMP uncovers the last safe tile, so a tool click alone must end the game
                // with Victory.
                Assert.Equal("Victory", CloseDialog(() => Click(form, covered[0])));
            }
        }

        [Fact]
        public void ToolsNeedMoreEnergyThanTheirCost()
        {
            using (Form1 form = Start("intermediate16x1655MinesToolStripMenuItem"))
            {
                ProgressBar energy = Get<ProgressBar>(form, "pbEnergy");
                // Each tool is tried with energy exactly equal to its cost. Every one is refused
                // and no energy is taken.
                energy.Value = 2000;
                Get<Button>(form, "bSensor").PerformClick();
                energy.Value = 400;
                Get<Button>(form, "bEMP").PerformClick();
                energy.Value = 8000;
                Get<Button>(form, "bRadar").PerformClick();
                Assert.False(form.SensorHand || form.EMPHand || form.RadarWorks);
                Assert.Equal(8000, energy.Value);

                // With 8000 energy the Sensor arms. The energy then drops below its cost before
                // the board click, so the cost is checked again on use: the click does nothing and
                // disarms the tool.
                Get<Button>(form, "bSensor").PerformClick();
                energy.Value = 1999;
                Tile safe = Tiles(form).First(t => !t.Revealed && !t.Mine);
                Click(form, safe);
                Assert.False(form.SensorHand || safe.Revealed || safe.TemporarilyRevealed);
                Assert.Equal(1999, energy.Value);
            }
        }

        [Fact]
        public void TimerShowsTimeMinesAndRefillsEnergy()
        {
            using (Form1 form = Start("beginner9x910MinesToolStripMenuItem"))
            {
                ProgressBar energy = Get<ProgressBar>(form, "pbEnergy");
                // With the start three seconds back, one tick shows 3 s. With no flags, the
                // counter shows all 10 mines.
                form.GameStart = DateTime.Now.AddSeconds(-3);
                Tick(form);
                Assert.Equal("Time: 3 s", Get<Label>(form, "lblTime").Text);
                Assert.Equal("Mines: 10", Get<Label>(form, "lblMines").Text);
                // Full energy stays at 10000 after a tick, so the refill is capped.
                Assert.Equal(10000, energy.Value);

                energy.Value = 5000;
                Tick(form);
                // One tick refills 2 energy: 5000 becomes 5002.
                Assert.Equal(5002, energy.Value);
            }
        }

        [Fact]
        public void RulesOpenBesideTheMainWindow()
        {
            using (Form1 form = Start())
            {
                Get<ToolStripMenuItem>(form, "rulesToolStripMenuItem").PerformClick();
                Form2 rules = Application.OpenForms.OfType<Form2>().Single();
                // The rules window opens against the main window's right edge, level with its top.
                Assert.Equal(form.Left + form.Width, rules.Left);
                Assert.Equal(form.Top, rules.Top);
                rules.Close();
            }
        }

        [Fact]
        public void AboutOpensAndOkClosesIt()
        {
            using (Form1 form = Start())
            {
                Assert.Equal("About Advanced Minesweeper", CloseDialog(() => Get<ToolStripMenuItem>(form, "aboutToolStripMenuItem").PerformClick()));
                // Once OK is pressed, no AboutBox1 is left among the open forms.
                Assert.Empty(Application.OpenForms.OfType<AboutBox1>());
            }
        }

        [Fact]
        public void ExitClosesTheProgram()
        {
            // No using block here, because Exit is expected to dispose the form itself.
            Form1 form = Start();
            Get<ToolStripMenuItem>(form, "exitToolStripMenuItem").PerformClick();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void StartingAGameReportsStartGameWithTheLevelAndInstallId()
        {
            // Port 0 asks the system for a free port. The listener then acts as the proxy for
            // every WebRequest in this process.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            try
            {
                using (Form1 form = Start("theRadarToolStripMenuItem"))
                {
                    // Waits up to 10 s (10,000,000 µs) for the game's connection.
                    Assert.True(listener.Server.Poll(10000000, SelectMode.SelectRead));
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        string requestLine = new StreamReader(client.GetStream()).ReadLine();
                        // A proxied request carries the whole URL. PARAM is the level caption with
                        // its space percent-encoded.
                        Assert.Equal("GET http://stats.example/minesweeper.php?INSTALLID=" + form.InstallID + "&EVENT=STARTGAME&PARAM=The%20Radar HTTP/1.1", requestLine);
                    }
                }
            }
            finally
            {
                // The proxy is restored so that later tests don't send requests to the closed
                // listener.
                WebRequest.DefaultWebProxy = proxy;
                listener.Stop();
            }
        }

        [Fact]
        public void AStatsAnswerThatBreaksOffLeavesTheProgramRunning()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // The built game runs as its own process under mono, so an unhandled failure in its
            // network code shows up as the process exiting.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AdvancedMineseeker.exe") + "\"") { UseShellExecute = false };
            // The game's requests reach this listener through the http_proxy environment variable.
            start.EnvironmentVariables["http_proxy"] = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            using (Process game = Process.Start(start))
            {
                try
                {
                    // The first CLICKS report comes about a second after the start. Its answer
                    // stops halfway, and the connection is reset.
                    Assert.True(listener.Server.Poll(30000000, SelectMode.SelectRead));
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        new StreamReader(client.GetStream()).ReadLine();
                        // The header promises 100 bytes of body, but only 2 are sent.
                        byte[] answer = System.Text.Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 100\r\n\r\nOK");
                        client.GetStream().Write(answer, 0, answer.Length);
                        System.Threading.Thread.Sleep(300);
                        // A linger time of zero makes Close reset the connection instead of ending
                        // it normally, so the game's read of the rest of the body fails.
                        client.LingerState = new LingerOption(true, 0);
                        client.Client.Close();
                    }
                    // The game must still be running two seconds after the reset.
                    Assert.False(game.WaitForExit(2000));
                }
                finally
                {
                    // Kills the game whatever the result, so no process outlives the test.
                    if (!game.HasExited) game.Kill();
                    listener.Stop();
                }
            }
        }
    }
}
