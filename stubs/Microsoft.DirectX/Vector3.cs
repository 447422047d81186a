// Stand-in for Managed DirectX's Microsoft.DirectX.Vector3: only the members PIXELED uses,
// the constructor and the three coordinates.
namespace Microsoft.DirectX
{
    public struct Vector3
    {
        public float X;
        public float Y;
        public float Z;

        public Vector3(float valueX, float valueY, float valueZ)
        {
            X = valueX;
            Y = valueY;
            Z = valueZ;
        }
    }
}
