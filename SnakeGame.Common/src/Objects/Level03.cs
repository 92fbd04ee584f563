/*
 * Level 3 combines a shorter middle horizontal wall with two vertical walls near the sides, then
 * the border.
 */
using SnakeGame.Common.Interfaces;

namespace SnakeGame.Common.Objects
{
    public class Level03: BaseLevel
    {
        public override void getPlayField(LocationStatus[][] statusGrid, int width, int height)
        {
            // With width 40, the middle row is walled from column 8 to 31.
            for (int i=8;i<width-8;i++)
            {
                statusGrid[i][height / 2] = LocationStatus.WALL;
            }
            // With height 20, columns 4 and width - 4 are walled on rows 4 to 15.
            for (int j=4;j<height-4;j++)
            {
                statusGrid[4][j] = LocationStatus.WALL;
                statusGrid[width - 4][j] = LocationStatus.WALL;

            }
            base.getPlayField(statusGrid, width, height);
        }
        public override string ToString()
        {
            return "Level 3";
        }
    }
}
