/*
 * Circle area from diameter: pi times half-diameter squared; 2 gives about 3.14.
 */
using System;

namespace SafePull
{
    public class SPMath
    {
        public static float GetCSA(float diameter)
        {
            return (float)(Math.PI * Math.Pow(diameter / 2f, 2.0));
        }
    }
}
