using System;
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace PELBETOR.Common
{
    /// <summary>Bộ chọn thuộc tính JSON: bỏ các thuộc tính đã ghi tên.</summary>
    public class PropertyRenameAndIgnoreSerializerContractResolver : DefaultContractResolver
    {
        /// <summary>
        /// Case-insensitive, so ignoring "MaBN" also drops "mabn".
        /// </summary>
        private readonly HashSet<string> ignores = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// DefaultContractResolver caches contracts per instance. Names added after a type was
        /// first serialized do not affect that type.
        /// </summary>
        public void AddIgnoreProperty(params string[] propertyNames)
        {
            foreach (var name in propertyNames) ignores.Add(name);
        }

        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
        {
            var property = base.CreateProperty(member, memberSerialization);
            // Compares against the JSON name after any [JsonProperty] rename, not against the CLR
            // member name.
            if (ignores.Contains(property.PropertyName))
            {
                property.ShouldSerialize = _ => false;
                property.Ignored = true;
            }
            return property;
        }
    }
}
