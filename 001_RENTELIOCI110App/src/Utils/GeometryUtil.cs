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

            // A point straight above the origin, or on it, gives 0. A point level with the origin
            // takes the lower branches, where dividing by a zero height gives an infinite ratio
            // whose arctangent makes 90 to the right and 270 to the left.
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
            else if (xy.Y > origin.Y || xy.X != origin.X)
            {
                if (xy.X > origin.X)
                {
                    // The lower right quadrant is 180 minus the angle from straight down; e.g.
                    // (10,10) gives 135.
                    Phi = (double)(xy.X - origin.X) / (double)(xy.Y - origin.Y);
                    Phi = Math.Atan(-Phi);
                    Phi = 180 + ((Phi * 180.0) / Math.PI);
                }
                else if (xy.X <= origin.X)
                {
                    // The lower left quadrant is 180 plus the angle from straight down; e.g.
                    // (-10,10) gives 225, and straight down (0,10) gives 180.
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
