// Stand-in for BansheeGz BGDatabase: fields, each holding one value per entity of its meta, by entity index.
using System;
using System.Collections.Generic;
using System.Text.Json;

namespace BansheeGz.BGDatabase
{
    public abstract class BGField
    {
        internal string Name;

        public bool IsDeleted => false;

        // Appends the value of a new entity: read from the data file, or the default when null.
        internal abstract void AddValue(JsonElement? value);
    }

    public class BGField<T> : BGField
    {
        private readonly List<T> values = new List<T>();
        private readonly Func<JsonElement, T> read;

        internal BGField(Func<JsonElement, T> read)
        {
            this.read = read;
        }

        public T this[int entityIndex]
        {
            get => values[entityIndex];
            set => values[entityIndex] = value;
        }

        internal override void AddValue(JsonElement? value)
        {
            values.Add(value.HasValue ? read(value.Value) : default(T));
        }
    }

    public class BGFieldInt : BGField<int>
    {
        internal BGFieldInt() : base(e => e.GetInt32())
        {
        }
    }

    public class BGFieldFloat : BGField<float>
    {
        internal BGFieldFloat() : base(e => e.GetSingle())
        {
        }
    }

    public class BGFieldString : BGField<string>
    {
        internal BGFieldString() : base(e => e.GetString())
        {
        }
    }

    // The entity's name: BGMetaEntity.GetEntity(string) looks entities up by it.
    public class BGFieldEntityName : BGField<string>
    {
        internal BGFieldEntityName() : base(e => e.GetString())
        {
        }
    }

    public class BGFieldEntityDescription : BGField<string>
    {
        internal BGFieldEntityDescription() : base(e => e.GetString())
        {
        }
    }
}
