/*
 * Checks that the GeneratedNetworkCode writers and readers give back what was written. Each test
 * writes into one NetworkWriter, opens a NetworkReader over a copy of its bytes and reads in the
 * same order, since each read picks up where the last one stopped. Between them, the tests cover
 * all four structs back to back, a null cambers array, and sync lists read into lists that already
 * hold items.
 */
using Unity;
using UnityEngine;
using UnityEngine.Networking;
using Xunit;

public class NetworkCodeTests
{
    /// <summary>
    /// ToArray copies the buffer, so writing more afterwards does not change this reader.
    /// </summary>
    private static NetworkReader ReaderOver(NetworkWriter writer)
    {
        return new NetworkReader(writer.ToArray());
    }

    [Fact]
    public void VehicleStateReadsBackAsWritten()
    {
        // Fields get distinct nonzero values so that a swapped or skipped field shows up; the rest
        // stay at their defaults.
        RCC_UNetNetwork.VehicleInput input = new RCC_UNetNetwork.VehicleInput { gasInput = 0.5f, brakeInput = 0.25f, steerInput = -0.75f, idleInput = 1f, gear = 3, direction = -1, changingGear = true, fuelInput = 0.9f, canGoReverseNow = true };
        RCC_UNetNetwork.VehicleLights lights = new RCC_UNetNetwork.VehicleLights { highBeamHeadLightsOn = true, indicatorsOn = RCC_CarControllerV3.IndicatorsOn.Left };
        RCC_UNetNetwork.VehicleTransform transform = new RCC_UNetNetwork.VehicleTransform { position = new Vector3(1f, 2f, 3f), rotation = new Quaternion(0.1f, 0.2f, 0.3f, 0.9f), rigidLinearVelocity = new Vector3(4f, 5f, 6f), rigidAngularVelocity = new Vector3(-7f, 8f, -9f) };
        RCC_UNetNetwork.VehicleConfigurations configurations = new RCC_UNetNetwork.VehicleConfigurations { gear = 2, direction = -1, semiAutomaticGear = true, cambers = new[] { -2f, 0f, 1.5f, 3f }, applyEngineTorqueToExtraRearWheelColliders = true, wheelTypeChoise = RCC_CarControllerV3.WheelType.BIASED, biasedWheelTorque = 0.6f, engineTorque = 1500f, maxEngineRPM = 7000f, totalGears = 6, launched = 0.4f, useTurbo = true };

        NetworkWriter writer = new NetworkWriter();
        GeneratedNetworkCode._WriteVehicleInput_RCC_UNetNetwork(writer, input);
        GeneratedNetworkCode._WriteVehicleLights_RCC_UNetNetwork(writer, lights);
        GeneratedNetworkCode._WriteVehicleTransform_RCC_UNetNetwork(writer, transform);
        GeneratedNetworkCode._WriteVehicleConfigurations_RCC_UNetNetwork(writer, configurations);
        NetworkReader reader = ReaderOver(writer);

        Assert.Equal(input, GeneratedNetworkCode._ReadVehicleInput_RCC_UNetNetwork(reader));
        Assert.Equal(lights, GeneratedNetworkCode._ReadVehicleLights_RCC_UNetNetwork(reader));
        Assert.Equal(transform, GeneratedNetworkCode._ReadVehicleTransform_RCC_UNetNetwork(reader));
        RCC_UNetNetwork.VehicleConfigurations read = GeneratedNetworkCode._ReadVehicleConfigurations_RCC_UNetNetwork(reader);
        // xunit compares arrays element by element, but the struct's default Equals compares
        // cambers by reference. The read array is therefore swapped for the written one before the
        // whole struct is compared.
        Assert.Equal(configurations.cambers, read.cambers);
        read.cambers = configurations.cambers;
        Assert.Equal(configurations, read);
        // Position equal to Length means the four reads used every byte the four writes produced,
        // no more and no less.
        Assert.Equal(reader.BaseStream.Length, reader.BaseStream.Position);
    }

    [Fact]
    public void NullCambersReadBackAsEmptyArray()
    {
        NetworkWriter writer = new NetworkWriter();
        // Only useTurbo, declared after cambers, is set; reading it back as true shows that the
        // null array did not shift what follows.
        GeneratedNetworkCode._WriteVehicleConfigurations_RCC_UNetNetwork(writer, new RCC_UNetNetwork.VehicleConfigurations { useTurbo = true });

        RCC_UNetNetwork.VehicleConfigurations read = GeneratedNetworkCode._ReadVehicleConfigurations_RCC_UNetNetwork(ReaderOver(writer));

        // A null array that was written comes back empty, not null.
        Assert.Empty(read.cambers);
        Assert.True(read.useTurbo);
    }

    [Fact]
    public void SyncListsHoldExactlyTheWrittenItems()
    {
        RCC_UNetNetwork.SyncListVehicleTransform transforms = new RCC_UNetNetwork.SyncListVehicleTransform();
        transforms.AddInternal(new RCC_UNetNetwork.VehicleTransform { position = new Vector3(1f, 0f, 0f) });
        transforms.AddInternal(new RCC_UNetNetwork.VehicleTransform { rigidAngularVelocity = new Vector3(0f, 0f, 2f) });
        RCC_UNetNetwork.SyncListVehicleInput inputs = new RCC_UNetNetwork.SyncListVehicleInput();
        inputs.AddInternal(new RCC_UNetNetwork.VehicleInput { direction = -1, engineRunning = true });
        NetworkWriter writer = new NetworkWriter();
        GeneratedNetworkCode._WriteStructSyncListVehicleTransform_RCC_UNetNetwork(writer, transforms);
        GeneratedNetworkCode._WriteStructSyncListVehicleInput_RCC_UNetNetwork(writer, inputs);

        RCC_UNetNetwork.SyncListVehicleTransform readTransforms = new RCC_UNetNetwork.SyncListVehicleTransform();
        // The target lists start with one and two stale items; the counts asserted below show that
        // the read replaces their contents to match what was written.
        readTransforms.AddInternal(new RCC_UNetNetwork.VehicleTransform());
        RCC_UNetNetwork.SyncListVehicleInput readInputs = new RCC_UNetNetwork.SyncListVehicleInput();
        readInputs.AddInternal(new RCC_UNetNetwork.VehicleInput());
        readInputs.AddInternal(new RCC_UNetNetwork.VehicleInput());
        NetworkReader reader = ReaderOver(writer);
        // Both lists share one stream, so they are read in the order they were written.
        GeneratedNetworkCode._ReadStructSyncListVehicleTransform_RCC_UNetNetwork(reader, readTransforms);
        GeneratedNetworkCode._ReadStructSyncListVehicleInput_RCC_UNetNetwork(reader, readInputs);

        Assert.Equal(2, readTransforms.Count);
        Assert.Equal(transforms.GetItem(0), readTransforms.GetItem(0));
        Assert.Equal(transforms.GetItem(1), readTransforms.GetItem(1));
        Assert.Equal(1, readInputs.Count);
        Assert.Equal(inputs.GetItem(0), readInputs.GetItem(0));
    }
}
