using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace SnakeApp.Objects
{
    /// <summary>
    /// The window: a grid of black squares with the score label under it; the arrow keys steer
    /// the snake and Enter starts a new game once the last one is over.
    /// </summary>
    class SnakeWindow : Form
    {
        const int gridWidth = 40;
        const int gridHeight = 30;
        const int squareSize = 15;

        /// <summary>
        /// true while a game runs; Game.run sets it false when the snake dies
        /// </summary>
        public static bool running;

        Panel[][] panels;
        Label scoreDisplay;
        Game game;

        public SnakeWindow() {
            Text = "Snake";
            ClientSize = new Size(gridWidth * squareSize, gridHeight * squareSize + 20);
            panels = new Panel[gridWidth][];
            for (int x = 0; x < gridWidth; x++) {
                panels[x] = new Panel[gridHeight];
                for (int y = 0; y < gridHeight; y++) {
                    panels[x][y] = new Panel();
                    panels[x][y].Bounds = new Rectangle(x * squareSize, y * squareSize, squareSize - 1, squareSize - 1);
                    Controls.Add(panels[x][y]);
                }
            }
            scoreDisplay = new Label();
            scoreDisplay.Bounds = new Rectangle(0, gridHeight * squareSize, gridWidth * squareSize, 20);
            Controls.Add(scoreDisplay);
        }

        /// <summary>
        /// starts the first game when the window opens
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            start();
        }

        /// <summary>
        /// paints the grid black and runs a new game on a background thread, unless one is running
        /// </summary>
        /// <returns>whether a game was started</returns>
        public bool start() {
            if (running)
                return false;
            foreach (Panel[] column in panels)
                foreach (Panel square in column)
                    square.BackColor = Color.Black;
            game = new Game(panels, scoreDisplay, gridWidth, gridHeight);
            running = true;
            Thread thread = new Thread(game.run);
            thread.IsBackground = true;
            thread.Start();
            return true;
        }

        /// <summary>
        /// the arrow keys steer the snake, Enter starts a new game
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            switch (keyData) {
                case Keys.Left:
                    game.left();
                    break;
                case Keys.Right:
                    game.right();
                    break;
                case Keys.Up:
                    game.up();
                    break;
                case Keys.Down:
                    game.down();
                    break;
                case Keys.Enter:
                    start();
                    break;
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        [STAThread]
        static void Main() {
            Application.Run(new SnakeWindow());
        }
    }
}
