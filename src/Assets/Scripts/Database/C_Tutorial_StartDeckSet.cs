/*
 * Maps one BGDatabase table to a typed class, where each row's properties read and write values
 * held in static field objects at the row's Index. The table and its field objects are cached in
 * static fields and fetched again by id whenever the cache is null or deleted. Static helpers
 * find, iterate, look up and create rows by forwarding to the untyped table and casting the
 * results. The nested Factory gives the database a way to construct rows through the private
 * constructors.
 */
using System;
using System.Collections.Generic;
using BansheeGz.BGDatabase;

public class C_Tutorial_StartDeckSet : BGEntity
{
	#region Meta
	/// <summary>
	/// This buffer is shared by every FindEntities call on this class and is emptied around each
	/// use.
	/// </summary>
	private readonly static List<BGEntity> _find_Entities_Result = new List<BGEntity>();
	private static BGMetaRow _metaDefault;
	public static BGMetaRow MetaDefault
	{
		get
		{
			// This is the single access point for the table; CountEntities, the field getters, the
			// lookups and the parameterless constructors all resolve through it.
			if(_metaDefault == null || _metaDefault.IsDeleted) { _metaDefault = BGRepo.I.GetMeta<BansheeGz.BGDatabase.BGMetaRow>(new BGId(4638510948061048709L,4143735126957193653L)); }
		    return _metaDefault;
		}
	}
	#endregion
	#region Auxiliary
	public static BGRepoEvents Events { get { return BGRepo.I.Events; } }
	public static int CountEntities { get { return MetaDefault.CountEntities; } }
	#endregion
	#region Generated
	#region Properties
	/// <summary>
	/// This reads the entity-name field _name, not a string column.
	/// </summary>
	public string name 
	{ 
		// The setter writes into the shared field object at this row's Index, so the change is
		// visible to any other instance for the same row.
		get { return _name[Index]; }
		set { _name[Index] = value; }
	}
	public int StageType 
	{ 
		get { return _StageType[Index]; }
		set { _StageType[Index] = value; }
	}
	public int CardType 
	{ 
		get { return _CardType[Index]; }
		set { _CardType[Index] = value; }
	}
	public string CardID 
	{ 
		get { return _CardID[Index]; }
		set { _CardID[Index] = value; }
	}
	public int Amount 
	{ 
		get { return _Amount[Index]; }
		set { _Amount[Index] = value; }
	}
	#endregion
	#region Fields
	public static BGFieldEntityName _name  
	{
		get 
		{
			if (_ufle12jhs77_name == null || _ufle12jhs77_name.IsDeleted) { _ufle12jhs77_name = (BGFieldEntityName) MetaDefault.GetField(new BGId(5182486286667635434ul,10280366961106795435ul)); }
			return _ufle12jhs77_name;
		}
	}
	private static BGFieldEntityName _ufle12jhs77_name;
	public static BGFieldInt _StageType  
	{
		get 
		{
			if (_ufle12jhs77_StageType == null || _ufle12jhs77_StageType.IsDeleted) { _ufle12jhs77_StageType = (BGFieldInt) MetaDefault.GetField(new BGId(5469894198641734559ul,12977530393758051243ul)); }
			return _ufle12jhs77_StageType;
		}
	}
	private static BGFieldInt _ufle12jhs77_StageType;
	public static BGFieldInt _CardType  
	{
		get 
		{
			if (_ufle12jhs77_CardType == null || _ufle12jhs77_CardType.IsDeleted) { _ufle12jhs77_CardType = (BGFieldInt) MetaDefault.GetField(new BGId(5701038433485688487ul,12458325516476357822ul)); }
			return _ufle12jhs77_CardType;
		}
	}
	private static BGFieldInt _ufle12jhs77_CardType;
	public static BGFieldString _CardID  
	{
		get 
		{
			if (_ufle12jhs77_CardID == null || _ufle12jhs77_CardID.IsDeleted) { _ufle12jhs77_CardID = (BGFieldString) MetaDefault.GetField(new BGId(4850462240367852967ul,11592022491740140437ul)); }
			return _ufle12jhs77_CardID;
		}
	}
	private static BGFieldString _ufle12jhs77_CardID;
	public static BGFieldInt _Amount  
	{
		get 
		{
			// If the field stored under this id is not an int field, this cast throws
			// InvalidCastException; the other field getters follow the same lazy-cache pattern.
			if (_ufle12jhs77_Amount == null || _ufle12jhs77_Amount.IsDeleted) { _ufle12jhs77_Amount = (BGFieldInt) MetaDefault.GetField(new BGId(4921832936457780907L,1495747254506730666L)); }
			return _ufle12jhs77_Amount;
		}
	}
	private static BGFieldInt _ufle12jhs77_Amount;
	#endregion
	#region Constructors
	/// <summary>
	/// Being private, these are reachable only through NewEntity and the nested Factory.
	/// </summary>
	private C_Tutorial_StartDeckSet():base(MetaDefault){}
	private C_Tutorial_StartDeckSet(BGId id):base(MetaDefault, id){}
	private C_Tutorial_StartDeckSet(BGMetaEntity meta):base(meta){}
	private C_Tutorial_StartDeckSet(BGMetaEntity meta, BGId id):base(meta, id){}
	#endregion
	#region Static methods / factory
	public static C_Tutorial_StartDeckSet FindEntity(Predicate<C_Tutorial_StartDeckSet> filter)
	{
		// With a null filter, every row passes, so the result is the first row the table offers;
		// if no row matches or the match is of another class, the as cast yields null.
		return MetaDefault.FindEntity(entity => filter == null || filter((C_Tutorial_StartDeckSet)entity))as C_Tutorial_StartDeckSet;
	}
	public static List<C_Tutorial_StartDeckSet> FindEntities(Predicate<C_Tutorial_StartDeckSet> filter, List<C_Tutorial_StartDeckSet> result = null, Comparison<C_Tutorial_StartDeckSet> sort = null)
	{
		// The caller's list is not cleared, so results accumulate across calls that reuse the same
		// list.
		result = result ?? new List<C_Tutorial_StartDeckSet>();
		_find_Entities_Result.Clear();
		MetaDefault.FindEntities(filter==null? (Predicate<BGEntity>)null:(e)=>filter((C_Tutorial_StartDeckSet)e), _find_Entities_Result, sort==null?(Comparison<BGEntity>)null:(e1,e2)=>sort((C_Tutorial_StartDeckSet)e1,(C_Tutorial_StartDeckSet)e2));
		if (0 != _find_Entities_Result.Count)
		{
			// Each untyped match is cast and appended, and the scratch buffer is emptied again
			// before returning.
			for (var i=0; i<_find_Entities_Result.Count; i++){result.Add((C_Tutorial_StartDeckSet)_find_Entities_Result[i]);}
			_find_Entities_Result.Clear();
		}
		return result;
	}
	public static void ForEachEntity(Action<C_Tutorial_StartDeckSet> action, Predicate<C_Tutorial_StartDeckSet> filter = null, Comparison<C_Tutorial_StartDeckSet> sort = null)
	{
		// Each row the table visits is cast and handed to action; the filter and sort are wrapped
		// only when they are non-null.
		MetaDefault.ForEachEntity(
			entity => action((C_Tutorial_StartDeckSet)entity)
			, filter==null? (Predicate<BGEntity>)null:(entity)=>filter((C_Tutorial_StartDeckSet)entity)
			, sort==null? (Comparison<BGEntity>)null:(e1,e2)=>sort((C_Tutorial_StartDeckSet)e1,(C_Tutorial_StartDeckSet)e2));
	}
	public static C_Tutorial_StartDeckSet GetEntity(BGId entityId)
	{
		// A row of another class throws on this cast, while a null lookup result is returned as
		// null.
		return (C_Tutorial_StartDeckSet) MetaDefault.GetEntity(entityId);
	}
	public static C_Tutorial_StartDeckSet GetEntity(int index)
	{
		// index is a position in the table, the same kind of value that Index holds in the
		// properties above.
		return (C_Tutorial_StartDeckSet) MetaDefault[index];
	}
	public static C_Tutorial_StartDeckSet GetEntity(string entityName)
	{
		return (C_Tutorial_StartDeckSet) MetaDefault.GetEntity(entityName);
	}
	public static C_Tutorial_StartDeckSet NewEntity()
	{
		return (C_Tutorial_StartDeckSet)MetaDefault.NewEntity();
	}
	#endregion
	#region PublicFactoryStrategy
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
	public class Factory : BGEntity.EntityFactory
	{
		/// <summary>
		/// The database calls this through BGEntity.EntityFactory to build rows for a given table,
		/// optionally with a known id.
		/// </summary>
		public BGEntity NewEntity(BGMetaEntity meta) { return new C_Tutorial_StartDeckSet(meta); }
		public BGEntity NewEntity(BGMetaEntity meta, BGId id) { return new C_Tutorial_StartDeckSet(meta, id); }
	}
	#endregion
	#endregion
}
