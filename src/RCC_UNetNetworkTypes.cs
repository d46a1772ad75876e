/*
 * Declares the vehicle state that peers exchange: pose and velocities, driver input, lights and a
 * full configuration, plus sync lists of the last three. Each list's SerializeItem and
 * DeserializeItem forward one item to the matching GeneratedNetworkCode writer or reader. An item
 * in a list is therefore encoded exactly as the same struct written on its own.
 */
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// The vehicle state that RCC_UNetNetwork keeps in sync; Unity/GeneratedNetworkCode writes and
/// reads each struct field by field.
/// </summary>
public partial class RCC_UNetNetwork
{
    /// <summary>
    /// A default value holds the all-zero quaternion (0, 0, 0, 0), not the identity rotation, as
    /// the second transform in the tests does.
    /// </summary>
    public struct VehicleTransform
    {
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 rigidLinearVelocity;
        public Vector3 rigidAngularVelocity;
    }

    /// <summary>
    /// gear and direction are ints; the example and the tests send direction -1.
    /// </summary>
    public struct VehicleInput
    {
        public float gasInput;
        public float brakeInput;
        public float steerInput;
        public float handbrakeInput;
        public float boostInput;
        public float clutchInput;
        public float idleInput;
        public int gear;
        public int direction;
        public bool changingGear;
        public float fuelInput;
        public bool engineRunning;
        public bool canGoReverseNow;
    }

    public struct VehicleLights
    {
        public bool lowBeamHeadLightsOn;
        public bool highBeamHeadLightsOn;
        public RCC_CarControllerV3.IndicatorsOn indicatorsOn;
    }

    /// <summary>
    /// Repeats gear, direction, changingGear, fuelInput, engineRunning and canGoReverseNow from
    /// VehicleInput. It is the only struct here with a reference field, so default Equals compares
    /// cambers by reference, and two reads of equal data are not Equal.
    /// </summary>
    public struct VehicleConfigurations
    {
        public int gear;
        public int direction;
        public bool changingGear;
        public bool semiAutomaticGear;
        public float fuelInput;
        public bool engineRunning;
        /// <summary>
        /// Any length, or null; the tests expect null to come back as an empty array.
        /// </summary>
        public float[] cambers;
        public bool applyEngineTorqueToExtraRearWheelColliders;
        public RCC_CarControllerV3.WheelType wheelTypeChoise;
        public float biasedWheelTorque;
        public bool canGoReverseNow;
        public float engineTorque;
        public float brakeTorque;
        public float minEngineRPM;
        public float maxEngineRPM;
        public float engineInertia;
        public bool useRevLimiter;
        public bool useExhaustFlame;
        public bool useClutchMarginAtFirstGear;
        public float highspeedsteerAngle;
        public float highspeedsteerAngleAtspeed;
        public float antiRollFrontHorizontal;
        public float antiRollRearHorizontal;
        public float antiRollVertical;
        public float maxspeed;
        public float engineHeat;
        public float engineHeatMultiplier;
        public int totalGears;
        public float gearShiftingDelay;
        public float gearShiftingThreshold;
        public float clutchInertia;
        public bool NGear;
        public float launched;
        public bool ABS;
        public bool TCS;
        public bool ESP;
        public bool steeringHelper;
        public bool tractionHelper;
        public bool applyCounterSteering;
        public bool useNOS;
        public bool useTurbo;
    }

    public class SyncListVehicleInput : SyncListStruct<RCC_UNetNetwork.VehicleInput>
    {
        /// <summary>
        /// Writes one item only; the count and order of items are left to whoever writes the whole
        /// list.
        /// </summary>
        public override void SerializeItem(NetworkWriter writer, RCC_UNetNetwork.VehicleInput item)
        {
            Unity.GeneratedNetworkCode._WriteVehicleInput_RCC_UNetNetwork(writer, item);
        }

        /// <summary>
        /// Must consume exactly the bytes that SerializeItem wrote, or every later item in the
        /// stream is misread.
        /// </summary>
        public override RCC_UNetNetwork.VehicleInput DeserializeItem(NetworkReader reader)
        {
            return Unity.GeneratedNetworkCode._ReadVehicleInput_RCC_UNetNetwork(reader);
        }
    }

    public class SyncListVehicleLights : SyncListStruct<RCC_UNetNetwork.VehicleLights>
    {
        public override void SerializeItem(NetworkWriter writer, RCC_UNetNetwork.VehicleLights item)
        {
            Unity.GeneratedNetworkCode._WriteVehicleLights_RCC_UNetNetwork(writer, item);
        }

        public override RCC_UNetNetwork.VehicleLights DeserializeItem(NetworkReader reader)
        {
            return Unity.GeneratedNetworkCode._ReadVehicleLights_RCC_UNetNetwork(reader);
        }
    }

    /// <summary>
    /// Items here can differ in byte length, since each one carries its own cambers array.
    /// </summary>
    public class SyncListVehicleConfigurations : SyncListStruct<RCC_UNetNetwork.VehicleConfigurations>
    {
        public override void SerializeItem(NetworkWriter writer, RCC_UNetNetwork.VehicleConfigurations item)
        {
            Unity.GeneratedNetworkCode._WriteVehicleConfigurations_RCC_UNetNetwork(writer, item);
        }

        public override RCC_UNetNetwork.VehicleConfigurations DeserializeItem(NetworkReader reader)
        {
            return Unity.GeneratedNetworkCode._ReadVehicleConfigurations_RCC_UNetNetwork(reader);
        }
    }
}
