/*
 * Static helpers that encode and decode RCC_UNetNetwork's sync lists and structs with UNET's
 * NetworkWriter and NetworkReader. Each sync list travels as a ushort item count followed by the
 * items, each handled by the list's own SerializeItem or DeserializeItem. Structs are written
 * field by field with no tags, so every read method must consume the same fields, in the same
 * order and encodings, as its write method.
 */
namespace Unity
{
    public class GeneratedNetworkCode
    {
        /// <summary>
        /// Reads the count written by _WriteStructSyncListVehicleTransform_RCC_UNetNetwork, then
        /// rebuilds the list from that many items decoded by the list's DeserializeItem.
        /// </summary>
        public static void _ReadStructSyncListVehicleTransform_RCC_UNetNetwork(UnityEngine.Networking.NetworkReader reader, RCC_UNetNetwork.SyncListVehicleTransform value)
        {
            // The count is two bytes, so a list can carry at most 65535 items; a count of 0 leaves
            // the list empty after the clear below.
            ushort count = reader.ReadUInt16();
            // Clearing before adding makes the list hold exactly the received items; without it, a
            // second read of the same list would append to the first result.
            value.Clear();
            for (ushort index = 0; index < count; ++index)
                value.AddInternal(value.DeserializeItem(reader));
        }

        /// <summary>
        /// Writes the ushort count first, then each item through SerializeItem, the exact inverse
        /// of the read method above.
        /// </summary>
        public static void _WriteStructSyncListVehicleTransform_RCC_UNetNetwork(UnityEngine.Networking.NetworkWriter writer, RCC_UNetNetwork.SyncListVehicleTransform value)
        {
            // The cast keeps only the low 16 bits, so the list must hold no more than 65535 items
            // for the count to match the items that follow.
            ushort count = (ushort)value.Count;
            writer.Write(count);
            for (ushort index = 0; index < count; ++index)
                value.SerializeItem(writer, value.GetItem(index));
        }

        /// <summary>
        /// Same count-then-items layout as the transform list, here with VehicleInput items decoded
        /// by SyncListVehicleInput.DeserializeItem.
        /// </summary>
        public static void _ReadStructSyncListVehicleInput_RCC_UNetNetwork(UnityEngine.Networking.NetworkReader reader, RCC_UNetNetwork.SyncListVehicleInput value)
        {
            ushort count = reader.ReadUInt16();
            value.Clear();
            for (ushort index = 0; index < count; ++index)
                value.AddInternal(value.DeserializeItem(reader));
        }

        /// <summary>
        /// Mirror of the read above: a ushort count, then each VehicleInput through the list's
        /// SerializeItem.
        /// </summary>
        public static void _WriteStructSyncListVehicleInput_RCC_UNetNetwork(UnityEngine.Networking.NetworkWriter writer, RCC_UNetNetwork.SyncListVehicleInput value)
        {
            ushort count = (ushort)value.Count;
            writer.Write(count);
            for (ushort index = 0; index < count; ++index)
                value.SerializeItem(writer, value.GetItem(index));
        }

        /// <summary>
        /// Writes a float array as a ushort length followed by each value; a null array costs only
        /// the two count bytes and looks the same as an empty one to the reader.
        /// </summary>
        public static void _WriteArraySingle_None(UnityEngine.Networking.NetworkWriter writer, float[] value)
        {
            if (value == null)
            {
                writer.Write((ushort)0);
            }
            else
            {
                // For example {1.5f, 2f} becomes the count 2 followed by two four-byte floats, ten
                // bytes in all.
                writer.Write((ushort)value.Length);
                for (ushort index = 0; index < value.Length; ++index)
                    writer.Write(value[index]);
            }
        }

        /// <summary>
        /// Inverse of the two float-array writers: reads the ushort length and then that many
        /// floats.
        /// </summary>
        public static float[] _ReadArraySingle_None(UnityEngine.Networking.NetworkReader reader)
        {
            int length = reader.ReadUInt16();
            // A zero length returns a new empty array rather than null, so a null array on the
            // sending side arrives as an empty one.
            if (length == 0)
                return new float[0];
            float[] array = new float[length];
            int index = 0;
            // Reads exactly length floats, consuming the same bytes the writer emitted, so the
            // next field starts in the right place.
            while (index < length)
                array[index++] = reader.ReadSingle();
            return array;
        }

        /// <summary>
        /// Rebuilds a VehicleConfigurations list with the same clear-then-append pattern used for
        /// the other lists.
        /// </summary>
        public static void _ReadStructSyncListVehicleConfigurations_RCC_UNetNetwork(UnityEngine.Networking.NetworkReader reader, RCC_UNetNetwork.SyncListVehicleConfigurations value)
        {
            ushort count = reader.ReadUInt16();
            value.Clear();
            for (ushort index = 0; index < count; ++index)
                value.AddInternal(value.DeserializeItem(reader));
        }

        /// <summary>
        /// Writes the configurations list as a ushort count followed by each item from the list's
        /// SerializeItem.
        /// </summary>
        public static void _WriteStructSyncListVehicleConfigurations_RCC_UNetNetwork(UnityEngine.Networking.NetworkWriter writer, RCC_UNetNetwork.SyncListVehicleConfigurations value)
        {
            ushort count = (ushort)value.Count;
            writer.Write(count);
            for (ushort index = 0; index < count; ++index)
                value.SerializeItem(writer, value.GetItem(index));
        }

        /// <summary>
        /// Same clear-then-append read for the lights list.
        /// </summary>
        public static void _ReadStructSyncListVehicleLights_RCC_UNetNetwork(UnityEngine.Networking.NetworkReader reader, RCC_UNetNetwork.SyncListVehicleLights value)
        {
            ushort count = reader.ReadUInt16();
            value.Clear();
            for (ushort index = 0; index < count; ++index)
                value.AddInternal(value.DeserializeItem(reader));
        }

        public static void _WriteStructSyncListVehicleLights_RCC_UNetNetwork(UnityEngine.Networking.NetworkWriter writer, RCC_UNetNetwork.SyncListVehicleLights value)
        {
            ushort count = (ushort)value.Count;
            writer.Write(count);
            for (ushort index = 0; index < count; ++index)
                value.SerializeItem(writer, value.GetItem(index));
        }

        /// <summary>
        /// Builds a VehicleInput in the field order of _WriteVehicleInput_RCC_UNetNetwork: seven
        /// floats, gear and direction as packed unsigned integers, a bool, a float and two bools.
        /// </summary>
        public static RCC_UNetNetwork.VehicleInput _ReadVehicleInput_RCC_UNetNetwork(UnityEngine.Networking.NetworkReader reader)
        {
            return new RCC_UNetNetwork.VehicleInput()
            {
                gasInput = reader.ReadSingle(),
                brakeInput = reader.ReadSingle(),
                steerInput = reader.ReadSingle(),
                handbrakeInput = reader.ReadSingle(),
                boostInput = reader.ReadSingle(),
                clutchInput = reader.ReadSingle(),
                idleInput = reader.ReadSingle(),
                gear = (int)reader.ReadPackedUInt32(),
                direction = (int)reader.ReadPackedUInt32(),
                changingGear = reader.ReadBoolean(),
                fuelInput = reader.ReadSingle(),
                engineRunning = reader.ReadBoolean(),
                canGoReverseNow = reader.ReadBoolean()
            };
        }

        /// <summary>
        /// Order here defines the wire layout for VehicleInput; moving or adding a field means
        /// changing the read method above at the same position.
        /// </summary>
        public static void _WriteVehicleInput_RCC_UNetNetwork(UnityEngine.Networking.NetworkWriter writer, RCC_UNetNetwork.VehicleInput value)
        {
            writer.Write(value.gasInput);
            writer.Write(value.brakeInput);
            writer.Write(value.steerInput);
            writer.Write(value.handbrakeInput);
            writer.Write(value.boostInput);
            writer.Write(value.clutchInput);
            writer.Write(value.idleInput);
            // gear and direction are cast to uint and packed, so small values take fewer bytes; a
            // direction of -1 becomes 4294967295 here and the reader's cast to int turns it back
            // into -1.
            writer.WritePackedUInt32((uint)value.gear);
            writer.WritePackedUInt32((uint)value.direction);
            writer.Write(value.changingGear);
            writer.Write(value.fuelInput);
            writer.Write(value.engineRunning);
            writer.Write(value.canGoReverseNow);
        }

        /// <summary>
        /// Reads the two headlight flags, then indicatorsOn as a four-byte int cast back to
        /// RCC_CarControllerV3.IndicatorsOn, so both ends need the same numeric values for that
        /// enum.
        /// </summary>
        public static RCC_UNetNetwork.VehicleLights _ReadVehicleLights_RCC_UNetNetwork(UnityEngine.Networking.NetworkReader reader)
        {
            return new RCC_UNetNetwork.VehicleLights()
            {
                lowBeamHeadLightsOn = reader.ReadBoolean(),
                highBeamHeadLightsOn = reader.ReadBoolean(),
                indicatorsOn = (RCC_CarControllerV3.IndicatorsOn)reader.ReadInt32()
            };
        }

        /// <summary>
        /// Writes the lights in the order the read method expects, with the enum sent as an int.
        /// </summary>
        public static void _WriteVehicleLights_RCC_UNetNetwork(UnityEngine.Networking.NetworkWriter writer, RCC_UNetNetwork.VehicleLights value)
        {
            writer.Write(value.lowBeamHeadLightsOn);
            writer.Write(value.highBeamHeadLightsOn);
            writer.Write((int)value.indicatorsOn);
        }

        /// <summary>
        /// Decodes the same four fields, in the same order, as
        /// SyncListVehicleTransform.SerializeItem writes, so single transforms and transform list
        /// items share one layout.
        /// </summary>
        public static RCC_UNetNetwork.VehicleTransform _ReadVehicleTransform_RCC_UNetNetwork(UnityEngine.Networking.NetworkReader reader)
        {
            return new RCC_UNetNetwork.VehicleTransform()
            {
                position = reader.ReadVector3(),
                rotation = reader.ReadQuaternion(),
                rigidLinearVelocity = reader.ReadVector3(),
                rigidAngularVelocity = reader.ReadVector3()
            };
        }

        public static void _WriteVehicleTransform_RCC_UNetNetwork(UnityEngine.Networking.NetworkWriter writer, RCC_UNetNetwork.VehicleTransform value)
        {
            writer.Write(value.position);
            writer.Write(value.rotation);
            writer.Write(value.rigidLinearVelocity);
            writer.Write(value.rigidAngularVelocity);
        }

        /// <summary>
        /// Reads a VehicleConfigurations in the exact order of
        /// _WriteVehicleConfigurations_RCC_UNetNetwork; each field must use the matching encoding,
        /// such as packed uint for gear, direction and totalGears and a four-byte int for
        /// wheelTypeChoise.
        /// </summary>
        public static RCC_UNetNetwork.VehicleConfigurations _ReadVehicleConfigurations_RCC_UNetNetwork(UnityEngine.Networking.NetworkReader reader)
        {
            // cambers comes from _ReadArraySingle_None while the writer uses WriteSingleArray;
            // both use a ushort count followed by floats, so they pair up, and every field after
            // cambers depends on that count being read right.
            return new RCC_UNetNetwork.VehicleConfigurations()
            {
                gear = (int)reader.ReadPackedUInt32(),
                direction = (int)reader.ReadPackedUInt32(),
                changingGear = reader.ReadBoolean(),
                semiAutomaticGear = reader.ReadBoolean(),
                fuelInput = reader.ReadSingle(),
                engineRunning = reader.ReadBoolean(),
                cambers = _ReadArraySingle_None(reader),
                applyEngineTorqueToExtraRearWheelColliders = reader.ReadBoolean(),
                wheelTypeChoise = (RCC_CarControllerV3.WheelType)reader.ReadInt32(),
                biasedWheelTorque = reader.ReadSingle(),
                canGoReverseNow = reader.ReadBoolean(),
                engineTorque = reader.ReadSingle(),
                brakeTorque = reader.ReadSingle(),
                minEngineRPM = reader.ReadSingle(),
                maxEngineRPM = reader.ReadSingle(),
                engineInertia = reader.ReadSingle(),
                useRevLimiter = reader.ReadBoolean(),
                useExhaustFlame = reader.ReadBoolean(),
                useClutchMarginAtFirstGear = reader.ReadBoolean(),
                highspeedsteerAngle = reader.ReadSingle(),
                highspeedsteerAngleAtspeed = reader.ReadSingle(),
                antiRollFrontHorizontal = reader.ReadSingle(),
                antiRollRearHorizontal = reader.ReadSingle(),
                antiRollVertical = reader.ReadSingle(),
                maxspeed = reader.ReadSingle(),
                engineHeat = reader.ReadSingle(),
                engineHeatMultiplier = reader.ReadSingle(),
                totalGears = (int)reader.ReadPackedUInt32(),
                gearShiftingDelay = reader.ReadSingle(),
                gearShiftingThreshold = reader.ReadSingle(),
                clutchInertia = reader.ReadSingle(),
                NGear = reader.ReadBoolean(),
                launched = reader.ReadSingle(),
                ABS = reader.ReadBoolean(),
                TCS = reader.ReadBoolean(),
                ESP = reader.ReadBoolean(),
                steeringHelper = reader.ReadBoolean(),
                tractionHelper = reader.ReadBoolean(),
                applyCounterSteering = reader.ReadBoolean(),
                useNOS = reader.ReadBoolean(),
                useTurbo = reader.ReadBoolean()
            };
        }

        /// <summary>
        /// Encodes a float array the same way as _WriteArraySingle_None, ushort length then values,
        /// with null sent as length 0; the configuration writer uses it for cambers.
        /// </summary>
        public static void WriteSingleArray(UnityEngine.Networking.NetworkWriter writer, float[] value)
        {
            if (value == null)
            {
                writer.Write((ushort)0);
            }
            else
            {
                writer.Write((ushort)value.Length);
                for (ushort index = 0; index < value.Length; ++index)
                    writer.Write(value[index]);
            }
        }

        /// <summary>
        /// Fixes the wire order for VehicleConfigurations; adding, removing or reordering a field
        /// here must be repeated at the same spot in the read method, or every later field will be
        /// misread.
        /// </summary>
        public static void _WriteVehicleConfigurations_RCC_UNetNetwork(UnityEngine.Networking.NetworkWriter writer, RCC_UNetNetwork.VehicleConfigurations value)
        {
            writer.WritePackedUInt32((uint)value.gear);
            writer.WritePackedUInt32((uint)value.direction);
            writer.Write(value.changingGear);
            writer.Write(value.semiAutomaticGear);
            writer.Write(value.fuelInput);
            writer.Write(value.engineRunning);
            // The variable-length array sits in the middle, so the offsets of all following fields
            // shift with the number of cambers.
            WriteSingleArray(writer, value.cambers);
            writer.Write(value.applyEngineTorqueToExtraRearWheelColliders);
            // The wheel type enum goes out as a fixed four-byte int, which the reader casts back
            // to RCC_CarControllerV3.WheelType.
            writer.Write((int)value.wheelTypeChoise);
            writer.Write(value.biasedWheelTorque);
            writer.Write(value.canGoReverseNow);
            writer.Write(value.engineTorque);
            writer.Write(value.brakeTorque);
            writer.Write(value.minEngineRPM);
            writer.Write(value.maxEngineRPM);
            writer.Write(value.engineInertia);
            writer.Write(value.useRevLimiter);
            writer.Write(value.useExhaustFlame);
            writer.Write(value.useClutchMarginAtFirstGear);
            writer.Write(value.highspeedsteerAngle);
            writer.Write(value.highspeedsteerAngleAtspeed);
            writer.Write(value.antiRollFrontHorizontal);
            writer.Write(value.antiRollRearHorizontal);
            writer.Write(value.antiRollVertical);
            writer.Write(value.maxspeed);
            writer.Write(value.engineHeat);
            writer.Write(value.engineHeatMultiplier);
            writer.WritePackedUInt32((uint)value.totalGears);
            writer.Write(value.gearShiftingDelay);
            writer.Write(value.gearShiftingThreshold);
            writer.Write(value.clutchInertia);
            writer.Write(value.NGear);
            writer.Write(value.launched);
            writer.Write(value.ABS);
            writer.Write(value.TCS);
            writer.Write(value.ESP);
            writer.Write(value.steeringHelper);
            writer.Write(value.tractionHelper);
            writer.Write(value.applyCounterSteering);
            writer.Write(value.useNOS);
            writer.Write(value.useTurbo);
        }
    }
}
