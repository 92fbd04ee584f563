/*
 * Holds the grid of cell states and drives a Snake over it; the snake calls back through IGame to
 * read cells, mark or clear its own cells and report apples. init must run before the first step,
 * because the snake has no segments until then. Each step moves the snake, counts down to the next
 * apple and sets gameover once the snake is dead. eat raises the score and switches level at set
 * scores.
 */
using System;
using SnakeGame.Common.Interfaces;

namespace SnakeGame.Common.Objects
{
    public delegate void OnFinished();


    public class GenericGame : IGame
    {
        protected LocationStatus[][] statusGrid;
        protected Snake snake;
        protected int width;
        protected int height;
        protected Random rand;
        protected int appleDelay;
        protected bool first;
        protected ILevel level;
        protected int score;
        /// <summary>
        /// Routes the snake's callbacks (add, remove, getStatus, eat) to another IGame instead of
        /// this one.
        /// </summary>
        public void passThru(IGame refr)
        {
            snake.bindGame(refr);
            this.passThruReference = refr;
        }
        public bool gameover = false;
        protected IGame passThruReference;
        public GenericGame(int x, int y)
        {
            this.passThruReference = this;
            this.score = 0;
            this.level = new Level01();
            this.width = x;
            this.height = y;
            first = true;
            statusGrid = new LocationStatus[this.width][];
            for (int i = 0; i < this.width; i++)
            {
                statusGrid[i] = new LocationStatus[this.height];
                for (int j = 0; j < this.height; j++)
                {
                    statusGrid[i][j] = LocationStatus.EMPTY;
                }
            }
            //place some apples
            rand = new Random();
            // Six random picks can repeat a cell, and rand.Next(width - 1) yields 0 to width - 2,
            // so the last column and row never get an apple; apples on the border are overwritten
            // by the walls drawn next.
            for (int i = 0; i < 6; i++)
            {
                x = rand.Next(width - 1);
                y = rand.Next(height - 1);
                statusGrid[x][y] = LocationStatus.APPLE;
            }
            level.getPlayField(statusGrid, width, height);
            // Steps until the next apple: 7 plus 0 to 7, so 7 to 14.
            appleDelay = 7+rand.Next(8);
            this.snake = new Snake(this);
        }
        /// <summary>
        /// Reversing the last step's direction, straight into the body, is refused; turning to the
        /// current direction is a no-op.
        /// </summary>
        public virtual void left()
        {
            if (snake.lastDirection != Snake.Direction.RIGHT)
                snake.direction = Snake.Direction.LEFT;
        }
        public virtual void right()
        {
            if (snake.lastDirection != Snake.Direction.LEFT)
                snake.direction = Snake.Direction.RIGHT;
        }
        public virtual void up()
        {
            if (snake.lastDirection != Snake.Direction.DOWN)
                snake.direction = Snake.Direction.UP;
        }
        public virtual void down()
        {
            if (snake.lastDirection != Snake.Direction.UP)
                snake.direction = Snake.Direction.DOWN;
        }
        /// <summary>
        /// Anything outside the grid reads as WALL, so a snake leaving the grid dies as on a wall.
        /// </summary>
        public virtual LocationStatus getStatus(int x, int y)
        {
            if (x < 0 || x >= width || y < 0 || y >= height)
            {
                return LocationStatus.WALL;
            }
            else
                return this.statusGrid[x][y];
        }
        public virtual void add(int x, int y)
        {
            statusGrid[x][y] = LocationStatus.SNAKE;
        }
        public virtual void remove(int x, int y)
        {
            statusGrid[x][y] = LocationStatus.EMPTY;
        }
        public void init()
        {
            snake.init();
        }
        public virtual void step()
        {
            snake.step();
            appleDelay--;
            int x;
            int y;
            if (appleDelay <= 0)
            {
                appleDelay = 7 + rand.Next(8);
                x = rand.Next(width - 1);
                y = rand.Next(height - 1);
                // If the picked cell is taken, no apple is placed this round, but the timer has
                // already restarted.
                if (statusGrid[x][y] == LocationStatus.EMPTY)
                {
                    statusGrid[x][y] = LocationStatus.APPLE;
                }
            }
            if (snake.dead)
                gameover = true;
        }
        public void clearGrid()
        {
            for (int i = 0; i < this.width; i++)
            {
                for (int j=0;j<this.height; j++)
                {
                    statusGrid[i][j] = LocationStatus.EMPTY;
                }
            }
        }
        /// <summary>
        /// Each apple gives 100, so the 20th apple (2000) loads Level02 and the 40th (4000) loads
        /// Level03. The exception unwinds into Snake.step, whose catch ends that step after
        /// loadLevel has reset the snake.
        /// </summary>
        public virtual void eat()
        {
            this.score += 100;
            if (score==2000)
            {
                loadLevel(new Level02());
                throw new ApplicationException();
            }
            if (score == 4000)
            {
                loadLevel(new Level03());
                throw new ApplicationException();
            }
        }
        public virtual void loadLevel(ILevel l)
        {
            // Clearing first removes apples and old snake cells; no apples are placed here, so the
            // new level has none until the timer adds them.
            clearGrid();
            this.level = l;
            this.level.getPlayField(this.statusGrid, this.width, this.height);
            this.snake.init();
        }
    }
}
