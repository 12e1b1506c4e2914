/* WARNING: generated file, any changes would be lost*/
using System;
using System.Collections.Generic;
using BansheeGz.BGDatabase;
[Serializable]
public class C_TutorialSheet : BGEntity {
	/// <summary>
	/// Returns the table definition for this entity type, caching it in _metaDefault. It asks the
	/// repository singleton for the table by its fixed id only when the cache is empty or the
	/// cached table reports IsDeleted, so a table that was deleted and loaded again is looked up
	/// afresh instead of the stale object being returned. Every other static member here reaches
	/// the table through this property.
	/// </summary>
	public static BGMetaRow MetaDefault { get{return _metaDefault != null && !_metaDefault.IsDeleted? _metaDefault : _metaDefault = BGRepo.I.GetMeta<BGMetaRow>(new BGId(4842134102693169539ul, 17339843243674879410ul));}}
	/// <summary>
	/// Cache behind MetaDefault; it is null until the first access and is replaced whenever the
	/// cached table is deleted.
	/// </summary>
	private static BGMetaRow _metaDefault;
	/// <summary>
	/// Passes straight through to the repository's event hub; nothing specific to this table is
	/// filtered here.
	/// </summary>
	public static BGRepoEvents Events { get{return BGRepo.I.Events;}}
	/// <summary>
	/// Number of rows in the table, read live from MetaDefault on every call rather than cached.
	/// </summary>
	public static int CountEntities { get{return MetaDefault.CountEntities;}}
	//field generated for unity field Name, because unity doesn't have all builtin fields, that we have
	public  string name { get{return _name[Index];} set{_name[Index] = value;}}
	/// <summary>
	/// Like every column property below, this reads or writes the value held by the static field
	/// object at this entity's Index. The entity itself stores no column data; it only locates its
	/// own slot in the shared field.
	/// </summary>
	public  int row { get{return _row[Index];} set{_row[Index] = value;}}
	/// <summary>
	/// col_0 through col_26 are 27 integer columns that follow the same pattern as row. Each is
	/// backed by its own static BGFieldInt, so adding a column needs both a property here and a
	/// matching cached field lookup below.
	/// </summary>
	public  int col_0 { get{return _col_0[Index];} set{_col_0[Index] = value;}}
	public  int col_1 { get{return _col_1[Index];} set{_col_1[Index] = value;}}
	public  int col_2 { get{return _col_2[Index];} set{_col_2[Index] = value;}}
	public  int col_3 { get{return _col_3[Index];} set{_col_3[Index] = value;}}
	public  int col_4 { get{return _col_4[Index];} set{_col_4[Index] = value;}}
	public  int col_5 { get{return _col_5[Index];} set{_col_5[Index] = value;}}
	public  int col_6 { get{return _col_6[Index];} set{_col_6[Index] = value;}}
	public  int col_7 { get{return _col_7[Index];} set{_col_7[Index] = value;}}
	public  int col_8 { get{return _col_8[Index];} set{_col_8[Index] = value;}}
	public  int col_9 { get{return _col_9[Index];} set{_col_9[Index] = value;}}
	public  int col_10 { get{return _col_10[Index];} set{_col_10[Index] = value;}}
	public  int col_11 { get{return _col_11[Index];} set{_col_11[Index] = value;}}
	public  int col_12 { get{return _col_12[Index];} set{_col_12[Index] = value;}}
	public  int col_13 { get{return _col_13[Index];} set{_col_13[Index] = value;}}
	public  int col_14 { get{return _col_14[Index];} set{_col_14[Index] = value;}}
	public  int col_15 { get{return _col_15[Index];} set{_col_15[Index] = value;}}
	public  int col_16 { get{return _col_16[Index];} set{_col_16[Index] = value;}}
	public  int col_17 { get{return _col_17[Index];} set{_col_17[Index] = value;}}
	public  int col_18 { get{return _col_18[Index];} set{_col_18[Index] = value;}}
	public  int col_19 { get{return _col_19[Index];} set{_col_19[Index] = value;}}
	public  int col_20 { get{return _col_20[Index];} set{_col_20[Index] = value;}}
	public  int col_21 { get{return _col_21[Index];} set{_col_21[Index] = value;}}
	public  int col_22 { get{return _col_22[Index];} set{_col_22[Index] = value;}}
	public  int col_23 { get{return _col_23[Index];} set{_col_23[Index] = value;}}
	public  int col_24 { get{return _col_24[Index];} set{_col_24[Index] = value;}}
	public  int col_25 { get{return _col_25[Index];} set{_col_25[Index] = value;}}
	/// <summary>
	/// Last of the integer columns. A col_27 property would also need a _col_27 field accessor and
	/// its private cache.
	/// </summary>
	public  int col_26 { get{return _col_26[Index];} set{_col_26[Index] = value;}}
	/// <summary>
	/// Resolves the name column from MetaDefault by its fixed id and caches the result. The cache
	/// is refreshed when it is null or marked deleted, the same rule MetaDefault uses. The explicit
	/// cast means a field of another type under this id fails here rather than later.
	/// </summary>
	public static BGFieldEntityName _name { get{return _ufle12jhs77_name != null && !_ufle12jhs77_name.IsDeleted? _ufle12jhs77_name : _ufle12jhs77_name = (BGFieldEntityName)MetaDefault.GetField(new BGId(5658856586666685302L, 2864413957430167203L), true);}}
	/// <summary>
	/// Private cache for _name; only the accessor above assigns it.
	/// </summary>
	private static BGFieldEntityName _ufle12jhs77_name;
	/// <summary>
	/// Field lookup for row, following the same cache and refresh rule as _name but cast to
	/// BGFieldInt.
	/// </summary>
	public static BGFieldInt _row { get{return _ufle12jhs77_row != null && !_ufle12jhs77_row.IsDeleted? _ufle12jhs77_row : _ufle12jhs77_row = (BGFieldInt)MetaDefault.GetField(new BGId(5356954426594464710L, 3851593850030057908L), true);}}
	private static BGFieldInt _ufle12jhs77_row;
	/// <summary>
	/// From here to _col_26, each public accessor and the private cache after it form a pair. Each
	/// accessor looks up its own fixed id, so the ids must not be swapped between columns, or
	/// values would land in the wrong column.
	/// </summary>
	public static BGFieldInt _col_0 { get{return _ufle12jhs77_col_0 != null && !_ufle12jhs77_col_0.IsDeleted? _ufle12jhs77_col_0 : _ufle12jhs77_col_0 = (BGFieldInt)MetaDefault.GetField(new BGId(5640133099999039444ul, 11278747638883974332ul), true);}}
	private static BGFieldInt _ufle12jhs77_col_0;
	public static BGFieldInt _col_1 { get{return _ufle12jhs77_col_1 != null && !_ufle12jhs77_col_1.IsDeleted? _ufle12jhs77_col_1 : _ufle12jhs77_col_1 = (BGFieldInt)MetaDefault.GetField(new BGId(5612454183458447755ul, 12862646325111384747ul), true);}}
	private static BGFieldInt _ufle12jhs77_col_1;
	public static BGFieldInt _col_2 { get{return _ufle12jhs77_col_2 != null && !_ufle12jhs77_col_2.IsDeleted? _ufle12jhs77_col_2 : _ufle12jhs77_col_2 = (BGFieldInt)MetaDefault.GetField(new BGId(4636528116725561841ul, 12066043308102575523ul), true);}}
	private static BGFieldInt _ufle12jhs77_col_2;
	public static BGFieldInt _col_3 { get{return _ufle12jhs77_col_3 != null && !_ufle12jhs77_col_3.IsDeleted? _ufle12jhs77_col_3 : _ufle12jhs77_col_3 = (BGFieldInt)MetaDefault.GetField(new BGId(4727916985455175140L, 4642785528259224253L), true);}}
	private static BGFieldInt _ufle12jhs77_col_3;
	public static BGFieldInt _col_4 { get{return _ufle12jhs77_col_4 != null && !_ufle12jhs77_col_4.IsDeleted? _ufle12jhs77_col_4 : _ufle12jhs77_col_4 = (BGFieldInt)MetaDefault.GetField(new BGId(5666353903863425944ul, 11999409452643832716ul), true);}}
	private static BGFieldInt _ufle12jhs77_col_4;
	public static BGFieldInt _col_5 { get{return _ufle12jhs77_col_5 != null && !_ufle12jhs77_col_5.IsDeleted? _ufle12jhs77_col_5 : _ufle12jhs77_col_5 = (BGFieldInt)MetaDefault.GetField(new BGId(5299917533919849378ul, 12351673074094281105ul), true);}}
	private static BGFieldInt _ufle12jhs77_col_5;
	public static BGFieldInt _col_6 { get{return _ufle12jhs77_col_6 != null && !_ufle12jhs77_col_6.IsDeleted? _ufle12jhs77_col_6 : _ufle12jhs77_col_6 = (BGFieldInt)MetaDefault.GetField(new BGId(5758781563815210393ul, 17770683989882446518ul), true);}}
	private static BGFieldInt _ufle12jhs77_col_6;
	public static BGFieldInt _col_7 { get{return _ufle12jhs77_col_7 != null && !_ufle12jhs77_col_7.IsDeleted? _ufle12jhs77_col_7 : _ufle12jhs77_col_7 = (BGFieldInt)MetaDefault.GetField(new BGId(4726407427981677754ul, 9241524943514258844ul), true);}}
	private static BGFieldInt _ufle12jhs77_col_7;
	public static BGFieldInt _col_8 { get{return _ufle12jhs77_col_8 != null && !_ufle12jhs77_col_8.IsDeleted? _ufle12jhs77_col_8 : _ufle12jhs77_col_8 = (BGFieldInt)MetaDefault.GetField(new BGId(5097403517036457576ul, 15635790798810610577ul), true);}}
	private static BGFieldInt _ufle12jhs77_col_8;
	public static BGFieldInt _col_9 { get{return _ufle12jhs77_col_9 != null && !_ufle12jhs77_col_9.IsDeleted? _ufle12jhs77_col_9 : _ufle12jhs77_col_9 = (BGFieldInt)MetaDefault.GetField(new BGId(5548702898907119616ul, 15058389749320072851ul), true);}}
	private static BGFieldInt _ufle12jhs77_col_9;
	public static BGFieldInt _col_10 { get{return _ufle12jhs77_col_10 != null && !_ufle12jhs77_col_10.IsDeleted? _ufle12jhs77_col_10 : _ufle12jhs77_col_10 = (BGFieldInt)MetaDefault.GetField(new BGId(5412646350234868313L, 2620768606753422734L), true);}}
	private static BGFieldInt _ufle12jhs77_col_10;
	public static BGFieldInt _col_11 { get{return _ufle12jhs77_col_11 != null && !_ufle12jhs77_col_11.IsDeleted? _ufle12jhs77_col_11 : _ufle12jhs77_col_11 = (BGFieldInt)MetaDefault.GetField(new BGId(5298783178756520537L, 7315287811879644594L), true);}}
	private static BGFieldInt _ufle12jhs77_col_11;
	public static BGFieldInt _col_12 { get{return _ufle12jhs77_col_12 != null && !_ufle12jhs77_col_12.IsDeleted? _ufle12jhs77_col_12 : _ufle12jhs77_col_12 = (BGFieldInt)MetaDefault.GetField(new BGId(5390926762817582464L, 3362847812267136136L), true);}}
	private static BGFieldInt _ufle12jhs77_col_12;
	public static BGFieldInt _col_13 { get{return _ufle12jhs77_col_13 != null && !_ufle12jhs77_col_13.IsDeleted? _ufle12jhs77_col_13 : _ufle12jhs77_col_13 = (BGFieldInt)MetaDefault.GetField(new BGId(4839162953157713374L, 1243784423338886571L), true);}}
	private static BGFieldInt _ufle12jhs77_col_13;
	public static BGFieldInt _col_14 { get{return _ufle12jhs77_col_14 != null && !_ufle12jhs77_col_14.IsDeleted? _ufle12jhs77_col_14 : _ufle12jhs77_col_14 = (BGFieldInt)MetaDefault.GetField(new BGId(5127800869743798357L, 1838176118314384260L), true);}}
	private static BGFieldInt _ufle12jhs77_col_14;
	public static BGFieldInt _col_15 { get{return _ufle12jhs77_col_15 != null && !_ufle12jhs77_col_15.IsDeleted? _ufle12jhs77_col_15 : _ufle12jhs77_col_15 = (BGFieldInt)MetaDefault.GetField(new BGId(4879646099001298076ul, 10307704713432730512ul), true);}}
	private static BGFieldInt _ufle12jhs77_col_15;
	public static BGFieldInt _col_16 { get{return _ufle12jhs77_col_16 != null && !_ufle12jhs77_col_16.IsDeleted? _ufle12jhs77_col_16 : _ufle12jhs77_col_16 = (BGFieldInt)MetaDefault.GetField(new BGId(4838883949731793378ul, 14369109558478989196ul), true);}}
	private static BGFieldInt _ufle12jhs77_col_16;
	public static BGFieldInt _col_17 { get{return _ufle12jhs77_col_17 != null && !_ufle12jhs77_col_17.IsDeleted? _ufle12jhs77_col_17 : _ufle12jhs77_col_17 = (BGFieldInt)MetaDefault.GetField(new BGId(4783314449043504465ul, 9737057255155924912ul), true);}}
	private static BGFieldInt _ufle12jhs77_col_17;
	public static BGFieldInt _col_18 { get{return _ufle12jhs77_col_18 != null && !_ufle12jhs77_col_18.IsDeleted? _ufle12jhs77_col_18 : _ufle12jhs77_col_18 = (BGFieldInt)MetaDefault.GetField(new BGId(5031584232967319182ul, 15545124524664936364ul), true);}}
	private static BGFieldInt _ufle12jhs77_col_18;
	public static BGFieldInt _col_19 { get{return _ufle12jhs77_col_19 != null && !_ufle12jhs77_col_19.IsDeleted? _ufle12jhs77_col_19 : _ufle12jhs77_col_19 = (BGFieldInt)MetaDefault.GetField(new BGId(5008885900656266654L, 7962771371519735967L), true);}}
	private static BGFieldInt _ufle12jhs77_col_19;
	public static BGFieldInt _col_20 { get{return _ufle12jhs77_col_20 != null && !_ufle12jhs77_col_20.IsDeleted? _ufle12jhs77_col_20 : _ufle12jhs77_col_20 = (BGFieldInt)MetaDefault.GetField(new BGId(5378156545017183995ul, 14759328248792550823ul), true);}}
	private static BGFieldInt _ufle12jhs77_col_20;
	public static BGFieldInt _col_21 { get{return _ufle12jhs77_col_21 != null && !_ufle12jhs77_col_21.IsDeleted? _ufle12jhs77_col_21 : _ufle12jhs77_col_21 = (BGFieldInt)MetaDefault.GetField(new BGId(5269663711029694484L, 5267330424408439465L), true);}}
	private static BGFieldInt _ufle12jhs77_col_21;
	public static BGFieldInt _col_22 { get{return _ufle12jhs77_col_22 != null && !_ufle12jhs77_col_22.IsDeleted? _ufle12jhs77_col_22 : _ufle12jhs77_col_22 = (BGFieldInt)MetaDefault.GetField(new BGId(5743267562260729467ul, 11142504764370327979ul), true);}}
	private static BGFieldInt _ufle12jhs77_col_22;
	public static BGFieldInt _col_23 { get{return _ufle12jhs77_col_23 != null && !_ufle12jhs77_col_23.IsDeleted? _ufle12jhs77_col_23 : _ufle12jhs77_col_23 = (BGFieldInt)MetaDefault.GetField(new BGId(5426316038958719032L, 2880047573453483942L), true);}}
	private static BGFieldInt _ufle12jhs77_col_23;
	public static BGFieldInt _col_24 { get{return _ufle12jhs77_col_24 != null && !_ufle12jhs77_col_24.IsDeleted? _ufle12jhs77_col_24 : _ufle12jhs77_col_24 = (BGFieldInt)MetaDefault.GetField(new BGId(5466954400208914146ul, 10942820366378838917ul), true);}}
	private static BGFieldInt _ufle12jhs77_col_24;
	public static BGFieldInt _col_25 { get{return _ufle12jhs77_col_25 != null && !_ufle12jhs77_col_25.IsDeleted? _ufle12jhs77_col_25 : _ufle12jhs77_col_25 = (BGFieldInt)MetaDefault.GetField(new BGId(5080159384800512836ul, 11086529045096037020ul), true);}}
	private static BGFieldInt _ufle12jhs77_col_25;
	public static BGFieldInt _col_26 { get{return _ufle12jhs77_col_26 != null && !_ufle12jhs77_col_26.IsDeleted? _ufle12jhs77_col_26 : _ufle12jhs77_col_26 = (BGFieldInt)MetaDefault.GetField(new BGId(5633986572153775503ul, 17795824119523987864ul), true);}}
	private static BGFieldInt _ufle12jhs77_col_26;
	/// <summary>
	/// The constructors are private. The nested Factory can call them because it is declared inside
	/// this class; other code goes through NewEntity or the repository. The parameterless form
	/// binds the entity to MetaDefault.
	/// </summary>
	C_TutorialSheet(): base(MetaDefault) {
	}
	/// <summary>
	/// Binds the entity to the table the caller passes in rather than to MetaDefault; the Factory
	/// uses this form.
	/// </summary>
	C_TutorialSheet(BGMetaEntity meta): base(meta) {
	}
	/// <summary>
	/// Creates an entity on MetaDefault with a given id instead of a generated one.
	/// </summary>
	C_TutorialSheet(BGId id): base(MetaDefault, id) {
	}
	/// <summary>
	/// Used by the Factory when both the table and the id are supplied, so an existing row keeps
	/// its id.
	/// </summary>
	C_TutorialSheet(BGMetaEntity meta, BGId id): base(meta, id) {
	}
	/// <summary>
	/// Returns the first entity the filter accepts. A null filter accepts any entity, so the call
	/// then returns whichever entity the table yields first. The `as` cast turns a no-match result
	/// into null rather than an exception.
	/// </summary>
	public static  C_TutorialSheet FindEntity(Predicate<C_TutorialSheet> filter) {
		return MetaDefault.FindEntity(entity => filter == null || filter((C_TutorialSheet)entity)) as C_TutorialSheet;;
	}
	/// <summary>
	/// Appends matches to result. When result is null a new list is made; otherwise the caller's
	/// list keeps its existing items and the matches are added after them. Filter and sort are
	/// wrapped so they can run against the base entity type, and a null filter or sort is passed on
	/// as null.
	/// </summary>
	public static  List<C_TutorialSheet> FindEntities(Predicate<C_TutorialSheet> filter, List<C_TutorialSheet> result=null, Comparison<C_TutorialSheet> sort = null) {
		if(result == null) result = new List<C_TutorialSheet>();
		// The static buffer is shared by every call, so it is emptied before the table fills it.
		_find_Entities_Result.Clear();
		MetaDefault.FindEntities(filter == null? null : delegate(BGEntity e){return filter((C_TutorialSheet)e);}, _find_Entities_Result, sort == null? null : delegate(BGEntity e1, BGEntity e2){return sort((C_TutorialSheet)e1, (C_TutorialSheet)e2);});
		// Copies the buffer into result with a cast, then clears it again so the buffer does not
		// keep references to entities after the call. For example, with 3 matches and a caller
		// list already holding 2 items, the method returns a list of 5.
		if(_find_Entities_Result.Count > 0 ){
			for(var n=0;n<_find_Entities_Result.Count;n++) result.Add((C_TutorialSheet)_find_Entities_Result[n]);
			_find_Entities_Result.Clear();
		}
		return result;
	}
	/// <summary>
	/// Runs action on each entity that passes the optional filter, in the optional sort order. The
	/// action is invoked without a null check, so a null action throws once any entity is visited.
	/// A null filter or sort is passed on as null.
	/// </summary>
	public static  void ForEachEntity(Action<C_TutorialSheet> action, Predicate<C_TutorialSheet> filter = null, Comparison<C_TutorialSheet> sort = null) {
		MetaDefault.ForEachEntity(entity => action((C_TutorialSheet)entity), filter == null? null : entity => filter((C_TutorialSheet)entity), sort == null? null : delegate(BGEntity e1, BGEntity e2){return sort((C_TutorialSheet)e1, (C_TutorialSheet)e2);});;
	}
	/// <summary>
	/// Looks up an entity by id. A null result passes through the direct cast unchanged, but an
	/// entity of another type would make the cast throw.
	/// </summary>
	public static  C_TutorialSheet GetEntity(BGId entityId) {
		return (C_TutorialSheet)MetaDefault.GetEntity(entityId);
	}
	/// <summary>
	/// Looks up an entity by its position in the table through MetaDefault's indexer; range
	/// checking is left to that indexer.
	/// </summary>
	public static  C_TutorialSheet GetEntity(int index) {
		return (C_TutorialSheet)MetaDefault[index];
	}
	/// <summary>
	/// Looks up an entity by its name value and casts it the same way as the id overload.
	/// </summary>
	public static  C_TutorialSheet GetEntity(string entityName) {
		return (C_TutorialSheet)MetaDefault.GetEntity(entityName);
	}
	/// <summary>
	/// Creates a new row in MetaDefault. The direct cast expects the table to build C_TutorialSheet
	/// objects, which the nested Factory does.
	/// </summary>
	public static  C_TutorialSheet NewEntity() {
		return (C_TutorialSheet)MetaDefault.NewEntity();;
	}
	/// <summary>
	/// Scratch list used only by FindEntities. It is marked NonSerialized so it is never written
	/// out with entity data, and it is static so repeated searches reuse one list instead of
	/// allocating a new one each time.
	/// </summary>
	[NonSerialized] 
	static readonly List<BGEntity> _find_Entities_Result = new List<BGEntity>();
	/// <summary>
	/// Builds C_TutorialSheet instances through the private constructors, passing through whatever
	/// table, and optionally id, it receives.
	/// </summary>
	public class Factory : BGEntity.EntityFactory {
		/// <summary>
		/// Creates an entity on the given table and lets the base constructor assign its id.
		/// </summary>
		public BGEntity NewEntity(BGMetaEntity meta) {
			return new C_TutorialSheet(meta);
		}
		/// <summary>
		/// Creates an entity on the given table with the given id.
		/// </summary>
		public BGEntity NewEntity(BGMetaEntity meta, BGId id) {
			return new C_TutorialSheet(meta, id);
		}
	}
	/// <summary>
	/// These static readonly fields each hold one factory instance, one for this type and one for
	/// each of several related entity types. They are created once, when this class's static fields
	/// are initialized.
	/// </summary>
	static readonly C_TutorialWave.Factory _factory0_PFS = new C_TutorialWave.Factory();
	static readonly C_Tutorial_CandidateCards.Factory _factory1_PFS = new C_Tutorial_CandidateCards.Factory();
	static readonly C_TutorialPhase.Factory _factory2_PFS = new C_TutorialPhase.Factory();
	static readonly C_StageInfo.Factory _factory3_PFS = new C_StageInfo.Factory();
	static readonly Factory _factory4_PFS = new Factory();
	static readonly C_CardUnit.Factory _factory5_PFS = new C_CardUnit.Factory();
	static readonly C_CardFurniture.Factory _factory6_PFS = new C_CardFurniture.Factory();
	static readonly C_CardImegery.Factory _factory7_PFS = new C_CardImegery.Factory();
	static readonly C_Tutorial_StartDeckSet.Factory _factory8_PFS = new C_Tutorial_StartDeckSet.Factory();
	static readonly C_EnemyData.Factory _factory9_PFS = new C_EnemyData.Factory();
}
