/*
 * Integer interval that excludes both ends: for 3..7, Contains(3) is false and Contains(4) is
 * true.
 */
namespace DRAVEVIA.CIU.Common
{
    public class OpenInterval
    {
        public int StartPoint { get; set; }

        public int EndPoint { get; set; }

        public bool Contains(int point)
        {
            return point > StartPoint && point < EndPoint;
        }
    }
}
