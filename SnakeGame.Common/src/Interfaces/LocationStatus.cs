/*
 * The four states a grid cell can hold in the game.
 */
namespace SnakeGame.Common.Interfaces
{
    public enum LocationStatus
    {
        EMPTY, SNAKE, APPLE, WALL
    }
}
