using SnakeGame.Common.Interfaces;

namespace SnakeGame.Common.Objects
{
    public class Level03: BaseLevel
    {
        public override void getPlayField(LocationStatus[][] statusGrid, int width, int height)
        {
            // Horizontal wall across the middle row, 8 cells short of each side; on a 40-wide grid
            // it spans x = 8..31.
            for (int i=8;i<width-8;i++)
            {
                int j = height / 2;
                statusGrid[i][j] = LocationStatus.WALL;
            }
            // Two vertical walls at x = 4 and x = width - 4, leaving a 4-row gap at top and
            // bottom.
            for (int j=4;j<height-4;j++)
            {
                int i = 4;
                int x = width - 4;
                statusGrid[i][j] = LocationStatus.WALL;
                statusGrid[x][j] = LocationStatus.WALL;

            }
            base.getPlayField(statusGrid, width, height);
        }
        public override string ToString()
        {
            return "Level 3";
        }
    }
}
