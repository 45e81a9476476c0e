/*
 * Draws one stepped line in 3D from this object to the _to object, using both positions as they
 * are when Start runs.
 */
using UnityEngine;


public class Draw90ConnectionBehaviour : MonoBehaviour
{
    public Material _lineMaterial;
    public GameObject _to;
    public float _width = 15;


    public void Start()
    {
        // Width scales with screen width against 1280 pixels, so a _width of 15 becomes 22.5 on a
        // 1920-pixel-wide screen.
        float width = (Screen.width / 1280f) * _width;

        Vector3 from = gameObject.transform.position;
        Vector3 to = _to.transform.position;

        Vector3[] points = new Vector3[4];
        points[0] = from;
        points[3] = to;

        // Both middle points sit at the horizontal midpoint, so the line goes across, then up or
        // down, then across again.
        points[1] = new Vector3((to.x + from.x) / 2, from.y, from.z);
        points[2] = new Vector3((to.x + from.x) / 2, to.y, from.z);

        VectorLine myLine = new VectorLine("donebla", points, _lineMaterial, width, LineType.Continuous, Joins.Weld);
        myLine.Draw3D();
    }
}
