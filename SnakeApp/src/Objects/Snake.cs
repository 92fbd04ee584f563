using System.Collections.Generic;


namespace SnakeApp.Objects
{
    class Snake
    {
        public enum Direction
        {
            UP, DOWN, LEFT, RIGHT
        }
        public LinkedList<Segment> segments = new LinkedList<Segment>();
        public Direction direction;
        public bool dead;
        int snakeLength;
        Game game;

        public Snake(Game g) {
            segments.AddFirst(new LinkedListNode<Segment>(new Segment(0, 0)));
            game = g;
            game.add(0, 0);
            direction = Direction.RIGHT;
            dead = false;
            snakeLength = 10;
        }
        public Snake(Segment start, Game parent) {
            game = parent;
            segments.AddFirst(new LinkedListNode<Segment>(start));
            game.add(start.X, start.Y);
            direction = Direction.RIGHT;
            dead = false;
            snakeLength = 10;
        }

        /// <summary>
        /// Moves the head one square in the current direction and trims the tail so at most
        /// snakeLength segments stay.
        /// </summary>
        public void step() {
            //move the snake
            Segment head = segments.First.Value;
            int x = head.X;
            int y = head.Y;
            switch (direction) {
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
            Segment newHead = new Segment(x, y);
            // The new head is added before the check, so a dead snake's list holds the square it
            // hit.
            segments.AddFirst(new LinkedListNode<Segment>(newHead));
            // On a wall or body hit nothing is painted or trimmed, since add would index outside
            // the grid and the trim would clear a square the head still holds.
            if (game.getStatus(x, y) != Game.LocationStatus.EMPTY) {
                dead = true;
            }
            else {
                game.add(x, y);
                //remove tail 
                while (segments.Count > snakeLength) {
                    Segment tail = segments.Last.Value;
                    game.remove(tail.X, tail.Y);
                    segments.RemoveLast();
                }
            }
        }
    }
}
