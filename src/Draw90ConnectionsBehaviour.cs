/*
 * Draws one stepped line for each pair of objects with the same index in _froms and _tos, all
 * built once in Start from their positions at that moment.
 */
using UnityEngine;


public class Draw90ConnectionsBehaviour : MonoBehaviour
{
    public Material _lineMaterial;
    public GameObject[] _froms;
    public GameObject[] _tos;
    public float _width = 15;


    public void Start()
    {
        float width = (Screen.width / 1280f) * _width;

        // The loop runs over _froms only, so _tos needs at least as many entries; any extra _tos
        // entries are ignored.
        for (int i = 0; i < _froms.Length; i++)
        {
            Vector3 from = _froms[i].transform.position;
            Vector3 to = _tos[i].transform.position;

            Vector3[] points = new Vector3[4];
            points[0] = from;
            points[3] = to;
            // The middle points keep the start's z, and only the end point takes the target's z.
            points[1] = new Vector3((to.x + from.x) / 2, from.y, from.z);
            points[2] = new Vector3((to.x + from.x) / 2, to.y, from.z);

            VectorLine myLine = new VectorLine("donebla", points, _lineMaterial, width, LineType.Continuous, Joins.Weld);
            myLine.Draw3D();
        }
    }
}
