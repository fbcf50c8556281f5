// Stand-in for the CommonUI framework: plain 2D geometry (points, sizes, rectangles).
using System;

namespace CommonUI.Gemo
{
    public class Point2D
    {
        public float x;
        public float y;

        public Point2D()
        {
        }

        public Point2D(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public float Length
        {
            get { return (float)System.Math.Sqrt(x * x + y * y); }
        }

        // Exchanges x and y.
        public void swap()
        {
            float t = x;
            x = y;
            y = t;
        }

        // Negates both coordinates.
        public void flip()
        {
            x = -x;
            y = -y;
        }

        public static float Distance(Point2D a, Point2D b)
        {
            float dx = a.x - b.x;
            float dy = a.y - b.y;
            return (float)System.Math.Sqrt(dx * dx + dy * dy);
        }

        public override string ToString()
        {
            return "(" + x + "," + y + ")";
        }
    }

    public class Size2D
    {
        public float width;
        public float height;

        public Size2D()
        {
        }

        public Size2D(float width, float height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class Rectangle2D
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rectangle2D()
        {
        }

        public Rectangle2D(Rectangle2D r)
        {
            x = r.x;
            y = r.y;
            width = r.width;
            height = r.height;
        }

        public Rectangle2D(float width, float height)
        {
            this.width = width;
            this.height = height;
        }

        public Rectangle2D(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public float Height { get { return height; } }
        public float YMin { get { return y; } }
        public float XMax { get { return x + width; } }

        public bool contains(float px, float py)
        {
            return px >= x && py >= y && px < x + width && py < y + height;
        }

        public override string ToString()
        {
            return "[" + x + "," + y + "," + width + "," + height + "]";
        }
    }
}

namespace CommonUI.Events
{
    // A touch at a stage (global) position.
    public class MFTouch
    {
        public float GlobalX;
        public float GlobalY;

        public MFTouch(float x, float y)
        {
            GlobalX = x;
            GlobalY = y;
        }
    }
}
