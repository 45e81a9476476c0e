// Stand-in for Vectrosity (not the real library): a VectorLine records its points and Draw3D prints the line
// it would render.
using System;
using System.Linq;
using UnityEngine;

public enum LineType { Continuous }

public enum Joins { Weld }

public class VectorLine
{
    string _name;
    Vector3[] _points;
    float _width;
    LineType _lineType;
    Joins _joins;

    public VectorLine(string name, Vector3[] points, Material material, float width, LineType lineType, Joins joins)
    {
        _name = name;
        _points = points;
        _width = width;
        _lineType = lineType;
        _joins = joins;
    }

    public void Draw3D()
    {
        Console.WriteLine("[Vectrosity] " + _name + " (" + _lineType + ", " + _joins + ", width " + _width + "): "
            + string.Join(" -> ", _points.Select(p => "(" + p.x + ", " + p.y + ", " + p.z + ")")));
    }
}
