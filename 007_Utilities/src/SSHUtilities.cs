using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    /// Saves and loads objects as XML of their own type, plain or encrypted with EncDec, and reads
    /// the current date from the time server that the running program's appSettings "TimeServer"
    /// names.
    /// </summary>
    public static class SSHUtilities
    {
        private const string fileKey = "SSHUtilities.FileKey";
        private const int ntpPort = 123;
        private const int ntpTimeout = 3000;

        public static void Save(object obj, string path)
        {
            XmlSerializer serializer = new XmlSerializer(obj.GetType());
            using (StreamWriter writer = new StreamWriter(path))
            {
                serializer.Serialize(writer, obj);
            }
        }

        /// <summary>
        /// The object passed in only gives the type to read; a new object is returned.
        /// </summary>
        public static object Load(object obj, string path)
        {
            XmlSerializer serializer = new XmlSerializer(obj.GetType());
            using (StreamReader reader = new StreamReader(path))
            {
                return serializer.Deserialize(reader);
            }
        }

        public static void EncryptedSave(object obj, string path)
        {
            XmlSerializer serializer = new XmlSerializer(obj.GetType());
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, obj);
                File.WriteAllText(path, EncDec.Encrypt(writer.ToString(), true, fileKey));
            }
        }

        public static object DecryptedLoad(object obj, string path)
        {
            XmlSerializer serializer = new XmlSerializer(obj.GetType());
            string xml = EncDec.Decrypt(File.ReadAllText(path), true, fileKey);
            using (StringReader reader = new StringReader(xml))
            {
                return serializer.Deserialize(reader);
            }
        }

        public static DateTime GetDate()
        {
            bool isLocalTime = false;
            return GetDate(ref isLocalTime);
        }

        /// <summary>
        /// Asks the time server by SNTP and returns its time as local time with isLocalTime false.
        /// When no server is set or none answers, returns the computer's time with isLocalTime
        /// true.
        /// </summary>
        public static DateTime GetDate(ref bool isLocalTime)
        {
            try
            {
                string server = ConfigurationManager.AppSettings["TimeServer"];
                byte[] request = new byte[48];
                // Leap indicator 0, version 3, mode 3 (client).
                request[0] = 0x1B;

                using (UdpClient client = new UdpClient())
                {
                    client.Client.ReceiveTimeout = ntpTimeout;
                    client.Connect(server, ntpPort);
                    client.Send(request, request.Length);
                    IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                    byte[] reply = client.Receive(ref remote);

                    // The transmit timestamp: seconds and fraction since 1900, big-endian.
                    ulong seconds = ReadUInt32(reply, 40);
                    ulong fraction = ReadUInt32(reply, 44);
                    ulong milliseconds = seconds * 1000 + fraction * 1000 / 0x100000000UL;
                    DateTime utc = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(milliseconds);

                    isLocalTime = false;
                    return utc.ToLocalTime();
                }
            }
            catch (Exception)
            {
                isLocalTime = true;
                return DateTime.Now;
            }
        }

        private static uint ReadUInt32(byte[] data, int offset)
        {
            return (uint)(data[offset] << 24 | data[offset + 1] << 16 | data[offset + 2] << 8 | data[offset + 3]);
        }
    }
}
