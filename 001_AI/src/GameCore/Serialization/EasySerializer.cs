using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace GameCore.Serialization
{
    /// <summary>
    /// Writes an object and all it holds into memory and reads a new one back from it, which makes
    /// a deep copy. As a binary formatter does, it keeps every field, public or not, runs no
    /// constructor or property, and keeps shared references and cycles; the memory is JSON text
    /// with the types named.
    /// </summary>
    public static class EasySerializer
    {
        private static readonly JsonSerializerSettings settings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Auto,
            PreserveReferencesHandling = PreserveReferencesHandling.Objects,
            ContractResolver = new FieldResolver(),
        };

        public static byte[] SerializeObjectToMemory(object obj)
        {
            return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(obj, typeof(object), settings));
        }

        public static object DeserializeObjectFromMemory(byte[] memory)
        {
            return JsonConvert.DeserializeObject(Encoding.UTF8.GetString(memory), settings);
        }

        /// <summary>An object's members are its fields, its own and its base classes'.</summary>
        private class FieldResolver : DefaultContractResolver
        {
            protected override List<MemberInfo> GetSerializableMembers(Type type)
            {
                var fields = new List<MemberInfo>();
                for (var t = type; t != null; t = t.BaseType)
                {
                    fields.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
                }
                return fields;
            }

            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                var property = base.CreateProperty(member, memberSerialization);
                property.Readable = true;
                property.Writable = true;
                return property;
            }

            protected override JsonObjectContract CreateObjectContract(Type type)
            {
                var contract = base.CreateObjectContract(type);
                contract.DefaultCreator = () => RuntimeHelpers.GetUninitializedObject(type);
                contract.DefaultCreatorNonPublic = false;
                return contract;
            }
        }
    }
}
