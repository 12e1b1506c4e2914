using System;
using System.Collections.Generic;
using BansheeGz.BGDatabase;
#if UNITY_EDITOR
using UnityEngine;
#endif
#pragma warning disable 1591 // in case absent in xml doc

public class C_CardImegery : BGEntity {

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
	/// Access to values for field with id :5417099996335694180. Use <see cref="ImegeryName"/> to set/get value in this entitiy.(read <see cref="_ImegeryName"/> for details)
	/// </summary>
	private static BGFieldString _ufle12jhs77_ImegeryName;
    #region ImegeryName
    /// <summary>
    /// it has the same effect as _ImegeryName property
    /// </summary>
	public string ImegeryName  {
	  get {  return _ImegeryName[Index]; } 
	  set {  _ImegeryName[Index]=value; } 
	}
    #endregion 
	/// <summary>
	/// Access to values for field with id :5749568236084800121. Use <see cref="Description"/> to set/get value in this entitiy.(read <see cref="_Description"/> for details)
	/// </summary>
	private static BGFieldEntityDescription _ufle12jhs77_Description;
    #region Description
    /// <summary>
    /// Convenience accessor. It has the same effect as _Description property
    /// </summary>
    public string Description {
           get { return _Description[Index]; }
           set { _Description[Index]=value; }
    }
    #endregion 
	/// <summary>
	/// Access to values for field with id :7160914663877370136. Use <see cref="TargetFaceImegery"/> to set/get value in this entitiy.(read <see cref="_TargetFaceImegery"/> for details)
	/// </summary>
	private static BGFieldString _ufle12jhs77_TargetFaceImegery;
    #region TargetFaceImegery
    /// <summary>
    /// it has the same effect as _TargetFaceImegery property
    /// </summary>
	public string TargetFaceImegery  {
	  get {  return _TargetFaceImegery[Index]; } 
	  set {  _TargetFaceImegery[Index]=value; } 
	}
    #endregion 
	/// <summary>
	/// Access to values for field with id :5276197928419680642. Use <see cref="SecondFaceImegery"/> to set/get value in this entitiy.(read <see cref="_SecondFaceImegery"/> for details)
	/// </summary>
	private static BGFieldString _ufle12jhs77_SecondFaceImegery;
    #region SecondFaceImegery
    /// <summary>
    /// it has the same effect as _SecondFaceImegery property
    /// </summary>
	public string SecondFaceImegery  {
	  get {  return _SecondFaceImegery[Index]; } 
	  set {  _SecondFaceImegery[Index]=value; } 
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
    #region ImegeryName
    /// <summary>
    /// Access to BGField with id :5417099996335694180 for row meta. Use <see cref="ImegeryName"/> to set/get value in this entity
    /// </summary>
	public static BGFieldString _ImegeryName { 
	  get{    return _ufle12jhs77_ImegeryName=(_ufle12jhs77_ImegeryName==null || _ufle12jhs77_ImegeryName.IsDeleted ?  (BGFieldString) MetaDefault.GetField(new BGId(5417099996335694180L, 2343903475597841600L)): _ufle12jhs77_ImegeryName);  }  
	}
    #endregion 
    #region Description
    /// <summary>
    /// Access to BGField with id :5749568236084800121 for row meta. Use <see cref="Description"/> to set/get value in this entity
    /// </summary>
	public static BGFieldEntityDescription _Description { 
	  get{    return _ufle12jhs77_Description=(_ufle12jhs77_Description==null || _ufle12jhs77_Description.IsDeleted ?  (BGFieldEntityDescription) MetaDefault.GetField(new BGId(5749568236084800121L, 2079076988383692807L)): _ufle12jhs77_Description);  }  
	}
    #endregion 
    #region TargetFaceImegery
    /// <summary>
    /// Access to BGField with id :7160914663877370136 for row meta. Use <see cref="TargetFaceImegery"/> to set/get value in this entity
    /// </summary>
	public static BGFieldString _TargetFaceImegery { 
	  get{    return _ufle12jhs77_TargetFaceImegery=(_ufle12jhs77_TargetFaceImegery==null || _ufle12jhs77_TargetFaceImegery.IsDeleted ?  (BGFieldString) MetaDefault.GetField(new BGId(7160914663877370136L, 16034561707032103424L)): _ufle12jhs77_TargetFaceImegery);  }  
	}
    #endregion 
    #region SecondFaceImegery
    /// <summary>
    /// Access to BGField with id :5276197928419680642 for row meta. Use <see cref="SecondFaceImegery"/> to set/get value in this entity
    /// </summary>
	public static BGFieldString _SecondFaceImegery { 
	  get{    return _ufle12jhs77_SecondFaceImegery=(_ufle12jhs77_SecondFaceImegery==null || _ufle12jhs77_SecondFaceImegery.IsDeleted ?  (BGFieldString) MetaDefault.GetField(new BGId(5276197928419680642L, 8192300100943285896L)): _ufle12jhs77_SecondFaceImegery);  }  
	}
    #endregion 


/****************************************************/
// Constructors
/****************************************************/
    #region constructors
	
    //Constructor implicitly used by Unity
    public C_CardImegery() : base(MetaDefault) { }
	
	//Reserved!
	internal C_CardImegery(BGId id) : base(MetaDefault, id) { }
	
	//Constructors below are reserved for the entity factory!	
	internal C_CardImegery(BGMetaEntity meta) : base(meta) { }
	
	internal C_CardImegery(BGMetaEntity meta, BGId id) : base(meta, id) { }
    #endregion

/****************************************************/
// Statics
/****************************************************/

	/// <summary>
	/// Try to find first entity that matches criteria defined by filter predicate. Return null if could not find any entity.
	/// </summary>
    public static C_CardImegery FindEntity(Predicate<C_CardImegery> filter) {
          return MetaDefault.FindEntity(filter==null ? (Predicate<BGEntity>) null : entity => filter((C_CardImegery) entity)) as C_CardImegery;
    }
	
	/// <summary>
	/// Find entities that match criteria defined by filter predicate , sort them using sort comparison, put result to List. 
	/// If filter==null then take all
	/// If sort==null then do not sort - use ids order
	/// If result==null then resulting list of entities will be placed in the new instance of List. Otherwise in the provided list
	/// </summary>
	public static List<C_CardImegery> FindEntities(Predicate<C_CardImegery> filter, List<C_CardImegery> result=null, Comparison<C_CardImegery> sort=null) {
		   result = result ?? new List<C_CardImegery>();
		   _find_Entities_Result.Clear();		   
		   MetaDefault.FindEntities(filter==null ? (Predicate<BGEntity>) null : e => filter((C_CardImegery) e),_find_Entities_Result, sort==null ? (Comparison<BGEntity>) null : (e1,e2) => sort((C_CardImegery) e1, (C_CardImegery) e2)); 
		   
		   if(_find_Entities_Result.Count!=0) {	
		      for(var i=0;i<_find_Entities_Result.Count;i++) result.Add((C_CardImegery) _find_Entities_Result[i]);		          
		      _find_Entities_Result.Clear();		      
		   }
		   return result;
	}
	
	/// <summary>
	/// All entities that match optional filter and give to each of them optional sort will be processed with the action(doStuffWhatever).
    /// If filter==null then take all
	/// If sort==null then do not sort - use ids order
	/// </summary>
    public static void ForEachEntity(Action<C_CardImegery> action, Predicate<C_CardImegery> filter=null, Comparison<C_CardImegery> sort=null) {
          MetaDefault.ForEachEntity(entity =>action((C_CardImegery) entity), filter==null ? (Predicate<BGEntity>) null : entity=> filter((C_CardImegery) entity), sort==null ? (Comparison<BGEntity>) null : (e1, e2) => sort((C_CardImegery) e1, (C_CardImegery) e2));
    }
    	/// <summary>
	    /// Get entity by id, result could be null
	    /// </summary>
		public static C_CardImegery GetEntity(BGId entityId) {
		    return MetaDefault.GetEntity(entityId) as C_CardImegery;
		}
		
		
		/// <summary>
		/// Get entity by index, index should be : from 0 to CountEntities-1
		/// </summary>
		public static C_CardImegery GetEntity(int index) {
		    return MetaDefault[index] as C_CardImegery;
		}
        
		/// <summary>
		/// Get entity by name. Result could be null
		/// </summary>
		public static C_CardImegery GetEntity(string entityName) {
		    return MetaDefault.GetEntity(entityName) as C_CardImegery;
		}	
		
		/// <summary>
		/// Creates new instance of entity. Name of the new entity will be generated automatically
		/// </summary>
		public static C_CardImegery NewEntity() {
		    return MetaDefault.NewEntity() as C_CardImegery;		    
		}
		

/****************************************************/
// Entity Factory
/****************************************************/		
		
		/// <summary>
		/// Factory that is in charge of new entity creations. It is used internally only.
		/// </summary> 
		public class Factory : BGEntity.EntityFactory {
		    public BGEntity NewEntity(BGMetaEntity meta) { return new C_CardImegery(meta); }
		    
		    public BGEntity NewEntity(BGMetaEntity meta, BGId id) { return new C_CardImegery(meta, id); }
		}
}


#pragma warning restore 1591
