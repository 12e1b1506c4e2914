// Stand-in for BansheeGz BGDatabase: metas (tables), their fields and their entities in order.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace BansheeGz.BGDatabase
{
    public abstract class BGMetaEntity
    {
        private readonly List<BGEntity> entities = new List<BGEntity>();
        private readonly List<BGField> fields = new List<BGField>();
        private readonly Dictionary<BGId, BGField> fieldsById = new Dictionary<BGId, BGField>();
        internal readonly BGEntity.EntityFactory Factory;
        private BGFieldEntityName nameField;
        private ulong lastEntityId;

        internal BGMetaEntity(BGId id, string name, BGEntity.EntityFactory factory)
        {
            Id = id;
            Name = name;
            Factory = factory;
        }

        public BGId Id { get; }

        public string Name { get; }

        /// <summary>
        /// Always false in this stub; in BGDatabase, a meta that has been deleted reports true.
        /// </summary>
        public bool IsDeleted => false;

        public int CountEntities => entities.Count;

        public BGEntity this[int index] => entities[index];

        public BGEntity GetEntity(int index)
        {
            return entities[index];
        }

        public BGEntity GetEntity(BGId entityId)
        {
            return entities.Find(e => e.Id == entityId);
        }

        public BGEntity GetEntity(string entityName)
        {
            return nameField == null ? null : entities.Find(e => nameField[e.Index] == entityName);
        }

        public BGField GetField(BGId fieldId)
        {
            fieldsById.TryGetValue(fieldId, out BGField field);
            return field;
        }

        // notNull: a missing field is an error rather than null.
        public BGField GetField(BGId fieldId, bool notNull)
        {
            BGField field = GetField(fieldId);
            if (field == null && notNull)
            {
                throw new InvalidOperationException("BGDatabase: meta " + Name + " has no field " + fieldId);
            }
            return field;
        }

        public BGEntity FindEntity(Predicate<BGEntity> filter)
        {
            return entities.Find(e => filter == null || filter(e));
        }

        public List<BGEntity> FindEntities(Predicate<BGEntity> filter, List<BGEntity> result, Comparison<BGEntity> sort)
        {
            result = result ?? new List<BGEntity>();
            result.AddRange(Select(filter, sort));
            return result;
        }

        public void ForEachEntity(Action<BGEntity> action, Predicate<BGEntity> filter, Comparison<BGEntity> sort)
        {
            foreach (BGEntity entity in Select(filter, sort))
            {
                action(entity);
            }
        }

        public BGEntity NewEntity()
        {
            return Add(Factory.NewEntity(this), null);
        }

        // The matching entities (all when filter is null), in order or sorted (stable) by sort.
        private List<BGEntity> Select(Predicate<BGEntity> filter, Comparison<BGEntity> sort)
        {
            List<BGEntity> found = entities.FindAll(e => filter == null || filter(e));
            return sort == null ? found : found.OrderBy(e => e, Comparer<BGEntity>.Create(sort)).ToList();
        }

        internal BGId NewEntityId()
        {
            return new BGId(Id.First, ++lastEntityId);
        }

        internal void AddField(BGId fieldId, BGField field)
        {
            fields.Add(field);
            fieldsById.Add(fieldId, field);
            if (field is BGFieldEntityName name)
            {
                nameField = name;
            }
        }

        // Appends the entity with a value for each field in field order (defaults when values is null).
        internal BGEntity Add(BGEntity entity, JsonElement[] values)
        {
            if (values != null && values.Length != fields.Count)
            {
                throw new FormatException("BGDatabase: meta " + Name + " has " + fields.Count + " fields, row " + entities.Count + " has " + values.Length + " values");
            }
            entity.Index = entities.Count;
            entities.Add(entity);
            for (int i = 0; i < fields.Count; i++)
            {
                try
                {
                    fields[i].AddValue(values == null ? (JsonElement?)null : values[i]);
                }
                catch (InvalidOperationException e)
                {
                    throw new FormatException("BGDatabase: meta " + Name + " row " + entity.Index + " field " + fields[i].Name + ": " + e.Message, e);
                }
            }
            return entity;
        }
    }

    public class BGMetaRow : BGMetaEntity
    {
        internal BGMetaRow(BGId id, string name, BGEntity.EntityFactory factory) : base(id, name, factory)
        {
        }
    }
}
