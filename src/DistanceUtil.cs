/*
 * Tests circle–rectangle overlap by clamping the centre into the rectangle to get its nearest
 * point, then comparing squared distance with squared radius, which avoids a square root.
 */
using UnityEngine;
public static class DistanceUtil {
    public static bool DoIntersectCircleRectangle(Vector2 circlePos, float circleRadius, Rect rectangle){
        
        float circleDistancex = Mathf.Clamp(circlePos.x, rectangle.x, rectangle.x + rectangle.width);
        float circleDistancey = Mathf.Clamp(circlePos.y, rectangle.y, rectangle.y + rectangle.height);
        
        circleDistancex = circlePos.x - circleDistancex;
        circleDistancey = circlePos.y - circleDistancey;
        
        var norm2 = circleDistancex*circleDistancex + circleDistancey * circleDistancey; 
        
        // The comparison is strict, so touching does not count: centre (5,0), radius 2 and
        // rectangle x 0..3 give nearest point (3,0), and 4 < 4 is false.
        return norm2 < circleRadius * circleRadius;
    }
}
