namespace SnakeApp.Objects
{

    /// <summary>
    /// x and y coordinate in the grid
    /// </summary>
    class Segment 
    {
        /// <summary>
        /// Grid column, from 0 to width - 1 while on the grid.
        /// </summary>
        public int X;
        public int Y;

        public Segment(int x, int y) {
            X = x;
            Y = y;
        }
    }
}
