/*
 * Level 1 adds a horizontal wall across the middle row, then the border.
 */
using SnakeGame.Common.Interfaces;

namespace SnakeGame.Common.Objects
{
    public class Level01:BaseLevel
    {
        public override void getPlayField(LocationStatus[][] statusGrid, int width, int height)
        {
            // With width 40 the wall spans columns 4 to 35 on row height / 2.
            for (int i = 4; i<width-4;i++)
            {
                statusGrid[i][height / 2] = LocationStatus.WALL;
            }
            base.getPlayField(statusGrid, width, height);
        }
        public override string ToString()
        {
            return "Level 1";
        }
    }
}
