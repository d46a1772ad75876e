using UnityEngine;

/// <summary>
/// The car controller's enums that vehicle state carries over the network as ints.
/// </summary>
public class RCC_CarControllerV3 : MonoBehaviour
{
    public enum IndicatorsOn
    {
        Off,
        Right,
        Left,
        All
    }

    /// <summary>
    /// Which wheels the engine drives; BIASED splits the torque by biasedWheelTorque.
    /// </summary>
    public enum WheelType
    {
        FWD,
        RWD,
        AWD,
        BIASED
    }
}
