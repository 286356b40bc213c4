using System;

namespace AdvancedMineseeker
{
    /// <summary>
    /// One square of the board. X and Y are its column and row in Form1.Map.
    /// </summary>
    public class Tile
    {
        public int X;
        public int Y;
        public bool Mine = false;
        public int NeighbourMines = 0;
        public bool Revealed = false;
        public bool Flagged = false;

        /// <summary>
        /// Set by the Sensor and the Radar. The tile is drawn uncovered until TemporaryUntil has
        /// passed.
        /// </summary>
        public bool TemporarilyRevealed = false;
        public DateTime TemporaryUntil;

        public Tile(int x, int y)
        {
            X = x;
            Y = y;
        }
    }
}
