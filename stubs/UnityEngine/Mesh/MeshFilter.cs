// Stand-in for UnityEngine.MeshFilter: the mesh a renderer shows; .mesh makes the filter its own copy on first access.
namespace UnityEngine
{
    public sealed class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }

        public Mesh mesh
        {
            get
            {
                Mesh shared = sharedMesh;
                if (shared != null && shared.instanceOwner == this)
                {
                    return shared;
                }
                Mesh instance = shared != null ? shared.Copy() : new Mesh();
                instance.name = shared != null ? shared.name + " Instance" : "";
                instance.instanceOwner = this;
                sharedMesh = instance;
                return instance;
            }
            set
            {
                sharedMesh = value;
            }
        }
    }
}
