/*
 * Runs a whole minesweeper game in one window. StartGame builds a grid stored column by column,
 * scatters random mines and any level-specific ones, and keeps each tile's neighbour count in
 * step, then reveals a random zero region. A click on the picture box either applies a pending
 * Sensor or EMP tool, or reveals or flags a tile. Reveal flood-fills through zero tiles, and the
 * game ends on a mine or when the hidden tiles equal the mines. A 10 ms timer drives the clock,
 * the energy refill, the radar sweep and the expiry of temporary reveals. Game events and click
 * counts go asynchronously to a stats service, tagged with a per-install ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace AdvancedMineseeker
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Board size in tiles, set by StartGame. Every bounds check in neighbour updates, clicks,
        /// sweeps and the flood fill uses these two values.
        /// </summary>
        public int MapWidth;
        public int MapHeight;

        /// <summary>
        /// Indexed Map[x][y]: the outer list holds one column per x, and each column holds the
        /// height tiles in y order. Map.Count is therefore the width, which StartGame uses to size
        /// the tiles.
        /// </summary>
        public List<List<Tile>> Map = new List<List<Tile>>();
        
        /// <summary>
        /// Pixel edge of one square tile, recomputed by StartGame so the board fits the picture
        /// box. Clicks are mapped to tiles by dividing by it, so painting and hit-testing both
        /// depend on the same value.
        /// </summary>
        public int TILESIZE = 60;

        public Random rgen = new Random();
        /// <summary>
        /// While false, board clicks are ignored and the timer stops updating the clock, the energy
        /// and the radar.
        /// </summary>
        public bool Running = false;
        public bool IsBasicMinesweeper = true;
        /// <summary>
        /// Count of tiles not yet revealed. Reveal and the EMP lower it once per tile, and victory
        /// comes when it equals MinesCount. Example: a 9x9 board with 10 mines starts at 81 and is
        /// won at 10, after 71 reveals.
        /// </summary>
        public int TilesRemaining = 0;

        public DateTime GameStart;

        /// <summary>
        /// Shown on the mines label. It drops by one for every flag placed, correct or not, and
        /// rises when a flag is removed, so over-flagging takes it below zero. MinesCount below is
        /// the true number of mines, which LayMine and UnlayMine adjust.
        /// </summary>
        public int MinesRemaining = 0;
        public int MinesCount = 0;

        /// <summary>
        /// Tags every logged event. It is loaded from the application settings, or generated when
        /// none is stored.
        /// </summary>
        public string InstallID = "";

        
        /// <summary>
        /// Board clicks since the last report. The timer sends this value and resets it every 100
        /// ticks.
        /// </summary>
        public int ClicksThisCycle = 0;

        /// <summary>
        /// Timer ticks since the form opened. It is used only to space out the click reports.
        /// </summary>
        private int ticks = 0;

        private Font f = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold);
        private StringFormat centerFormat = new StringFormat();

        /// <summary>
        /// Pending tool: when set, the next board click applies the Sensor or the EMP instead of
        /// revealing or flagging. The button handlers keep at most one of the two set.
        /// </summary>
        public bool SensorHand = false;
        public bool EMPHand = false;
        /// <summary>
        /// Costs are in the units of the energy bar, whose maximum is 10000. The timer refills 2
        /// units per tick, so a Sensor's 2000 takes 1000 ticks to earn back.
        /// </summary>
        public int SENSOR_COST = 2000;
        public int RADAR_COST = 8000;
        public int EMP_COST = 400;

        /// <summary>
        /// Sweep position as a fraction of the board width, advanced by the timer. RadarWorks stays
        /// true while a sweep is running.
        /// </summary>
        public float RadarInProgress = 0;
        public bool RadarWorks = false;

        /// <summary>
        /// Chunk size for each asynchronous read of a stats response.
        /// </summary>
        internal const int BUFFER_SIZE = 1024;

        /// <summary>
        /// The centre format places each neighbour count in the middle of its tile when the board
        /// is painted.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            centerFormat.Alignment = StringAlignment.Center;
            centerFormat.LineAlignment = StringAlignment.Center;

            
            // Install ID
            InstallID = Properties.Settings.Default.InstallID;
            // When no ID is stored, a new one is generated and written back to the settings
            // object.
            if (InstallID == "")
            {
                InstallID = GenerateID();
                Properties.Settings.Default.InstallID = InstallID;
            }
        }

        /// <summary>
        /// Builds a 40-character ID by drawing each character at random from the 62 letters and
        /// digits.
        /// </summary>
        private string GenerateID()
        {
            string chars = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            string retVal = "";
            for (int i = 0; i < 40; i++) retVal += chars[rgen.Next(0, chars.Length)];
            return retVal;
        }

        /// <summary>
        /// Rebuilds the whole game: it resets tools and energy, creates a blank grid, scatters
        /// minecount random mines, then applies the named level's extra layout and hint text,
        /// uncovers a starting region and logs the start. TilesRemaining and MinesRemaining are set
        /// before the level layout, so LayMine, UnlayMine and UncoverAnyZero adjust them from the
        /// right base.
        /// </summary>
        private void StartGame(string name, int width, int height, int minecount, bool advanced = false, bool sensors = false, bool radar = false, bool emp = false)
        {
            Map = new List<List<Tile>>();
            IsBasicMinesweeper = true;
            if (advanced)
                IsBasicMinesweeper = false;

            // Every game starts with a full energy bar, and each tool button is enabled only if
            // the level grants that tool.
            pbEnergy.Value = pbEnergy.Maximum;
            bSensor.Enabled = sensors;
            bRadar.Enabled = radar;
            bEMP.Enabled = emp;

            MapWidth = width;
            MapHeight = height;

            MinesCount = minecount;

            RadarWorks = false;

            SensorHand = false;
            EMPHand = false;

            for (int x = 0; x < width; x++)
            {
                Map.Add(new List<Tile>());
                for (int y = 0; y < height; y++)
                {
                    Map[x].Add(new Tile(x, y));
                }
            }

            // Each mine retries random positions until it lands on a tile without one, so the loop
            // ends only if minecount does not exceed width*height. Each placed mine raises the
            // count of up to eight neighbours, and edge checks skip those off the board. Example:
            // a mine at (0,0) on a 9x9 board raises only (1,0), (0,1) and (1,1).
            for (int i = 0; i < minecount; i++)
            {
                while (true)
                {
                    int x = rgen.Next(0, width);
                    int y = rgen.Next(0, height);
                    if (!Map[x][y].Mine)
                    {
                        Map[x][y].Mine = true;

                        if (x > 0 && y > 0) Map[x - 1][y - 1].NeighbourMines++;
                        if (y > 0) Map[x][y - 1].NeighbourMines++;
                        if (x < width - 1 && y > 0) Map[x + 1][y - 1].NeighbourMines++;
                        
                        if (x > 0) Map[x - 1][y].NeighbourMines++;
                        if (x < width - 1) Map[x + 1][y].NeighbourMines++;

                        if (x > 0 && y < height - 1) Map[x - 1][y + 1].NeighbourMines++;
                        if (y < height - 1) Map[x][y + 1].NeighbourMines++;
                        if (x < width - 1 && y < height - 1) Map[x + 1][y + 1].NeighbourMines++;

                        break;
                    }
                }
            }

            TilesRemaining = width * height;
            MinesRemaining = minecount;
            Running = true;
            GameStart = DateTime.Now;
            
            int max = pictureBox1.Width;
            if (pictureBox1.Height < pictureBox1.Width) max = pictureBox1.Height;

            // Fits the board's width into the shorter side of the picture box, less a 10 pixel
            // margin. Example: a 500x500 box and a 9-wide board give (500-10)/9 = 54 pixels, and
            // Grand Master's 50 columns give 9. Every level started here is square, so using the
            // width alone covers both axes.
            TILESIZE = (max - 10) / Map.Count;
            if (TILESIZE < 1) TILESIZE = 1;

            lblInfo.Text = "Left-click to uncover a square. Right-click to flag a mine. The number within each square tells you how many mines are adjacent to this square.";

            // The name selects the hint text and, for some campaign levels, an extra mine layout
            // laid over the random one.
            if (name == "The Sensors")
            {
                lblInfo.Text = "Left-click the Sensor icon, then click within the minefield to briefly reveal the contents of nearby squares. Using the Sensor uses energy that replenishes automatically.";
            }

            if (name == "The Radar")
            {
                lblInfo.Text = "Left-click the Radar to briefly reveal all squares of the minefield. The Radar uses a lot of energy.";
            }

            if (name == "The EMP")
            {
                lblInfo.Text = "Left-click the EMP icon, then click on a square. It will be flagged if it's a mine or revealed if it's a nonmine.";
            }

            if (name == "Road")
            {
                lblInfo.Text = "Your boss: \"The bad enemy has lain two columns of mines near our road. We need to flag all of them plus the normal minefields. I suggest you use the Radar.\"";
                // Every row gets mines in columns 6 and 9 and none in columns 7 and 8, leaving a
                // clear two-column lane. LayMine and UnlayMine keep neighbour counts and totals in
                // step, whether or not a random mine was already there.
                for (int i = 0; i < MapHeight; i++)
                {
                    LayMine(6, i);
                    LayMine(9, i);
                    UnlayMine(7, i);
                    UnlayMine(8, i);
                }
            }

            if (name == "Heaps")
            {
                lblInfo.Text = "Your boss's boss: \"An even badder enemy now drops mines in packages. Perhaps we need to use better sensors?\"";

                // Five 3x3 blocks are filled with mines. Each top-left corner is drawn below
                // MapWidth-3 and MapHeight-3, so every block fits on the board. Blocks may overlap
                // each other or random mines, and LayMine skips tiles that already hold one.
                for (int i = 0; i < 5; i++)
                {
                    int mapX = rgen.Next(0, MapWidth - 3);
                    int mapY = rgen.Next(0, MapHeight - 3);

                    for (int x = mapX; x < mapX + 3; x++)
                    {
                        for (int y = mapY; y < mapY + 3; y++)
                        {
                            LayMine(x, y);
                        }
                    }
                }
            }


            if (name == "Maze")
            {
                lblInfo.Text = "Minotauros: \"You know what a labyrinth is? Well, this one has invisible walls, heh heh.\"";

                // The Maze is started with zero random mines, so the board holds only the fixed
                // cells laid below, and MinesCount ends up as their number.
                LayMine(0, 0);
                LayMine(1, 0);
                LayMine(2, 0);
                LayMine(3, 0);
                LayMine(4, 0);
                LayMine(5, 0);
                LayMine(6, 0);
                LayMine(7, 0);
                LayMine(7, 1);
                LayMine(0, 2);
                LayMine(1, 2);
                LayMine(2, 2);
                LayMine(3, 2);
                LayMine(4, 2);
                LayMine(5, 2);
                LayMine(5, 3);
                LayMine(7, 3);
                LayMine(8, 3);
                LayMine(9, 3);
                LayMine(1, 4);
                LayMine(2, 4);
                LayMine(3, 4);
                LayMine(3, 5);
                LayMine(3, 6);
                LayMine(0, 6);
                LayMine(1, 6);
                LayMine(3, 8);
                LayMine(3, 9);
                LayMine(5, 5);
                LayMine(5, 6);
                LayMine(5, 7);
                LayMine(5, 8);
                LayMine(6, 5);
                LayMine(7, 5);
                LayMine(8, 5);
                LayMine(9, 5);
                LayMine(7, 7);
                LayMine(7, 8);
                LayMine(7, 9);
                LayMine(9, 7);
                LayMine(9, 8);
                LayMine(9, 9);
            }

            if (name == "The Great Outdoors")
            {
                lblInfo.Text = "Your president's boss: \"For some mysterious reason, if you clear this level, you will save the world. Go save the world!\"";
            }

            // This runs after all level layouts, so the opening region matches the final neighbour
            // counts.
            UncoverAnyZero();

            LogOnline("STARTGAME", name);

            pictureBox1.Invalidate();
            pictureBox1.Update();
        }

        private void LayMine(int x, int y)
        {
            if (!Map[x][y].Mine)
            {
                Map[x][y].Mine = true;

                if (x > 0 && y > 0) Map[x - 1][y - 1].NeighbourMines++;
                if (y > 0) Map[x][y - 1].NeighbourMines++;
                if (x < MapWidth - 1 && y > 0) Map[x + 1][y - 1].NeighbourMines++;
                if (x > 0) Map[x - 1][y].NeighbourMines++;
                if (x < MapWidth - 1) Map[x + 1][y].NeighbourMines++;
                if (x > 0 && y < MapHeight - 1) Map[x - 1][y + 1].NeighbourMines++;
                if (y < MapHeight - 1) Map[x][y + 1].NeighbourMines++;
                if (x < MapWidth - 1 && y < MapHeight - 1) Map[x + 1][y + 1].NeighbourMines++;

                MinesRemaining++;
                MinesCount++;
            }
        }

        private void UnlayMine(int x, int y)
        {
            if (Map[x][y].Mine)
            {
                Map[x][y].Mine = false;

                if (x > 0 && y > 0) Map[x - 1][y - 1].NeighbourMines--;
                if (y > 0) Map[x][y - 1].NeighbourMines--;
                if (x < MapWidth - 1 && y > 0) Map[x + 1][y - 1].NeighbourMines--;
                if (x > 0) Map[x - 1][y].NeighbourMines--;
                if (x < MapWidth - 1) Map[x + 1][y].NeighbourMines--;
                if (x > 0 && y < MapHeight - 1) Map[x - 1][y + 1].NeighbourMines--;
                if (y < MapHeight - 1) Map[x][y + 1].NeighbourMines--;
                if (x < MapWidth - 1 && y < MapHeight - 1) Map[x + 1][y + 1].NeighbourMines--;

                MinesRemaining--;
                MinesCount--;
            }
        }

        /// <summary>
        /// Picks at random one mine-free tile with no neighbouring mines and flood-reveals from it,
        /// giving a start with no mine under it. If the board has no such tile, nothing is
        /// revealed.
        /// </summary>
        private void UncoverAnyZero()
        {
            List<Tile> ListOfZeroes = new List<Tile>();
            foreach (List<Tile> ListTile in Map)
            {
                foreach (Tile tile in ListTile)
                {
                    if ((tile.NeighbourMines == 0) && (tile.Mine == false))
                    {
                        ListOfZeroes.Add(tile);
                    }
                }
            }
            if (ListOfZeroes.Count == 0) return;
            Tile t = ListOfZeroes[rgen.Next(0, ListOfZeroes.Count)];
           
            Reveal(t.X, t.Y);
        }

        /// <summary>
        /// Basic levels pass no tool flags, so all three tool buttons stay disabled.
        /// </summary>
        private void advanced22x2299MinesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StartGame("Basic: Expert", 22, 22, 99);
        }

        private void beginnerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StartGame("Basic: Beginner", 9, 9, 10);
        }

        private void intermediateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StartGame("Basic: Intermediate", 16, 16, 40);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            ticks++;

            // Every 100th tick reports and resets the click counter, whether or not a game is
            // running.
            if (ticks % 100 == 0)
            {
                LogOnline("CLICKS", ClicksThisCycle.ToString());
                ClicksThisCycle = 0;
            }

            // Expired temporary reveals are hidden again, and the board is repainted without them.
            List<Tile> expired = Map.SelectMany(column => column).Where(tile => tile.TemporarilyRevealed && DateTime.Now > tile.TemporaryUntil).ToList();
            if (expired.Count > 0)
            {
                expired.ForEach(tile => tile.TemporarilyRevealed = false);
                pictureBox1.Invalidate();
            }

            if (Running == true)
            {
                lblTime.Text = "Time: " + ((int)(DateTime.Now - GameStart).TotalSeconds).ToString() + " s";

                lblMines.Text = "Mines: " + MinesRemaining;

                // Refills 2 energy units per tick, one at a time, so the bar stops exactly at its
                // maximum instead of overshooting it.
                for (int i = 0; i < 2; i++)
                {

                    if (pbEnergy.Value != pbEnergy.Maximum)
                        pbEnergy.Value += 1;
                }


                // Each tick moves the sweep 0.007 of the board width, and the column under it is
                // shown for one second. Example on a 10-wide board: after 15 ticks the progress is
                // 0.105, so column 1 is shown. Columns run out once progress reaches 1, after
                // about 143 ticks, and the sweep stays active until 1.3, about 186 ticks.
                if (RadarWorks)
                {
                    RadarInProgress += 0.007f;

                    int sweepColumn = (int)(RadarInProgress * MapWidth);

                    if (sweepColumn < MapWidth)
                    {
                        for (int y = 0; y < MapHeight; y++)
                        {
                            Map[sweepColumn][y].TemporarilyRevealed = true;
                            Map[sweepColumn][y].TemporaryUntil = DateTime.Now.AddSeconds(1);
                        }
                    }

                    pictureBox1.Invalidate();
                    pictureBox1.Update();

                    if (RadarInProgress >= 1.3f)
                    {
                        RadarWorks = false;
                    }
                }

            }
        }

        /// <summary>
        /// Each tile is drawn at TILESIZE times its coordinates. Revealed or temporarily shown
        /// tiles get the found background plus a mine image or a coloured count; hidden tiles get
        /// the unfound image and any flag. A glimpsed tile that is not truly revealed also gets the
        /// overlay and its flag, so the player can tell it apart.
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            if ((Map != null) && (Map.Count > 0))
            {
                foreach (List<Tile> column in Map)
                {
                    foreach (Tile tile in column)
                    {
                        if ((tile.Revealed) || (tile.TemporarilyRevealed))
                        {
                            e.Graphics.DrawImage(Properties.Resources.Found, new Rectangle(TILESIZE * tile.X, TILESIZE * tile.Y, TILESIZE, TILESIZE));
                            if (tile.Mine) e.Graphics.DrawImage(Properties.Resources.MineFound, new Rectangle(TILESIZE * tile.X, TILESIZE * tile.Y, TILESIZE, TILESIZE));

                            // Counts 1 to 4 each get their own colour, and 5 and above are black.
                            if ((tile.NeighbourMines > 0) && (tile.Mine == false))
                            {
                                var brush = Brushes.Black;
                                if (tile.NeighbourMines == 1) brush = Brushes.Blue;
                                if (tile.NeighbourMines == 2) brush = Brushes.Green;
                                if (tile.NeighbourMines == 3) brush = Brushes.DarkRed;
                                if (tile.NeighbourMines == 4) brush = Brushes.Brown;
                                if (tile.NeighbourMines > 4) brush = Brushes.Black;

                                e.Graphics.DrawString(tile.NeighbourMines.ToString(), f, brush, new RectangleF(TILESIZE * tile.X, TILESIZE * tile.Y, TILESIZE, TILESIZE), centerFormat);
                            }

                            if ((tile.TemporarilyRevealed) && (tile.Revealed==false))
                            {
                                if (tile.Flagged)
                                {
                                    e.Graphics.DrawImage(Properties.Resources.Flagged, new Rectangle(TILESIZE * tile.X, TILESIZE * tile.Y, TILESIZE, TILESIZE));
                                }
                                e.Graphics.DrawImage(Properties.Resources.Temporary, new Rectangle(TILESIZE * tile.X, TILESIZE * tile.Y, TILESIZE, TILESIZE));
                            }
                        }
                        else
                        {
                            e.Graphics.DrawImage(Properties.Resources.Unfound, new Rectangle(TILESIZE * tile.X, TILESIZE * tile.Y, TILESIZE, TILESIZE));

                            if (tile.Flagged) e.Graphics.DrawImage(Properties.Resources.Flagged, new Rectangle(TILESIZE * tile.X, TILESIZE * tile.Y, TILESIZE, TILESIZE));
                        }

                       
                        
                        
                        // The timer clears expired temporary reveals and repaints the board. One
                        // that expires between two ticks is cleared here if a paint comes first.
                        if (tile.TemporarilyRevealed)
                        {
                            if (DateTime.Now > tile.TemporaryUntil)
                            {
                                tile.TemporarilyRevealed = false;
                               
                            }

                        }
                    }
                }
            }

            if (RadarWorks)
            {
                // The sweep line's x is the progress fraction of the painted area's width, and the
                // line runs from top to bottom.
                e.Graphics.DrawLine(Pens.Green, new PointF(RadarInProgress * e.ClipRectangle.Width, 0), new PointF(RadarInProgress * e.ClipRectangle.Width, e.ClipRectangle.Height));
            }
        }

        private void basicMineseekerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            beginnerToolStripMenuItem_Click(sender, e);
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Converts the click to tile coordinates by integer division by TILESIZE, and ignores
        /// clicks to the right of or below the board. A pending tool takes priority over a normal
        /// reveal or flag, and its selection is cleared even when energy is too low to use it.
        /// </summary>
        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            if (Map == null || Map.Count == 0 || !Running) return;

            bool left = (e.Button == System.Windows.Forms.MouseButtons.Left);

            int mapX = e.X / TILESIZE;
            int mapY = e.Y / TILESIZE;

            if ((mapX < 0) || (mapY < 0) || (mapX >= MapWidth) || (mapY >= MapHeight))
            {
                // Do nothing
            }
            else
            {

                if (SensorHand)
                {
                    // The Sensor shows the 3x3 block around the tile for 2 seconds, clipped at the
                    // board edges, without changing any tile's real state.
                    if (pbEnergy.Value >= SENSOR_COST)
                    {
                        pbEnergy.Value -= SENSOR_COST;
                        for (int x = mapX - 1; x <= mapX + 1; x++)
                        {
                            for (int y = mapY - 1; y <= mapY + 1; y++)
                            {
                                if ((x >= 0) && (y >= 0) && x < MapWidth && y < MapHeight)
                                {
                                    Map[x][y].TemporarilyRevealed = true;
                                    Map[x][y].TemporaryUntil = DateTime.Now.AddSeconds(2);
                                }
                            }
                        }
                       
                    }

                    SensorHand = false;
                    lblUsingPower.Text = "";
                }
                else if (EMPHand)
                {
                    // The EMP acts on one tile. A mine is flagged, and MinesRemaining drops only
                    // if it was not flagged already. A hidden non-mine is revealed alone, without
                    // Reveal's flood fill, and TilesRemaining drops by one.
                    if (pbEnergy.Value >= EMP_COST)
                    {
                        pbEnergy.Value -= EMP_COST;
                        for (int x = mapX; x <= mapX; x++)
                        {
                            for (int y = mapY; y <= mapY; y++)
                            {
                                if ((x >= 0) && (y >= 0) && x < MapWidth && y < MapHeight)
                                {
                                    if (Map[x][y].Mine)
                                    {
                                        if (!Map[x][y].Flagged) MinesRemaining--;
                                        Map[x][y].Flagged = true;
                                    }
                                    else if (!Map[x][y].Revealed)
                                    {
                                        Map[x][y].Revealed = true;
                                        TilesRemaining--;
                                    }
                                }
                            }
                        }

                    }

                    EMPHand = false;
                    lblUsingPower.Text = "";
                }
                else
                {

                    // Normal clicks ignore revealed tiles. A left click reveals or triggers even a
                    // flagged tile, while any other button toggles the flag and adjusts
                    // MinesRemaining.
                    if (Map[mapX][mapY].Revealed) return;

                    if (left)
                    {
                        if (Map[mapX][mapY].Mine)
                        {
                            MineTriggered(mapX, mapY);
                        }
                        else
                        {
                            Reveal(mapX, mapY);
                        }
                    }
                    else
                    {
                        if (Map[mapX][mapY].Flagged)
                        {
                            Map[mapX][mapY].Flagged = false;
                            MinesRemaining++;
                        }
                        else
                        {
                            MinesRemaining--;
                            Map[mapX][mapY].Flagged = true;
                        }
                    }
                }

                // Every accepted click, tool or not, is counted and followed by a repaint and a
                // victory check, so an EMP reveal can also end the game. Victory depends only on
                // hidden tiles equalling mines; flags play no part.
                ClicksThisCycle++;
                pictureBox1.Invalidate();
                pictureBox1.Update();

                if (MinesCount == TilesRemaining)
                {
                    Victory();
                }

            }
        }

        /// <summary>
        /// Stops the game first, so the timer and mouse handlers go idle while the message box is
        /// up, then logs and shows the elapsed whole seconds.
        /// </summary>
        private void Victory()
        {
            Running = false;
            LogOnline("VICTORY", ((int)(DateTime.Now - GameStart).TotalSeconds).ToString());
            MessageBox.Show("You have located all of the mines in " + (int)(DateTime.Now - GameStart).TotalSeconds + " seconds.", "Victory", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Marks the tile revealed and, if it touches no mines, recurses into all in-bounds
        /// neighbours. The early return on revealed tiles keeps the recursion from revisiting
        /// tiles. Callers pass only non-mine tiles, and a zero tile's neighbours hold no mines, so
        /// the flood never uncovers a mine.
        /// </summary>
        private void Reveal(int x, int y)
        {
            if (Map[x][y].Revealed) return;

            
            Map[x][y].Revealed = true;
            TilesRemaining--;
            if (Map[x][y].NeighbourMines == 0)
            {
                if (x > 0 && y > 0) Reveal(x - 1, y - 1);
                if (y > 0) Reveal(x, y - 1);
                if (x < MapWidth - 1 && y > 0) Reveal(x + 1, y - 1);
                
                if (x > 0) Reveal(x - 1, y);
                if (x < MapWidth - 1) Reveal(x + 1, y);

                if (x > 0 && y < MapHeight - 1) Reveal(x - 1, y+1);
                if (y < MapHeight - 1) Reveal(x, y + 1);
                if (x < MapWidth - 1 && y < MapHeight - 1) Reveal(x + 1, y + 1);
                
            }
        }

        /// <summary>
        /// Ends the game by revealing every tile so that all mines show, and repaints before the
        /// blocking message box appears.
        /// </summary>
        private void MineTriggered(int x, int y)
        {
            Running = false;

            RevealAll();
            pictureBox1.Invalidate();
            pictureBox1.Update();

            LogOnline("DEFEAT");
            MessageBox.Show("You have triggered a mine.", "Game Over", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Starts an asynchronous GET to the stats service, with the install ID, the event name and
        /// its parameter in the query, and returns at once. RespCallback and ReadCallBack finish
        /// the exchange on callbacks, so the game never waits on the network.
        /// </summary>
        private void LogOnline(string udalost, string param = "")
        {
            Uri address = new Uri("http://stats.example/minesweeper.php?INSTALLID=" + InstallID + "&EVENT=" + udalost + "&PARAM=" + param);
            WebRequest Request = WebRequest.Create(address);
            RequestState rs = new RequestState();
            rs.Request = Request;

            Request.BeginGetResponse(new AsyncCallback(RespCallback), rs);
        }

        /// <summary>
        /// Completes the request. A WebException, such as a failed connection or an error status,
        /// ends logging silently. Otherwise the response stream is kept in the request state and
        /// the first chunked read begins.
        /// </summary>
        private static void RespCallback(IAsyncResult ar)
        {
            RequestState rs = ((RequestState)(ar.AsyncState));
            WebRequest req = rs.Request;
            WebResponse resp;
            try
            {
                resp = req.EndGetResponse(ar);
            }
            catch (WebException)
            {
                return;
            }
            Stream ResponseStream = resp.GetResponseStream();
            rs.ResponseStream = ResponseStream;

            ResponseStream.BeginRead(rs.BufferRead, 0, BUFFER_SIZE, new AsyncCallback(ReadCallBack), rs);
        }
        /// <summary>
        /// Keeps reading in BUFFER_SIZE chunks until a read returns 0 bytes or the connection
        /// drops, then closes the stream. The response text is collected but never used.
        /// </summary>
        private static void ReadCallBack(IAsyncResult asyncResult)
        {
            RequestState rs = ((RequestState)(asyncResult.AsyncState));
            Stream responseStream = rs.ResponseStream;
            int read;
            try
            {
                read = responseStream.EndRead(asyncResult);
            }
            catch (Exception ex) when (ex is IOException || ex is WebException)
            {
                responseStream.Close();
                return;
            }
            if (read > 0)
            {
                rs.RequestData.Append(System.Text.Encoding.ASCII.GetString(rs.BufferRead, 0, read));

                responseStream.BeginRead(rs.BufferRead, 0, BUFFER_SIZE, new AsyncCallback(ReadCallBack), rs);
            }
            else
            {
                // Close down the response stream.
                responseStream.Close();
            }
        }

        /// <summary>
        /// Sets each tile's flag directly, without Reveal's flood fill or its TilesRemaining count.
        /// </summary>
        private void RevealAll()
        {
            foreach (List<Tile> column in Map)
            {
                foreach (Tile tile in column)
                {
                    tile.Revealed = true;
                }
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox1 ab = new AboutBox1();
            ab.ShowDialog();
        }

        /// <summary>
        /// The rules window opens without blocking the game and is placed against the main window's
        /// right edge, aligned with its top.
        /// </summary>
        private void rulesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form2 rules = new Form2();
            rules.Show();
            rules.Left = this.Left + this.Width;
            rules.Top = this.Top;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Tutorial levels enable only the tool they introduce. The later campaign levels and all
        /// advanced quick games enable all three tools.
        /// </summary>
        private void theSensorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool advanced = true;
            bool sensors = true;
            StartGame("The Sensors", 10, 10, 15, advanced, sensors);
        }

        private void roadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool advanced = true;
            bool sensors = true;
            bool radar = true;
            bool emp = true;
            StartGame("Road", 15, 15, 60, advanced, sensors, radar, emp);
        }

        private void theRadarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool advanced = true;
            bool radar = true;
            StartGame("The Radar", 10, 10, 15, advanced, false, radar);
        }

        private void theEMPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool advanced = true;
            bool sensors = false;
            bool emp = true;
            StartGame("The EMP", 10, 10, 15, advanced, sensors, false, emp);
        }

        private void heapsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool advanced = true;
            bool sensor = true;
            bool radar = true;
            bool EMP = true;
            StartGame("Heaps", 15, 15, 60, advanced, sensor, radar, EMP);
        }

        private void mazeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool advanced = true;
            bool sensors = true;
            bool radar = true;
            bool emp = true;
            // Maze passes zero mines, so its whole layout comes from StartGame's Maze branch.
            StartGame("Maze", 10, 10, 0, advanced, sensors, radar, emp);
        }

        private void theGreatOutdoorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool advanced = true;
            bool sensors = true;
            bool radar = true;
            bool emp = true;
            StartGame("The Great Outdoors", 22, 22, 110, advanced, sensors, radar, emp);
        }

        private void beginner9x910MinesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool advanced = true;
            bool sensors = true;
            bool radar = true;
            bool emp = true;
            StartGame("Advanced: Beginner", 9, 9, 10, advanced, sensors, radar, emp);
        }

        private void intermediate16x1655MinesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool advanced = true;
            bool sensors = true;
            bool radar = true;
            bool emp = true;
            StartGame("Advanced: Intermediate", 16, 16, 55, advanced, sensors, radar, emp);
        }

        private void advanced22x22110MinesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool advanced = true;
            bool sensors = true;
            bool radar = true;
            bool emp = true;
            StartGame("Advanced: Expert", 22, 22, 110, advanced, sensors, radar, emp);
        }

        private void grandMaster50x50ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool advanced = true;
            bool sensors = true;
            bool radar = true;
            bool emp = true;
            StartGame("Advanced: Grand Master", 50, 50, 500, advanced, sensors, radar, emp);
        }

        private void bSensor_Click(object sender, EventArgs e)
        {

            // A tool can only be selected when the energy is strictly above its cost, and deselected
            // at any time. Selecting one tool deselects the other, so at most one is active at a
            // time.
            if (pbEnergy.Value > SENSOR_COST || SensorHand)
            {
                SensorHand = !SensorHand;
            }

            if (SensorHand)
            {
                lblUsingPower.Text = "Using: Sensor";

                EMPHand = false;
            }
            else
                lblUsingPower.Text = "";
        }

        private void bEMP_Click(object sender, EventArgs e)
        {
            if (pbEnergy.Value > EMP_COST || EMPHand)
            {
                EMPHand = !EMPHand;
            }

            if (EMPHand)
            {
                lblUsingPower.Text = "Using: EMP";
                SensorHand = false;
            }
            else
                lblUsingPower.Text = "";
        }

        /// <summary>
        /// The Radar needs no selection and starts at once when energy is strictly above its cost.
        /// A click during a sweep restarts it from the left edge and charges the cost again.
        /// </summary>
        private void bRadar_Click(object sender, EventArgs e)
        {
            if (pbEnergy.Value > RADAR_COST)
            {
                RadarInProgress = 0;
                RadarWorks = true;
                pbEnergy.Value -= RADAR_COST;
            }
        }
    }
}
