/*
 * Models the snake as a list of segments, head first, and moves it one cell per step while
 * reporting each cell change to its IGame. init resets it to one segment at (1,1), heading right,
 * with a target length of 10. The body grows by one cell per step until it reaches that length,
 * and each apple adds 3. A collision only sets dead, and the game reads that flag.
 */
using System;
using System.Collections.Generic;
using SnakeGame.Common.Interfaces;

namespace SnakeGame.Common.Objects
{
    public class Snake
    {
        public LinkedList<Segment> segments = new LinkedList<Segment>();
        public enum Direction
        {
            UP, DOWN, LEFT, RIGHT
        }
        public Direction direction;
        /// <summary>
        /// The direction of the last step taken; the game refuses a turn straight back against it.
        /// </summary>
        public Direction lastDirection = Direction.RIGHT;
        private IGame game;
        public bool dead;
        private int snakeLength;
        public Snake(IGame parent)
        {
            game = parent;
            direction = Direction.RIGHT;
            dead = false;
            snakeLength = 10;
        }
        public Snake(Segment start, IGame parent) : this(parent)
        {
        }
        public void bindGame(IGame refr)
        {
            game = refr;
        }
        public void init()
        {
            segments.Clear();
            segments.AddFirst(new LinkedListNode<Segment>(new Segment(1, 1)));
            game.add(segments.First.Value.X, segments.First.Value.Y);

            direction = Direction.RIGHT;
            lastDirection = direction;
            snakeLength = 10;
        }
        public void step()
        {
            //get new position
            Segment head = segments.First.Value;
            int x = head.X;
            int y = head.Y;
            // y grows downward, so UP decrements y.
            switch(direction)
            {
                case Direction.UP:
                    y--;
                    break;
                case Direction.DOWN:
                    y++;
                    break;
                case Direction.LEFT:
                    x--;
                    break;
                case Direction.RIGHT:
                    x++;
                    break;
            }
            lastDirection = direction;
            Segment newsegment = new Segment(x, y);
            // The new head enters the list before the collision check, so a dead snake keeps it in
            // segments but not on the grid.
            segments.AddFirst(new LinkedListNode<Segment>(newsegment));
            // Any cell other than EMPTY or APPLE kills, including the current tail cell, because
            // the tail is removed only after the move.
            if (! (game.getStatus(x, y) == LocationStatus.EMPTY ||
                    game.getStatus(x, y) == LocationStatus.APPLE))
            {
                    dead = true;
            }
            else try
                {
                    if (game.getStatus(x, y)== LocationStatus.APPLE)
                    {
                        snakeLength += 3;
                        game.eat();
                    }
                    game.add(x, y);
                    // Example: with length 10 and 11 segments, one tail is dropped; right after an
                    // apple the limit is 13, so nothing is dropped for three steps.
                    while (segments.Count > snakeLength)
                    {
                        Segment tail = segments.Last.Value;
                        game.remove(tail.X, tail.Y);
                        segments.RemoveLast();
                    }
                }
                catch (Exception)
                {
                    // Reached, for example, when eat switches level and throws; the snake has
                    // already been reset, so adding the old head cell is skipped.
                    return;
                }

        }
    
    }
}
