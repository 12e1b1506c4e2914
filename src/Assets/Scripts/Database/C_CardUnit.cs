/// <summary>
/// Gives typed access to one BGDatabase table whose rows hold card stats, texts and model names.
/// Static properties find the table meta and each of its columns by a fixed id on first use. They
/// fetch again when the cached object is null or flagged deleted, so a dropped object is replaced
/// on the next access. Instance properties read and write a column at this entity's Index, and
/// static query helpers wrap the meta's search methods with casts to C_CardUnit. The constructors
/// are private, so new instances come from the nested Factory or from NewEntity through the meta.
/// </summary>
public class C_CardUnit : BansheeGz.BGDatabase.BGEntity
{
    /// <summary>
    /// Cached table meta, filled and refreshed only inside MetaDefault, so other code should read
    /// it through that property and not through this field.
    /// </summary>
    private static BansheeGz.BGDatabase.BGMetaRow _metaDefault;

    /// <summary>
    /// Column caches, one for each static accessor below. Each stays null until its accessor first
    /// runs, and each accessor reloads only its own entry.
    /// </summary>
    private static BansheeGz.BGDatabase.BGFieldEntityName _ufle12jhs77_name;
    private static BansheeGz.BGDatabase.BGFieldString _ufle12jhs77_ID;
    private static BansheeGz.BGDatabase.BGFieldString _ufle12jhs77_Name;
    private static BansheeGz.BGDatabase.BGFieldInt _ufle12jhs77_Cost;
    private static BansheeGz.BGDatabase.BGFieldInt _ufle12jhs77_Type;
    private static BansheeGz.BGDatabase.BGFieldInt _ufle12jhs77_Imagery;
    private static BansheeGz.BGDatabase.BGFieldInt _ufle12jhs77_Power;
    private static BansheeGz.BGDatabase.BGFieldInt _ufle12jhs77_Defense;
    private static BansheeGz.BGDatabase.BGFieldInt _ufle12jhs77_Health;
    private static BansheeGz.BGDatabase.BGFieldInt _ufle12jhs77_Aggro;
    private static BansheeGz.BGDatabase.BGFieldInt _ufle12jhs77_AggroTime;
    private static BansheeGz.BGDatabase.BGFieldInt _ufle12jhs77_CriticalPercent;
    private static BansheeGz.BGDatabase.BGFieldInt _ufle12jhs77_NyangMax;
    private static BansheeGz.BGDatabase.BGFieldFloat _ufle12jhs77_AttackSpeed;
    private static BansheeGz.BGDatabase.BGFieldString _ufle12jhs77_AttackRange;
    private static BansheeGz.BGDatabase.BGFieldString _ufle12jhs77_Speciality;
    private static BansheeGz.BGDatabase.BGFieldString _ufle12jhs77_ModelName;
    private static BansheeGz.BGDatabase.BGFieldString _ufle12jhs77_SkillName;
    private static BansheeGz.BGDatabase.BGFieldString _ufle12jhs77_SkillDescription;
    private static BansheeGz.BGDatabase.BGFieldString _ufle12jhs77_CardDescription;

    public static BansheeGz.BGDatabase.BGMetaRow MetaDefault
    {
        get
        {
            // The IsDeleted check treats a cached meta that the repository has dropped as missing,
            // so the lookup runs again instead of returning a stale object. Example: the first
            // access finds null and fetches; later accesses reuse the cached object until it is
            // flagged deleted.
            if (_metaDefault == null || _metaDefault.IsDeleted)
            {
                // Looks the table up in the global repository instance by its fixed two-part id,
                // so the lookup depends on this id and not on the table's name.
                _metaDefault = BansheeGz.BGDatabase.BGRepo.I.GetMeta<BansheeGz.BGDatabase.BGMetaRow>(new BansheeGz.BGDatabase.BGId(4788284113221652399L, 2757113345312407469L));
            }
            return _metaDefault;
        }
    }

    /// <summary>
    /// Returns the event object of the whole repository reached through BGRepo.I, not one that
    /// belongs only to this table.
    /// </summary>
    public static BansheeGz.BGDatabase.BGRepoEvents Events
    {
        get
        {
            return BansheeGz.BGDatabase.BGRepo.I.Events;
        }
    }

    /// <summary>
    /// Read from the meta on every access and never cached in this class.
    /// </summary>
    public static int CountEntities
    {
        get
        {
            return MetaDefault.CountEntities;
        }
    }

    /// <summary>
    /// Each instance property reads or writes one column at this entity's Index; the values live in
    /// the field objects and not in the entity. This lowercase name goes through the entity-name
    /// field, a separate column from the Name property below.
    /// </summary>
    public string name
    {
        get
        {
            return _name[Index];
        }
        set
        {
            _name[Index] = value;
        }
    }
    /// <summary>
    /// The setter only writes the column; nothing here checks that the ID is unique among rows.
    /// </summary>
    public string ID
    {
        get
        {
            return _ID[Index];
        }
        set
        {
            _ID[Index] = value;
        }
    }
    public string Name
    {
        get
        {
            return _Name[Index];
        }
        set
        {
            _Name[Index] = value;
        }
    }
    public int Cost
    {
        get
        {
            return _Cost[Index];
        }
        set
        {
            _Cost[Index] = value;
        }
    }
    public int Type
    {
        get
        {
            return _Type[Index];
        }
        set
        {
            _Type[Index] = value;
        }
    }
    public int Imagery
    {
        get
        {
            return _Imagery[Index];
        }
        set
        {
            _Imagery[Index] = value;
        }
    }
    public int Power
    {
        get
        {
            return _Power[Index];
        }
        set
        {
            _Power[Index] = value;
        }
    }
    public int Defense
    {
        get
        {
            return _Defense[Index];
        }
        set
        {
            _Defense[Index] = value;
        }
    }
    public int Health
    {
        get
        {
            return _Health[Index];
        }
        set
        {
            _Health[Index] = value;
        }
    }
    public int Aggro
    {
        get
        {
            return _Aggro[Index];
        }
        set
        {
            _Aggro[Index] = value;
        }
    }
    public int AggroTime
    {
        get
        {
            return _AggroTime[Index];
        }
        set
        {
            _AggroTime[Index] = value;
        }
    }
    public int CriticalPercent
    {
        get
        {
            return _CriticalPercent[Index];
        }
        set
        {
            _CriticalPercent[Index] = value;
        }
    }
    public int NyangMax
    {
        get
        {
            return _NyangMax[Index];
        }
        set
        {
            _NyangMax[Index] = value;
        }
    }
    /// <summary>
    /// AttackSpeed is the only float column; both its getter and its setter go through a
    /// BGFieldFloat.
    /// </summary>
    public float AttackSpeed
    {
        get
        {
            return _AttackSpeed[Index];
        }
        set
        {
            _AttackSpeed[Index] = value;
        }
    }
    /// <summary>
    /// AttackRange is stored as a string and not as a number, and this class does no parsing of it.
    /// </summary>
    public string AttackRange
    {
        get
        {
            return _AttackRange[Index];
        }
        set
        {
            _AttackRange[Index] = value;
        }
    }
    public string Speciality
    {
        get
        {
            return _Speciality[Index];
        }
        set
        {
            _Speciality[Index] = value;
        }
    }
    public string ModelName
    {
        get
        {
            return _ModelName[Index];
        }
        set
        {
            _ModelName[Index] = value;
        }
    }
    public string SkillName
    {
        get
        {
            return _SkillName[Index];
        }
        set
        {
            _SkillName[Index] = value;
        }
    }
    public string SkillDescription
    {
        get
        {
            return _SkillDescription[Index];
        }
        set
        {
            _SkillDescription[Index] = value;
        }
    }
    public string CardDescription
    {
        get
        {
            return _CardDescription[Index];
        }
        set
        {
            _CardDescription[Index] = value;
        }
    }

    /// <summary>
    /// Column accessors follow the same pattern as MetaDefault: fetch by a fixed id on first use or
    /// after deletion, then reuse. Each one calls MetaDefault, so the table must resolve before any
    /// column can be read.
    /// </summary>
    public static BansheeGz.BGDatabase.BGFieldEntityName _name
    {
        get
        {
            if (_ufle12jhs77_name == null || _ufle12jhs77_name.IsDeleted)
            {
                // A direct cast, not as: a column of another field type under this id throws
                // InvalidCastException here, while a null result passes through as null.
                _ufle12jhs77_name = (BansheeGz.BGDatabase.BGFieldEntityName) MetaDefault.GetField(new BansheeGz.BGDatabase.BGId(5645369169784595024L, 7491571896439929756L), true);
            }
            return _ufle12jhs77_name;
        }
    }
    public static BansheeGz.BGDatabase.BGFieldString _ID
    {
        get
        {
            if (_ufle12jhs77_ID == null || _ufle12jhs77_ID.IsDeleted)
            {
                _ufle12jhs77_ID = (BansheeGz.BGDatabase.BGFieldString) MetaDefault.GetField(new BansheeGz.BGDatabase.BGId(5384617510576787766ul, 10515152803402827400ul), true);
            }
            return _ufle12jhs77_ID;
        }
    }
    public static BansheeGz.BGDatabase.BGFieldString _Name
    {
        get
        {
            if (_ufle12jhs77_Name == null || _ufle12jhs77_Name.IsDeleted)
            {
                _ufle12jhs77_Name = (BansheeGz.BGDatabase.BGFieldString) MetaDefault.GetField(new BansheeGz.BGDatabase.BGId(4859525218515283653ul, 9339053165052555444ul), true);
            }
            return _ufle12jhs77_Name;
        }
    }
    public static BansheeGz.BGDatabase.BGFieldInt _Cost
    {
        get
        {
            if (_ufle12jhs77_Cost == null || _ufle12jhs77_Cost.IsDeleted)
            {
                _ufle12jhs77_Cost = (BansheeGz.BGDatabase.BGFieldInt) MetaDefault.GetField(new BansheeGz.BGDatabase.BGId(5353283302385421205ul, 10044488491976462765ul), true);
            }
            return _ufle12jhs77_Cost;
        }
    }
    public static BansheeGz.BGDatabase.BGFieldInt _Type
    {
        get
        {
            if (_ufle12jhs77_Type == null || _ufle12jhs77_Type.IsDeleted)
            {
                _ufle12jhs77_Type = (BansheeGz.BGDatabase.BGFieldInt) MetaDefault.GetField(new BansheeGz.BGDatabase.BGId(5194324613836945565ul, 15202954000011633322ul), true);
            }
            return _ufle12jhs77_Type;
        }
    }
    public static BansheeGz.BGDatabase.BGFieldInt _Imagery
    {
        get
        {
            if (_ufle12jhs77_Imagery == null || _ufle12jhs77_Imagery.IsDeleted)
            {
                _ufle12jhs77_Imagery = (BansheeGz.BGDatabase.BGFieldInt) MetaDefault.GetField(new BansheeGz.BGDatabase.BGId(4912617935697706282L, 3205113707281761179L), true);
            }
            return _ufle12jhs77_Imagery;
        }
    }
    public static BansheeGz.BGDatabase.BGFieldInt _Power
    {
        get
        {
            if (_ufle12jhs77_Power == null || _ufle12jhs77_Power.IsDeleted)
            {
                _ufle12jhs77_Power = (BansheeGz.BGDatabase.BGFieldInt) MetaDefault.GetField(new BansheeGz.BGDatabase.BGId(4982972074503718270ul, 10380784300550614666ul), true);
            }
            return _ufle12jhs77_Power;
        }
    }
    public static BansheeGz.BGDatabase.BGFieldInt _Defense
    {
        get
        {
            if (_ufle12jhs77_Defense == null || _ufle12jhs77_Defense.IsDeleted)
            {
                _ufle12jhs77_Defense = (BansheeGz.BGDatabase.BGFieldInt) MetaDefault.GetField(new BansheeGz.BGDatabase.BGId(5408774459028174030L, 1485734940723835050L), true);
            }
            return _ufle12jhs77_Defense;
        }
    }
    public static BansheeGz.BGDatabase.BGFieldInt _Health
    {
        get
        {
            if (_ufle12jhs77_Health == null || _ufle12jhs77_Health.IsDeleted)
            {
                _ufle12jhs77_Health = (BansheeGz.BGDatabase.BGFieldInt) MetaDefault.GetField(new BansheeGz.BGDatabase.BGId(4684015556032650969ul, 15295321634210133131ul), true);
            }
            return _ufle12jhs77_Health;
        }
    }
    public static BansheeGz.BGDatabase.BGFieldInt _Aggro
    {
        get
        {
            if (_ufle12jhs77_Aggro == null || _ufle12jhs77_Aggro.IsDeleted)
            {
                _ufle12jhs77_Aggro = (BansheeGz.BGDatabase.BGFieldInt) MetaDefault.GetField(new BansheeGz.BGDatabase.BGId(5413162333134429848L, 1574918503595299996L), true);
            }
            return _ufle12jhs77_Aggro;
        }
    }
    public static BansheeGz.BGDatabase.BGFieldInt _AggroTime
    {
        get
        {
            if (_ufle12jhs77_AggroTime == null || _ufle12jhs77_AggroTime.IsDeleted)
            {
                _ufle12jhs77_AggroTime = (BansheeGz.BGDatabase.BGFieldInt) MetaDefault.GetField(new BansheeGz.BGDatabase.BGId(4865943496411877111ul, 15004140743503112119ul), true);
            }
            return _ufle12jhs77_AggroTime;
        }
    }
    public static BansheeGz.BGDatabase.BGFieldInt _CriticalPercent
    {
        get
        {
            if (_ufle12jhs77_CriticalPercent == null || _ufle12jhs77_CriticalPercent.IsDeleted)
            {
                _ufle12jhs77_CriticalPercent = (BansheeGz.BGDatabase.BGFieldInt) MetaDefault.GetField(new BansheeGz.BGDatabase.BGId(4705320815117239048ul, 11359462236739724988ul), true);
            }
            return _ufle12jhs77_CriticalPercent;
        }
    }
    public static BansheeGz.BGDatabase.BGFieldInt _NyangMax
    {
        get
        {
            if (_ufle12jhs77_NyangMax == null || _ufle12jhs77_NyangMax.IsDeleted)
            {
                _ufle12jhs77_NyangMax = (BansheeGz.BGDatabase.BGFieldInt) MetaDefault.GetField(new BansheeGz.BGDatabase.BGId(4998143459093970132ul, 12458944139996461704ul), true);
            }
            return _ufle12jhs77_NyangMax;
        }
    }
    public static BansheeGz.BGDatabase.BGFieldFloat _AttackSpeed
    {
        get
        {
            if (_ufle12jhs77_AttackSpeed == null || _ufle12jhs77_AttackSpeed.IsDeleted)
            {
                _ufle12jhs77_AttackSpeed = (BansheeGz.BGDatabase.BGFieldFloat) MetaDefault.GetField(new BansheeGz.BGDatabase.BGId(5466154369840237424L, 3659286539522246314L), true);
            }
            return _ufle12jhs77_AttackSpeed;
        }
    }
    public static BansheeGz.BGDatabase.BGFieldString _AttackRange
    {
        get
        {
            if (_ufle12jhs77_AttackRange == null || _ufle12jhs77_AttackRange.IsDeleted)
            {
                _ufle12jhs77_AttackRange = (BansheeGz.BGDatabase.BGFieldString) MetaDefault.GetField(new BansheeGz.BGDatabase.BGId(5524629017444058883L, 1036811645762078891L), true);
            }
            return _ufle12jhs77_AttackRange;
        }
    }
    public static BansheeGz.BGDatabase.BGFieldString _Speciality
    {
        get
        {
            if (_ufle12jhs77_Speciality == null || _ufle12jhs77_Speciality.IsDeleted)
            {
                _ufle12jhs77_Speciality = (BansheeGz.BGDatabase.BGFieldString) MetaDefault.GetField(new BansheeGz.BGDatabase.BGId(5527866297736407765L, 296366860221246135L), true);
            }
            return _ufle12jhs77_Speciality;
        }
    }
    public static BansheeGz.BGDatabase.BGFieldString _ModelName
    {
        get
        {
            if (_ufle12jhs77_ModelName == null || _ufle12jhs77_ModelName.IsDeleted)
            {
                _ufle12jhs77_ModelName = (BansheeGz.BGDatabase.BGFieldString) MetaDefault.GetField(new BansheeGz.BGDatabase.BGId(4966377972651480962L, 5503336172272446625L), true);
            }
            return _ufle12jhs77_ModelName;
        }
    }
    public static BansheeGz.BGDatabase.BGFieldString _SkillName
    {
        get
        {
            if (_ufle12jhs77_SkillName == null || _ufle12jhs77_SkillName.IsDeleted)
            {
                _ufle12jhs77_SkillName = (BansheeGz.BGDatabase.BGFieldString) MetaDefault.GetField(new BansheeGz.BGDatabase.BGId(5682491860318286207ul, 12359978727522788520ul), true);
            }
            return _ufle12jhs77_SkillName;
        }
    }
    public static BansheeGz.BGDatabase.BGFieldString _SkillDescription
    {
        get
        {
            if (_ufle12jhs77_SkillDescription == null || _ufle12jhs77_SkillDescription.IsDeleted)
            {
                _ufle12jhs77_SkillDescription = (BansheeGz.BGDatabase.BGFieldString) MetaDefault.GetField(new BansheeGz.BGDatabase.BGId(5218037496419883949L, 6678838154868236417L), true);
            }
            return _ufle12jhs77_SkillDescription;
        }
    }
    public static BansheeGz.BGDatabase.BGFieldString _CardDescription
    {
        get
        {
            if (_ufle12jhs77_CardDescription == null || _ufle12jhs77_CardDescription.IsDeleted)
            {
                _ufle12jhs77_CardDescription = (BansheeGz.BGDatabase.BGFieldString) MetaDefault.GetField(new BansheeGz.BGDatabase.BGId(5382974674318476851L, 2888906081149019571L), true);
            }
            return _ufle12jhs77_CardDescription;
        }
    }

    /// <summary>
    /// The first two constructors bind to MetaDefault, and the last two bind to a meta passed in,
    /// which is the form the nested Factory uses. The overloads that take an id let the caller set
    /// the entity's id instead of leaving it to the base class.
    /// </summary>
    private C_CardUnit() : base(MetaDefault)
    {
    }

    private C_CardUnit(BansheeGz.BGDatabase.BGId id) : base(MetaDefault, id)
    {
    }
        
    private C_CardUnit(BansheeGz.BGDatabase.BGMetaEntity meta) : base(meta)
    {
    }

    private C_CardUnit(BansheeGz.BGDatabase.BGMetaEntity meta, BansheeGz.BGDatabase.BGId id) : base(meta, id)
    {
    }
    /// <summary>
    /// Wraps the caller's predicate so the meta can test a plain BGEntity. A null filter becomes a
    /// test that accepts every entity, so the meta's first match comes back. The as cast turns a
    /// null result, or an entity of another type, into null without throwing.
    /// </summary>
    public static C_CardUnit FindEntity(System.Predicate<C_CardUnit> filter)
    {
        return MetaDefault.FindEntity((entity) => filter == null || filter((C_CardUnit) entity)) as C_CardUnit;
    }
    /// <summary>
    /// Scratch list shared by all FindEntities calls, so no list is allocated for each query. It is
    /// cleared before the search and again after copying, so it holds no entities between calls.
    /// </summary>
    private static readonly System.Collections.Generic.List<BansheeGz.BGDatabase.BGEntity> _find_Entities_Result = new System.Collections.Generic.List<BansheeGz.BGDatabase.BGEntity>();
    /// <summary>
    /// Matches are appended to result, which is never cleared first. Example: passing a list that
    /// already holds 2 cards, with 3 new matches, returns that same list with 5 entries. A null
    /// result gets a fresh list. A null filter or sort goes to the meta as null instead of being
    /// wrapped.
    /// </summary>
    public static System.Collections.Generic.List<C_CardUnit> FindEntities(System.Predicate<C_CardUnit> filter, System.Collections.Generic.List<C_CardUnit> result = null, System.Comparison<C_CardUnit> sort = null)
    {
        result = result ?? new System.Collections.Generic.List<C_CardUnit>();
        _find_Entities_Result.Clear();
        MetaDefault.FindEntities(filter == null ? null :
                                  new System.Predicate<BansheeGz.BGDatabase.BGEntity>((e) => filter((C_CardUnit) e)),
                                  _find_Entities_Result, sort == null ? null : new System.Comparison<BansheeGz.BGDatabase.BGEntity>((e1, e2) => sort((C_CardUnit) e1, (C_CardUnit) e2)));

        // When the search found nothing the buffer is already empty, so both the copy and the
        // second Clear are skipped.
        if (_find_Entities_Result.Count != 0)
        {
            for (var i = 0; i < _find_Entities_Result.Count; i++)
            {
                // A direct cast, so an entity of another type in the meta's results would throw
                // here instead of being skipped.
                result.Add((C_CardUnit) _find_Entities_Result[i]);
            }
            _find_Entities_Result.Clear();
        }
        return result;
    }
    /// <summary>
    /// Uses the same wrapping as FindEntities but collects nothing: action runs on each entity the
    /// meta visits, in the order sort gives when one is supplied. action itself is wrapped without
    /// a null check, so a null action fails only once an entity is visited.
    /// </summary>
    public static void ForEachEntity(System.Action<C_CardUnit> action, System.Predicate<C_CardUnit> filter = null, System.Comparison<C_CardUnit> sort = null)
    {
        MetaDefault.ForEachEntity((entity) => action((C_CardUnit) entity), filter == null ? null : new System.Predicate<BansheeGz.BGDatabase.BGEntity>((entity) => filter((C_CardUnit) entity)), sort == null ? null : new System.Comparison<BansheeGz.BGDatabase.BGEntity>((e1, e2) => sort((C_CardUnit) e1, (C_CardUnit) e2)));
    }
    /// <summary>
    /// A lookup that returns null passes through as null, while an entity of another type makes the
    /// cast throw.
    /// </summary>
    public static C_CardUnit GetEntity(BansheeGz.BGDatabase.BGId entityId)
    {
        return (C_CardUnit) MetaDefault.GetEntity(entityId);
    }
    /// <summary>
    /// Uses the meta's indexer; any range checking on index is left to that indexer.
    /// </summary>
    public static C_CardUnit GetEntity(int index)
    {
        return (C_CardUnit) MetaDefault[index];
    }
    /// <summary>
    /// Passes the string to the meta's name lookup, and the cast behaves as in the id overload.
    /// </summary>
    public static C_CardUnit GetEntity(string entityName)
    {
        return (C_CardUnit) MetaDefault.GetEntity(entityName);
    }
    /// <summary>
    /// The row is created by the meta and not by a constructor here, then cast, so its type is
    /// whatever the meta's factory produces.
    /// </summary>
    public static C_CardUnit NewEntity()
    {
        return (C_CardUnit) MetaDefault.NewEntity();
    }


    /// <summary>
    /// One factory instance for each table class, each created once when C_CardUnit's static fields
    /// are initialized. Only _factory5_PFS builds C_CardUnit; the others create entities of other
    /// classes.
    /// </summary>
    private static readonly C_TutorialWave.Factory _factory0_PFS = new C_TutorialWave.Factory();
    private static readonly C_Tutorial_CandidateCards.Factory _factory1_PFS = new C_Tutorial_CandidateCards.Factory();
    private static readonly C_TutorialPhase.Factory _factory2_PFS = new C_TutorialPhase.Factory();
    private static readonly C_StageInfo.Factory _factory3_PFS = new C_StageInfo.Factory();
    private static readonly C_TutorialSheet.Factory _factory4_PFS = new C_TutorialSheet.Factory();
    private static readonly C_CardUnit.Factory _factory5_PFS = new C_CardUnit.Factory();
    private static readonly C_CardFurniture.Factory _factory6_PFS = new C_CardFurniture.Factory();
    private static readonly C_CardImegery.Factory _factory7_PFS = new C_CardImegery.Factory();
    private static readonly C_Tutorial_StartDeckSet.Factory _factory8_PFS = new C_Tutorial_StartDeckSet.Factory();
    private static readonly C_EnemyData.Factory _factory9_PFS = new C_EnemyData.Factory();

    /// <summary>
    /// Builds C_CardUnit objects for a given meta, with or without a preset id. Being nested, it
    /// can call the private constructors that code outside the class cannot reach.
    /// </summary>
    public class Factory : BansheeGz.BGDatabase.BGEntity.EntityFactory
    {
        public BansheeGz.BGDatabase.BGEntity NewEntity(BansheeGz.BGDatabase.BGMetaEntity meta)
        {
            return new C_CardUnit(meta);
        }
        public BansheeGz.BGDatabase.BGEntity NewEntity(BansheeGz.BGDatabase.BGMetaEntity meta, BansheeGz.BGDatabase.BGId id)
        {
            return new C_CardUnit(meta, id);
        }
    }
}
