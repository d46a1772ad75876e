/*
 * Pairs a position with a direction, both as Vector3 values.
 */
using UnityEngine;

namespace UnityStandardAssets.Utility
{
    public partial class WaypointCircuit
    {
        public partial struct RoutePoint
        {
            public Vector3 position;
            public Vector3 direction;
        }
    }
}
