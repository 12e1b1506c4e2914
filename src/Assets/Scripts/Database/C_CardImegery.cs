/*
 * Wraps one BGDatabase table as a typed entity class, where each instance is one row and its
 * properties read and write column values by passing the row's Index to shared static field
 * objects. The table and every field object are looked up by fixed id on first use and cached in
 * static fields. They are fetched again whenever the cached object is null or reports IsDeleted.
 * Static query helpers forward to the untyped table calls and cast each BGEntity to this type. The
 * nested Factory lets the database build rows through the private constructors.
 */
using System;
using System.Collections.Generic;
using BansheeGz.BGDatabase;

public partial class C_CardImegery : BGEntity
{
	#region Meta
	/// <summary>
	/// Scratch list that FindEntities uses to collect untyped matches before casting them; it is
	/// cleared before and after each use, so it holds nothing between calls.
	/// </summary>
	private readonly static List<BGEntity> _find_Entities_Result = new List<BGEntity>();
	private static BGMetaRow _metaDefault;
	public static BGMetaRow MetaDefault
	{
		get
		{
			// Fetched again when the cached table is missing or deleted, so a removed table is not
			// kept as a stale reference; every other member reaches the table through this getter.
			if(_metaDefault == null || _metaDefault.IsDeleted) { _metaDefault = BGRepo.I.GetMeta<BansheeGz.BGDatabase.BGMetaRow>(new BGId(5378838490791686738ul,15077402637532987067ul)); }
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
	/// Backed by the entity-name field _name, which is a separate column from the Name string
	/// column below; the two differ only in letter case.
	/// </summary>
	public string name 
	{ 
		// Index is this row's position in the table, and the field object holds the values for all
		// rows, returning the one at that position.
		get { return _name[Index]; }
		set { _name[Index] = value; }
	}
	public string ID 
	{ 
		get { return _ID[Index]; }
		set { _ID[Index] = value; }
	}
	public string Name 
	{ 
		get { return _Name[Index]; }
		set { _Name[Index] = value; }
	}
	public int ImageryType 
	{ 
		get { return _ImageryType[Index]; }
		set { _ImageryType[Index] = value; }
	}
	public string Buff 
	{ 
		get { return _Buff[Index]; }
		set { _Buff[Index] = value; }
	}
	public float MainBuffPoint 
	{ 
		get { return _MainBuffPoint[Index]; }
		set { _MainBuffPoint[Index] = value; }
	}
	public float SecondBuffPoint 
	{ 
		get { return _SecondBuffPoint[Index]; }
		set { _SecondBuffPoint[Index] = value; }
	}
	public int Cost 
	{ 
		get { return _Cost[Index]; }
		set { _Cost[Index] = value; }
	}
	public string CardDescription 
	{ 
		get { return _CardDescription[Index]; }
		set { _CardDescription[Index] = value; }
	}
	#endregion
	#region Fields
	public static BGFieldEntityName _name  
	{
		get 
		{
			// The cast assumes the field with this id has this type; a field of another type
			// throws InvalidCastException here. Every field getter below uses the same
			// fetch-and-cache pattern.
			if (_ufle12jhs77_name == null || _ufle12jhs77_name.IsDeleted) { _ufle12jhs77_name = (BGFieldEntityName) MetaDefault.GetField(new BGId(5165126175171224374ul,12368999304146514622ul)); }
			return _ufle12jhs77_name;
		}
	}
	private static BGFieldEntityName _ufle12jhs77_name;
	public static BGFieldString _ID  
	{
		get 
		{
			if (_ufle12jhs77_ID == null || _ufle12jhs77_ID.IsDeleted) { _ufle12jhs77_ID = (BGFieldString) MetaDefault.GetField(new BGId(5148653106187000589ul,17867815095386973600ul)); }
			return _ufle12jhs77_ID;
		}
	}
	private static BGFieldString _ufle12jhs77_ID;
	public static BGFieldString _Name  
	{
		get 
		{
			if (_ufle12jhs77_Name == null || _ufle12jhs77_Name.IsDeleted) { _ufle12jhs77_Name = (BGFieldString) MetaDefault.GetField(new BGId(5353931847875573347ul,10083520748985556153ul)); }
			return _ufle12jhs77_Name;
		}
	}
	private static BGFieldString _ufle12jhs77_Name;
	public static BGFieldInt _ImageryType  
	{
		get 
		{
			if (_ufle12jhs77_ImageryType == null || _ufle12jhs77_ImageryType.IsDeleted) { _ufle12jhs77_ImageryType = (BGFieldInt) MetaDefault.GetField(new BGId(5355771386856032547ul,17084382199196692156ul)); }
			return _ufle12jhs77_ImageryType;
		}
	}
	private static BGFieldInt _ufle12jhs77_ImageryType;
	public static BGFieldString _Buff  
	{
		get 
		{
			if (_ufle12jhs77_Buff == null || _ufle12jhs77_Buff.IsDeleted) { _ufle12jhs77_Buff = (BGFieldString) MetaDefault.GetField(new BGId(5486818521030561422ul,17714902306332360882ul)); }
			return _ufle12jhs77_Buff;
		}
	}
	private static BGFieldString _ufle12jhs77_Buff;
	public static BGFieldFloat _MainBuffPoint  
	{
		get 
		{
			if (_ufle12jhs77_MainBuffPoint == null || _ufle12jhs77_MainBuffPoint.IsDeleted) { _ufle12jhs77_MainBuffPoint = (BGFieldFloat) MetaDefault.GetField(new BGId(5637070395327468167ul,12061377495096381613ul)); }
			return _ufle12jhs77_MainBuffPoint;
		}
	}
	private static BGFieldFloat _ufle12jhs77_MainBuffPoint;
	public static BGFieldFloat _SecondBuffPoint  
	{
		get 
		{
			if (_ufle12jhs77_SecondBuffPoint == null || _ufle12jhs77_SecondBuffPoint.IsDeleted) { _ufle12jhs77_SecondBuffPoint = (BGFieldFloat) MetaDefault.GetField(new BGId(5721664398142416801ul,12955154423354060443ul)); }
			return _ufle12jhs77_SecondBuffPoint;
		}
	}
	private static BGFieldFloat _ufle12jhs77_SecondBuffPoint;
	public static BGFieldInt _Cost  
	{
		get 
		{
			if (_ufle12jhs77_Cost == null || _ufle12jhs77_Cost.IsDeleted) { _ufle12jhs77_Cost = (BGFieldInt) MetaDefault.GetField(new BGId(5312184832201639181ul,10656326113943091091ul)); }
			return _ufle12jhs77_Cost;
		}
	}
	private static BGFieldInt _ufle12jhs77_Cost;
	public static BGFieldString _CardDescription  
	{
		get 
		{
			if (_ufle12jhs77_CardDescription == null || _ufle12jhs77_CardDescription.IsDeleted) { _ufle12jhs77_CardDescription = (BGFieldString) MetaDefault.GetField(new BGId(4846990874560994011ul,15403732327184070590ul)); }
			return _ufle12jhs77_CardDescription;
		}
	}
	private static BGFieldString _ufle12jhs77_CardDescription;
	#endregion
	#region Constructors
	/// <summary>
	/// The constructors are private, so rows come from NewEntity or the nested Factory; the first
	/// two bind to MetaDefault, the last two to a table the caller passes in.
	/// </summary>
	private C_CardImegery():base(MetaDefault){}
	private C_CardImegery(BGId id):base(MetaDefault, id){}
	private C_CardImegery(BGMetaEntity meta):base(meta){}
	private C_CardImegery(BGMetaEntity meta, BGId id):base(meta, id){}
	#endregion
	#region Static methods / factory
	public static C_CardImegery FindEntity(Predicate<C_CardImegery> filter)
	{
		// A null filter becomes a predicate that accepts every row, so the first row the table
		// yields is returned; the as cast gives null when the table returns null.
		return MetaDefault.FindEntity(entity => filter == null || filter((C_CardImegery)entity))as C_CardImegery;
	}
	public static List<C_CardImegery> FindEntities(Predicate<C_CardImegery> filter, List<C_CardImegery> result = null, Comparison<C_CardImegery> sort = null)
	{
		// Matches are appended, so a list passed in by the caller keeps its earlier items; without
		// one, a new list is returned, empty when nothing matches.
		result = result ?? new List<C_CardImegery>();
		_find_Entities_Result.Clear();
		// A null filter or sort is passed on as null; a non-null one is wrapped so that each
		// BGEntity is cast to this type before the caller's delegate sees it.
		MetaDefault.FindEntities(filter==null? (Predicate<BGEntity>)null:(e)=>filter((C_CardImegery)e), _find_Entities_Result, sort==null?(Comparison<BGEntity>)null:(e1,e2)=>sort((C_CardImegery)e1,(C_CardImegery)e2));
		if (0 != _find_Entities_Result.Count)
		{
			for (var i=0; i<_find_Entities_Result.Count; i++){result.Add((C_CardImegery)_find_Entities_Result[i]);}
			_find_Entities_Result.Clear();
		}
		return result;
	}
	public static void ForEachEntity(Action<C_CardImegery> action, Predicate<C_CardImegery> filter = null, Comparison<C_CardImegery> sort = null)
	{
		// action is invoked for each visited row without a null check, so a null action throws as
		// soon as any row is visited.
		MetaDefault.ForEachEntity(
			entity => action((C_CardImegery)entity)
			, filter==null? (Predicate<BGEntity>)null:(entity)=>filter((C_CardImegery)entity)
			, sort==null? (Comparison<BGEntity>)null:(e1,e2)=>sort((C_CardImegery)e1,(C_CardImegery)e2));
	}
	public static C_CardImegery GetEntity(BGId entityId)
	{
		// These direct casts throw InvalidCastException if the table returns a row of another
		// class, and they pass a null result through unchanged.
		return (C_CardImegery) MetaDefault.GetEntity(entityId);
	}
	public static C_CardImegery GetEntity(int index)
	{
		return (C_CardImegery) MetaDefault[index];
	}
	public static C_CardImegery GetEntity(string entityName)
	{
		return (C_CardImegery) MetaDefault.GetEntity(entityName);
	}
	public static C_CardImegery NewEntity()
	{
		return (C_CardImegery)MetaDefault.NewEntity();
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
		/// Because Factory is nested, it can call the private constructors that outside code cannot
		/// reach.
		/// </summary>
		public BGEntity NewEntity(BGMetaEntity meta) { return new C_CardImegery(meta); }
		public BGEntity NewEntity(BGMetaEntity meta, BGId id) { return new C_CardImegery(meta, id); }
	}
	#endregion
	#endregion
}
