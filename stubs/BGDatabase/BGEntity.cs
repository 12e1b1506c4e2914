// Stand-in for BansheeGz BGDatabase: BGEntity, a row of a meta; generated classes (C_X) derive from it.
namespace BansheeGz.BGDatabase
{
    public class BGEntity
    {
        // Each generated class C_X has a nested Factory making the entities of meta X.
        public interface EntityFactory
        {
            BGEntity NewEntity(BGMetaEntity meta);

            BGEntity NewEntity(BGMetaEntity meta, BGId id);
        }

        protected BGEntity(BGMetaEntity meta) : this(meta, meta.NewEntityId())
        {
        }

        protected BGEntity(BGMetaEntity meta, BGId id)
        {
            Id = id;
            Index = -1;
        }

        public BGId Id { get; }

        // Position in the meta (the row of every field's values); -1 until the meta holds it.
        public int Index { get; internal set; }
    }
}
