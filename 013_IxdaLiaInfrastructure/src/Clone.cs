/*
 * Makes a deep copy by serializing the object graph to an in-memory stream with BinaryFormatter
 * and reading it back, so every type in the graph must be serializable.
 */
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Binary;

namespace IxdaLia.Infrastructure
{
    public class Clone
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T DeepClone<T>(T obj)
        {
            using (var ms = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(ms, obj);
                ms.Position = 0;

                return (T)formatter.Deserialize(ms);
            }
        }
    }
}
