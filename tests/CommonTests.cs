/*
 * Exercises GenericGame on a 30 by 20 grid. TestGame reaches inherited state to place apples in
 * statusGrid, set the score and choose where new apples go. Picks replaces Random with a queue of
 * preset values. Wrapper records which IGame calls the snake makes once passThru routes them to
 * it. Each test builds its own game.
 */
using System;
using System.Collections.Generic;
using SnakeGame.Common.Interfaces;
using SnakeGame.Common.Objects;
using Xunit;

namespace SnakeGame.Tests
{
    /// <summary>
    /// The library's GenericGame on a 30 by 20 grid.
    /// </summary>
    public class CommonTests
    {
        /// <summary>
        /// A game without the random apples of its constructor, the snake at (1,1), and no new
        /// apple unless a test asks for one.
        /// </summary>
        class TestGame : GenericGame
        {
            /// <summary>
            /// loadLevel lays out level one again, so the board starts without the constructor's
            /// apples; the large appleDelay keeps a new apple from appearing during a test's few
            /// steps.
            /// </summary>
            public TestGame() : base(30, 20)
            {
                loadLevel(new Level01());
                appleDelay = 1000;
            }
            public LocationStatus[][] grid { get { return statusGrid; } }
            public int points { get { return score; } set { score = value; } }
            /// <summary>
            /// Swaps rand for a Picks queue and sets appleDelay to 1, so the next step places an
            /// apple from these values.
            /// </summary>
            public void nextApple(params int[] picks)
            {
                rand = new Picks(picks);
                appleDelay = 1;
            }
            public int count(LocationStatus status)
            {
                int n = 0;
                foreach (LocationStatus[] column in statusGrid)
                    foreach (LocationStatus cell in column)
                        if (cell == status) n++;
                return n;
            }
            public void steps(int n)
            {
                for (int i = 0; i < n; i++) step();
            }
        }

        class Picks : Random
        {
            Queue<int> values;
            public Picks(int[] picks) { values = new Queue<int>(picks); }
            /// <summary>
            /// Ignores max and returns the next queued value; one call more than the values given
            /// makes Dequeue throw InvalidOperationException.
            /// </summary>
            public override int Next(int max) { return values.Dequeue(); }
        }

        [Fact]
        public void newGameHasBorderLevelOneWallAndSnakeAtOneOne()
        {
            GenericGame game = new GenericGame(30, 20);
            game.init();
            Assert.Equal(LocationStatus.SNAKE, game.getStatus(1, 1));
            for (int x = 0; x < 30; x++)
            {
                Assert.Equal(LocationStatus.WALL, game.getStatus(x, 0));
                Assert.Equal(LocationStatus.WALL, game.getStatus(x, 19));
            }
            for (int x = 1; x < 29; x++)
                Assert.Equal(x >= 4 && x < 26, game.getStatus(x, 10) == LocationStatus.WALL);
            for (int y = 0; y < 20; y++)
            {
                Assert.Equal(LocationStatus.WALL, game.getStatus(0, y));
                Assert.Equal(LocationStatus.WALL, game.getStatus(29, y));
            }
            // Cells outside the grid read as WALL.
            Assert.Equal(LocationStatus.WALL, game.getStatus(-1, 5));
            Assert.Equal(LocationStatus.WALL, game.getStatus(30, 5));
            Assert.Equal(LocationStatus.WALL, game.getStatus(5, -1));
            Assert.Equal(LocationStatus.WALL, game.getStatus(5, 20));
        }

        [Fact]
        public void reverseTurnIsRefusedSideTurnIsTaken()
        {
            TestGame game = new TestGame();
            // The snake starts moving right, so left is a reverse and is ignored; the step goes to
            // (2,1).
            game.left();
            game.step();
            Assert.Equal(LocationStatus.SNAKE, game.getStatus(2, 1));
            game.down();
            game.step();
            // Up reverses the step down, so the snake keeps going down to (2,3).
            game.up();
            game.step();
            Assert.Equal(LocationStatus.SNAKE, game.getStatus(2, 3));
            // two keys between steps: up is still a reverse of the last step down
            game.right();
            game.up();
            game.step();
            // Right was taken and up refused, so the head moves on to (3,3).
            Assert.Equal(LocationStatus.SNAKE, game.getStatus(3, 3));
            Assert.False(game.gameover);
        }

        [Fact]
        public void hittingAWallOrItsOwnBodyEndsTheGame()
        {
            TestGame wall = new TestGame();
            // From (1,1) one step up is row 0, the border wall.
            wall.up();
            wall.step();
            Assert.True(wall.gameover);

            TestGame body = new TestGame();
            // Four steps right take the head to (5,1); then down to (5,2), left to (4,2), and up
            // to (4,1), which the body still covers.
            body.steps(4);
            body.down();
            body.step();
            body.left();
            body.step();
            Assert.False(body.gameover);
            body.up();
            body.step();
            Assert.True(body.gameover);
        }

        [Fact]
        public void eatingAnAppleScoresAndGrowsTheSnakeByThree()
        {
            TestGame game = new TestGame();
            // The apple goes straight into the grid on (2,1), the square the first step moves
            // onto.
            game.grid[2][1] = LocationStatus.APPLE;
            game.step();
            Assert.Equal(100, game.points);
            game.steps(15);
            // Sixteen steps in all after the start, the snake covers 13 cells.
            Assert.Equal(13, game.count(LocationStatus.SNAKE));
        }

        [Fact]
        public void scoresOf2000And4000LoadLevelsTwoAndThree()
        {
            TestGame game = new TestGame();
            // 1900 plus the apple's 100 reaches 2000, which loads level two: new walls, row 10
            // cleared and a one-cell snake back at (1,1).
            game.points = 1900;
            game.grid[2][1] = LocationStatus.APPLE;
            game.step();
            Assert.Equal(LocationStatus.WALL, game.getStatus(10, 4));
            Assert.Equal(LocationStatus.WALL, game.getStatus(20, 15));
            Assert.Equal(LocationStatus.EMPTY, game.getStatus(5, 10));
            Assert.Equal(LocationStatus.SNAKE, game.getStatus(1, 1));
            Assert.Equal(1, game.count(LocationStatus.SNAKE));

            // 3900 plus 100 reaches 4000 and level three, which clears level two's wall at (10,4).
            game.points = 3900;
            game.grid[2][1] = LocationStatus.APPLE;
            game.step();
            Assert.Equal(LocationStatus.WALL, game.getStatus(8, 10));
            Assert.Equal(LocationStatus.WALL, game.getStatus(26, 5));
            Assert.Equal(LocationStatus.EMPTY, game.getStatus(10, 4));
            Assert.Equal(LocationStatus.SNAKE, game.getStatus(1, 1));
            Assert.Equal(1, game.count(LocationStatus.SNAKE));
            Assert.False(game.gameover);
        }

        [Fact]
        public void newAppleLandsOnAFreeCellAndATakenPickIsDropped()
        {
            TestGame game = new TestGame();
            game.nextApple(0, 5, 5);
            game.step();
            Assert.Equal(LocationStatus.APPLE, game.getStatus(5, 5));
            // (0,0) is border wall, so that pick is dropped and the apple at (5,5) stays the only
            // one.
            game.nextApple(0, 0, 0);
            game.step();
            Assert.Equal(LocationStatus.WALL, game.getStatus(0, 0));
            Assert.Equal(1, game.count(LocationStatus.APPLE));
        }

        /// <summary>
        /// Records the snake's callbacks and hands every call on to the wrapped game.
        /// </summary>
        class Wrapper : IGame
        {
            public List<string> calls = new List<string>();
            GenericGame inner;
            public Wrapper(GenericGame game) { inner = game; }
            public void add(int x, int y) { calls.Add("add"); inner.add(x, y); }
            public void remove(int x, int y) { calls.Add("remove"); inner.remove(x, y); }
            public LocationStatus getStatus(int x, int y) { calls.Add("getStatus"); return inner.getStatus(x, y); }
            public void eat() { calls.Add("eat"); inner.eat(); }
            public void left() { inner.left(); }
            public void right() { inner.right(); }
            public void up() { inner.up(); }
            public void down() { inner.down(); }
            public void step() { inner.step(); }
        }

        [Fact]
        public void passThruSendsTheSnakesCallbacksToTheWrapper()
        {
            TestGame game = new TestGame();
            Wrapper wrapper = new Wrapper(game);
            // After this the snake's calls are recorded by the wrapper, which passes each one on
            // to the game.
            game.passThru(wrapper);
            game.grid[2][1] = LocationStatus.APPLE;
            game.steps(13);
            // The SortedSet drops repeats and sorts, so only which kinds of call came is checked,
            // not their order or count.
            Assert.Equal(new[] { "add", "eat", "getStatus", "remove" },
                new SortedSet<string>(wrapper.calls));
            // The score still reaches 100, so the wrapper's eat reached the game.
            Assert.Equal(100, game.points);
        }
    }
}
