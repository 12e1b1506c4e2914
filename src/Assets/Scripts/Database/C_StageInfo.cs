/*
 * Gives typed, static access to one table of a BGDatabase repository, holding stage settings such
 * as grid size, wave count and sheet names. Static getters find the table's meta and each column
 * by a fixed BGId and cache the result, looking it up again once the cache is null or reports
 * IsDeleted. Instance properties read and write the column value at this row's Index, so every
 * property goes through MetaDefault and its column getter first. Static query helpers hand work to
 * the meta and cast each BGEntity back to C_StageInfo. The nested Factory lets the repository
 * build instances through the private constructors.
 */
using BansheeGz.BGDatabase;
using System;
using System.Collections.Generic;

public class C_StageInfo: BGEntity { 

		/// <summary>
		/// Scratch list shared by every FindEntities call. It is emptied before and after use so
		/// that rows from one call never show up in the next.
		/// </summary>
		private static readonly List<BGEntity> _find_Entities_Result=new List<BGEntity>();
		private static BGMetaRow _metaDefault;
		/// <summary>
		/// The cached meta is reused until it is null or marked deleted, then looked up again by
		/// its fixed id. Every column getter and query below depends on it.
		/// </summary>
		public static BGMetaRow MetaDefault{     get
        {
			if (_metaDefault == null || _metaDefault.IsDeleted) {
				_metaDefault=BGRepo.I.GetMeta<BGMetaRow>(new BGId(5726921452022419296,14989290557823031463));				
			}			
			return _metaDefault;
        }}

		
		public static BGRepoEvents Events { get { return BGRepo.I.Events; } }
		// Will return live count of C_StageInfo
		public static int CountEntities { get{return MetaDefault.CountEntities;} }

		
		
		/// <summary>
		/// Each property indexes a shared column with this entity's Index, so a read or write
		/// touches only this row. For example, the entity at index 3 reads _Num[3].
		/// </summary>
		public string name { 
				   get {return _name[Index];}
			set {_name[Index] = value;}
		}
		public int Num { 
				   get {return _Num[Index];}
			set {_Num[Index] = value;}
		}
		public string StageName { 
				   get {return _StageName[Index];}
			set {_StageName[Index] = value;}
		}
		public int row { 
				   get {return _row[Index];}
			set {_row[Index] = value;}
		}
		public int col { 
				   get {return _col[Index];}
			set {_col[Index] = value;}
		}
		public int MaxWave { 
				   get {return _MaxWave[Index];}
			set {_MaxWave[Index] = value;}
		}
		public string WaveInfoSheetName { 
				   get {return _WaveInfoSheetName[Index];}
			set {_WaveInfoSheetName[Index] = value;}
		}
		public string StageInfoSheetName { 
				   get {return _StageInfoSheetName[Index];}
			set {_StageInfoSheetName[Index] = value;}
		}
		public string StageInfoPhase { 
				   get {return _StageInfoPhase[Index];}
			set {_StageInfoPhase[Index] = value;}
		}
/// <summary>
/// Column getters follow the same caching rule as MetaDefault. The field is found on MetaDefault by
/// its id and cast to the expected field type, so a column of another type would throw an
/// InvalidCastException at the cast.
/// </summary>
private static BGFieldEntityName _ufle12jhs77_name;
    public static BGFieldEntityName _name{				get { 
					if (_ufle12jhs77_name==null || _ufle12jhs77_name.IsDeleted){
						_ufle12jhs77_name=(BGFieldEntityName)MetaDefault.GetField(new BGId(5110885250709070850, 10892762251624825748), true);
					}
					return _ufle12jhs77_name;
				}}
private static BGFieldInt _ufle12jhs77_Num;
    public static BGFieldInt _Num{				get { 
					if (_ufle12jhs77_Num==null || _ufle12jhs77_Num.IsDeleted){
						_ufle12jhs77_Num=(BGFieldInt)MetaDefault.GetField(new BGId(5615442624279110949, 17477708348256224653), true);
					}
					return _ufle12jhs77_Num;
				}}
private static BGFieldString _ufle12jhs77_StageName;
    public static BGFieldString _StageName{				get { 
					if (_ufle12jhs77_StageName==null || _ufle12jhs77_StageName.IsDeleted){
						_ufle12jhs77_StageName=(BGFieldString)MetaDefault.GetField(new BGId(4926601065049399322, 14312747122778313916), true);
					}
					return _ufle12jhs77_StageName;
				}}
private static BGFieldInt _ufle12jhs77_row;
    public static BGFieldInt _row{				get { 
					if (_ufle12jhs77_row==null || _ufle12jhs77_row.IsDeleted){
						_ufle12jhs77_row=(BGFieldInt)MetaDefault.GetField(new BGId(5570658224786569766,3816449350603516551), true);
					}
					return _ufle12jhs77_row;
				}}
private static BGFieldInt _ufle12jhs77_col;
    public static BGFieldInt _col{				get { 
					if (_ufle12jhs77_col==null || _ufle12jhs77_col.IsDeleted){
						_ufle12jhs77_col=(BGFieldInt)MetaDefault.GetField(new BGId(5433437561593694639,11999748002893908141), true);
					}
					return _ufle12jhs77_col;
				}}
private static BGFieldInt _ufle12jhs77_MaxWave;
    public static BGFieldInt _MaxWave{				get { 
					if (_ufle12jhs77_MaxWave==null || _ufle12jhs77_MaxWave.IsDeleted){
						_ufle12jhs77_MaxWave=(BGFieldInt)MetaDefault.GetField(new BGId(4871927042106294157,7557289265684793257), true);
					}
					return _ufle12jhs77_MaxWave;
				}}
private static BGFieldString _ufle12jhs77_WaveInfoSheetName;
    public static BGFieldString _WaveInfoSheetName{				get { 
					if (_ufle12jhs77_WaveInfoSheetName==null || _ufle12jhs77_WaveInfoSheetName.IsDeleted){
						_ufle12jhs77_WaveInfoSheetName=(BGFieldString)MetaDefault.GetField(new BGId(4630776171897394880,10746844651102586765), true);
					}
					return _ufle12jhs77_WaveInfoSheetName;
				}}
private static BGFieldString _ufle12jhs77_StageInfoSheetName;
    public static BGFieldString _StageInfoSheetName{				get { 
					if (_ufle12jhs77_StageInfoSheetName==null || _ufle12jhs77_StageInfoSheetName.IsDeleted){
						_ufle12jhs77_StageInfoSheetName=(BGFieldString)MetaDefault.GetField(new BGId(4973570962852962345,15997746400043359910), true);
					}
					return _ufle12jhs77_StageInfoSheetName;
				}}
private static BGFieldString _ufle12jhs77_StageInfoPhase;
    public static BGFieldString _StageInfoPhase{				get { 
					if (_ufle12jhs77_StageInfoPhase==null || _ufle12jhs77_StageInfoPhase.IsDeleted){
						_ufle12jhs77_StageInfoPhase=(BGFieldString)MetaDefault.GetField(new BGId(4681349643590616665,13309112232655073700), true);
					}
					return _ufle12jhs77_StageInfoPhase;
				}}
			/// <summary>
			/// The constructors are private, so instances come from the Factory or from the meta's
			/// own NewEntity. This keeps every C_StageInfo tied to a meta.
			/// </summary>
			private C_StageInfo():base(MetaDefault){}
		private C_StageInfo(BGId id):base(MetaDefault, id){}

		private C_StageInfo(BGMetaEntity meta) : base(meta){}
		private C_StageInfo(BGMetaEntity meta, BGId id) : base(meta, id){}

                /// <summary>
                /// Lets the repository create rows of this table as C_StageInfo rather than plain
                /// BGEntity, which the casts in the helpers below rely on.
                /// </summary>
                public class Factory : EntityFactory {
                    
                    public BGEntity NewEntity(BGMetaEntity meta){
                        return new C_StageInfo(meta);
                    }
                    
                    public BGEntity NewEntity(BGMetaEntity meta, BGId id){
                        return new C_StageInfo(meta, id);
                    }
                    
                }
                /// <summary>
                /// One factory instance for each listed type is created when this class is first
                /// initialized.
                /// </summary>
                private static readonly C_TutorialWave.Factory _factory0_PFS=new C_TutorialWave.Factory();
                private static readonly C_Tutorial_CandidateCards.Factory _factory1_PFS=new C_Tutorial_CandidateCards.Factory();
                private static readonly C_TutorialPhase.Factory _factory2_PFS=new C_TutorialPhase.Factory();
                private static readonly C_StageInfo.Factory _factory3_PFS=new C_StageInfo.Factory();
                private static readonly C_TutorialSheet.Factory _factory4_PFS=new C_TutorialSheet.Factory();
                private static readonly C_CardUnit.Factory _factory5_PFS=new C_CardUnit.Factory();
                private static readonly C_CardFurniture.Factory _factory6_PFS=new C_CardFurniture.Factory();
                private static readonly C_CardImegery.Factory _factory7_PFS=new C_CardImegery.Factory();
                private static readonly C_Tutorial_StartDeckSet.Factory _factory8_PFS=new C_Tutorial_StartDeckSet.Factory();
                private static readonly C_EnemyData.Factory _factory9_PFS=new C_EnemyData.Factory();
        /// <summary>
        /// A null filter makes the wrapper accept every entity, so the first row the meta finds is
        /// returned. The as cast gives null when nothing matches.
        /// </summary>
        public static C_StageInfo FindEntity(System.Predicate<C_StageInfo> filter){
            return MetaDefault.FindEntity(entity => filter==null || filter((C_StageInfo)entity)) as C_StageInfo;
        }

        /// <summary>
        /// Results are appended to the caller's list if one is given, so its earlier contents
        /// remain. A null filter or sort is passed on as null rather than wrapped.
        /// </summary>
        public static List<C_StageInfo> FindEntities(System.Predicate<C_StageInfo> filter, List<C_StageInfo> result=null, System.Comparison<C_StageInfo> sort=null){
            result=result ?? new List<C_StageInfo>();
            _find_Entities_Result.Clear();
			MetaDefault.FindEntities(filter==null ? null: e=>filter((C_StageInfo)e), _find_Entities_Result, sort==null ? null: (e1, e2) => sort((C_StageInfo)e1, (C_StageInfo)e2));
			// Each match is cast and copied into result, and then the scratch list is cleared for
			// the next call.
			if (_find_Entities_Result.Count != 0) { for(int i = 0; i < _find_Entities_Result.Count; i++) {result.Add((C_StageInfo)_find_Entities_Result[i]); } _find_Entities_Result.Clear(); }
            return result;
        }
        
        /// <summary>
        /// The action, filter and sort are wrapped so that each BGEntity is cast before the
        /// caller's delegate is called.
        /// </summary>
        public static void ForEachEntity(Action<C_StageInfo> action, System.Predicate<C_StageInfo> filter=null, System.Comparison<C_StageInfo> sort=null){
            MetaDefault.ForEachEntity(entity => action((C_StageInfo)entity), filter==null ? null: entity => filter((C_StageInfo)entity), sort==null ? null: (e1, e2) => sort((C_StageInfo)e1, (C_StageInfo)e2));
        }
        
        public new static C_StageInfo GetEntity(BGId entityId){
            return (C_StageInfo)MetaDefault.GetEntity(entityId);
        }
        
        /// <summary>
        /// Uses the meta's indexer, so the argument is a position in the table, not an id.
        /// </summary>
        public new static C_StageInfo GetEntity(int index){
            return (C_StageInfo)MetaDefault[index];
        }
        
        public new static C_StageInfo GetEntity(string entityName){
            return (C_StageInfo)MetaDefault.GetEntity(entityName);
        }
        
        /// <summary>
        /// Asks the meta to add a row. The direct cast assumes the meta builds C_StageInfo
        /// instances and would throw otherwise.
        /// </summary>
        public new static C_StageInfo NewEntity(){
            return (C_StageInfo)MetaDefault.NewEntity();
        }
}
