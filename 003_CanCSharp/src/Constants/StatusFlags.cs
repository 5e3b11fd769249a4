/*
 * Gathers named integer constants; the class has no access modifier, so it is visible only within
 * its assembly. Many names share a value, such as Idle, Active and Selected, which all equal 1, so
 * code comparing values cannot tell them apart.
 */
using System.Runtime.CompilerServices;
using CanCSharp;
using Busframes;


namespace Constants
{
    static class StatusFlags 
    {
        public const int Off = 0;
        public const int Idle = 1;
        public const int Pending = 2;
        public const int Active = 1;
        public const int Ready = 2;
        public const int Flag4 = 4;
        public const int Flag8 = 8;
        public const int Flag16 = 16;
        public const int Stage3 = 3;
        public const int Stage4 = 4;
        public const int Stage5 = 5;
        public const int Selected = 1;
        public const int Unset = 0;
        public const int Stage6 = 6;
        public const int Stage7 = 7;
        public const int Stage8 = 8;
        public const int Stage9 = 9;
        public const int Marker85 = 85;
        public const int Origin = 0;
        public const int Mask255 = 255;
    }
}
