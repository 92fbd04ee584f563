/*
 * Checks the Windows Forms game. grid builds a bare panel array so Game.run can be called on the
 * test thread, and Snake is stepped by hand to test body collisions. The Window subclass reaches
 * the form's squares and key handling. Tests that read SnakeWindow.running set it first, since it
 * is static and shared.
 */
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SnakeApp.Objects;
using Xunit;

namespace SnakeGame.Tests
{
    /// <summary>
    /// The Windows Forms program; one class, so the tests that share SnakeWindow.running never
    /// run in parallel.
    /// </summary>
    public class AppTests
    {
        /// <summary>
        /// Builds columns indexed [x][y], the layout SnakeWindow uses, with panels that have no
        /// bounds and no parent form.
        /// </summary>
        static Panel[][] grid(int width, int height) {
            Panel[][] panels = new Panel[width][];
            for (int x = 0; x < width; x++) {
                panels[x] = new Panel[height];
                for (int y = 0; y < height; y++)
                    panels[x][y] = new Panel();
            }
            return panels;
        }

        [Fact]
        public void runMovesRightPaintsTenSquaresAndStopsAtTheEdge() {
            Panel[][] panels = grid(12, 2);
            // run is called directly, so running is set as start would set it; the assertion below
            // shows that run clears it when the snake dies.
            SnakeWindow.running = true;
            new Game(panels, new Label(), 12, 2).run();
            Assert.False(SnakeWindow.running);
            // The tail has left x 0 and 1, which are painted black again, while x 2 to 11 stay
            // green: a ten-square snake stopped at the right edge.
            Assert.Equal(Color.Black, panels[0][0].BackColor);
            Assert.Equal(Color.Black, panels[1][0].BackColor);
            for (int x = 2; x < 12; x++)
                Assert.Equal(Color.Green, panels[x][0].BackColor);
            Assert.NotEqual(Color.Green, panels[2][1].BackColor);
        }

        [Fact]
        public void aTurnChangesThePath() {
            Panel[][] panels = grid(3, 4);
            Game game = new Game(panels, new Label(), 3, 4);
            // Turning before the first step sends the snake down column 0 from (0,0) to (0,3), so
            // (1,0) never turns green.
            game.down();
            game.run();
            for (int y = 0; y < 4; y++)
                Assert.Equal(Color.Green, panels[0][y].BackColor);
            Assert.NotEqual(Color.Green, panels[1][0].BackColor);
        }

        [Fact]
        public void runningIntoItsOwnBodyKillsTheSnake() {
            Game game = new Game(grid(4, 4), new Label(), 4, 4);
            Snake snake = new Snake(new Segment(0, 1), game);
            snake.step();
            snake.step();
            snake.direction = Snake.Direction.DOWN;
            snake.step();
            snake.direction = Snake.Direction.LEFT;
            snake.step();
            Assert.False(snake.dead);
            // After right, right, down and left the head is at (1,2); up leads back to (1,1),
            // which the body still holds.
            snake.direction = Snake.Direction.UP;
            snake.step();
            Assert.True(snake.dead);
        }

        class Window : SnakeWindow
        {
            public Panel square(int x, int y) {
                // The constructor adds panels column by column, 30 to a column, before the score
                // label, so square (x, y) is control x * 30 + y.
                return (Panel)Controls[x * 30 + y];
            }
            public void press(Keys key) {
                Message msg = new Message();
                ProcessCmdKey(ref msg, key);
            }
        }

        [Fact]
        public void windowStartsAGameArrowsSteerAndEnterRestartsAfterGameOver() {
            // A true value left by another test would make the start called from OnLoad refuse to
            // run.
            SnakeWindow.running = false;
            using (Window window = new Window()) {
                window.Show();
                Assert.True(SnakeWindow.running);
                Assert.False(window.start());
                window.press(Keys.Down);
                // Waits at most 100 times 50 ms, five seconds, for the snake to reach a wall.
                for (int i = 0; i < 100 && SnakeWindow.running; i++)
                    Thread.Sleep(50);
                Assert.False(SnakeWindow.running);
                // the snake turns down in whichever column it has reached when the key comes
                int x = Enumerable.Range(0, 40).First(i => window.square(i, 29).BackColor == Color.Green);
                window.press(Keys.Enter);
                Assert.True(SnakeWindow.running);
                Assert.Equal(Color.Green, window.square(0, 0).BackColor);
                Assert.Equal(Color.Black, window.square(x, 29).BackColor);
            }
        }
    }
}
