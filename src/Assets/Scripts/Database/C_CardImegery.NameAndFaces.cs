using System;
using System.Collections.Generic;
using BansheeGz.BGDatabase;
#if UNITY_EDITOR
using UnityEngine;
#endif
#pragma warning disable 1591 // in case absent in xml doc

public partial class C_CardImegery : BGEntity {


/****************************************************/
// Fields
/****************************************************/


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

}


#pragma warning restore 1591
