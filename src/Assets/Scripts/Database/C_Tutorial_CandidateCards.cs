/*
 * Exposes one BGDatabase table as a typed entity class. Static accessors look up the table's meta
 * and each column's field meta by fixed ids, cache them, and look them up again once the cached
 * object is null or marked deleted. Instance properties read and write a column by passing this
 * row's Index to that column's field meta. The static find and get helpers forward to the table
 * meta and cast the returned BGEntity objects to this type. The nested Factory builds instances
 * through the private constructors.
 */
using BansheeGz.BGDatabase;
using System;
using System.Collections.Generic;

/// <summary>
/// 
///    This code was auto-generated. Manual changes to this file may cause unexpected behavior in your application.
///    Manual changes to this file will be overwritten if the code is regenerated.
/// 
/// </summary>
public class C_Tutorial_CandidateCards : BGEntity
{


/******************************
 *  Meta
 ******************************/
#region meta

   private static BGMetaRow _metaDefault;

   /// <summary>
   /// Every other static member reaches the table through this property, so a deleted or reloaded
   /// table meta is fetched again on the next access rather than used stale.
   /// </summary>
   public static BGMetaRow MetaDefault
   {
      get
      {
         if (_metaDefault == null || _metaDefault.IsDeleted) _metaDefault = BGRepo.I.GetMeta<BGMetaRow>(new BGId(5633111760845221237ul, 17986754290596902582ul));
         return _metaDefault;
      }
   }

   /// <summary>
   /// Returns the repository-wide event hub, not one limited to this table.
   /// </summary>
   public static BGRepoEvents Events
   {
      get { return BGRepo.I.Events; }
   }

   public static int CountEntities
   {
      get { return MetaDefault.CountEntities; }
   }


#endregion


/******************************
 *  Fields
 ******************************/
#region entity fields


   public string name
   {
      // A column field holds values for all rows and is indexed by the row's Index, so each
      // property reads and writes this row's cell in the shared field.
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


/******************************
 *  Typed Access to field meta
 ******************************/
#region fields meta

   private static BGFieldEntityName _ufle12jhs77_name;

   /// <summary>
   /// Lazily resolves the name column's field meta from MetaDefault and re-resolves it after
   /// deletion; the other column accessors below follow the same pattern with their own ids and
   /// field types.
   /// </summary>
   public static BGFieldEntityName _name
   {
      get
      {
         // The cast fails with an exception if the field found under this id is not a
         // BGFieldEntityName.
         if (_ufle12jhs77_name == null || _ufle12jhs77_name.IsDeleted) _ufle12jhs77_name = (BGFieldEntityName)MetaDefault.GetField(new BGId(4797032480810400320ul, 15653325155529851042ul), true);
         return _ufle12jhs77_name;
      }
   }
   

   private static BGFieldInt _ufle12jhs77_StageType;

   public static BGFieldInt _StageType
   {
      get
      {
         if (_ufle12jhs77_StageType == null || _ufle12jhs77_StageType.IsDeleted) _ufle12jhs77_StageType = (BGFieldInt)MetaDefault.GetField(new BGId(5179186497998118575L, 7331797676470928312L), true);
         return _ufle12jhs77_StageType;
      }
   }
   

   private static BGFieldInt _ufle12jhs77_CardType;

   public static BGFieldInt _CardType
   {
      get
      {
         if (_ufle12jhs77_CardType == null || _ufle12jhs77_CardType.IsDeleted) _ufle12jhs77_CardType = (BGFieldInt)MetaDefault.GetField(new BGId(4814534841779881479ul, 14961863724759602349ul), true);
         return _ufle12jhs77_CardType;
      }
   }
   

   private static BGFieldString _ufle12jhs77_CardID;

   public static BGFieldString _CardID
   {
      get
      {
         if (_ufle12jhs77_CardID == null || _ufle12jhs77_CardID.IsDeleted) _ufle12jhs77_CardID = (BGFieldString)MetaDefault.GetField(new BGId(5413612914143277887L, 8788444678669831586L), true);
         return _ufle12jhs77_CardID;
      }
   }
   

   private static BGFieldInt _ufle12jhs77_Amount;

   public static BGFieldInt _Amount
   {
      get
      {
         if (_ufle12jhs77_Amount == null || _ufle12jhs77_Amount.IsDeleted) _ufle12jhs77_Amount = (BGFieldInt)MetaDefault.GetField(new BGId(5563065523273052734L, 9000289619822003849L), true);
         return _ufle12jhs77_Amount;
      }
   }
   


#endregion


/******************************
 *  Constructors
 ******************************/
#region Constructors


   private C_Tutorial_CandidateCards() : base(MetaDefault)
   {
   }

   /// <summary>
   /// The constructors are private, so code outside the class gets instances through NewEntity, the
   /// lookup helpers or the nested Factory.
   /// </summary>
   private C_Tutorial_CandidateCards(BGId id) : base(MetaDefault, id)
   {
   }

   private C_Tutorial_CandidateCards(BGMetaEntity meta) : base(meta)
   {
   }

   private C_Tutorial_CandidateCards(BGMetaEntity meta, BGId id) : base(meta, id)
   {
   }


#endregion


/******************************
 *  Find
 ******************************/
#region find

   private static readonly List<BGEntity> _find_Entities_Result = new List<BGEntity>();
   public static C_Tutorial_CandidateCards FindEntity(Predicate<C_Tutorial_CandidateCards> filter)
   {
      // A null filter is replaced by a predicate that accepts every entity. The as cast yields
      // null rather than throwing if nothing matches or the match is of another type.
      return MetaDefault.FindEntity(entity => filter == null || filter((C_Tutorial_CandidateCards) entity)) as C_Tutorial_CandidateCards;
   }

   /// <summary>
   /// Matches are appended to the caller's list, which is not cleared first, so the same list can
   /// gather results across calls. A new list is made only when none is passed.
   /// </summary>
   public static List<C_Tutorial_CandidateCards> FindEntities(Predicate<C_Tutorial_CandidateCards> filter, List<C_Tutorial_CandidateCards> result = null, Comparison<C_Tutorial_CandidateCards> sort = null)
   {
      result = result ?? new List<C_Tutorial_CandidateCards>();
      // The static buffer is shared by every call, so it is emptied before the search so that
      // leftovers from an earlier call cannot be copied into this result.
      _find_Entities_Result.Clear();
      MetaDefault.FindEntities(filter == null ? (Predicate<BGEntity>) null : e => filter((C_Tutorial_CandidateCards) e), _find_Entities_Result, sort == null ? (Comparison<BGEntity>) null : (e1, e2) => sort((C_Tutorial_CandidateCards) e1, (C_Tutorial_CandidateCards) e2));
      if (_find_Entities_Result.Count != 0)
      {
         for (int i = 0; i < _find_Entities_Result.Count; i++)
         {
            result.Add((C_Tutorial_CandidateCards) _find_Entities_Result[i]);
         }
         // Emptying the buffer again drops its references to the found entities once they have
         // been copied.
         _find_Entities_Result.Clear();
      }
      return result;
   }

   /// <summary>
   /// Null filter and sort are passed on as null rather than wrapped. A non-null one is wrapped so
   /// it receives the typed entity.
   /// </summary>
   public static void ForEachEntity(Action<C_Tutorial_CandidateCards> action, Predicate<C_Tutorial_CandidateCards> filter = null, Comparison<C_Tutorial_CandidateCards> sort = null)
   {
      MetaDefault.ForEachEntity(entity => action((C_Tutorial_CandidateCards) entity), filter == null ? (Predicate<BGEntity>) null : entity => filter((C_Tutorial_CandidateCards) entity), sort == null ? (Comparison<BGEntity>) null : (e1, e2) => sort((C_Tutorial_CandidateCards) e1, (C_Tutorial_CandidateCards) e2));
   }



#endregion

#region API

   /// <summary>
   /// The direct cast throws if the entity stored under this id is not of this type. This differs
   /// from FindEntity, which returns null instead.
   /// </summary>
   public static C_Tutorial_CandidateCards GetEntity(BGId entityId)
   {
      return (C_Tutorial_CandidateCards) MetaDefault.GetEntity(entityId);
   }

   /// <summary>
   /// Looks up by position within this table through the meta's indexer.
   /// </summary>
   public static C_Tutorial_CandidateCards GetEntity(int index)
   {
      return (C_Tutorial_CandidateCards) MetaDefault[index];
   }

   public static C_Tutorial_CandidateCards GetEntity(string entityName)
   {
      return (C_Tutorial_CandidateCards) MetaDefault.GetEntity(entityName);
   }

   /// <summary>
   /// Adds the row through the table meta, which builds the object through the table's entity
   /// factory.
   /// </summary>
   public static C_Tutorial_CandidateCards NewEntity()
   {
      return (C_Tutorial_CandidateCards) MetaDefault.NewEntity();
   }


#endregion


/******************************
 *  PFS
 ******************************/
#region PFS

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
   /// Lets the database build rows of this table as this type, with or without a given id, through
   /// the private constructors.
   /// </summary>
   public class Factory : BGEntity.EntityFactory
   {
      public BGEntity NewEntity(BGMetaEntity meta)
      {
         return new C_Tutorial_CandidateCards(meta);
      }

      public BGEntity NewEntity(BGMetaEntity meta, BGId id)
      {
         return new C_Tutorial_CandidateCards(meta, id);
      }
   }
#endregion

}
