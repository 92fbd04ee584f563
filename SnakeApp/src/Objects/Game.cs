using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace SnakeApp.Objects
{
    /// <summary>
    /// Owns the grid of panels and the snake; the snake calls back into add, remove and getStatus,
    /// so the grid must be set before a Snake is built.
    /// </summary>
    class Game
    {



        public enum LocationStatus
        {
            EMPTY,
            SNAKE,
            APPLE,
            WALL
        }

        Panel[][] displayGrid;
        Snake snake;

        int width;
        int height;

        Label scoreDisplay;

        /// <summary>
        /// x and y are the grid size in squares; panels is indexed [x][y] and must cover that size.
        /// </summary>
        public Game(Panel[][] panels, Label scoreLabel, int x, int y) {
            displayGrid = panels;
            // The snake constructor paints square (0, 0) at once, so displayGrid has to be
            // assigned before this line.
            snake = new Snake(this);
            scoreDisplay = scoreLabel;
            width = x;
            height = y;
        }
        /// <summary>
        /// changes the direction of the snake to left
        /// </summary>
        public void left() {
            snake.direction = Snake.Direction.LEFT;
        }

        /// <summary>
        /// changes the direction of the snake to right
        /// </summary>
        public void right() {
            snake.direction = Snake.Direction.RIGHT;
        }

        /// <summary>
        /// changes the direction of the snake to up
        /// </summary>
        public void up() {
            snake.direction = Snake.Direction.UP;
        }

        /// <summary>
        /// changes the direction of the snake to down
        /// </summary>
        public void down() {
            snake.direction = Snake.Direction.DOWN;
        }



        /// <summary>
        /// gets the status of a location, given its X and Y
        /// </summary>
        /// <param name="x">the X coordinate</param>
        /// <param name="y">the Y coordinate</param>
        public LocationStatus getStatus(int x, int y) {
            // Squares off the grid are walls; a green square on it holds the snake.
            if (x < 0 || x >= width || y < 0 || y >= height)
                return LocationStatus.WALL;
            if (displayGrid[x][y].BackColor == Color.Green)
                return LocationStatus.SNAKE;
            return LocationStatus.EMPTY;
        }

        /// <summary>
        /// colors a square in the grid green
        /// </summary>
        /// <param name="x">the X coordinate</param>
        /// <param name="y">the Y coordinate</param>
        public void add(int x, int y) {
            displayGrid[x][y].BackColor = Color.Green;
        }

        /// <summary>
        /// colors a square in the grid black
        /// </summary>
        /// <param name="x">the X coordinate</param>
        /// <param name="y">the Y coordinate</param>
        public void remove(int x, int y) {
            displayGrid[x][y].BackColor = Color.Black;
        }

        /// <summary>
        /// runs the snake game
        /// </summary>
        public void run() {
            // One step every 100 ms, on the calling thread, until the snake hits a wall or itself.
            while (!snake.dead) {
                Thread.Sleep(100);
                snake.step();
            }
            SnakeWindow.running = false;
        }
    }
}
