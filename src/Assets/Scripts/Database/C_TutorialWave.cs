/*
 * A typed row of the TutorialWave table. Each row carries a name, a wave number, a spawn id, a
 * timer and a spawn count. The static accessors fetch the table's meta and each column's field
 * object by a fixed id, then cache them. The instance properties read and write this row's cell in
 * those columns by the entity's Index. The static methods search, iterate, look up and create rows
 * through the meta and cast each result to C_TutorialWave, and the nested Factory builds instances
 * for the library.
 */
using System;
using System.Collections.Generic;
using BansheeGz.BGDatabase;

public class C_TutorialWave : BGEntity
{
	#region Meta
	/// <summary>
	/// A shared scratch list for FindEntities. It is emptied before each search and again after its
	/// items are copied, so it holds nothing between calls.
	/// </summary>
	private readonly static List<BGEntity> _find_Entities_Result = new List<BGEntity>();
	private static BGMetaRow _metaDefault;
	public static BGMetaRow MetaDefault
	{
		get
		{
			// The meta is fetched by its fixed id on first use, and again whenever the cached
			// reference is null or reports itself deleted. Otherwise the cached reference is
			// returned.
			if(_metaDefault == null || _metaDefault.IsDeleted) { _metaDefault = BGRepo.I.GetMeta<BansheeGz.BGDatabase.BGMetaRow>(new BGId(5311044954522232279ul,13304103671628895944ul)); }
		    return _metaDefault;
		}
	}
	#endregion
	#region Auxiliary
	public static BGRepoEvents Events { get { return BGRepo.I.Events; } }
	/// <summary>
	/// GetEntity(int) takes positions from 0 to CountEntities - 1.
	/// </summary>
	public static int CountEntities { get { return MetaDefault.CountEntities; } }
	#endregion
	#region Generated
	#region Properties
	/// <summary>
	/// The values live in the static column objects and not in the instance. Each property indexes
	/// its column by this entity's Index, so each get or set also goes through that column's cached
	/// lookup below.
	/// </summary>
	public string name 
	{ 
		get { return _name[Index]; }
		set { _name[Index] = value; }
	}
	public int wave 
	{ 
		get { return _wave[Index]; }
		set { _wave[Index] = value; }
	}
	public string SpawnID 
	{ 
		get { return _SpawnID[Index]; }
		set { _SpawnID[Index] = value; }
	}
	public float Timer 
	{ 
		get { return _Timer[Index]; }
		set { _Timer[Index] = value; }
	}
	public int SpawnCount 
	{ 
		get { return _SpawnCount[Index]; }
		set { _SpawnCount[Index] = value; }
	}
	#endregion
	#region Fields
	public static BGFieldEntityName _name  
	{
		get 
		{
			// Each column uses the same lazy cache as MetaDefault. The direct cast throws
			// InvalidCastException if the field under that id has another type.
			if (_ufle12jhs77_name == null || _ufle12jhs77_name.IsDeleted) { _ufle12jhs77_name = (BGFieldEntityName) MetaDefault.GetField(new BGId(5715904416664785577L,1662056218554549083L)); }
			return _ufle12jhs77_name;
		}
	}
	private static BGFieldEntityName _ufle12jhs77_name;
	public static BGFieldInt _wave  
	{
		get 
		{
			if (_ufle12jhs77_wave == null || _ufle12jhs77_wave.IsDeleted) { _ufle12jhs77_wave = (BGFieldInt) MetaDefault.GetField(new BGId(4657381318236512817ul,10134675201557703479ul)); }
			return _ufle12jhs77_wave;
		}
	}
	private static BGFieldInt _ufle12jhs77_wave;
	public static BGFieldString _SpawnID  
	{
		get 
		{
			if (_ufle12jhs77_SpawnID == null || _ufle12jhs77_SpawnID.IsDeleted) { _ufle12jhs77_SpawnID = (BGFieldString) MetaDefault.GetField(new BGId(5278941064755878409ul,18262734561356706304ul)); }
			return _ufle12jhs77_SpawnID;
		}
	}
	private static BGFieldString _ufle12jhs77_SpawnID;
	public static BGFieldFloat _Timer  
	{
		get 
		{
			if (_ufle12jhs77_Timer == null || _ufle12jhs77_Timer.IsDeleted) { _ufle12jhs77_Timer = (BGFieldFloat) MetaDefault.GetField(new BGId(4747378091727368792ul,9598565361285875949ul)); }
			return _ufle12jhs77_Timer;
		}
	}
	private static BGFieldFloat _ufle12jhs77_Timer;
	public static BGFieldInt _SpawnCount  
	{
		get 
		{
			if (_ufle12jhs77_SpawnCount == null || _ufle12jhs77_SpawnCount.IsDeleted) { _ufle12jhs77_SpawnCount = (BGFieldInt) MetaDefault.GetField(new BGId(5442354230744833134ul,14383766667137428603ul)); }
			return _ufle12jhs77_SpawnCount;
		}
	}
	private static BGFieldInt _ufle12jhs77_SpawnCount;
	#endregion
	#region Constructors
	/// <summary>
	/// The constructors are private, so new instances come only through the nested Factory. The
	/// forms without a meta use MetaDefault.
	/// </summary>
	private C_TutorialWave():base(MetaDefault){}
	private C_TutorialWave(BGId id):base(MetaDefault, id){}
	private C_TutorialWave(BGMetaEntity meta):base(meta){}
	private C_TutorialWave(BGMetaEntity meta, BGId id):base(meta, id){}
	#endregion
	#region Static methods / factory
	public static C_TutorialWave FindEntity(Predicate<C_TutorialWave> filter)
	{
		// A null filter accepts every entity, so FindEntity(null) gives the first entity the meta
		// yields. The 'as' cast gives null when nothing matches.
		return MetaDefault.FindEntity(entity => filter == null || filter((C_TutorialWave)entity))as C_TutorialWave;
	}
	public static List<C_TutorialWave> FindEntities(Predicate<C_TutorialWave> filter, List<C_TutorialWave> result = null, Comparison<C_TutorialWave> sort = null)
	{
		// Matches are appended to the caller's list, which is not cleared first. A null list gives
		// a new one.
		result = result ?? new List<C_TutorialWave>();
		_find_Entities_Result.Clear();
		// The typed filter and sort are wrapped in BGEntity delegates that cast each entity, and a
		// null filter or sort stays null.
		MetaDefault.FindEntities(filter==null? (Predicate<BGEntity>)null:(e)=>filter((C_TutorialWave)e), _find_Entities_Result, sort==null?(Comparison<BGEntity>)null:(e1,e2)=>sort((C_TutorialWave)e1,(C_TutorialWave)e2));
		if (0 != _find_Entities_Result.Count)
		{
			for (var i=0; i<_find_Entities_Result.Count; i++){result.Add((C_TutorialWave)_find_Entities_Result[i]);}
			_find_Entities_Result.Clear();
		}
		return result;
	}
	public static void ForEachEntity(Action<C_TutorialWave> action, Predicate<C_TutorialWave> filter = null, Comparison<C_TutorialWave> sort = null)
	{
		// Like FindEntities, this wraps the typed delegates, and a null filter or sort is passed
		// on as null.
		MetaDefault.ForEachEntity(
			entity => action((C_TutorialWave)entity)
			, filter==null? (Predicate<BGEntity>)null:(entity)=>filter((C_TutorialWave)entity)
			, sort==null? (Comparison<BGEntity>)null:(e1,e2)=>sort((C_TutorialWave)e1,(C_TutorialWave)e2));
	}
	public static C_TutorialWave GetEntity(BGId entityId)
	{
		return (C_TutorialWave) MetaDefault.GetEntity(entityId);
	}
	/// <summary>
	/// Looks up by position in the meta. The other two overloads look up by id and by name, and all
	/// three cast the result directly.
	/// </summary>
	public static C_TutorialWave GetEntity(int index)
	{
		return (C_TutorialWave) MetaDefault[index];
	}
	public static C_TutorialWave GetEntity(string entityName)
	{
		return (C_TutorialWave) MetaDefault.GetEntity(entityName);
	}
	public static C_TutorialWave NewEntity()
	{
		return (C_TutorialWave)MetaDefault.NewEntity();
	}
	#endregion
	#region PublicFactoryStrategy
	/// <summary>
	/// One Factory instance for each of ten generated classes, this one included, created when this
	/// class's static fields are initialized.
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
	/// Implements the library's EntityFactory interface. Being nested, it can reach the private
	/// constructors above to build rows of this meta.
	/// </summary>
	public class Factory : BGEntity.EntityFactory
	{
		public BGEntity NewEntity(BGMetaEntity meta) { return new C_TutorialWave(meta); }
		public BGEntity NewEntity(BGMetaEntity meta, BGId id) { return new C_TutorialWave(meta, id); }
	}
	#endregion
	#endregion
}
