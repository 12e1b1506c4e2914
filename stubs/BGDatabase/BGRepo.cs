// Stand-in for BansheeGz BGDatabase: the repository, read on first use from Resources/bansheegz_database (JSON).
// File: {"metas":[{"id":[A,B],"name":"X","fields":[{"id":[A,B],"name":"f","type":"name|int|float|string|description"}...],
// "entities":[[a value per field, in field order]...]}...]}. Entities of meta X are made by class C_X's nested Factory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using UnityEngine;

namespace BansheeGz.BGDatabase
{
    public class BGRepo
    {
        private static BGRepo instance;
        private readonly Dictionary<BGId, BGMetaEntity> metasById = new Dictionary<BGId, BGMetaEntity>();
        private readonly Dictionary<string, BGMetaEntity> metasByName = new Dictionary<string, BGMetaEntity>();

        public static BGRepo I => instance ?? (instance = Load());

        public BGRepoEvents Events { get; } = new BGRepoEvents();

        public BGMetaEntity this[string metaName]
        {
            get
            {
                metasByName.TryGetValue(metaName, out BGMetaEntity meta);
                return meta;
            }
        }

        public T GetMeta<T>(BGId metaId) where T : BGMetaEntity
        {
            metasById.TryGetValue(metaId, out BGMetaEntity meta);
            return meta as T;
        }

        private static BGRepo Load()
        {
            TextAsset asset = Resources.Load<TextAsset>("bansheegz_database");
            if (asset == null)
            {
                throw new InvalidOperationException("BGDatabase: no bansheegz_database in Resources");
            }
            BGRepo repo = new BGRepo();
            using (JsonDocument document = JsonDocument.Parse(asset.text))
            {
                foreach (JsonElement metaData in document.RootElement.GetProperty("metas").EnumerateArray())
                {
                    string name = metaData.GetProperty("name").GetString();
                    BGMetaRow meta = new BGMetaRow(ReadId(metaData.GetProperty("id")), name, FindFactory(name));
                    foreach (JsonElement fieldData in metaData.GetProperty("fields").EnumerateArray())
                    {
                        BGField field = NewField(fieldData.GetProperty("type").GetString());
                        field.Name = fieldData.GetProperty("name").GetString();
                        meta.AddField(ReadId(fieldData.GetProperty("id")), field);
                    }
                    foreach (JsonElement row in metaData.GetProperty("entities").EnumerateArray())
                    {
                        meta.Add(meta.Factory.NewEntity(meta, meta.NewEntityId()), row.EnumerateArray().ToArray());
                    }
                    repo.metasById.Add(meta.Id, meta);
                    repo.metasByName.Add(name, meta);
                }
            }
            return repo;
        }

        private static BGId ReadId(JsonElement id)
        {
            return new BGId(id[0].GetUInt64(), id[1].GetUInt64());
        }

        private static BGField NewField(string type)
        {
            switch (type)
            {
                case "name": return new BGFieldEntityName();
                case "description": return new BGFieldEntityDescription();
                case "int": return new BGFieldInt();
                case "float": return new BGFieldFloat();
                case "string": return new BGFieldString();
                default: throw new FormatException("BGDatabase: unknown field type " + type);
            }
        }

        // Meta "X" -> the nested class Factory of the generated class C_X, in any loaded assembly.
        private static BGEntity.EntityFactory FindFactory(string metaName)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType("C_" + metaName + "+Factory");
                if (type != null && typeof(BGEntity.EntityFactory).IsAssignableFrom(type))
                {
                    return (BGEntity.EntityFactory)Activator.CreateInstance(type);
                }
            }
            throw new InvalidOperationException("BGDatabase: no class C_" + metaName + " with a nested Factory for meta " + metaName);
        }
    }

    // Repository events: the game subscribes to nothing and nothing is fired.
    public class BGRepoEvents
    {
    }
}
