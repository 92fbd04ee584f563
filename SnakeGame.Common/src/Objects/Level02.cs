/*
 * Level 2 adds two vertical walls that split the grid into thirds, then the border.
 */
using SnakeGame.Common.Interfaces;

namespace SnakeGame.Common.Objects
{
    public class Level02: BaseLevel
    {
        public override void getPlayField(LocationStatus[][] statusGrid, int width, int height)
        {
            // With width 30 and height 20, columns 10 and 20 are walled on rows 4 to 15.
            for (int j=4;j<height-4;j++)
            {
                statusGrid[width / 3][j] = LocationStatus.WALL;
                statusGrid[2*width / 3][j] = LocationStatus.WALL;


            }
            base.getPlayField(statusGrid, width, height);
        }

        public override string ToString()
        {
            return "Level 2";
        }
    }
}
