/*
 * Game operations: edit and query grid cells, turn the snake, advance one tick, eat.
 */
namespace SnakeGame.Common.Interfaces
{
    public interface IGame
    {
        void add(int x, int y);
        void remove(int x, int y);
        LocationStatus getStatus(int x, int y);
        void left();
        void right();
        void up();
        void down();
        void step();
        void eat();
    }
}
