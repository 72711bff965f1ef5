/*
 * Writes an object graph to the path held in File with BinaryFormatter and reads it back,
 * resolving each stored type through a binder limited to this assembly and three framework types.
 * File must be set before either call.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;


namespace ZalsaVan
{
    internal class ObjectSerialize
    {
        private string _File;

        public string File
        {
            get { return _File; }
            set { _File = value; }
        }

        public void Serialize(Object o)
        {
            // FileMode.Create truncates an existing file, so each call replaces the previous
            // content.
            using (FileStream fs = new FileStream(_File, FileMode.Create))
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(fs, o);
            }
        }

        public object Deserialize()
        {
            object o;

            // FileMode.Open throws if the file is absent rather than creating it.
            using (FileStream fs = new FileStream(_File, FileMode.Open))
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Binder = new StructureBinder();
                o = bf.Deserialize(fs);
            }
            return o;
        }

        /// <summary>
        /// Reads only the types a saved structure holds: the program's own classes and the
        /// DataTable with what it writes of itself. Any other type in the file is refused.
        /// </summary>
        private sealed class StructureBinder : SerializationBinder
        {
            private static readonly Type[] _Allowed = { typeof(DataTable), typeof(SerializationFormat), typeof(Version) };

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Only the simple assembly name is compared, so version, culture and key token in
                // the stream don't affect the match.
                string name = new AssemblyName(assemblyName).Name;
                Assembly own = typeof(StructureBinder).Assembly;
                Type t = name == own.GetName().Name ? own.GetType(typeName)
                    : Array.Find(_Allowed, a => a.FullName == typeName && a.Assembly.GetName().Name == name);
                // A name unknown to this assembly makes GetType return null, which ends in the
                // same refusal as a foreign type.
                if (t == null)
                    throw new SerializationException("Der Typ " + typeName + " gehört nicht zu einer Strukturdatei.");
                return t;
            }
        }
    }
}
