using System;
using System.Collections.Generic;
using BansheeGz.BGDatabase;
#if UNITY_EDITOR
using UnityEngine;
#endif
#pragma warning disable 1591 // in case absent in xml doc


public class C_CardFurniture : BGEntity {

      static readonly List<BGEntity> _find_Entities_Result=new List<BGEntity>();

/****************************************************/
// Fields
/****************************************************/


	#region MetaDefault
	private static BGMetaRow _metaDefault;
	/// <summary>
	/// Access to meta for metaDefault :MetaRow
	/// </summary>                        
	public static BGMetaRow MetaDefault {
	   get { 
            if(_metaDefault==null || _metaDefault.IsDeleted) {
                  _metaDefault=BGRepo.I.GetMeta<BGMetaRow>(new BGId(5673105110369777749L, 11226879310908110003L));
                 #if UNITY_EDITOR 
                    if(_metaDefault==null) Debug.LogError("BansheeGz.BGDatabase: can't find meta for MetaRow in database DungeonBaseDB");
                 #endif
            }
            return _metaDefault;
        } 
	}
	#endregion

	/// <summary>
	/// Entity events
	/// </summary>
	public static BGRepoEvents Events { get { return BGRepo.I.Events;  }}	
	/// <summary>
	/// Amount of entities in meta MetaRow
	/// </summary>
	public static int CountEntities => MetaDefault.CountEntities;

	/// <summary>
	/// Access to values for sysField name :string. Internal system field that can not be accessed directly. Use <see cref="name"/> to set/get value
	/// </summary>
	private static BGFieldEntityName _ufle12jhs77_name;
    #region name
    /// <summary>
    /// Convenience accessor. It has the same effect as _nName property
    /// </summary>
    public string name {
           get { return _name[Index]; }
           set { _name[Index]=value; }
    }
    #endregion 
	/// <summary>
	/// Access to values for field with id :5681745144840203318. Use <see cref="ID"/> to set/get value in this entitiy.(read <see cref="_ID"/> for details)
	/// </summary>
	private static BGFieldString _ufle12jhs77_ID;
    #region ID
    /// <summary>
    /// it has the same effect as _ID property
    /// </summary>
	public string ID  {
	  get {  return _ID[Index]; } 
	  set {  _ID[Index]=value; } 
	}
    #endregion 
	/// <summary>
	/// Access to values for field with id :5322372790281475167. Use <see cref="Name"/> to set/get value in this entitiy.(read <see cref="_Name"/> for details)
	/// </summary>
	private static BGFieldString _ufle12jhs77_Name;
    #region Name
    /// <summary>
    /// it has the same effect as _Name property
    /// </summary>
	public string Name  {
	  get {  return _Name[Index]; } 
	  set {  _Name[Index]=value; } 
	}
    #endregion 
	/// <summary>
	/// Access to values for field with id :4822994545353687679. Use <see cref="TargetImegery"/> to set/get value in this entitiy.(read <see cref="_TargetImegery"/> for details)
	/// </summary>
	private static BGFieldInt _ufle12jhs77_TargetImegery;
    #region TargetImegery
    /// <summary>
    /// it has the same effect as _TargetImegery property
    /// </summary>
	public int TargetImegery  {
	  get {  return _TargetImegery[Index]; } 
	  set {  _TargetImegery[Index]=value; } 
	}
    #endregion 
	/// <summary>
	/// Access to values for field with id :5417534339901258915. Use <see cref="SecondImegery"/> to set/get value in this entitiy.(read <see cref="_SecondImegery"/> for details)
	/// </summary>
	private static BGFieldInt _ufle12jhs77_SecondImegery;
    #region SecondImegery
    /// <summary>
    /// it has the same effect as _SecondImegery property
    /// </summary>
	public int SecondImegery  {
	  get {  return _SecondImegery[Index]; } 
	  set {  _SecondImegery[Index]=value; } 
	}
    #endregion 
	/// <summary>
	/// Access to values for field with id :5112997364942086026. Use <see cref="Cost"/> to set/get value in this entitiy.(read <see cref="_Cost"/> for details)
	/// </summary>
	private static BGFieldInt _ufle12jhs77_Cost;
    #region Cost
    /// <summary>
    /// it has the same effect as _Cost property
    /// </summary>
	public int Cost  {
	  get {  return _Cost[Index]; } 
	  set {  _Cost[Index]=value; } 
	}
    #endregion 
	/// <summary>
	/// Access to values for field with id :5205646837502804771. Use <see cref="MainStat"/> to set/get value in this entitiy.(read <see cref="_MainStat"/> for details)
	/// </summary>
	private static BGFieldInt _ufle12jhs77_MainStat;
    #region MainStat
    /// <summary>
    /// it has the same effect as _MainStat property
    /// </summary>
	public int MainStat  {
	  get {  return _MainStat[Index]; } 
	  set {  _MainStat[Index]=value; } 
	}
    #endregion 
	/// <summary>
	/// Access to values for field with id :5670546944126601797. Use <see cref="SecondStat"/> to set/get value in this entitiy.(read <see cref="_SecondStat"/> for details)
	/// </summary>
	private static BGFieldInt _ufle12jhs77_SecondStat;
    #region SecondStat
    /// <summary>
    /// it has the same effect as _SecondStat property
    /// </summary>
	public int SecondStat  {
	  get {  return _SecondStat[Index]; } 
	  set {  _SecondStat[Index]=value; } 
	}
    #endregion 
	/// <summary>
	/// Access to values for field with id :5744294869325609240. Use <see cref="BuffSkill"/> to set/get value in this entitiy.(read <see cref="_BuffSkill"/> for details)
	/// </summary>
	private static BGFieldString _ufle12jhs77_BuffSkill;
    #region BuffSkill
    /// <summary>
    /// it has the same effect as _BuffSkill property
    /// </summary>
	public string BuffSkill  {
	  get {  return _BuffSkill[Index]; } 
	  set {  _BuffSkill[Index]=value; } 
	}
    #endregion 
	/// <summary>
	/// Access to values for field with id :4968579199580803922. Use <see cref="BuffPoint"/> to set/get value in this entitiy.(read <see cref="_BuffPoint"/> for details)
	/// </summary>
	private static BGFieldString _ufle12jhs77_BuffPoint;
    #region BuffPoint
    /// <summary>
    /// it has the same effect as _BuffPoint property
    /// </summary>
	public string BuffPoint  {
	  get {  return _BuffPoint[Index]; } 
	  set {  _BuffPoint[Index]=value; } 
	}
    #endregion 
	/// <summary>
	/// Access to values for field with id :5592878648840964765. Use <see cref="CardDescription"/> to set/get value in this entitiy.(read <see cref="_CardDescription"/> for details)
	/// </summary>
	private static BGFieldString _ufle12jhs77_CardDescription;
    #region CardDescription
    /// <summary>
    /// it has the same effect as _CardDescription property
    /// </summary>
	public string CardDescription  {
	  get {  return _CardDescription[Index]; } 
	  set {  _CardDescription[Index]=value; } 
	}
    #endregion 
	/// <summary>
	/// Access to values for field with id :5484464381750762986. Use <see cref="ModelName"/> to set/get value in this entitiy.(read <see cref="_ModelName"/> for details)
	/// </summary>
	private static BGFieldString _ufle12jhs77_ModelName;
    #region ModelName
    /// <summary>
    /// it has the same effect as _ModelName property
    /// </summary>
	public string ModelName  {
	  get {  return _ModelName[Index]; } 
	  set {  _ModelName[Index]=value; } 
	}
    #endregion 

    #region name
    /// <summary>
    /// Access to sysField name :string. Internal system field that can not be accessed directly. Use <see cref="name"/> to set/get value
    /// </summary>
    public static BGFieldEntityName _name {
           get { return _ufle12jhs77_name=(_ufle12jhs77_name==null || _ufle12jhs77_name.IsDeleted ?  (BGFieldEntityName) MetaDefault.GetField(new BGId(4645722651829541560L, 15962777384582289563L)): _ufle12jhs77_name); }  
    }
    #endregion 
    #region ID
    /// <summary>
    /// Access to BGField with id :5681745144840203318 for row meta. Use <see cref="ID"/> to set/get value in this entity
    /// </summary>
	public static BGFieldString _ID { 
	  get{    return _ufle12jhs77_ID=(_ufle12jhs77_ID==null || _ufle12jhs77_ID.IsDeleted ?  (BGFieldString) MetaDefault.GetField(new BGId(5681745144840203318L, 5231193846866275466L)): _ufle12jhs77_ID);  }  
	}
    #endregion 
    #region Name
    /// <summary>
    /// Access to BGField with id :5322372790281475167 for row meta. Use <see cref="Name"/> to set/get value in this entity
    /// </summary>
	public static BGFieldString _Name { 
	  get{    return _ufle12jhs77_Name=(_ufle12jhs77_Name==null || _ufle12jhs77_Name.IsDeleted ?  (BGFieldString) MetaDefault.GetField(new BGId(5322372790281475167L, 1301027200399744407L)): _ufle12jhs77_Name);  }  
	}
    #endregion 
    #region TargetImegery
    /// <summary>
    /// Access to BGField with id :4822994545353687679 for row meta. Use <see cref="TargetImegery"/> to set/get value in this entity
    /// </summary>
	public static BGFieldInt _TargetImegery { 
	  get{    return _ufle12jhs77_TargetImegery=(_ufle12jhs77_TargetImegery==null || _ufle12jhs77_TargetImegery.IsDeleted ?  (BGFieldInt) MetaDefault.GetField(new BGId(4822994545353687679L, 12327371931135665841L)): _ufle12jhs77_TargetImegery);  }  
	}
    #endregion 
    #region SecondImegery
    /// <summary>
    /// Access to BGField with id :5417534339901258915 for row meta. Use <see cref="SecondImegery"/> to set/get value in this entity
    /// </summary>
	public static BGFieldInt _SecondImegery { 
	  get{    return _ufle12jhs77_SecondImegery=(_ufle12jhs77_SecondImegery==null || _ufle12jhs77_SecondImegery.IsDeleted ?  (BGFieldInt) MetaDefault.GetField(new BGId(5417534339901258915L, 1489696306016532383L)): _ufle12jhs77_SecondImegery);  }  
	}
    #endregion 
    #region Cost
    /// <summary>
    /// Access to BGField with id :5112997364942086026 for row meta. Use <see cref="Cost"/> to set/get value in this entity
    /// </summary>
	public static BGFieldInt _Cost { 
	  get{    return _ufle12jhs77_Cost=(_ufle12jhs77_Cost==null || _ufle12jhs77_Cost.IsDeleted ?  (BGFieldInt) MetaDefault.GetField(new BGId(5112997364942086026L, 3316163036618381207L)): _ufle12jhs77_Cost);  }  
	}
    #endregion 
    #region MainStat
    /// <summary>
    /// Access to BGField with id :5205646837502804771 for row meta. Use <see cref="MainStat"/> to set/get value in this entity
    /// </summary>
	public static BGFieldInt _MainStat { 
	  get{    return _ufle12jhs77_MainStat=(_ufle12jhs77_MainStat==null || _ufle12jhs77_MainStat.IsDeleted ?  (BGFieldInt) MetaDefault.GetField(new BGId(5205646837502804771L, 1505315983608251563L)): _ufle12jhs77_MainStat);  }  
	}
    #endregion 
    #region SecondStat
    /// <summary>
    /// Access to BGField with id :5670546944126601797 for row meta. Use <see cref="SecondStat"/> to set/get value in this entity
    /// </summary>
	public static BGFieldInt _SecondStat { 
	  get{    return _ufle12jhs77_SecondStat=(_ufle12jhs77_SecondStat==null || _ufle12jhs77_SecondStat.IsDeleted ?  (BGFieldInt) MetaDefault.GetField(new BGId(5670546944126601797L, 8101898766609937287L)): _ufle12jhs77_SecondStat);  }  
	}
    #endregion 
    #region BuffSkill
    /// <summary>
    /// Access to BGField with id :5744294869325609240 for row meta. Use <see cref="BuffSkill"/> to set/get value in this entity
    /// </summary>
	public static BGFieldString _BuffSkill { 
	  get{    return _ufle12jhs77_BuffSkill=(_ufle12jhs77_BuffSkill==null || _ufle12jhs77_BuffSkill.IsDeleted ?  (BGFieldString) MetaDefault.GetField(new BGId(5744294869325609240L, 1610808394147760007L)): _ufle12jhs77_BuffSkill);  }  
	}
    #endregion 
    #region BuffPoint
    /// <summary>
    /// Access to BGField with id :4968579199580803922 for row meta. Use <see cref="BuffPoint"/> to set/get value in this entity
    /// </summary>
	public static BGFieldString _BuffPoint { 
	  get{    return _ufle12jhs77_BuffPoint=(_ufle12jhs77_BuffPoint==null || _ufle12jhs77_BuffPoint.IsDeleted ?  (BGFieldString) MetaDefault.GetField(new BGId(4968579199580803922L, 11213706591021084092L)): _ufle12jhs77_BuffPoint);  }  
	}
    #endregion 
    #region CardDescription
    /// <summary>
    /// Access to BGField with id :5592878648840964765 for row meta. Use <see cref="CardDescription"/> to set/get value in this entity
    /// </summary>
	public static BGFieldString _CardDescription { 
	  get{    return _ufle12jhs77_CardDescription=(_ufle12jhs77_CardDescription==null || _ufle12jhs77_CardDescription.IsDeleted ?  (BGFieldString) MetaDefault.GetField(new BGId(5592878648840964765L, 10773883487918884267L)): _ufle12jhs77_CardDescription);  }  
	}
    #endregion 
    #region ModelName
    /// <summary>
    /// Access to BGField with id :5484464381750762986 for row meta. Use <see cref="ModelName"/> to set/get value in this entity
    /// </summary>
	public static BGFieldString _ModelName { 
	  get{    return _ufle12jhs77_ModelName=(_ufle12jhs77_ModelName==null || _ufle12jhs77_ModelName.IsDeleted ?  (BGFieldString) MetaDefault.GetField(new BGId(5484464381750762986L, 9390265493926584986L)): _ufle12jhs77_ModelName);  }  
	}
    #endregion 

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


/****************************************************/
// Constructors
/****************************************************/
    #region constructors
	
    private C_CardFurniture() : base(MetaDefault) { }
	
	//Reserved!
	private C_CardFurniture(BGId id) : base(MetaDefault, id) { }
	
	//Constructors below are reserved for the entity factory!	
	private C_CardFurniture(BGMetaEntity meta) : base(meta) { }
	
	private C_CardFurniture(BGMetaEntity meta, BGId id) : base(meta, id) { }
    #endregion

/****************************************************/
// Statics
/****************************************************/

	/// <summary>
	/// Try to find first entity that matches criteria defined by filter predicate. Return null if could not find any entity.
	/// </summary>
    public static C_CardFurniture FindEntity(Predicate<C_CardFurniture> filter) {
          return MetaDefault.FindEntity(entity => filter==null || filter((C_CardFurniture) entity)) as C_CardFurniture;
    }
	
	/// <summary>
	/// Find entities that match criteria defined by filter predicate , sort them using sort comparison, put result to List. 
	/// If filter==null then take all
	/// If sort==null then do not sort - use ids order
	/// If result==null then resulting list of entities will be placed in the new instance of List. Otherwise in the provided list
	/// </summary>
	public static List<C_CardFurniture> FindEntities(Predicate<C_CardFurniture> filter, List<C_CardFurniture> result=null, Comparison<C_CardFurniture> sort=null) {
		   result = result ?? new List<C_CardFurniture>();
		   _find_Entities_Result.Clear();		   
		   MetaDefault.FindEntities(filter==null ? (Predicate<BGEntity>) null : e => filter((C_CardFurniture) e),_find_Entities_Result, sort==null ? (Comparison<BGEntity>) null : (e1,e2) => sort((C_CardFurniture) e1, (C_CardFurniture) e2)); 
		   
		   if(_find_Entities_Result.Count!=0) {	
		      for(var i=0;i<_find_Entities_Result.Count;i++) result.Add((C_CardFurniture) _find_Entities_Result[i]);		          
		      _find_Entities_Result.Clear();		      
		   }
		   return result;
	}
	
	/// <summary>
	/// All entities that match optional filter and give to each of them optional sort will be processed with the action(doStuffWhatever).
    /// If filter==null then take all
	/// If sort==null then do not sort - use ids order
	/// </summary>
    public static void ForEachEntity(Action<C_CardFurniture> action, Predicate<C_CardFurniture> filter=null, Comparison<C_CardFurniture> sort=null) {
          MetaDefault.ForEachEntity(entity =>action((C_CardFurniture) entity), filter==null ? (Predicate<BGEntity>) null : entity=> filter((C_CardFurniture) entity), sort==null ? (Comparison<BGEntity>) null : (e1, e2) => sort((C_CardFurniture) e1, (C_CardFurniture) e2));
    }
    	/// <summary>
	    /// Get entity by id, result could be null
	    /// </summary>
		public static C_CardFurniture GetEntity(BGId entityId) {
		    return (C_CardFurniture) MetaDefault.GetEntity(entityId);
		}
		
		
		/// <summary>
		/// Get entity by index, index should be : from 0 to CountEntities-1
		/// </summary>
		public static C_CardFurniture GetEntity(int index) {
		    return (C_CardFurniture) MetaDefault[index];
		}
        
		/// <summary>
		/// Get entity by name. Result could be null
		/// </summary>
		public static C_CardFurniture GetEntity(string entityName) {
		    return (C_CardFurniture) MetaDefault.GetEntity(entityName);
		}	
		
		/// <summary>
		/// Creates new instance of entity. Name of the new entity will be generated automatically
		/// </summary>
		public static C_CardFurniture NewEntity() {
		    return (C_CardFurniture) MetaDefault.NewEntity();		    
		}
		

/****************************************************/
// Entity Factory
/****************************************************/		
		
		/// <summary>
		/// Factory that is in charge of new entity creations. It is used internally only.
		/// </summary> 
		public class Factory : BGEntity.EntityFactory {
		    public BGEntity NewEntity(BGMetaEntity meta) { return new C_CardFurniture(meta); }
		    
		    public BGEntity NewEntity(BGMetaEntity meta, BGId id) { return new C_CardFurniture(meta, id); }
		}
}


#pragma warning restore 1591
