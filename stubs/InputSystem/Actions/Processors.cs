// Stand-in part of the Input System: the value processors named on bindings and actions (invert, scale, clamp, normalize, dead zones).
using System;
using System.Collections.Generic;

namespace UnityEngine.InputSystem
{
    internal static class Processors
    {
        private static readonly HashSet<string> s_Warned = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public static object Apply(List<NameAndParameters> processors, object value)
        {
            if (processors == null || value == null)
            {
                return value;
            }
            foreach (NameAndParameters processor in processors)
            {
                value = ApplyOne(processor, value);
            }
            return value;
        }

        private static object ApplyOne(NameAndParameters p, object value)
        {
            if (value is float f)
            {
                if (p.Is("invert"))
                {
                    return -f;
                }
                if (p.Is("scale"))
                {
                    return f * p.GetFloat("factor", 1f);
                }
                if (p.Is("clamp"))
                {
                    return Mathf.Clamp(f, p.GetFloat("min", 0f), p.GetFloat("max", 0f));
                }
                if (p.Is("normalize"))
                {
                    float min = p.GetFloat("min", 0f);
                    float max = p.GetFloat("max", 1f);
                    float zero = p.GetFloat("zero", min);
                    if (zero >= min)
                    {
                        return Mathf.InverseLerp(min, max, f);
                    }
                    return f >= zero ? Mathf.InverseLerp(zero, max, f) : -Mathf.InverseLerp(zero, min, f);
                }
                if (p.Is("axisDeadzone"))
                {
                    // An explicit min or max of 0 stays 0 in this stub, as it does for
                    // stickDeadzone below; the Input System's dead zone processors take 0 as unset
                    // and use the default from its settings instead.
                    float min = p.GetFloat("min", InputSystem.DefaultDeadzoneMin);
                    float max = p.GetFloat("max", InputSystem.DefaultDeadzoneMax);
                    float abs = Math.Abs(f);
                    if (abs < min)
                    {
                        return 0f;
                    }
                    if (abs > max)
                    {
                        return Math.Sign(f) * 1f;
                    }
                    return Math.Sign(f) * ((abs - min) / (max - min));
                }
            }
            else if (value is Vector2 v)
            {
                if (p.Is("invertVector2"))
                {
                    return new Vector2(p.GetBool("invertX", true) ? -v.x : v.x, p.GetBool("invertY", true) ? -v.y : v.y);
                }
                if (p.Is("scaleVector2"))
                {
                    return new Vector2(v.x * p.GetFloat("x", 1f), v.y * p.GetFloat("y", 1f));
                }
                if (p.Is("normalizeVector2"))
                {
                    return v.sqrMagnitude > 0f ? v.normalized : Vector2.zero;
                }
                if (p.Is("stickDeadzone"))
                {
                    return Controls.StickControl.ApplyDeadzone(v, p.GetFloat("min", InputSystem.DefaultDeadzoneMin), p.GetFloat("max", InputSystem.DefaultDeadzoneMax));
                }
            }
            if (s_Warned.Add(p.name + "/" + value.GetType().Name))
            {
                Debug.LogWarning("Input System stand-in: processor '" + p.name + "' is not supported on a " + value.GetType().Name + " value; ignored.");
            }
            return value;
        }
    }
}
