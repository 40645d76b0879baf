using System;

namespace RENTELIO.CI110.App.Utils
{
    /// <summary>
    /// Converts screen points to compass angles around an origin, with 0 pointing up and angles
    /// rising clockwise, in screen coordinates where Y grows downward.
    /// </summary>
    class GeometryUtil
    {
        /// <summary>
        /// Both branches give the same answer: Left when the angle went down, otherwise Right, and
        /// Unknown is never returned.
        /// </summary>
        public static MouseDirection getMouseDirection(float lastDegree, float newDegree)
        {
            if (lastDegree > 90 && lastDegree < 270)
            {
                if (lastDegree > newDegree)
                {
                    return MouseDirection.Left;
                }
                else
                {
                    return MouseDirection.Right;
                }
            }
            else
            {
                if (lastDegree > newDegree)
                {
                    return MouseDirection.Left;
                }
                else
                {
                    return MouseDirection.Right;
                }
            }
        }


        
        public static float XYToDegrees(System.Drawing.Point xy, System.Drawing.Point origin)
        {
            return XYToDegrees(new System.Drawing.PointF(xy.X, xy.Y), new System.Drawing.PointF(origin.X, origin.Y));
        }

        /// <summary>
        /// Returns degrees in [0, 360); e.g. origin (0,0) and point (10,-10) give 45, and (-10,-10)
        /// gives 315.
        /// </summary>
        public static float XYToDegrees(System.Drawing.PointF xy, System.Drawing.PointF origin)
        {
            double Phi = 0;

            // A point straight above, below or beside the origin, or on it, matches no branch and
            // gives 0, so straight down and straight right both read 0 instead of 180 or 90.
            if (xy.Y < origin.Y)
            {
                if (xy.X > origin.X)
                {
                    Phi = (double)(xy.X - origin.X) / (double)(origin.Y - xy.Y);
                    Phi = Math.Atan(Phi);
                    Phi = (Phi * 180.0) / Math.PI;
                }
                else if (xy.X < origin.X)
                {
                    Phi = (double)(origin.X - xy.X) / (double)(origin.Y - xy.Y);
                    Phi = Math.Atan(-Phi);
                    Phi = 360 + ((Phi * 180.0) / Math.PI);
                }
            }
            else if (xy.Y > origin.Y)
            {
                if (xy.X > origin.X)
                {
                    // The lower right quadrant is 180 minus the angle from straight down; e.g.
                    // (10,10) gives 135.
                    Phi = (double)(xy.X - origin.X) / (double)(xy.Y - origin.Y);
                    Phi = Math.Atan(-Phi);
                    Phi = 180 + ((Phi * 180.0) / Math.PI);
                }
                else if (xy.X < origin.X)
                {
                    // The lower left quadrant is 180 plus the angle from straight down; e.g.
                    // (-10,10) gives 225.
                    Phi = (double)(origin.X - xy.X) / (double)(xy.Y - origin.Y);
                    Phi = Math.Atan(Phi);
                    Phi = 180 + ((Phi * 180.0) / Math.PI);
                }
            }

            return (float)Phi;
        }

        public enum MouseDirection
        {
            Unknown, Right, Left
        }
    }
}
