/*
 * A mutable grid coordinate, one for each snake body cell.
 */
namespace SnakeGame.Common.Objects
{
    public class Segment
    {
        public int X;
        public int Y;
        public Segment(int x, int y)
        {
            X = x;
            Y = y;
        }
    }


}
