// Stand-in for Unity's UNet (UnityEngine.Networking): the behaviour and identity types that the
// vehicle scripts derive from or require, and the sync list that carries structs.
using System.Collections.Generic;

namespace UnityEngine.Networking
{
    public class NetworkBehaviour : MonoBehaviour
    {
    }

    public class NetworkIdentity : MonoBehaviour
    {
    }

    /// <summary>
    /// Each list of a struct writes and reads its own items; the count and the order of items
    /// are the caller's to send.
    /// </summary>
    public abstract class SyncListStruct<T> where T : struct
    {
        private readonly List<T> items = new List<T>();

        public int Count
        {
            get
            {
                return items.Count;
            }
        }

        public void Clear()
        {
            items.Clear();
        }

        public void AddInternal(T item)
        {
            items.Add(item);
        }

        public T GetItem(int index)
        {
            return items[index];
        }

        public abstract void SerializeItem(NetworkWriter writer, T item);

        public abstract T DeserializeItem(NetworkReader reader);
    }
}
