using System;
using SnakeGame.Common.Objects;

namespace SnakeExample
{
    /// <summary>
    /// Plays a 30 by 20 game from standard input: in each line l, r, u and d turn the snake, then
    /// the snake takes one step and the grid is printed.
    /// </summary>
    class Program
    {
        static void Main()
        {
            GenericGame game = new GenericGame(30, 20);
            game.init();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                foreach (char c in line)
                {
                    if (c == 'l') game.left();
                    if (c == 'r') game.right();
                    if (c == 'u') game.up();
                    if (c == 'd') game.down();
                }
                game.step();
                for (int y = 0; y < 20; y++)
                {
                    for (int x = 0; x < 30; x++)
                    {
                        // EMPTY, SNAKE, APPLE, WALL
                        Console.Write(".o*#"[(int)game.getStatus(x, y)]);
                    }
                    Console.WriteLine();
                }
                Console.WriteLine();
                if (game.gameover)
                {
                    Console.WriteLine("Game over");
                    return;
                }
            }
        }
    }
}
