/*
 * C_EnemyData is a typed wrapper over one BGDatabase table of enemy rows. Each instance is one
 * row, and each property reads or writes that row's cell through a static field object at the
 * entity's Index. The table (meta) and the field objects are found by fixed BGIds and cached in
 * static fields. A cached object is looked up again if it is missing or marked deleted, so a
 * reloaded repository is picked up. The static Find, ForEach and Get helpers call the meta and
 * cast the results to C_EnemyData. The nested Factory lets the repository create rows of this
 * class.
 */
using System;
using System.Collections.Generic;
using BansheeGz.BGDatabase;

public class C_EnemyData : BGEntity 
{
    /// <summary>
    /// Cache for MetaDefault. It is null until first use and is replaced when the repository marks
    /// it deleted.
    /// </summary>
    static BGMetaRow _metaDefault;

    /// <summary>
    /// On first access, or after the cached meta is deleted, the meta is looked up by its fixed id
    /// in BGRepo.I. All other static members go through this property.
    /// </summary>
    public static BGMetaRow	MetaDefault	=> _metaDefault = _metaDefault != null && !_metaDefault.IsDeleted ? _metaDefault : BGRepo.I.GetMeta<BGMetaRow>(new BGId(4979522586310590156, 17024162608383896222));

    ///<summary>Repository events</summary>
    public static BGRepoEvents Events	=> BGRepo.I.Events;

    ///<summary>total count entities in the database</summary>
    public static	int CountEntities	=> MetaDefault.CountEntities;

    /// <summary>
    /// Every property follows this pattern: it indexes the column held by the matching static field
    /// with this row's Index. A read or write costs one column access, and the value is stored in
    /// the repository, not in the instance.
    /// </summary>
    public	string	name
    {
        get => _name[Index];
        set => _name[Index] = value;
    }

    public	string	ID
    {
        get => _ID[Index];
        set => _ID[Index] = value;
    }

    public	string	Imagery
    {
        get => _Imagery[Index];
        set => _Imagery[Index] = value;
    }

    public	int	Attack
    {
        get => _Attack[Index];
        set => _Attack[Index] = value;
    }

    public	int	Defense
    {
        get => _Defense[Index];
        set => _Defense[Index] = value;
    }

    /// <summary>
    /// An int column under the name Helath, which is a different name from Defense or Attack.
    /// </summary>
    public	int	Helath
    {
        get => _Helath[Index];
        set => _Helath[Index] = value;
    }

    public	int	CriticalPercent
    {
        get => _CriticalPercent[Index];
        set => _CriticalPercent[Index] = value;
    }

    /// <summary>
    /// AttackSpeed is the only float column. All other numeric columns are int.
    /// </summary>
    public	float	AttackSpeed
    {
        get => _AttackSpeed[Index];
        set => _AttackSpeed[Index] = value;
    }

    public	string	Type
    {
        get => _Type[Index];
        set => _Type[Index] = value;
    }

    public	int	Grade
    {
        get => _Grade[Index];
        set => _Grade[Index] = value;
    }

    public	string	ModelName
    {
        get => _ModelName[Index];
        set => _ModelName[Index] = value;
    }

    public	int	AttackCount
    {
        get => _AttackCount[Index];
        set => _AttackCount[Index] = value;
    }

    public	string	Counter
    {
        get => _Counter[Index];
        set => _Counter[Index] = value;
    }

    public	int	SkillGauge
    {
        get => _SkillGauge[Index];
        set => _SkillGauge[Index] = value;
    }

    public	string	Skill
    {
        get => _Skill[Index];
        set => _Skill[Index] = value;
    }

	///<summary>access to meta data and tags</summary>
	public static	BGFieldEntityName	_name	=> _ufle12jhs77_name = _ufle12jhs77_name != null && !_ufle12jhs77_name.IsDeleted ? _ufle12jhs77_name : (BGFieldEntityName)MetaDefault.GetField(new BGId(4678716665446214627, 11097562357560926126), true);
	/// <summary>
	/// Backing cache for the _name accessor above. Each column has the same pair: a public property
	/// that looks the field up again when null or deleted, and a private static slot.
	/// </summary>
	static	BGFieldEntityName	_ufle12jhs77_name;

	///<summary>access to meta data and tags</summary>
	public static	BGFieldString	_ID	=> _ufle12jhs77_ID = _ufle12jhs77_ID != null && !_ufle12jhs77_ID.IsDeleted ? _ufle12jhs77_ID : (BGFieldString)MetaDefault.GetField(new BGId(5250555946342158895, 13540913910475768737), true);
	static	BGFieldString	_ufle12jhs77_ID;

	///<summary>access to meta data and tags</summary>
	public static	BGFieldString	_Imagery	=> _ufle12jhs77_Imagery = _ufle12jhs77_Imagery != null && !_ufle12jhs77_Imagery.IsDeleted ? _ufle12jhs77_Imagery : (BGFieldString)MetaDefault.GetField(new BGId(4947113271359351399, 5120145778425099659), true);
	static	BGFieldString	_ufle12jhs77_Imagery;

	///<summary>access to meta data and tags</summary>
	public static	BGFieldInt	_Attack	=> _ufle12jhs77_Attack = _ufle12jhs77_Attack != null && !_ufle12jhs77_Attack.IsDeleted ? _ufle12jhs77_Attack : (BGFieldInt)MetaDefault.GetField(new BGId(5437245585805091537, 5963345971955408296), true);
	static	BGFieldInt	_ufle12jhs77_Attack;

	///<summary>access to meta data and tags</summary>
	public static	BGFieldInt	_Defense	=> _ufle12jhs77_Defense = _ufle12jhs77_Defense != null && !_ufle12jhs77_Defense.IsDeleted ? _ufle12jhs77_Defense : (BGFieldInt)MetaDefault.GetField(new BGId(5093341679746434476, 10298586553393640124), true);
	static	BGFieldInt	_ufle12jhs77_Defense;

	///<summary>access to meta data and tags</summary>
	public static	BGFieldInt	_Helath	=> _ufle12jhs77_Helath = _ufle12jhs77_Helath != null && !_ufle12jhs77_Helath.IsDeleted ? _ufle12jhs77_Helath : (BGFieldInt)MetaDefault.GetField(new BGId(5193700189726967835, 3091639872999138462), true);
	static	BGFieldInt	_ufle12jhs77_Helath;

	///<summary>access to meta data and tags</summary>
	public static	BGFieldInt	_CriticalPercent	=> _ufle12jhs77_CriticalPercent = _ufle12jhs77_CriticalPercent != null && !_ufle12jhs77_CriticalPercent.IsDeleted ? _ufle12jhs77_CriticalPercent : (BGFieldInt)MetaDefault.GetField(new BGId(5618027482978971954, 8433793195520805288), true);
	static	BGFieldInt	_ufle12jhs77_CriticalPercent;

	///<summary>access to meta data and tags</summary>
	public static	BGFieldFloat	_AttackSpeed	=> _ufle12jhs77_AttackSpeed = _ufle12jhs77_AttackSpeed != null && !_ufle12jhs77_AttackSpeed.IsDeleted ? _ufle12jhs77_AttackSpeed : (BGFieldFloat)MetaDefault.GetField(new BGId(4863959263278405981, 8085999507120309695), true);
	static	BGFieldFloat	_ufle12jhs77_AttackSpeed;

	///<summary>access to meta data and tags</summary>
	public static	BGFieldString	_Type	=> _ufle12jhs77_Type = _ufle12jhs77_Type != null && !_ufle12jhs77_Type.IsDeleted ? _ufle12jhs77_Type : (BGFieldString)MetaDefault.GetField(new BGId(5164019964764052692, 16045650808635370685), true);
	static	BGFieldString	_ufle12jhs77_Type;

	///<summary>access to meta data and tags</summary>
	public static	BGFieldInt	_Grade	=> _ufle12jhs77_Grade = _ufle12jhs77_Grade != null && !_ufle12jhs77_Grade.IsDeleted ? _ufle12jhs77_Grade : (BGFieldInt)MetaDefault.GetField(new BGId(5111147359687553063, 17754242178419643048), true);
	static	BGFieldInt	_ufle12jhs77_Grade;

	///<summary>access to meta data and tags</summary>
	public static	BGFieldString	_ModelName	=> _ufle12jhs77_ModelName = _ufle12jhs77_ModelName != null && !_ufle12jhs77_ModelName.IsDeleted ? _ufle12jhs77_ModelName : (BGFieldString)MetaDefault.GetField(new BGId(4620315364032687499, 17795368908707846299), true);
	static	BGFieldString	_ufle12jhs77_ModelName;

	///<summary>access to meta data and tags</summary>
	public static	BGFieldInt	_AttackCount	=> _ufle12jhs77_AttackCount = _ufle12jhs77_AttackCount != null && !_ufle12jhs77_AttackCount.IsDeleted ? _ufle12jhs77_AttackCount : (BGFieldInt)MetaDefault.GetField(new BGId(4633455371715028508, 15186850997429510077), true);
	static	BGFieldInt	_ufle12jhs77_AttackCount;

	///<summary>access to meta data and tags</summary>
	public static	BGFieldString	_Counter	=> _ufle12jhs77_Counter = _ufle12jhs77_Counter != null && !_ufle12jhs77_Counter.IsDeleted ? _ufle12jhs77_Counter : (BGFieldString)MetaDefault.GetField(new BGId(4972548321982603486, 7530238946294744723), true);
	static	BGFieldString	_ufle12jhs77_Counter;

	///<summary>access to meta data and tags</summary>
	public static	BGFieldInt	_SkillGauge	=> _ufle12jhs77_SkillGauge = _ufle12jhs77_SkillGauge != null && !_ufle12jhs77_SkillGauge.IsDeleted ? _ufle12jhs77_SkillGauge : (BGFieldInt)MetaDefault.GetField(new BGId(5412104094356669300, 6030993468538042261), true);
	static	BGFieldInt	_ufle12jhs77_SkillGauge;

	///<summary>access to meta data and tags</summary>
	public static	BGFieldString	_Skill	=> _ufle12jhs77_Skill = _ufle12jhs77_Skill != null && !_ufle12jhs77_Skill.IsDeleted ? _ufle12jhs77_Skill : (BGFieldString)MetaDefault.GetField(new BGId(5685506063889411000, 875297522933571252), true);
	static	BGFieldString	_ufle12jhs77_Skill;

    //////////////////////////////////////////////////////////////////////////////////////////////////////////////
    // constructors
    //////////////////////////////////////////////////////////////////////////////////////////////////////////////

    private	C_EnemyData() : base(MetaDefault){}
    /// <summary>
    /// All constructors are private, so outside code creates rows through NewEntity or through the
    /// repository calling Factory.
    /// </summary>
    private	C_EnemyData(BGId id) : base(MetaDefault, id){}
    private	C_EnemyData(BGMetaEntity meta) : base(meta){}
    private	C_EnemyData(BGMetaEntity meta, BGId id) : base(meta, id){}

	//////////////////////////////////////////////////////////////////////////////////////////////////////////////
	// static
	//////////////////////////////////////////////////////////////////////////////////////////////////////////////

    /// <summary>finds first entity, that matches filter</summary>
    public static C_EnemyData FindEntity(Predicate<C_EnemyData> filter)
    {
        // A null filter matches every row, so the first row is returned. The `as` cast yields null
        // when no row matches.
        return MetaDefault.FindEntity(entity => filter == null || filter((C_EnemyData)entity)) as C_EnemyData; 
    }

    /// <summary>finds all entities, that matches filter</summary>
    public static List<C_EnemyData> FindEntities(Predicate<C_EnemyData> filter, List<C_EnemyData> result = null, Comparison<C_EnemyData> sort = null)
    {
        // Matches are appended to the caller's list without clearing it. For example, a list that
        // already holds 2 rows plus 3 matches comes back with 5 entries.
        result = result ?? new List<C_EnemyData>();
        // The shared buffer is cleared first so that rows left from an earlier call are not copied
        // again.
        _find_Entities_Result.Clear();
        // A null filter or sort is passed through as null instead of being wrapped, so the meta
        // can skip filtering or sorting.
        MetaDefault.FindEntities(filter == null ? (Predicate<BGEntity>)null : e => filter((C_EnemyData)e),_find_Entities_Result, sort == null ? (Comparison<BGEntity>)null : (e1,e2) => sort((C_EnemyData) e1,(C_EnemyData )e2) );
		if(_find_Entities_Result.Count > 0)
		{
			for(int i = 0; i < _find_Entities_Result.Count; i++)
			{
				// The meta fills the buffer with base BGEntity objects. Each one is cast to
				// C_EnemyData as it is copied into the typed result.
				result.Add((C_EnemyData)_find_Entities_Result[i]);
			}
			// Cleared again after copying, so the static buffer does not keep references to rows
			// between calls.
			_find_Entities_Result.Clear();
		}
        return result;
    }
    /// <summary>
    /// One buffer is shared by all FindEntities calls, which avoids allocating a list on each call.
    /// </summary>
    static readonly List<BGEntity> _find_Entities_Result = new List<BGEntity>();

    /// <summary>iterates over all entities</summary>
    public static void ForEachEntity(Action<C_EnemyData> action, Predicate<C_EnemyData> filter = null, Comparison<C_EnemyData> sort = null)
    {
        // action is wrapped without a null check and is called for each row that passes the
        // optional filter, in the optional sort order.
        MetaDefault.ForEachEntity(entity => action((C_EnemyData)entity), 
                                  filter == null ? (Predicate<BGEntity>)null : entity => filter((C_EnemyData)entity),
                                  sort == null   ? (Comparison<BGEntity>)null : (e1,e2) => sort((C_EnemyData)e1,(C_EnemyData)e2));
    }

    /// <summary>accesses an entity by id</summary>
    public static C_EnemyData GetEntity(BGId entityId)	=> (C_EnemyData)MetaDefault.GetEntity(entityId);

    /// <summary>accesses an entity by index in the meta</summary>
    public static C_EnemyData GetEntity(int index)	=> (C_EnemyData)MetaDefault[index];

    /// <summary>accesses an entity by name</summary>
    public static C_EnemyData GetEntity(string entityName)	=> (C_EnemyData)MetaDefault.GetEntity(entityName);

    /// <summary>creates new entity</summary>
    public static C_EnemyData NewEntity()	=> (C_EnemyData)MetaDefault.NewEntity();

    //////////////////////////////////////////////////////////////////////////////////////////////////////////////
    // Factories
    //////////////////////////////////////////////////////////////////////////////////////////////////////////////

	static readonly	C_TutorialWave.Factory	_factory0_PFS = new C_TutorialWave.Factory();
	/// <summary>
	/// Each field creates one factory instance for a listed entity class when C_EnemyData's static
	/// fields are first initialised.
	/// </summary>
	static readonly	C_Tutorial_CandidateCards.Factory	_factory1_PFS = new C_Tutorial_CandidateCards.Factory();
	static readonly	C_TutorialPhase.Factory	_factory2_PFS = new C_TutorialPhase.Factory();
	static readonly	C_StageInfo.Factory	_factory3_PFS = new C_StageInfo.Factory();
	static readonly	C_TutorialSheet.Factory	_factory4_PFS = new C_TutorialSheet.Factory();
	static readonly	C_CardUnit.Factory	_factory5_PFS = new C_CardUnit.Factory();
	static readonly	C_CardFurniture.Factory	_factory6_PFS = new C_CardFurniture.Factory();
	static readonly	C_CardImegery.Factory	_factory7_PFS = new C_CardImegery.Factory();
	static readonly	C_Tutorial_StartDeckSet.Factory	_factory8_PFS = new C_Tutorial_StartDeckSet.Factory();
	static readonly	C_EnemyData.Factory	_factory9_PFS = new C_EnemyData.Factory();

	/// <summary>
	/// Implements EntityFactory so the repository builds rows of this table as C_EnemyData, which
	/// makes the casts in the static helpers valid.
	/// </summary>
	public class Factory : EntityFactory
	{
		/// <summary>
		/// The two overloads match the private constructors: one lets the meta assign an id, and
		/// the other uses a given BGId.
		/// </summary>
		public BGEntity NewEntity(BGMetaEntity meta) { return new C_EnemyData(meta);}
		public BGEntity NewEntity(BGMetaEntity meta, BGId id) { return new C_EnemyData(meta, id);}
	}
}
