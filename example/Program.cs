/*
 * Stands in for the engine around the ad controller and the vehicle network code. It starts the
 * controller on an object named YmSDK, taking the package name and ad server URL from the command
 * line. It makes each ad, banner, toast and exit call once, and feeds back two messages the way
 * the Android side would. It then writes one input, one set of lights, one transform, one
 * configuration and a two-item transform list into a single NetworkWriter. Finally it reads them
 * back in the same order from a reader over those bytes and prints the values and whether they
 * match.
 */
using System;
using Unity;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Plays the engine's part: starts the ad controller and makes the game's calls once each, then
/// sends one vehicle's state through the network code and prints what is read back.
/// Usage: Example PACKAGE_NAME AD_SERVER_URL
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        // args[0] is what AndroidActivity answers to getPackageName; with fewer than two
        // arguments, the indexing here or below throws IndexOutOfRangeException.
        AndroidActivity.packageName = args[0];
        GameObject sdk = new GameObject("YmSDK");
        sdk.AddComponent<YAdsController>().adServerUrl = args[1];
        // SendMessage finds Start by reflection, public or not, so adServerUrl must be set first;
        // the tests show that the server is asked during Start.
        sdk.SendMessage("Start");

        // Whether each of these reaches the Android side depends on the rates from the server
        // reply; the tests expect a failed reply to leave every rate at 100, so that every ad
        // shows.
        YAdsController.ShowInsert(2, "level end");
        YAdsController.ShowInsert(1, "pause");
        YAdsController.ShowVideo(1, "revive");
        YAdsController.ShowBanner();
        // The tests expect the banner flags to change only when the message ends with success, as
        // this one does.
        sdk.SendMessage("AndroidSdkResult", "BANNER closed 200 success");
        sdk.SendMessage("RoleRevival", "success");
        YAdsController.CloseBanner();
        YAdsController.ShowToast("Thanks for playing");
        // AndroidActivity only records quit(), so the program carries on.
        YAdsController.Exit();

        RCC_UNetNetwork.VehicleInput input = new RCC_UNetNetwork.VehicleInput { gasInput = 0.8f, steerInput = -0.3f, gear = 2, direction = -1, engineRunning = true };
        RCC_UNetNetwork.VehicleLights lights = new RCC_UNetNetwork.VehicleLights { lowBeamHeadLightsOn = true, indicatorsOn = RCC_CarControllerV3.IndicatorsOn.Right };
        RCC_UNetNetwork.VehicleTransform transform = new RCC_UNetNetwork.VehicleTransform { position = new Vector3(12.5f, 0.5f, -40f), rotation = new Quaternion(0f, 0.7071f, 0f, 0.7071f), rigidLinearVelocity = new Vector3(0f, 0f, 22f) };
        RCC_UNetNetwork.VehicleConfigurations configurations = new RCC_UNetNetwork.VehicleConfigurations { totalGears = 6, cambers = new[] { -1f, -1f, 0.5f, 0.5f }, wheelTypeChoise = RCC_CarControllerV3.WheelType.AWD, maxspeed = 240f, ABS = true };
        RCC_UNetNetwork.SyncListVehicleTransform transforms = new RCC_UNetNetwork.SyncListVehicleTransform();
        transforms.AddInternal(transform);
        transforms.AddInternal(new RCC_UNetNetwork.VehicleTransform { position = new Vector3(13f, 0.5f, -38f), rotation = transform.rotation });

        // The reads below must come in this same order, each one starting where the previous one
        // stopped.
        NetworkWriter writer = new NetworkWriter();
        GeneratedNetworkCode._WriteVehicleInput_RCC_UNetNetwork(writer, input);
        GeneratedNetworkCode._WriteVehicleLights_RCC_UNetNetwork(writer, lights);
        GeneratedNetworkCode._WriteVehicleTransform_RCC_UNetNetwork(writer, transform);
        GeneratedNetworkCode._WriteVehicleConfigurations_RCC_UNetNetwork(writer, configurations);
        GeneratedNetworkCode._WriteStructSyncListVehicleTransform_RCC_UNetNetwork(writer, transforms);

        NetworkReader reader = new NetworkReader(writer.ToArray());
        RCC_UNetNetwork.VehicleInput readInput = GeneratedNetworkCode._ReadVehicleInput_RCC_UNetNetwork(reader);
        RCC_UNetNetwork.VehicleLights readLights = GeneratedNetworkCode._ReadVehicleLights_RCC_UNetNetwork(reader);
        RCC_UNetNetwork.VehicleTransform readTransform = GeneratedNetworkCode._ReadVehicleTransform_RCC_UNetNetwork(reader);
        RCC_UNetNetwork.VehicleConfigurations readConfigurations = GeneratedNetworkCode._ReadVehicleConfigurations_RCC_UNetNetwork(reader);
        RCC_UNetNetwork.SyncListVehicleTransform readTransforms = new RCC_UNetNetwork.SyncListVehicleTransform();
        GeneratedNetworkCode._ReadStructSyncListVehicleTransform_RCC_UNetNetwork(reader, readTransforms);

        Console.WriteLine("read " + writer.ToArray().Length + " bytes:");
        Console.WriteLine("input: gas " + readInput.gasInput + ", steer " + readInput.steerInput + ", gear " + readInput.gear + ", direction " + readInput.direction + ", engine running " + readInput.engineRunning);
        Console.WriteLine("lights: low beam " + readLights.lowBeamHeadLightsOn + ", indicators " + readLights.indicatorsOn);
        Console.WriteLine("transform: position " + readTransform.position + ", rotation " + readTransform.rotation + ", velocity " + readTransform.rigidLinearVelocity);
        Console.WriteLine("configurations: gears " + readConfigurations.totalGears + ", cambers " + string.Join(" ", readConfigurations.cambers) + ", wheels " + readConfigurations.wheelTypeChoise + ", max speed " + readConfigurations.maxspeed + ", ABS " + readConfigurations.ABS);
        // configurations is left out because its cambers array is compared by reference, and a
        // read produces a new array.
        Console.WriteLine("equal to what was written: " + (readInput.Equals(input) && readLights.Equals(lights) && readTransform.Equals(transform) && readTransforms.GetItem(1).Equals(transforms.GetItem(1))));
        for (int i = 0; i < readTransforms.Count; i++)
        {
            Console.WriteLine("sync list item " + i + ": position " + readTransforms.GetItem(i).position);
        }
    }
}
