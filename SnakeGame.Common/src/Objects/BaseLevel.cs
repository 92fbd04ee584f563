/*
 * Draws a one-cell wall border around the grid; the level subclasses draw their inner walls first
 * and then call this.
 */
using SnakeGame.Common.Interfaces;

namespace SnakeGame.Common.Objects
{
    public class BaseLevel:ILevel
    {
        public virtual void getPlayField(LocationStatus[][] statusGrid, int width, int height)
        {
            // The outer index is the column x and the inner one the row y, so this loop fills the
            // top and bottom rows.
            for (int i = 0; i < width; i++)
            {
                statusGrid[i][0] = LocationStatus.WALL;
                statusGrid[i][height - 1] = LocationStatus.WALL;
            }
            for (int i = 0; i < height; i++)
            {
                statusGrid[0][i] = LocationStatus.WALL;
                statusGrid[width - 1][i] = LocationStatus.WALL;
            }
        }
        
    }
}
