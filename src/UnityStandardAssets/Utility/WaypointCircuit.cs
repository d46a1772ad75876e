/*
 * Gives the nested RoutePoint struct a constructor that stores the given position and direction
 * vectors unchanged in its two fields.
 */
using UnityEngine;

namespace UnityStandardAssets.Utility
{
    public partial class WaypointCircuit : MonoBehaviour
    {
        public partial struct RoutePoint
        {
            public RoutePoint(Vector3 position, Vector3 direction)
            {
                this.position = position;
                this.direction = direction;
            }
        }
    }

}
