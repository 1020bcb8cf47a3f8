// Stand-in for Unity.Burst.BurstCompileAttribute: marks code for the Burst compiler; it runs as plain C# here.
using System;

namespace Unity.Burst
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Assembly)]
    public class BurstCompileAttribute : Attribute
    {
    }
}
