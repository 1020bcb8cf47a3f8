// Stand-in for UnityEngine.Mesh: vertices, triangles, uvs, normals and tangents kept in arrays, with bounds recalculated for real.
using System;

namespace UnityEngine
{
    public sealed class Mesh : Object
    {
        private Vector3[] vertexArray = new Vector3[0];
        private int[] triangleArray = new int[0];
        private Vector2[] uvArray = new Vector2[0];
        private Vector3[] normalArray = new Vector3[0];
        private Vector4[] tangentArray = new Vector4[0];

        // Raised on every change, so colliders know when to rebuild their world-space copy.
        internal int version;

        // The mesh filter that made this mesh as its own copy through MeshFilter.mesh.
        internal MeshFilter instanceOwner;

        public Mesh()
        {
        }

        // Used by Instantiate and MeshFilter.mesh.
        private Mesh(Mesh source)
        {
            vertexArray = (Vector3[])source.vertexArray.Clone();
            triangleArray = (int[])source.triangleArray.Clone();
            uvArray = (Vector2[])source.uvArray.Clone();
            normalArray = (Vector3[])source.normalArray.Clone();
            tangentArray = (Vector4[])source.tangentArray.Clone();
            bounds = source.bounds;
            name = source.name;
        }

        // Assigning vertices recalculates the bounds.
        public Vector3[] vertices
        {
            get { return (Vector3[])vertexArray.Clone(); }
            // Nothing checks the new array against the current triangles here; Unity logs an error
            // when it is too small for the indices they reference.
            set
            {
                vertexArray = value != null ? (Vector3[])value.Clone() : new Vector3[0];
                version++;
                RecalculateBounds();
            }
        }

        // Three vertex indices a triangle, clockwise seen from the front; assigning them recalculates the bounds.
        public int[] triangles
        {
            get { return (int[])triangleArray.Clone(); }
            set
            {
                int[] indices = value ?? new int[0];
                if (indices.Length % 3 != 0)
                {
                    Debug.LogError("Failed setting triangles. The number of supplied triangle indices must be a multiple of 3.", this);
                    return;
                }
                foreach (int index in indices)
                {
                    if (index < 0 || index >= vertexArray.Length)
                    {
                        Debug.LogError("Failed setting triangles. Some indices are referencing out of bounds vertices. IndexCount: "
                            + indices.Length + ", VertexCount: " + vertexArray.Length, this);
                        return;
                    }
                }
                triangleArray = (int[])indices.Clone();
                version++;
                RecalculateBounds();
            }
        }

        public Vector2[] uv
        {
            get { return (Vector2[])uvArray.Clone(); }
            set
            {
                if (CheckChannelLength(value, "uv"))
                {
                    uvArray = value != null ? (Vector2[])value.Clone() : new Vector2[0];
                    version++;
                }
            }
        }

        public Vector3[] normals
        {
            get { return (Vector3[])normalArray.Clone(); }
            set
            {
                if (CheckChannelLength(value, "normals"))
                {
                    normalArray = value != null ? (Vector3[])value.Clone() : new Vector3[0];
                }
            }
        }

        public Vector4[] tangents
        {
            get { return (Vector4[])tangentArray.Clone(); }
            set
            {
                if (CheckChannelLength(value, "tangents"))
                {
                    tangentArray = value != null ? (Vector4[])value.Clone() : new Vector4[0];
                }
            }
        }

        public Bounds bounds { get; set; }

        public void RecalculateBounds()
        {
            if (vertexArray.Length == 0)
            {
                bounds = new Bounds(Vector3.zero, Vector3.zero);
                return;
            }
            Bounds b = new Bounds(vertexArray[0], Vector3.zero);
            for (int i = 1; i < vertexArray.Length; i++)
            {
                b.Encapsulate(vertexArray[i]);
            }
            bounds = b;
        }

        // Read without copying, for the colliders.
        internal Vector3[] VertexData
        {
            get { return vertexArray; }
        }

        internal int[] TriangleData
        {
            get { return triangleArray; }
        }

        internal Vector2[] UvData
        {
            get { return uvArray; }
        }

        internal Mesh Copy()
        {
            return new Mesh(this);
        }

        private bool CheckChannelLength(Array value, string channel)
        {
            if (value != null && value.Length != 0 && value.Length != vertexArray.Length)
            {
                Debug.LogError("Mesh." + channel + " is out of bounds. The supplied array needs to be the same size as the Mesh.vertices array.", this);
                return false;
            }
            return true;
        }
    }
}
