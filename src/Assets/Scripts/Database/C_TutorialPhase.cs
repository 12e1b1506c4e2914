/*
 * Wraps one BGDatabase table in a typed entity class whose rows have a name, a row number and
 * twenty-five integer columns, col_0 to col_24. Static properties find the table's meta and each
 * field object by a fixed BGId the first time they are used, and cache them. They look them up
 * again whenever the cached object is null or marked deleted. Instance properties read and write
 * this row's cell by indexing the matching field with the entity's Index. Static find and get
 * methods pass their work to the table meta and cast the BGEntity results back to C_TutorialPhase.
 */
using BansheeGz.BGDatabase;
using System;
using System.Collections.Generic;

//Entity for DataBase(Table) C_TutorialPhase
public class C_TutorialPhase: BGEntity
{

	//---------------Entity static--------------	
	private static BGMetaRow _metaDefault;

	/// <summary>
	/// The table meta that every field accessor and every find or get method below goes through. It
	/// is looked up from the BGRepo.I repository singleton by a fixed id, then kept in _metaDefault
	/// so later calls skip the lookup.
	/// </summary>
	public static BGMetaRow MetaDefault
	{
		get
		{
			// A cached meta that has been marked deleted is thrown away and looked up again, so
			// callers never keep working against a removed table object. A null cache, as on first
			// use, takes the same path.
			if (_metaDefault == null || _metaDefault.IsDeleted)
			{
				// The explicit generic argument asks the repository for a BGMetaRow. Every field
				// lookup in this class depends on the meta returned here.
				_metaDefault=BGRepo.I.GetMeta<BGMetaRow>(new BGId(5182947370109854554L, 2780026818972583077L));
			}
			return _metaDefault;
		}
	}

	/// <summary>
	/// Passes straight through to the repository's event hub. It is not limited to this table, so
	/// subscribers get repository-wide events.
	/// </summary>
	public static BGRepoEvents Events => BGRepo.I.Events;


	//---------------Entity instance-------------	

	public static int CountEntities => MetaDefault.CountEntities;


	/// <summary>
	/// One scratch list shared by all FindEntities calls. FindEntities clears it before the query
	/// and again after copying out, so it holds no entities between calls.
	/// </summary>
	private static readonly List<BGEntity> _find_Entities_Result = new List<BGEntity>();

	private static readonly BGEntity.EntityFactory _factory0_PFS = new C_TutorialWave.Factory();

	private static readonly BGEntity.EntityFactory _factory1_PFS = new C_Tutorial_CandidateCards.Factory();

	private static readonly BGEntity.EntityFactory _factory2_PFS = new C_TutorialPhase.Factory();

	private static readonly BGEntity.EntityFactory _factory3_PFS = new C_StageInfo.Factory();

	private static readonly BGEntity.EntityFactory _factory4_PFS = new C_TutorialSheet.Factory();

	private static readonly BGEntity.EntityFactory _factory5_PFS = new C_CardUnit.Factory();

	private static readonly BGEntity.EntityFactory _factory6_PFS = new C_CardFurniture.Factory();

	private static readonly BGEntity.EntityFactory _factory7_PFS = new C_CardImegery.Factory();

	private static readonly BGEntity.EntityFactory _factory8_PFS = new C_Tutorial_StartDeckSet.Factory();

	private static readonly BGEntity.EntityFactory _factory9_PFS = new C_EnemyData.Factory();


	/// <summary>
	/// Builds C_TutorialPhase instances for the database layer through the private constructors.
	/// One overload lets the base class pick the id, and the other restores an entity with a known
	/// BGId.
	/// </summary>
	public class Factory: BGEntity.EntityFactory
	{
		public BGEntity NewEntity(BGMetaEntity meta)
		{
			// Uses the constructor that takes a meta, so the entity is bound to the meta the
			// caller passes, not to MetaDefault.
			return new C_TutorialPhase(meta);
		}

		public BGEntity NewEntity(BGMetaEntity meta, BGId id)
		{
			return new C_TutorialPhase(meta, id);
		}
	}

	//Field _name
	private static BGFieldEntityName _ufle12jhs77_name;
	/// <summary>
	/// Same lazy-cache pattern as MetaDefault, using this field's own id. The explicit cast throws
	/// InvalidCastException if the field stored under that id is not a BGFieldEntityName.
	/// </summary>
	public  static BGFieldEntityName _name
	{
		get
		{
			// A deleted field object is looked up again, so a field that has been removed and
			// re-created is picked up on the next access.
			if (_ufle12jhs77_name==null || _ufle12jhs77_name.IsDeleted)
			{
				_ufle12jhs77_name=(BGFieldEntityName)MetaDefault.GetField(new BGId(5418438044270674002L, 5419635476731464103L),true);
			}
			return _ufle12jhs77_name;
		}
	}

	/// <summary>
	/// Reads and writes the name cell for this entity's row. The field object holds the column, and
	/// Index selects the row, so two entities with different Index values never share a cell.
	/// </summary>
	public  string name
	{
		get
		{
			return _name[Index];
		}
		set
		{
			_name[Index]=value;
		}
	}

	//Field _row
	private static BGFieldInt _ufle12jhs77_row;
	/// <summary>
	/// Same pattern as _name, but the id is built from two unsigned literals. The cast expects an
	/// integer field this time.
	/// </summary>
	public  static BGFieldInt _row
	{
		get
		{
			if (_ufle12jhs77_row==null || _ufle12jhs77_row.IsDeleted)
			{
				_ufle12jhs77_row=(BGFieldInt)MetaDefault.GetField(new BGId(5126619525301886574ul, 17146031309729185451ul),true);
			}
			return _ufle12jhs77_row;
		}
	}

	/// <summary>
	/// Integer value of the row column at this entity's Index. The setter writes into the shared
	/// field storage, so every holder of this entity sees the change.
	/// </summary>
	public  int row
	{
		get
		{
			return _row[Index];
		}
		set
		{
			_row[Index]=value;
		}
	}

	//Field _col_0
	private static BGFieldInt _ufle12jhs77_col_0;
	/// <summary>
	/// The first of twenty-five integer column accessors. Each one keeps its own static cache and
	/// its own fixed id, so changing one column's id affects only that column.
	/// </summary>
	public  static BGFieldInt _col_0
	{
		get
		{
			if (_ufle12jhs77_col_0==null || _ufle12jhs77_col_0.IsDeleted)
			{
				_ufle12jhs77_col_0=(BGFieldInt)MetaDefault.GetField(new BGId(4837327155349121341L, 2316175574118276251L),true);
			}
			return _ufle12jhs77_col_0;
		}
	}

	/// <summary>
	/// Reads or writes col_0 for this row through _col_0. The first access may trigger both the
	/// meta lookup and the field lookup.
	/// </summary>
	public  int col_0
	{
		get
		{
			return _col_0[Index];
		}
		set
		{
			_col_0[Index]=value;
		}
	}

	//Field _col_1
	private static BGFieldInt _ufle12jhs77_col_1;
	public  static BGFieldInt _col_1
	{
		get
		{
			if (_ufle12jhs77_col_1==null || _ufle12jhs77_col_1.IsDeleted)
			{
				_ufle12jhs77_col_1=(BGFieldInt)MetaDefault.GetField(new BGId(5305631915992944522ul, 17991304801009950143ul),true);
			}
			return _ufle12jhs77_col_1;
		}
	}

	public  int col_1
	{
		get
		{
			return _col_1[Index];
		}
		set
		{
			_col_1[Index]=value;
		}
	}

	//Field _col_2
	private static BGFieldInt _ufle12jhs77_col_2;
	public  static BGFieldInt _col_2
	{
		get
		{
			if (_ufle12jhs77_col_2==null || _ufle12jhs77_col_2.IsDeleted)
			{
				_ufle12jhs77_col_2=(BGFieldInt)MetaDefault.GetField(new BGId(5661751308836629491L, 6908144327380968342L),true);
			}
			return _ufle12jhs77_col_2;
		}
	}

	public  int col_2
	{
		get
		{
			return _col_2[Index];
		}
		set
		{
			_col_2[Index]=value;
		}
	}

	//Field _col_3
	private static BGFieldInt _ufle12jhs77_col_3;
	/// <summary>
	/// Shows that the id literals are signed longs for some columns and unsigned ulongs for others.
	/// Both forms go through the same lazy lookup and cache refresh.
	/// </summary>
	public  static BGFieldInt _col_3
	{
		get
		{
			if (_ufle12jhs77_col_3==null || _ufle12jhs77_col_3.IsDeleted)
			{
				_ufle12jhs77_col_3=(BGFieldInt)MetaDefault.GetField(new BGId(5513637739667936951L, 7209199697592395651L),true);
			}
			return _ufle12jhs77_col_3;
		}
	}

	/// <summary>
	/// The col_3 value for this row, read and written through _col_3[Index] like every other
	/// column.
	/// </summary>
	public  int col_3
	{
		get
		{
			return _col_3[Index];
		}
		set
		{
			_col_3[Index]=value;
		}
	}

	//Field _col_4
	private static BGFieldInt _ufle12jhs77_col_4;
	public  static BGFieldInt _col_4
	{
		get
		{
			if (_ufle12jhs77_col_4==null || _ufle12jhs77_col_4.IsDeleted)
			{
				_ufle12jhs77_col_4=(BGFieldInt)MetaDefault.GetField(new BGId(5568994927385090946L, 4129861320559559836L),true);
			}
			return _ufle12jhs77_col_4;
		}
	}

	public  int col_4
	{
		get
		{
			return _col_4[Index];
		}
		set
		{
			_col_4[Index]=value;
		}
	}

	//Field _col_5
	private static BGFieldInt _ufle12jhs77_col_5;
	public  static BGFieldInt _col_5
	{
		get
		{
			if (_ufle12jhs77_col_5==null || _ufle12jhs77_col_5.IsDeleted)
			{
				_ufle12jhs77_col_5=(BGFieldInt)MetaDefault.GetField(new BGId(5721757459147818545L, 7728796994747650988L),true);
			}
			return _ufle12jhs77_col_5;
		}
	}

	public  int col_5
	{
		get
		{
			return _col_5[Index];
		}
		set
		{
			_col_5[Index]=value;
		}
	}

	//Field _col_6
	private static BGFieldInt _ufle12jhs77_col_6;
	public  static BGFieldInt _col_6
	{
		get
		{
			if (_ufle12jhs77_col_6==null || _ufle12jhs77_col_6.IsDeleted)
			{
				_ufle12jhs77_col_6=(BGFieldInt)MetaDefault.GetField(new BGId(4842000471216457207ul, 13388123295224075406ul),true);
			}
			return _ufle12jhs77_col_6;
		}
	}

	public  int col_6
	{
		get
		{
			return _col_6[Index];
		}
		set
		{
			_col_6[Index]=value;
		}
	}

	//Field _col_7
	private static BGFieldInt _ufle12jhs77_col_7;
	public  static BGFieldInt _col_7
	{
		get
		{
			if (_ufle12jhs77_col_7==null || _ufle12jhs77_col_7.IsDeleted)
			{
				_ufle12jhs77_col_7=(BGFieldInt)MetaDefault.GetField(new BGId(5248240036551031352ul, 14359430341325917584ul),true);
			}
			return _ufle12jhs77_col_7;
		}
	}

	public  int col_7
	{
		get
		{
			return _col_7[Index];
		}
		set
		{
			_col_7[Index]=value;
		}
	}

	//Field _col_8
	private static BGFieldInt _ufle12jhs77_col_8;
	public  static BGFieldInt _col_8
	{
		get
		{
			if (_ufle12jhs77_col_8==null || _ufle12jhs77_col_8.IsDeleted)
			{
				_ufle12jhs77_col_8=(BGFieldInt)MetaDefault.GetField(new BGId(5289771059892656373ul, 10757334615875182756ul),true);
			}
			return _ufle12jhs77_col_8;
		}
	}

	public  int col_8
	{
		get
		{
			return _col_8[Index];
		}
		set
		{
			_col_8[Index]=value;
		}
	}

	//Field _col_9
	private static BGFieldInt _ufle12jhs77_col_9;
	public  static BGFieldInt _col_9
	{
		get
		{
			if (_ufle12jhs77_col_9==null || _ufle12jhs77_col_9.IsDeleted)
			{
				_ufle12jhs77_col_9=(BGFieldInt)MetaDefault.GetField(new BGId(4877781167525128382L, 3880424650128419762L),true);
			}
			return _ufle12jhs77_col_9;
		}
	}

	public  int col_9
	{
		get
		{
			return _col_9[Index];
		}
		set
		{
			_col_9[Index]=value;
		}
	}

	//Field _col_10
	private static BGFieldInt _ufle12jhs77_col_10;
	public  static BGFieldInt _col_10
	{
		get
		{
			// Refreshes the cache only when the field is missing or deleted. Otherwise the same
			// BGFieldInt instance is reused on every access.
			if (_ufle12jhs77_col_10==null || _ufle12jhs77_col_10.IsDeleted)
			{
				_ufle12jhs77_col_10=(BGFieldInt)MetaDefault.GetField(new BGId(5683794056426416146L, 8537351435684006074L),true);
			}
			return _ufle12jhs77_col_10;
		}
	}

	public  int col_10
	{
		get
		{
			return _col_10[Index];
		}
		set
		{
			_col_10[Index]=value;
		}
	}

	//Field _col_11
	private static BGFieldInt _ufle12jhs77_col_11;
	public  static BGFieldInt _col_11
	{
		get
		{
			if (_ufle12jhs77_col_11==null || _ufle12jhs77_col_11.IsDeleted)
			{
				_ufle12jhs77_col_11=(BGFieldInt)MetaDefault.GetField(new BGId(5010502385519390832L, 7764416352047695551L),true);
			}
			return _ufle12jhs77_col_11;
		}
	}

	public  int col_11
	{
		get
		{
			return _col_11[Index];
		}
		set
		{
			_col_11[Index]=value;
		}
	}

	//Field _col_12
	private static BGFieldInt _ufle12jhs77_col_12;
	public  static BGFieldInt _col_12
	{
		get
		{
			if (_ufle12jhs77_col_12==null || _ufle12jhs77_col_12.IsDeleted)
			{
				_ufle12jhs77_col_12=(BGFieldInt)MetaDefault.GetField(new BGId(4625412129825650387L, 8817139830203341448L),true);
			}
			return _ufle12jhs77_col_12;
		}
	}

	public  int col_12
	{
		get
		{
			return _col_12[Index];
		}
		set
		{
			_col_12[Index]=value;
		}
	}

	//Field _col_13
	private static BGFieldInt _ufle12jhs77_col_13;
	public  static BGFieldInt _col_13
	{
		get
		{
			if (_ufle12jhs77_col_13==null || _ufle12jhs77_col_13.IsDeleted)
			{
				_ufle12jhs77_col_13=(BGFieldInt)MetaDefault.GetField(new BGId(5166885838546546667L, 6906980969758869129L),true);
			}
			return _ufle12jhs77_col_13;
		}
	}

	public  int col_13
	{
		get
		{
			return _col_13[Index];
		}
		set
		{
			_col_13[Index]=value;
		}
	}

	//Field _col_14
	private static BGFieldInt _ufle12jhs77_col_14;
	public  static BGFieldInt _col_14
	{
		get
		{
			if (_ufle12jhs77_col_14==null || _ufle12jhs77_col_14.IsDeleted)
			{
				// Written with unsigned literals like col_6 and col_7. The id is fixed, so
				// renaming the column in the database keeps this accessor working as long as the
				// id stays the same.
				_ufle12jhs77_col_14=(BGFieldInt)MetaDefault.GetField(new BGId(4846432300125384067ul, 14973421631444651687ul),true);
			}
			return _ufle12jhs77_col_14;
		}
	}

	public  int col_14
	{
		get
		{
			return _col_14[Index];
		}
		set
		{
			_col_14[Index]=value;
		}
	}

	//Field _col_15
	private static BGFieldInt _ufle12jhs77_col_15;
	public  static BGFieldInt _col_15
	{
		get
		{
			if (_ufle12jhs77_col_15==null || _ufle12jhs77_col_15.IsDeleted)
			{
				_ufle12jhs77_col_15=(BGFieldInt)MetaDefault.GetField(new BGId(4970298831691481968L, 6424539310287430788L),true);
			}
			return _ufle12jhs77_col_15;
		}
	}

	public  int col_15
	{
		get
		{
			return _col_15[Index];
		}
		set
		{
			_col_15[Index]=value;
		}
	}

	//Field _col_16
	private static BGFieldInt _ufle12jhs77_col_16;
	public  static BGFieldInt _col_16
	{
		get
		{
			if (_ufle12jhs77_col_16==null || _ufle12jhs77_col_16.IsDeleted)
			{
				_ufle12jhs77_col_16=(BGFieldInt)MetaDefault.GetField(new BGId(5251451846978723633L, 8210411061332628927L),true);
			}
			return _ufle12jhs77_col_16;
		}
	}

	public  int col_16
	{
		get
		{
			return _col_16[Index];
		}
		set
		{
			_col_16[Index]=value;
		}
	}

	//Field _col_17
	private static BGFieldInt _ufle12jhs77_col_17;
	public  static BGFieldInt _col_17
	{
		get
		{
			if (_ufle12jhs77_col_17==null || _ufle12jhs77_col_17.IsDeleted)
			{
				_ufle12jhs77_col_17=(BGFieldInt)MetaDefault.GetField(new BGId(5056287401319712010L, 1106449841890032817L),true);
			}
			return _ufle12jhs77_col_17;
		}
	}

	public  int col_17
	{
		get
		{
			return _col_17[Index];
		}
		set
		{
			_col_17[Index]=value;
		}
	}

	//Field _col_18
	private static BGFieldInt _ufle12jhs77_col_18;
	public  static BGFieldInt _col_18
	{
		get
		{
			if (_ufle12jhs77_col_18==null || _ufle12jhs77_col_18.IsDeleted)
			{
				_ufle12jhs77_col_18=(BGFieldInt)MetaDefault.GetField(new BGId(4925780231384580373ul, 15700185209930237361ul),true);
			}
			return _ufle12jhs77_col_18;
		}
	}

	public  int col_18
	{
		get
		{
			return _col_18[Index];
		}
		set
		{
			_col_18[Index]=value;
		}
	}

	//Field _col_19
	private static BGFieldInt _ufle12jhs77_col_19;
	public  static BGFieldInt _col_19
	{
		get
		{
			if (_ufle12jhs77_col_19==null || _ufle12jhs77_col_19.IsDeleted)
			{
				_ufle12jhs77_col_19=(BGFieldInt)MetaDefault.GetField(new BGId(4983712475474967905ul, 14159014735459063427ul),true);
			}
			return _ufle12jhs77_col_19;
		}
	}

	public  int col_19
	{
		get
		{
			return _col_19[Index];
		}
		set
		{
			_col_19[Index]=value;
		}
	}

	//Field _col_20
	private static BGFieldInt _ufle12jhs77_col_20;
	public  static BGFieldInt _col_20
	{
		get
		{
			if (_ufle12jhs77_col_20==null || _ufle12jhs77_col_20.IsDeleted)
			{
				_ufle12jhs77_col_20=(BGFieldInt)MetaDefault.GetField(new BGId(4683714474568015476ul, 17552359294693384635ul),true);
			}
			return _ufle12jhs77_col_20;
		}
	}

	public  int col_20
	{
		get
		{
			return _col_20[Index];
		}
		set
		{
			_col_20[Index]=value;
		}
	}

	//Field _col_21
	private static BGFieldInt _ufle12jhs77_col_21;
	public  static BGFieldInt _col_21
	{
		get
		{
			if (_ufle12jhs77_col_21==null || _ufle12jhs77_col_21.IsDeleted)
			{
				_ufle12jhs77_col_21=(BGFieldInt)MetaDefault.GetField(new BGId(5114448051527907491L, 3104639659148022920L),true);
			}
			return _ufle12jhs77_col_21;
		}
	}

	public  int col_21
	{
		get
		{
			return _col_21[Index];
		}
		set
		{
			_col_21[Index]=value;
		}
	}

	//Field _col_22
	private static BGFieldInt _ufle12jhs77_col_22;
	public  static BGFieldInt _col_22
	{
		get
		{
			if (_ufle12jhs77_col_22==null || _ufle12jhs77_col_22.IsDeleted)
			{
				_ufle12jhs77_col_22=(BGFieldInt)MetaDefault.GetField(new BGId(4945115524921833390ul, 16453074609840828306ul),true);
			}
			return _ufle12jhs77_col_22;
		}
	}

	public  int col_22
	{
		get
		{
			return _col_22[Index];
		}
		set
		{
			_col_22[Index]=value;
		}
	}

	//Field _col_23
	private static BGFieldInt _ufle12jhs77_col_23;
	public  static BGFieldInt _col_23
	{
		get
		{
			if (_ufle12jhs77_col_23==null || _ufle12jhs77_col_23.IsDeleted)
			{
				_ufle12jhs77_col_23=(BGFieldInt)MetaDefault.GetField(new BGId(4659481061599566124ul, 15026670988092539531ul),true);
			}
			return _ufle12jhs77_col_23;
		}
	}

	public  int col_23
	{
		get
		{
			return _col_23[Index];
		}
		set
		{
			_col_23[Index]=value;
		}
	}

	//Field _col_24
	private static BGFieldInt _ufle12jhs77_col_24;
	/// <summary>
	/// The last integer column accessor. It follows the same cache-and-refresh rule as every column
	/// above it.
	/// </summary>
	public  static BGFieldInt _col_24
	{
		get
		{
			if (_ufle12jhs77_col_24==null || _ufle12jhs77_col_24.IsDeleted)
			{
				_ufle12jhs77_col_24=(BGFieldInt)MetaDefault.GetField(new BGId(5172081645293825967ul, 16595408291886840244ul),true);
			}
			return _ufle12jhs77_col_24;
		}
	}

	/// <summary>
	/// Reads or writes col_24 for this entity's row through the cached _col_24 field.
	/// </summary>
	public  int col_24
	{
		get
		{
			return _col_24[Index];
		}
		set
		{
			_col_24[Index]=value;
		}
	}


	//constructors
	private C_TutorialPhase(): base(MetaDefault)
	{
	}
	/// <summary>
	/// Binds a new entity to MetaDefault and uses the given id instead of letting the base class
	/// pick one.
	/// </summary>
	private C_TutorialPhase(BGId id): base(MetaDefault, id)
	{
	}
	/// <summary>
	/// These two constructors are the ones the nested Factory calls. They take the meta as an
	/// argument, so they do not touch MetaDefault.
	/// </summary>
	private C_TutorialPhase(BGMetaEntity meta): base(meta) {}
	private C_TutorialPhase(BGMetaEntity meta, BGId id): base(meta, id) {}

	//find methods
	public static C_TutorialPhase FindEntity(Predicate<C_TutorialPhase> filter)
	{
		// A null filter matches every entity, so the first entity the meta yields is returned. The
		// as cast gives null when nothing matches.
		return MetaDefault.FindEntity( entity => filter == null || filter((C_TutorialPhase) entity)	) as C_TutorialPhase;
	}

	/// <summary>
	/// Returns matches in the caller's list when one is given, or in a new list otherwise. The
	/// typed filter and sort are wrapped into BGEntity delegates for the meta.
	/// </summary>
	public static List<C_TutorialPhase> FindEntities(Predicate<C_TutorialPhase> filter, List<C_TutorialPhase> result = null, Comparison<C_TutorialPhase> sort = null)
	{
		// A list passed in is not cleared, so matches are added after any items it already holds.
		// For example, a list with 2 items plus 3 matches ends with 5.
		result = result ?? new List<C_TutorialPhase>();
		// Clears the shared buffer before the query so that no entities from an earlier call are
		// copied into this result.
		_find_Entities_Result.Clear();

		// A null filter or sort is passed on as null instead of being wrapped. Non-null delegates
		// get a wrapper that casts each BGEntity back to C_TutorialPhase.
		MetaDefault.FindEntities(filter==null ? null : new Predicate<BGEntity>(e => filter((C_TutorialPhase) e)), _find_Entities_Result, sort==null ? null : new Comparison<BGEntity>((e1, e2) => sort((C_TutorialPhase) e1, (C_TutorialPhase) e2)));
		if (_find_Entities_Result.Count !=0)
		{
			for (int i=0;i<_find_Entities_Result.Count;i++)
				result.Add((C_TutorialPhase) _find_Entities_Result[i]);

			// Empties the shared buffer after copying, so it does not keep references to entities
			// once the call returns.
			_find_Entities_Result.Clear();
		};
		return result;
	}


	/// <summary>
	/// Calls the action once for each entity the meta visits, casting each one to C_TutorialPhase.
	/// As in FindEntities, a null filter or sort is passed on as null.
	/// </summary>
	public static void ForEachEntity(Action<C_TutorialPhase> action, Predicate<C_TutorialPhase> filter = null, Comparison<C_TutorialPhase> sort = null)
	{
		MetaDefault.ForEachEntity(entity => action((C_TutorialPhase) entity), 
			filter==null? null : new Predicate<BGEntity>(entity => filter((C_TutorialPhase) entity)),  
			sort==null? null : new Comparison<BGEntity>((e1, e2) => sort((C_TutorialPhase) e1, (C_TutorialPhase) e2)) );
	}



	/// <summary>
	/// Looks the entity up by BGId through the meta. The direct cast returns null unchanged, but
	/// throws InvalidCastException if the result is some other entity type.
	/// </summary>
	public static C_TutorialPhase GetEntity(BGId entityId)
	{
	    return (C_TutorialPhase) MetaDefault.GetEntity(entityId);
	}

	/// <summary>
	/// Reads the entity at the given position through the meta's indexer. What happens for an index
	/// outside 0 to CountEntities minus one is up to the meta.
	/// </summary>
	public static C_TutorialPhase GetEntity(int index)
	{
	    return (C_TutorialPhase) MetaDefault[index];
	}

	/// <summary>
	/// Looks the entity up by its name value, the same text that the name property exposes.
	/// </summary>
	public static C_TutorialPhase GetEntity(string entityName)
	{
	    return (C_TutorialPhase) MetaDefault.GetEntity(entityName);
	}

	/// <summary>
	/// Asks the meta to create and register a new row. The result is cast back to C_TutorialPhase,
	/// which the Factory builds through its meta-only overload.
	/// </summary>
	public static C_TutorialPhase NewEntity()
	{
	    return (C_TutorialPhase) MetaDefault.NewEntity();
	}
}
