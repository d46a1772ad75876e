// Stand-in for Unity's UNet (UnityEngine.Networking): the writer and reader keep their bytes in
// memory through the framework's BinaryWriter and BinaryReader (little-endian); a packed uint32
// is a 7-bit variable-length integer that keeps all 32 bits.
using System.IO;

namespace UnityEngine.Networking
{
    public class NetworkWriter : BinaryWriter
    {
        public NetworkWriter() : base(new MemoryStream())
        {
        }

        public void Write(Vector3 value)
        {
            Write(value.x);
            Write(value.y);
            Write(value.z);
        }

        public void Write(Quaternion value)
        {
            Write(value.x);
            Write(value.y);
            Write(value.z);
            Write(value.w);
        }

        public void WritePackedUInt32(uint value)
        {
            Write7BitEncodedInt((int)value);
        }

        public byte[] ToArray()
        {
            return ((MemoryStream)BaseStream).ToArray();
        }
    }

    public class NetworkReader : BinaryReader
    {
        public NetworkReader(byte[] buffer) : base(new MemoryStream(buffer))
        {
        }

        public Vector3 ReadVector3()
        {
            return new Vector3(ReadSingle(), ReadSingle(), ReadSingle());
        }

        public Quaternion ReadQuaternion()
        {
            return new Quaternion(ReadSingle(), ReadSingle(), ReadSingle(), ReadSingle());
        }

        public uint ReadPackedUInt32()
        {
            return (uint)Read7BitEncodedInt();
        }
    }
}
