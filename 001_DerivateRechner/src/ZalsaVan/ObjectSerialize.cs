using System;
using System.IO;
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
            FileStream fs = new FileStream(_File, FileMode.Create);
            BinaryFormatter bf = new BinaryFormatter();
            bf.Serialize(fs, o);
            fs.Close();
        }

        public object Deserialize()
        {
            object o;

            FileStream fs = new FileStream(_File, FileMode.Open);
            BinaryFormatter bf = new BinaryFormatter();
            o = bf.Deserialize(fs);
            fs.Close();
            return o;
        }

    }
}
