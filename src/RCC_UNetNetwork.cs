/*
 * Adds to RCC_UNetNetwork a sync list of VehicleTransform values and the per-item encoding UNET
 * uses for it. SerializeItem writes position, rotation, linear velocity and angular velocity in
 * that order, and DeserializeItem reads the same four values back in the same order; the two must
 * stay in step, since the stream carries no field markers.
 */
using UnityEngine;
using UnityEngine.Networking;

//RCC Network class for UNET.
[RequireComponent(typeof(NetworkIdentity))]
[AddComponentMenu("BoneCracker Games/Realistic Car Controller/Network/UNet/RCC UNet Network")]
public partial class RCC_UNetNetwork : NetworkBehaviour
{
    //Vehicle transform for UNET synchronisation.
    public class SyncListVehicleTransform : SyncListStruct<RCC_UNetNetwork.VehicleTransform>
    {
        public override void SerializeItem(NetworkWriter writer, RCC_UNetNetwork.VehicleTransform item)
        {

            writer.Write(item.position);
            writer.Write(item.rotation);
            writer.Write(item.rigidLinearVelocity);
            writer.Write(item.rigidAngularVelocity);

        }

        public override RCC_UNetNetwork.VehicleTransform DeserializeItem(NetworkReader reader)
        {

            return new RCC_UNetNetwork.VehicleTransform()
            {
                position = reader.ReadVector3(),
                rotation = reader.ReadQuaternion(),
                rigidLinearVelocity = reader.ReadVector3(),
                rigidAngularVelocity = reader.ReadVector3()
            };


        }

    }
}
